/*
 * The dragon boat activity window. Awake builds one day tab per task. Open shows the elf model and
 * the activity dates and selects the current task. Selecting a tab fills the task text, the
 * progress bar, the prize slots and one of four state nodes from DragonBoatData. A claim goes
 * through DragonBoatData.OnGetPrize and then refreshes the tabs and the buttons. Close stops the
 * elf, restarts the main page idle and refreshes the entrance button.
 */
using UnityEngine;
using System.Collections.Generic;

public class DragonBoatPanel : BaseUI 
{
    public const int MIUSI_ELF_ID = 33005;
    public const int MIUSI_SPECIAL_SKIN_ID = 330052;

    [SerializeField]
    private Transform mElfContainer;
    [SerializeField]
    private DragonBoatDailyItem mDailyItemPrefab;
    private ElfModelController m_kElfModel;

    private List<DragonBoatDailyItem> mDailyList;
    [SerializeField]
    private UIGrid mDailyItemGrid;
    [SerializeField]
    private DragonBoatPrizeItem[] mPrizeItems;
    [SerializeField]
    private UIGrid mPrizeItemGrid;

    [SerializeField]
    private UILabel mTaskLabel;
    [SerializeField]
    private UISprite mProgress;
    [SerializeField]
    private UILabel mProgressLabel;

    [SerializeField]
    private UILabel mActivityTimeLabel;

    [SerializeField]
    private GameObject mHasNotOpenYet;
    [SerializeField]
    private GameObject mHasNotFinish;
    [SerializeField]
    private GameObject mGetPrize;
    [SerializeField]
    private GameObject mHasGoughtPrize;

    void Awake()
    {
        // When the activity config has not loaded by Awake, no tabs are built and mDailyList stays
        // null. Tabs are not rebuilt later when the task list changes.
        if (DragonBoatData.m_arrTaskInfo == null)
            return;
        mDailyList = new List<DragonBoatDailyItem>();
        for (int i = 0, length = DragonBoatData.m_arrTaskInfo.Count; i < length; i++)
        {
            DragonBoatDailyItem dragonItem = (Instantiate(mDailyItemPrefab.gameObject) as GameObject).GetComponent<DragonBoatDailyItem>();
            // Assigning parent keeps the world scale, so the local scale is reset to one to match
            // the grid.
            dragonItem.transform.parent = mDailyItemGrid.transform;
            dragonItem.transform.localScale = Vector3.one;

            // Tabs are initialised with the task's own index, and SelectDaily later compares that
            // index with the tab's position in mDailyList.
            if(dragonItem != null)
            {
                dragonItem.Init(DragonBoatData.m_arrTaskInfo[i].index);
                mDailyList.Add(dragonItem);
            }
        }

        mDailyItemGrid.Reposition();
    }

    public override void Open()
    {
        base.Open();

        // The elf model is created and skinned only on the first Open and reused after that.
        // SetView needs it to exist.
        if(m_kElfModel == null)
        {
            m_kElfModel = ElfModelPool.Instance.CreatElfModel(MIUSI_ELF_ID, mElfContainer, Vector3.zero,
                    Quaternion.Euler(new Vector3(0, -180, 0)), Vector3.one);
            SkinMgr.SetSkin(m_kElfModel.gameObject, MIUSI_ELF_ID, MIUSI_SPECIAL_SKIN_ID);
        }

        SetView(true);

        // Selects the claimable task first, then the first unclaimed one, then the last task.
        SelectDaily(DragonBoatData.CurrentActivitingIndex);

        // The main page idle is paused while this panel is open, and Close resumes it.
        UIMgr.Get<MainPage>(UIPage.MainPage).StopIdle();

        System.DateTime startTime = 
                    Utils.GetTime(DragonBoatData.m_iStartTimeStamp.ToString());
        System.DateTime endTime =
                    Utils.GetTime(DragonBoatData.m_iEndTimeStamp.ToString());

        // Only the month and the day of the start and end are shown.
        mActivityTimeLabel.text = "活动时间：" + startTime.Month + "月" + startTime.Day + "日——"
                + endTime.Month + "月" + endTime.Day + "日";
    }

    public void SelectDaily(int index)
    {
        for(int i=0;i<mDailyList.Count;i++)
        {
            // Tabs are matched by their position in the list, which equals the task index because
            // indexes are assigned in order from 0.
            mDailyList[i].selected = i == index;
        }
        SetContentByDaily(index);
    }

    private void SetContentByDaily(int index)
    {
        // The selection is stored so that UpdateButtonState and OnClickGetPrize act on this task
        // later.
        m_iCurrentSelectIndex = index;
        TASK_INFO rewardInfo = DragonBoatData.getDailyTaskInfoByIndex(index);
        if(rewardInfo != null)
        {
            mTaskLabel.text = "在跑酷中收集" + rewardInfo.conditionValue + "个" +DragonBoatData.getCollectItemName();
            // The bar fill is the collected count divided by the target, clamped to 0..1. With 3
            // of 10 collected, the fill is 0.3 and the label reads "3/10".
            mProgress.fillAmount = Mathf.Clamp01((float)rewardInfo.collectValue / rewardInfo.conditionValue);
            mProgressLabel.text = rewardInfo.collectValue + "/" + rewardInfo.conditionValue;

            UpdateButtonState();

            Dictionary<int, int> _dicPrize = PlayerItemManager.GetItemsListByPrizeId(rewardInfo.rewardId);
            int idx = 0;
            // Prizes fill the slots in dictionary order. Prizes beyond the number of slots are not
            // shown, and unused slots are closed below.
            foreach (KeyValuePair<int, int> item in _dicPrize)
            {
                if (idx >= mPrizeItems.Length)
                    break;
                mPrizeItems[idx].Open(item.Key, item.Value);
                idx++;
            }

            for (int i = idx; i < mPrizeItems.Length; i++)
            {
                mPrizeItems[i].Close();
            }
        }
    }

    private int m_iCurrentSelectIndex;

    private void UpdateButtonState()
    {
        // Exactly one of the four state nodes becomes active, the one matching the selected task's
        // state.
        TASK_INFO rewardInfo = DragonBoatData.getDailyTaskInfoByIndex(m_iCurrentSelectIndex);
        if (rewardInfo != null)
        {
            NGUITools.SetActive(mHasNotOpenYet, rewardInfo.state == DAILY_STATE.HAS_NOT_OPEN);
            NGUITools.SetActive(mHasNotFinish, rewardInfo.state == DAILY_STATE.HAS_NOT_FINISH);
            NGUITools.SetActive(mHasGoughtPrize, rewardInfo.state == DAILY_STATE.HAS_GOOTED_PRIZE);
            NGUITools.SetActive(mGetPrize, rewardInfo.state == DAILY_STATE.GET_PRIZE);
        }
    }

    public void OnClickGetPrize()
    {
        // A claim can change the finished mark on this tab and may open the next task, so every
        // tab is refreshed. The selected task's progress text is left as it was.
        DragonBoatData.OnGetPrize(m_iCurrentSelectIndex);
        for (int i = 0; i < mDailyList.Count; i++)
        {
            mDailyList[i].UpdateInfo();
        }
        UpdateButtonState();
    }

    public override void UpdateUI()
    {
    }

    public override void Close()
    {
        SetView(false);
        // The entrance button is refreshed after closing, since the skin or elf state may have
        // changed while the panel was open.
        base.CloseAndNoOpenPreWind();
		DragonBoatButtonController.Instance.OnShow ();
        UIMgr.Get<MainPage>(UIPage.MainPage).ContinueIdle();
    }

    public void SetView(bool isShow)
    {
        if (isShow)
        {
            m_kElfModel.StartIdleRandom();
        }
        else
        {
            m_kElfModel.StopIdle();
        }
    }
}
