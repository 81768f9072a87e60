/*
 * Slide-in panel that shows a collected item count. show resets the panel to the out position,
 * sets the icon when the id is nonzero, and slides the panel in over 0.3 s when the count is
 * nonzero. UpdateScore writes the count to the label. hide slides the panel from its current
 * position to the out position over 0.2 s and then deactivates it. m_bShowed becomes true only
 * once a slide-in finishes.
 */
using System.Collections;
using UnityEngine;

public class RedPacketUIDialog : MonoBehaviour
{
    #region datas
    private const float MOVE_IN_TIME = 0.3f;
    private const float MOVE_OUT_TIME = 0.2f;

    [SerializeField]
    private UILabel m_RedPacketCountLabel;
    [SerializeField]
    private UISprite m_Icon;

    [SerializeField]
    private Transform mOutPosTran;
    [SerializeField]
    private Transform mStayPosTran;

    private bool m_bShowed;
    #endregion

    #region interface

    public void show(int itemId, int itemNum)
    {
        transform.localPosition = mOutPosTran.transform.localPosition;
        m_bShowed = false;

        if (itemId != 0)
        {
            AtlasManager.s_Instance.SetItemIconById(itemId, m_Icon);
        }

        // A count of zero leaves the panel parked at the out position.
        if (itemNum != 0)
        {
            StopAllCoroutines();
            if (gameObject.activeInHierarchy)
            {
                // Started by name, so the coroutine method must keep this name. StopAllCoroutines
                // in show and hide also stops it.
                StartCoroutine("StartMoveIn");
            }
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
        // Snaps to the stay position because the last loop frame can end with a ratio below 1.
        transform.localPosition = endPos;
        m_bShowed = true;
    }

    public void UpdateScore(int newScore)
    {
        m_RedPacketCountLabel.text = string.Empty + (newScore);
    }

    public void hide()
    {
        StopAllCoroutines();
        // If the panel is inactive in the hierarchy, no slide-out runs and it is not deactivated
        // here.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(StartMoveOut());
        }
    }

    private IEnumerator StartMoveOut()
    {
        // Slides out from where the panel is, so a panel still off-screen or sliding in does not
        // jump to the stay position first.
        Vector3 startPos = transform.localPosition;
        Vector3 endPos = mOutPosTran.transform.localPosition;

        float startTime = Time.time;
        while (Time.time - startTime <= MOVE_OUT_TIME)
        {
            float dRatio = (Time.time - startTime) / MOVE_OUT_TIME;
            transform.localPosition = Vector3.Lerp(startPos, endPos, dRatio);
            yield return 0;
        }
        transform.localPosition = endPos;

        NGUITools.SetActive(gameObject, false);
    }

    #endregion
}
