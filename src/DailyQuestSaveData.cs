/*
 * Persisted daily quest state; Init zeroes the timestamp, forcing a new roll, and empties the list
 * but leaves the refresh count.
 */
using UnityEngine;
using System.Collections.Generic;


public class DailyQuestSaveData : SaveAble {
	public uint m_uiGetQuestTimeStamp;
	public int m_uiCurrentRefreshNum;
	public List<DailyQuestItemSaveData> m_curQuestList;

	public DailyQuestSaveData(){

	}

	public void Init(){
		this.m_uiGetQuestTimeStamp = 0;
		this.m_curQuestList = new List<DailyQuestItemSaveData>();
	}

}
