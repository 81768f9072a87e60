/*
 * Announces a completed in-run task reward. Show fills the tip text, the reward count and the
 * icon. A coroutine then slides the panel from the start position to the stay position over 0.5 s,
 * waits 2 s, and slides it to the end position over 0.2 s. After that it deactivates the panel and
 * calls the optional callback. Each Show stops any running slide and starts again.
 */
using System.Collections;
using UnityEngine;

public class GamingPrizeDialog : MonoBehaviour
{
    [SerializeField]
    private UILabel mPrizeTips;
    [SerializeField]    
    private UISprite mPrizeIcon;
    [SerializeField]    
    private UILabel mPrizeNum;

    [SerializeField]    
    private Transform mTargetPrizeIcon;
    [SerializeField]    
    private Transform mMoveStartPos;
    [SerializeField]
    private Transform mMoveEndPos;
    [SerializeField]
    private Transform mMoveStayPos;

    private float dFlyInTime = 0.5f;    //飞入的时间
    private float dWaitTime = 2.0f;       //飞入后等待消失的时间
    private float dFlyOutTime = 0.2f;   //飞出的时间

    public void Show(ConfigGamingTask gamingTask,System.Action OnHideFinish = null)
    {
        NGUITools.SetActive(gameObject,true);
        StopAllCoroutines();

        // Friend tasks show a text built on the friend's nickname. Other tasks show the condition
        // value followed by the points label.
        mPrizeTips.text = gamingTask.m_bFriendTask ? ("超越" + gamingTask.m_kFriendData.nickname +"奖励") : string.Empty + (gamingTask.ConditionValue + "分奖励:");
        mPrizeNum.text = string.Empty + gamingTask.m_kConfigTask.TaskRewardNum;

        ConfigItem gamingTaskRewardItem = ConfigItem.GetByKey(gamingTask.m_kConfigTask.TaskRewardId);
        if (gamingTaskRewardItem != null) {
            mPrizeIcon.spriteName = gamingTaskRewardItem.ItemIcon;
        }
      

        StopAllCoroutines();
        // The coroutine can start only while the panel is active in the hierarchy. If a parent is
        // inactive, the panel stays active where it is and the callback never runs.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(MoveInPrizeDialog(OnHideFinish));
        }
    }

    private IEnumerator MoveInPrizeDialog(System.Action OnHideFinish)
    {
        Vector3 startPos = mMoveStartPos.transform.localPosition;
        Vector3 endPos = mMoveStayPos.transform.localPosition;



        float startTime = Time.time;
        // The ratio is elapsed time over duration. For example, 0.25 s into the 0.5 s fly-in gives
        // 0.5, which puts the panel halfway.
        while (Time.time - startTime <= dFlyInTime)
        {
            float dRatio = (Time.time - startTime)/dFlyInTime;
            transform.localPosition = Vector3.Lerp(startPos,endPos,dRatio);
            yield return 0;
        }

        yield return new WaitForSeconds(this.dWaitTime);


        startPos = mMoveStayPos.transform.localPosition;
        endPos = mMoveEndPos.transform.localPosition;
        startTime = Time.time;
        while (Time.time - startTime <= dFlyOutTime)
        {
            float dRatio = (Time.time - startTime) / dFlyOutTime;
            transform.localPosition = Vector3.Lerp(startPos, endPos, dRatio);
            yield return 0;
        }

        DisableGamingPrizeDialog();

        if(OnHideFinish!=null){OnHideFinish();}
    }


    public void DisableGamingPrizeDialog()
    {
        NGUITools.SetActive(gameObject,false);
    }
}
