/*
 * Keeps the player's daily quests in GDM.DailyQuestSaveData. The constructor, run once through the
 * lazy Instance, rolls six new quests when none were rolled yet or a new day has begun.
 * FinishQuest records progress for the first quest of a type, RefreshQuest spends currency to
 * reroll unfinished quests up to three times per roll, and GetQuestPrize grants a completed
 * quest's reward once. Types come from DAILY_QUEST_TYPE and ids from ConfigTask rows whose GetPro
 * ranges cover a random number from 0 to 9999.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DailyQuestData
{
	public const int DAILY_TOTAL_QUEST_NUM = 6;
	/// <summary>
	/// The refresh counter resets only when new daily quests are rolled.
	/// </summary>
	public const int DAILY_REFRESH_QUEST_NUM = 3;
	/// <summary>
	/// Charged as this amount of item DAILY_REFRESH_PRICE_TYPE_ID through
	/// PlayerItemManager.MinusItem.
	/// </summary>
	public const int DAILY_REFRESH_PRICE = 10;
	public const int DAILY_REFRESH_PRICE_TYPE_ID = 12001;

	private static DailyQuestData _instance;

	/// <summary>
	/// Fired by FinishQuest and GetQuestPrize, not by RefreshQuest.
	/// </summary>
	public System.Action m_OnQuestDataChanged;

	public DailyQuestData ()
	{
		if(this.shouldGenerateQuest(GDM.DailyQuestSaveData.m_uiGetQuestTimeStamp)){
			List<int> typeList = GenerateTypeList(DAILY_TOTAL_QUEST_NUM,false);
			GDM.DailyQuestSaveData.m_uiGetQuestTimeStamp =  Utils.ConvertDateTimeInt(DateTime.Now);
			GDM.DailyQuestSaveData.m_uiCurrentRefreshNum = 0;
			// A fresh list is needed because generateDailyQuestItemData appends to m_curQuestList.
			GDM.DailyQuestSaveData.m_curQuestList = new List<DailyQuestItemSaveData>();
			generateDailyQuestItemData(typeList,null);
		}

		// Saves even when nothing was regenerated.
		GDM.SaveDailyQuestData();
	}

	public static DailyQuestData Instance{
		get{
			if(_instance == null){
				_instance = new DailyQuestData();
			}
			return _instance;
		}
	}

	public void FinishQuest(DAILY_QUEST_TYPE type, float value){
		if (GDM.DailyQuestSaveData == null || GDM.DailyQuestSaveData.m_curQuestList == null
		   || GDM.DailyQuestSaveData.m_curQuestList.Count <= 0) {
			return;
		}
		for(int i=0;i<GDM.DailyQuestSaveData.m_curQuestList.Count;i++){
			var questSave = GDM.DailyQuestSaveData.m_curQuestList[i];
			if(questSave.questType == (int)type){
				// Reported on every progress call for a matching quest, not only on completion.
				DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.FinishDailyQuest,questSave.questId);
				var config = this.GetConfigTaskById(questSave.questId);
				var del = Mathf.FloorToInt(value);
				// With ConditionValue 10, additive reports of 3 and 4 give progress 0.7 and value
				// 7, capped at 1.0; other quests keep their best single report, unclamped, so 15
				// gives 1.5. Values are floored first, so 2.9 counts as 2.
				if(config.Addive){
					questSave.currentProgress = Mathf.Clamp01(questSave.currentProgress + (1.0f * del / int.Parse(config.ConditionValue)));
					questSave.currentValue += del;
				}else{
					questSave.currentProgress = Mathf.Max(questSave.currentProgress,1.0f*del / int.Parse(config.ConditionValue));
					questSave.currentValue = Mathf.Max(questSave.currentValue, del);
				}
				if(this.m_OnQuestDataChanged!=null){
					this.m_OnQuestDataChanged.Invoke();
				}
				break;
			}
		}
	}

	public void RefreshQuest(System.Action<bool> callBack){
		// Rejected before any charge once the refresh count is used up.
		if (GDM.DailyQuestSaveData.m_uiCurrentRefreshNum >= DAILY_REFRESH_QUEST_NUM) {
			GlobalConfig.MyDebugLog("今日刷新次数已达到上限",Log_Type.Error);
			if(callBack!=null){
				callBack(false);
			}
			return;
		}

		// The reroll runs only in the success callback; a failed charge leaves the quest list
		// unchanged.
		PlayerItemManager.MinusItem (DAILY_REFRESH_PRICE_TYPE_ID, DAILY_REFRESH_PRICE, true, false, FlowReason.RefreshTask, delegate(bool success) {
            if (success)
            {
                List<DailyQuestItemSaveData> fixList = new List<DailyQuestItemSaveData>();
                List<int> refreshIdList = new List<int>();
                for (int i = 0; i < GDM.DailyQuestSaveData.m_curQuestList.Count; i++)
                {
                    var questSave = GDM.DailyQuestSaveData.m_curQuestList[i];
                    // Completed, unclaimed quests stay and the rest are rerolled. refreshIdList holds
                    // their quest ids, which set the reroll count and the ids to avoid.
                    if (questSave.currentProgress >= 1.0f && !questSave.hasGotPrize)
                    {
                        fixList.Add(questSave);
                    }
                    else
                    {
                        refreshIdList.Add(questSave.questId);
                    }
                }
                // activeRefresh keeps types below Single_Login, so a reroll never gives
                // that auto-completed type, nor the type of a quest kept in fixList.
                GDM.DailyQuestSaveData.m_curQuestList = fixList;
                // Six quests with two completed and unclaimed keep those two and draw four new
                // types.
                List<int> newList = GenerateTypeList(refreshIdList.Count, true);
                // Passing the old ids keeps the reroll from returning any of them.
                generateDailyQuestItemData(newList, refreshIdList);
                GDM.DailyQuestSaveData.m_uiCurrentRefreshNum++;
                GDM.SaveDailyQuestData();
                GDM.SaveGameData();
                if (callBack != null)
                {
                    callBack(true);
                }
            }
            else
            {
                if (callBack != null)
                {
                    callBack(false);
                }
            }
			
		},COMMERCIAL_BUY_SCENE.Refresh_Quest_Not_Enough);
	}

	private void generateDailyQuestItemData(List<int> generateTypeList,List<int> needRefreshIdList){
		for(int i=0;i<generateTypeList.Count;i++){
			var saveData = new DailyQuestItemSaveData();
			var type = generateTypeList[i];
			var randomNumber = 0;
			var id = 0;
			// Keeps drawing until the type yields a non-zero id outside the excluded list.
			while(id == 0 || (needRefreshIdList!=null && needRefreshIdList.Contains(id))){
				randomNumber = UnityEngine.Random.Range(0,10000);
				id = this.generateTaskIdByTypeAndRandom(type,randomNumber);
			}
			saveData.questType = type;
			saveData.questId = id;
			saveData.hasGotPrize = false;
			// Single_Login quests start complete with value 1, so GetQuestPrize accepts them at
			// once.
			if(type == (int)DAILY_QUEST_TYPE.Single_Login){
				saveData.currentProgress = 1.0f;
				saveData.currentValue = 1;
				GDM.DailyQuestSaveData.m_curQuestList.Add(saveData);			
			}else{
				saveData.currentProgress = 0.0f;		
				GDM.DailyQuestSaveData.m_curQuestList.Add(saveData);
			}
		}
	}

	public bool GetQuestPrize(int questId){
		for(int i=0;i<GDM.DailyQuestSaveData.m_curQuestList.Count;i++){
			var questSave = GDM.DailyQuestSaveData.m_curQuestList[i];
			if(questSave.questId == questId){
				// Claimable once, and only at full progress.
				if(questSave.currentProgress < 1.0f ||  questSave.hasGotPrize){
					GlobalConfig.MyDebugLog("该奖励已经领取过了或者条件尚未达成，无法领取奖励",Log_Type.Error);
					return false;
				}
				questSave.hasGotPrize = true;
				var config = this.GetConfigTaskById(questId);
				UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(config.TaskRewardId,config.TaskRewardNum,FlowReason.FinishTask, false, null);

				GDM.SaveDailyQuestData();
				GDM.SaveGameData();
				if(m_OnQuestDataChanged!=null){
					this.m_OnQuestDataChanged.Invoke();
				}
				return true;
			}
		}
		// Also false when no quest has that id.
		return false;
	}

	public int CanGetPrizeQuestNum{
		get{
			var countNum = 0;
			for(int i=0;i<GDM.DailyQuestSaveData.m_curQuestList.Count;i++){
				var questSave = GDM.DailyQuestSaveData.m_curQuestList[i];
				if(!questSave.hasGotPrize && questSave.currentProgress >=1.0f){
					countNum ++;
				}
			}
			return countNum;
		}
	}

	public ConfigTask GetConfigTaskById(int id){
		// Linear search; null when no TaskID matches.
		for(int i=0;i<ConfigTask.datas.Length;i++){
			var config = ConfigTask.datas[i];
			if(config.TaskID == id){
				return config;
			}
		}
		return null;

	}

	private bool shouldGenerateQuest(uint timestamp){
		// Init writes 0, so a fresh save always rolls quests.
		if(timestamp == 0 ){
			return true;
		}
		var origin = new DateTime(1970,1,1,0,0,0,DateTimeKind.Utc);
		var nowTime = DateTime.Now;
		var originTime = origin.AddSeconds(timestamp);
		if(nowTime > originTime){
			// Saved day field 31 and now day 1 of the next month: the day test fails but the month
			// test passes.
			if(nowTime.Day > originTime.Day || nowTime.Month > originTime.Month || nowTime.Year > originTime.Year){
				return true;
			}
		}
		return false;
	}

	// value for DAILY_QUEST_TYPE
	private List<int> GenerateTypeList(int count,bool activeRefresh){
		// Draws without repetition from 1 to max − 1, skipping 5 and 6, and on a refresh the types
		// of the quests kept in the current list. The count must not exceed that pool.
		var min = 1;
		var max = activeRefresh ? (int)DAILY_QUEST_TYPE.Single_Login : (int)DAILY_QUEST_TYPE.Max;
		var selectList = new List<int>();
		for(int i=min;i<max;i++){
			if(i != (int)DAILY_QUEST_TYPE.Addive_Kill_Monster && i != (int)DAILY_QUEST_TYPE.Single_Kill_Monster && !(activeRefresh && GDM.DailyQuestSaveData.m_curQuestList.Exists(q => q.questType == i))){
				selectList.Add(i);
			}
		}
		List<int> generateList = new List<int>();
		// RemoveAt keeps the drawn types distinct.
		for(int i =0;i<count;i++){
			var index = UnityEngine.Random.Range(0,selectList.Count);
			generateList.Add(selectList[index]);
			selectList.RemoveAt(index);
		}
		return generateList;
	}

	private int generateTaskIdByTypeAndRandom(int type,int randomNumer){
		for(int i =0;i<ConfigTask.datas.Length;i++){
			var config = ConfigTask.datas[i];
			// Only TaskType 1 rows of the given type count; GetPro is a min-max range inclusive at
			// both ends, and the first row holding the number wins.
			if(config.ConditionType == type && config.TaskType == 1){
				var rangeStr = config.GetPro;
				string[] rangeArr = rangeStr.Split('-');
				var min = int.Parse(rangeArr[0]);
				var max = int.Parse(rangeArr[1]);
				if(min <= randomNumer && randomNumer <= max){
					return config.TaskID;
				}
			}
		}
		GlobalConfig.MyDebugLog("cannot generate task id by type is "+type + " randomNumber is "+randomNumer,Log_Type.Error);
		// 0 makes generateDailyQuestItemData draw again.
		return 0;
	}
}
