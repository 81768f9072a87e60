/*
 * Shows the current in-run score task. show stores the reward and the condition value, then sets
 * the icon and label: the friend's head and nickname for friend tasks, or the reward item icon and
 * an "x" count otherwise. It then places the panel at the out position and slides it in over 0.3
 * s. UpdateScore shows the points still needed. hide slides the panel out over 0.2 s, deactivates
 * it, and then calls the callback that continues the task chain.
 */
using System.Collections;
using UnityEngine;

public class NewGamingTaskUIDialog : MonoBehaviour
{
    #region datas
    private const float MOVE_IN_TIME = 0.3f;
    private const float MOVE_OUT_TIME = 0.2f;

    [SerializeField]
    private UILabel m_kRestDistance;
    [SerializeField]    
    private UISprite mPrizeIcon;
    [SerializeField]    
    private UILabel m_kPrizeLabel;

    [SerializeField]    
    private Transform mOutPosTran;
    [SerializeField]
    private Transform mStayPosTran;

    private int m_dPrizeId;
    private int m_dPrizeNum;
    private int m_dConditionVal;
    private int m_dLastConditionVal;
    #endregion

    #region interface
    public void show(ConfigGamingTask kGamingTaskItem)
    {
        m_dPrizeId = kGamingTaskItem.m_kConfigTask.TaskRewardId;
        m_dPrizeNum = kGamingTaskItem.m_kConfigTask.TaskRewardNum;
        m_dConditionVal = kGamingTaskItem.ConditionValue;

        NGUITools.SetActive(gameObject,true);
        if (kGamingTaskItem.m_bFriendTask)
        {
            // A head of 0 leaves the icon unchanged. A head with no skin entry falls back to a
            // fixed item id and logs the miss.
            if (kGamingTaskItem.m_kFriendData.head != 0)
            {
                ConfigElfSkin skinElfHead = ConfigElfSkin.GetByKey(kGamingTaskItem.m_kFriendData.head);
                int dSpriteNameID = 0;
                if (skinElfHead!=null)
                {
                    dSpriteNameID = skinElfHead.ItemID;
                }
                else
                {
                    dSpriteNameID = 37001;
                    GlobalConfig.MyDebugLog("not find skin head = "+ kGamingTaskItem.m_kFriendData.head + " use default id 37001");
                }
                AtlasManager.s_Instance.SetItemIconById(dSpriteNameID, mPrizeIcon);
            }
            m_kPrizeLabel.text = kGamingTaskItem.m_kFriendData.nickname;
        }
        else
        {
            AtlasManager.s_Instance.SetItemIconById(m_dPrizeId, mPrizeIcon);
            ConfigItem gamingTaskRewardItem = ConfigItem.GetByKey(m_dPrizeId);

            m_kPrizeLabel.text = "x" + m_dPrizeNum;
        }
        transform.localPosition = mOutPosTran.transform.localPosition;
        StopAllCoroutines();
        if (gameObject.activeInHierarchy)
        {
            // Started by name, so renaming StartMoveIn breaks this call. StopAllCoroutines also
            // stops coroutines started by name.
            StartCoroutine("StartMoveIn");
        }
    }

    private IEnumerator StartMoveIn()
    {
        Vector3 startPos = mOutPosTran.transform.localPosition;
        Vector3 endPos = mStayPosTran.transform.localPosition;
        
        float startTime = Time.time;
        while (Time.time - startTime <= MOVE_IN_TIME)
        {
            float dRatio = (Time.time - startTime) / MOVE_IN_TIME;
            transform.localPosition = Vector3.Lerp(startPos, endPos, dRatio);
            yield return 0;
        }
        // Snaps to the stay position because the last loop frame usually ends with a ratio below
        // 1.
        transform.localPosition = endPos;
    }

    public void UpdateScore(int dScore)
    {
        // For example, condition 1000 and score 640 show "360". The manager calls this only while
        // the score is below the condition.
        m_kRestDistance.text = string.Empty+(m_dConditionVal - dScore);
    }

    public void hide(System.Action onHideFinish=null)
    {
        StopAllCoroutines();
        // If the panel is inactive in the hierarchy, no slide runs and onHideFinish is never
        // called.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(StartMoveOut(onHideFinish));
        }
    }

    private IEnumerator StartMoveOut(System.Action onHideFinish)
    {
        Vector3 startPos = mStayPosTran.transform.localPosition;
        Vector3 endPos = mOutPosTran.transform.localPosition;

        float startTime = Time.time;
        while (Time.time - startTime <= MOVE_OUT_TIME)
        {
            float dRatio = (Time.time - startTime) / MOVE_OUT_TIME;
            transform.localPosition = Vector3.Lerp(startPos, endPos, dRatio);
            yield return 0;
        }
        transform.localPosition = endPos;

        NGUITools.SetActive(gameObject,false);
        if (onHideFinish != null){onHideFinish();}
    }
    #endregion
}
