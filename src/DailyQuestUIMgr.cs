/*
 * Builds and refreshes the daily quest list. Awake creates a fixed pool of DailyQuestItem rows
 * under a grid once, and UpdateUI later sorts the saved quest list and maps it onto those rows by
 * position. The refresh button goes through DailyQuestData. When the refresh succeeds the list is
 * redrawn, and when no refreshes are left a dialog says so. Both Open and the refresh callback
 * call UpdateUI.
 */
using UnityEngine;
using System.Collections.Generic;

public class DailyQuestUIMgr : MonoBehaviour {

    /// <summary>
    /// A Resources path, so the prefab must sit under a Resources folder at this relative path.
    /// </summary>
    private string DailyItemPrefabPath = "Prefabs/UI/DailyQuest/DailyQuestItem";
    [SerializeField]
    private UIGrid mGrid;
    /// <summary>
    /// One row per quest slot, filled in Awake and reused on every UpdateUI. It is never rebuilt.
    /// </summary>
    private List<DailyQuestItem> mDailyItemList;

    [SerializeField]
    private UILabel mDailyQuestRefreshNum;
    [SerializeField]
    private UILabel mDailyQuestRefreshPrice;

    void Awake()
    {
        mDailyQuestRefreshPrice.text = "" + DailyQuestData.DAILY_REFRESH_PRICE;
        mDailyItemList = new List<DailyQuestItem>();
        // The pool size is fixed at DAILY_TOTAL_QUEST_NUM rows, whatever the saved list holds at
        // this point.
        for (int i = 0; i < DailyQuestData.DAILY_TOTAL_QUEST_NUM; ++i)
        {
            GameObject tmpDailyItemGo = NGUITools.AddChild(mGrid.gameObject, (GameObject)Resources.Load(DailyItemPrefabPath, typeof(GameObject)));
            DailyQuestItem tmpDailyQuestComp = tmpDailyItemGo.GetComponent<DailyQuestItem>();
            mDailyItemList.Add(tmpDailyQuestComp);
        }
        // Asks the grid to lay out the new children on its next update, rather than laying them
        // out immediately.
        mGrid.repositionNow = true;
    }
    public void Open()
    {
        // A statistics report is sent on every open, before the list is drawn.
        DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.PlayerLeave, 104);
        UpdateUI();
    }

    public void UpdateUI()
    {
        // Shows the refreshes left. With a daily allowance of 3 and 1 already used, the label
        // shows "2".
        mDailyQuestRefreshNum.text = "" + (DailyQuestData.DAILY_REFRESH_QUEST_NUM - GDM.DailyQuestSaveData.m_uiCurrentRefreshNum);
        List<DailyQuestItemSaveData> questItemData = GDM.DailyQuestSaveData.m_curQuestList;

        // List.Sort reorders the saved list in place, so the stored quest list keeps this order
        // after the call.
        questItemData.Sort(( newItemData, oldItemData )
            =>
        {
            // Claimed quests go after unclaimed ones. Among quests alike in that, higher progress
            // comes first, and quests with equal progress are ordered by ascending quest id.
            if (newItemData.hasGotPrize && !oldItemData.hasGotPrize)
                return 1;
            else if (oldItemData.hasGotPrize && !newItemData.hasGotPrize)
                return -1;

            if (oldItemData.currentProgress == newItemData.currentProgress)
            {
                return newItemData.questId - oldItemData.questId;
            }
            else
            {
                return (int)(Mathf.Sign(oldItemData.currentProgress - newItemData.currentProgress));
            }

        });

        DailyQuestItem tmpDailyItemComp = null;
        DailyQuestItemSaveData tmpDataInstance = null;

        // Rows are matched to quests by position, so the saved list must not hold more quests than
        // the DAILY_TOTAL_QUEST_NUM rows created in Awake.
        for (int i = 0; i < questItemData.Count; ++i)
        {
            tmpDataInstance = questItemData[i];
            tmpDailyItemComp = mDailyItemList[i];
            // Init must run before UpdateProgress, because UpdateProgress reads the config that
            // Init loads.
            tmpDailyItemComp.Init(tmpDataInstance.questId);
            tmpDailyItemComp.UpdateProgress(tmpDataInstance.currentProgress, tmpDataInstance.hasGotPrize, tmpDataInstance.currentValue);
        }
    }

    public void OnClickRefresh()
    {
        // The result arrives through a callback. A failure shows a message only when the daily
        // refresh limit has been reached. Any other failure changes nothing on screen.
        DailyQuestData.Instance.RefreshQuest(( success )=>
        {
            if( success )
            {
                UpdateUI();
            }
            else if( GDM.DailyQuestSaveData.m_uiCurrentRefreshNum >= DailyQuestData.DAILY_REFRESH_QUEST_NUM )
            {
                UIMgr.Get<DialogPage>( UIPage.DialogPage ).OpenOK( "今日刷新次数已用完", "提示", "确定", null, DialogMood.Common );
            }
            
        });
    }
}
