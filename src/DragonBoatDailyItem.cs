/*
 * One selectable day tab in the dragon boat panel. It shows a prize icon chosen by its position,
 * an ordinal label and a finished mark taken from the matching task in DragonBoatData. Clicking
 * the tab tells the panel to select it. The panel sets the highlight through the selected
 * property.
 */
using UnityEngine;

public class DragonBoatDailyItem : MonoBehaviour
{
    private const string UNSELECTED_SPRITE_NAME = "but_blue";
    private const string SELECTED_SPRITE_NAME = "but_yellow";

    [SerializeField]
    private UISprite mPrizeIcon;
    [SerializeField]
    private UILabel mDailyLabel;
    [SerializeField]
    private UISprite mBaseFrame;
    [SerializeField]
    private UISprite mFinishedSprite;

    private int m_iDailyIndex;

    string[] PRIZE_ICON_LIST = new string[] { "icon_first", "icon_second", "icon_Three" };

    public void Init(int dailyIndex)
    {
        m_iDailyIndex = dailyIndex;
        // Positions past the end of the icon list reuse the last icon. With three icons, index 5
        // gets "icon_Three".
        mPrizeIcon.spriteName = m_iDailyIndex >= PRIZE_ICON_LIST.Length ? PRIZE_ICON_LIST[PRIZE_ICON_LIST.Length-1] : PRIZE_ICON_LIST[dailyIndex];

        UpdateInfo();
    }

    public void UpdateInfo()
    {
        // Returns null when no task has this index, and the labels are then left as they are.
        TASK_INFO dailyInfo = DragonBoatData.getDailyTaskInfoByIndex(m_iDailyIndex);
        if(dailyInfo != null)
        {
            // The label counts from one, so the task with index 0 is shown as the first.
            mDailyLabel.text = "第" + (dailyInfo.index + 1) + "个";
            // The mark shows only once the prize has been claimed, not merely when it is ready to
            // claim.
            mFinishedSprite.enabled = dailyInfo.state == DAILY_STATE.HAS_GOOTED_PRIZE;
        }

    }

    /// <summary>
    /// Selection is not stored separately. It is read back from the frame sprite name, so the
    /// sprite name is the only record of it.
    /// </summary>
    public bool selected
    {
        get { return mBaseFrame.spriteName.Equals(SELECTED_SPRITE_NAME); }
        set { mBaseFrame.spriteName = value ? SELECTED_SPRITE_NAME : UNSELECTED_SPRITE_NAME; }
    }

    public void OnSelectCurrent()
    {
        UIMgr.Get<DragonBoatPanel>(UIPage.DragonBoatPanel).SelectDaily(m_iDailyIndex);
    }
}
