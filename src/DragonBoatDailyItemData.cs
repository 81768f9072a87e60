/*
 * Static state for the dragon boat collection activity. InitDragonBoatData builds a chain of tasks
 * from the server config and overlays saved progress from the game save. Collecting the special
 * item advances the first unfinished task, and claiming a prize opens the next task. Each change
 * is written back as a string with the records joined by '&' and the fields by ','. A run distance
 * counter gates when the special item may appear. TASK_INFO holds the per-task fields and its
 * string form.
 */
using System.Collections.Generic;

public class DragonBoatData
{
    public static List<TASK_INFO> m_arrTaskInfo;
    public static uint m_iStartTimeStamp;
    public static uint m_iEndTimeStamp;
    public static int m_iActivityId;
    public static int m_iCollectItemId;
    /// <summary>
    /// The run distance that must be passed before the special item is allowed. The server config
    /// overwrites it in InitDragonBoatData.
    /// </summary>
    public static int m_dFrequence = 500;
    private static float m_dAddiveRunDistance;
    public static float AddiveRunDistance
    {
        // Passing the threshold resets the counter and raises the flag. With a threshold of 500, a
        // value of 501 becomes 0 and sets m_dEnoughDistance, while exactly 500 is kept as it is.
        set 
        {
            m_dAddiveRunDistance = value;
            if (m_dAddiveRunDistance > m_dFrequence)
            {
                m_dAddiveRunDistance = 0;
                m_dEnoughDistance = true;
            }

        }
        get { return m_dAddiveRunDistance; }
    }
    public static bool m_dEnoughDistance;

    public static bool IsActivitying
    {
        get
        {
            // Both timestamps start at 0 until InitDragonBoatData sets them, so the activity reads
            // as inactive before the config has loaded.
            if (m_iStartTimeStamp == 0 || m_iEndTimeStamp == 0)
            {
                return false;
            }
            uint currentTime = ServerTime.Instance.CurrentTimeStamp;
            // The window includes the start time and excludes the end time.
            return currentTime >= m_iStartTimeStamp && currentTime < m_iEndTimeStamp;
        }
    }

    public static bool ShouldGenerateSpecialItem
    {
        get
        {
            // A running activity implies that InitDragonBoatData has already created
            // m_arrTaskInfo, so the list is non-null inside this branch.
            if (IsActivitying && m_dEnoughDistance)
            {
                for(int i=0;i<m_arrTaskInfo.Count;i++)
                {
                    if (m_arrTaskInfo[i].state == DAILY_STATE.HAS_NOT_FINISH && m_arrTaskInfo[i].collectValue < m_arrTaskInfo[i].conditionValue)
                        return true;
                }
            }
            return false;
        }
    }

    public static void CollectSpecialItem()
    {
        // Only the first task still being worked on is advanced, by one per item. With a condition
        // of 3 and a count of 2, one more item makes it 3, so the task becomes GET_PRIZE and
        // records the finish time.
        for (int i = 0; i < m_arrTaskInfo.Count; i++)
        {
            if (m_arrTaskInfo[i].state == DAILY_STATE.HAS_NOT_FINISH)
            {
                m_arrTaskInfo[i].collectValue++;
                if (m_arrTaskInfo[i].collectValue >= m_arrTaskInfo[i].conditionValue)
                {
                    m_arrTaskInfo[i].state = DAILY_STATE.GET_PRIZE;
                    m_arrTaskInfo[i].finishTimeStamp = ServerTime.Instance.CurrentTimeStamp;
                }
                break;
            }
        }

        SaveData();
    }

    /// <summary>
    /// conditions and prizeList are parallel arrays with one entry per task, in chain order.
    /// </summary>
    public static void InitDragonBoatData(int activityId,int[] conditions,int[] prizeList,int collectId, uint startTime, uint endTime,int frequence)
    {
        m_iActivityId = activityId;
        m_iCollectItemId = collectId;
        m_iStartTimeStamp = startTime;
        m_iEndTimeStamp = endTime;
        m_dFrequence = frequence;

        // The list object is reused and cleared instead of replaced, so any reference to it held
        // elsewhere stays valid.
        if (m_arrTaskInfo == null)
        {
            m_arrTaskInfo = new List<TASK_INFO>();
        }
        else
        {
            m_arrTaskInfo.Clear();
        }

        // When the lengths differ, an error is logged and the task list stays empty.
        if (conditions.Length != prizeList.Length)
        {
            UnityEngine.Debug.LogError("wrong config for dragon boat,check server.");
        }
        else
        {
            for(int i=0;i<conditions.Length;i++)
            {
                TASK_INFO tmpInfo = new TASK_INFO();
                tmpInfo.conditionValue = conditions[i];
                tmpInfo.index = i;
                tmpInfo.rewardId = prizeList[i];
                tmpInfo.collectValue = 0;
                // Only the first task starts open. The others wait in HAS_NOT_OPEN until
                // CheckIfOpenQuest opens them one at a time.
                tmpInfo.state = i == 0 ? DAILY_STATE.HAS_NOT_FINISH : DAILY_STATE.HAS_NOT_OPEN;
                tmpInfo.finishTimeStamp = 0;
                m_arrTaskInfo.Add(tmpInfo);
            }
        }

        //restore from game data
        if (GDM.DragonBoatSaveData.m_arrActivityData != null)
        {
            string tmpData = string.Empty;
            // Progress is saved per activity id, so a new activity id starts from the fresh state
            // built above.
            GDM.DragonBoatSaveData.m_arrActivityData.TryGetValue(activityId, out tmpData);
            if (!string.IsNullOrEmpty(tmpData))
            {
                string[] tmpDataArr = tmpData.Split('&');
                if (tmpDataArr != null && tmpDataArr.Length > 0)
                {
                    for (int i = 0; i < tmpDataArr.Length; i++)
                    {
                        for (int ii = 0; ii < m_arrTaskInfo.Count; ii++)
                        {
                            // Each saved record is offered to every task, but SetValueFromString
                            // applies it only to the task whose index matches.
                            m_arrTaskInfo[ii].SetValueFromString(tmpDataArr[i]);
                        }
                    }
                }
            }
        }

        // Runs after the restore, so a task whose predecessor was saved as finished can open now.
        CheckIfOpenQuest();
    }

    public static void SaveData()
    {
        string tmpSaveString = ToSaveString();
        // Assumes m_arrActivityData exists. Entries are added or overwritten under the current
        // activity id.
        if (GDM.DragonBoatSaveData.m_arrActivityData.ContainsKey(m_iActivityId))
        {
            GDM.DragonBoatSaveData.m_arrActivityData[m_iActivityId] = tmpSaveString;
        }
        else
        {
            GDM.DragonBoatSaveData.m_arrActivityData.Add(m_iActivityId, tmpSaveString);
        }
        GDM.SaveDragonBoatData();
    }

    /// <summary>
    /// Joins each task's record with '&amp;' and drops the trailing separator. Two tasks give, for
    /// example, "0,GET_PRIZE,3,100&amp;1,HAS_NOT_FINISH,1,0". An empty list gives an empty string.
    /// </summary>
    public static string ToSaveString()
    {
        string tmp = string.Empty;
        for(int i=0;i<m_arrTaskInfo.Count;i++)
        {
            TASK_INFO info = m_arrTaskInfo[i];
            tmp += info.Convert2SaveString() + "&";
        }
        if (m_arrTaskInfo.Count > 0)
            tmp = tmp.Substring(0, tmp.Length - 1);
        return tmp;
    }

    public static int CurrentActivitingIndex
    {
        get
        {
            //find one to get prize first
            for(int i=0;i<m_arrTaskInfo.Count;i++)
            {
                if (m_arrTaskInfo[i].state == DAILY_STATE.GET_PRIZE)
                    return m_arrTaskInfo[i].index;
            }

            //or the next one
            for(int i=0;i<m_arrTaskInfo.Count;i++)
            {
                if (m_arrTaskInfo[i].state != DAILY_STATE.HAS_GOOTED_PRIZE)
                    return m_arrTaskInfo[i].index;
            }

            //return the last one
            return m_arrTaskInfo.Count - 1;
        }
    }

    public static TASK_INFO getDailyTaskInfoByIndex(int index)
    {
        for(int i=0;i<m_arrTaskInfo.Count;i++)
        {
            if (m_arrTaskInfo[i].index == index)
                return m_arrTaskInfo[i];
        }
        return null;
    }

    public static string getCollectItemName()
    {
        // Falls back to a fixed item name when the item config is missing.
        ConfigItem config = ConfigItem.GetByKey(m_iCollectItemId);
        if (config != null)
            return config.ItemName;
        return "粽子";
    }

    public static void OnGetPrize(int index)
    {
        for(int i=0;i<m_arrTaskInfo.Count;i++)
        {
            if (m_arrTaskInfo[i].index == index && 
                m_arrTaskInfo[i].state == DAILY_STATE.GET_PRIZE)
            {
                // Only a task that is ready to claim is paid out. Claimed, unopened or unfinished
                // tasks are ignored.
                Dictionary<int, int> prizeDic = PlayerItemManager.GetItemsListByPrizeId(m_arrTaskInfo[i].rewardId);
                UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(prizeDic,FlowReason.DragonBoat, false, null);

                // The state becomes claimed before CheckIfOpenQuest runs, so the next task can
                // open in the same call. The save then stores both changes.
                m_arrTaskInfo[i].state = DAILY_STATE.HAS_GOOTED_PRIZE;
                CheckIfOpenQuest();
                SaveData();
                break;
            }
        }
    }

    //检查是否还有未解锁
    public static void CheckIfOpenQuest()
    {
        // At most one task opens per call, because of the break. A task opens when its predecessor
        // is ready to claim or already claimed. IsOverOneDay returns true for any timestamps, so
        // no waiting time is applied.
        if (IsActivitying)
        {
            for (int i = 0; i < m_arrTaskInfo.Count; i++)
            {
                if (m_arrTaskInfo[i].state == DAILY_STATE.HAS_NOT_OPEN && i > 0)
                {
                    if (m_arrTaskInfo[i-1].state == DAILY_STATE.GET_PRIZE || m_arrTaskInfo[i-1].state == DAILY_STATE.HAS_GOOTED_PRIZE)
                    {
                        if (IsOverOneDay(m_arrTaskInfo[i-1].finishTimeStamp,ServerTime.Instance.CurrentTimeStamp))
                        {
                            m_arrTaskInfo[i].state = DAILY_STATE.HAS_NOT_FINISH;
                            break;
                        }
                    }
                }
            }
        }
    }

    private static bool IsOverOneDay(uint lastTimeStamp,uint nowTimeStamp)
    {
        return true;
    }
}

public class TASK_INFO
{
    public int index;
    public int conditionValue;
    public int rewardId;
    public DAILY_STATE state;
    public int collectValue;
    public uint finishTimeStamp;

    public string Convert2SaveString()
    {
        // The state is saved by its enum member name and read back with Enum.Parse. Renaming a
        // DAILY_STATE member would make older saves fail to load.
        return index + "," + state.ToString() + "," + collectValue + "," + finishTimeStamp;
    }

    public void SetValueFromString(string tmp)
    {
        string[] tmpArr = tmp.Split(',');
        // A record is applied only when it has exactly four comma-separated fields and its first
        // field equals this task's index. int.Parse and Enum.Parse throw on malformed values.
        if (tmpArr.Length == 4 && this.index == int.Parse(tmpArr[0]))
        {
            this.state = (DAILY_STATE)System.Enum.Parse(typeof(DAILY_STATE), tmpArr[1]);
            this.collectValue = int.Parse(tmpArr[2]);
            this.finishTimeStamp = uint.Parse(tmpArr[3]);
        }
    }
}
