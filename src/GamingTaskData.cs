/*
 * Builds a static, ascending list of in-run score targets from the task config and tracks which
 * one the player is chasing. Type 2 rows become fixed-score tasks. Type 3 rows become friend
 * tasks, each bound to one random friend whose top score lies in the row's band; rows with no such
 * friend are dropped. ConditionValue is both the sort key and the target, and CurrentTaskIndex
 * marks the next unmet target. GetCurrentNeedDis2GetPrize measures the gap using the player
 * property cached by InitGamingTaskData, so that method must run before the getter is read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

    public class GamingTaskData
    {
        /// <summary>
        /// 当前是第几个
        /// </summary>
        public static int m_dCurGamingTaskItemIndex = 0;
        public static List<ConfigGamingTask> mGamingTaskDataList = null;

        /// <summary>
        /// Cached from the player view. If GameControl or its view is absent on a later init, the
        /// earlier value is kept, and before any successful init it is null.
        /// </summary>
        private static PlayerProperty mPlayerProperty;

        /// <summary>
        /// 初始化数据
        /// </summary>
        public static void InitGamingTaskData() {

            GameControl gameCtl = GameControl.Instance;

            if (gameCtl != null) {

                PlayerView view = gameCtl.mPlayerView;
                if (view != null) {
                    mPlayerProperty = view.mPlayerProperty;
                }
            }


            // Clearing here makes the following empty-list check true, so the list is always
            // rebuilt.
            if (mGamingTaskDataList != null && mGamingTaskDataList.Count > 0) {
                mGamingTaskDataList.Clear();
            }




            //get data
            List<FriendData> allFriend = GDM.LocalFriendData.LocalFriendDataList;

            if (mGamingTaskDataList == null || mGamingTaskDataList.Count <= 0) {

                mGamingTaskDataList = new System.Collections.Generic.List<ConfigGamingTask>();

                //from config
                ConfigTask temData = null;
                for (int i = 0; i < ConfigTask.datas.Length; i++) {
                    temData = ConfigTask.datas[i];

                    if (temData.TaskType == 2) {
                        //平台任务
                        ConfigGamingTask gamingData = new ConfigGamingTask();
                        gamingData.m_kConfigTask = temData;
                        gamingData.m_bFriendTask = false;
                        gamingData.m_kFriendData = null;

                        mGamingTaskDataList.Add(gamingData);
                    } else if (temData.TaskType == 3) {
                        //好友任务
                        string[] cons = temData.ConditionValue.Split('-');
                        // ConditionValue is read as "min-max", e.g. "1000-2000" gives min 1000 and
                        // max 2000. A string without a dash, or with parts that are not numbers,
                        // makes the index or int.Parse throw.
                        int minCon = int.Parse(cons[0]);
                        int maxCon = int.Parse(cons[1]);
                        FriendData tempFriend = getFixedFriendData(allFriend,minCon,maxCon);

                        if (tempFriend != null) {
                            ConfigGamingTask gamingData = new ConfigGamingTask();
                            gamingData.m_kConfigTask = temData;
                            gamingData.m_bFriendTask = true;
                            gamingData.m_kFriendData = tempFriend;

                            mGamingTaskDataList.Add(gamingData);
                        }
                    }
                }

                //order by task condition
                mGamingTaskDataList.Sort(delegate (ConfigGamingTask x, ConfigGamingTask y) {
                    // Sorts ascending by target: comparing 3000 with 1500 returns 1500, which is
                    // positive, so the 1500 task comes first and the index walks from the lowest
                    // target to the highest.
                    return x.ConditionValue - y.ConditionValue;
                });
            }
           
        }

        /// <summary>
        /// Picks one random friend in the band, or null if none qualifies, in which case that task
        /// is left out.
        /// </summary>
        private static FriendData getFixedFriendData(List<FriendData> list,int min,int max) {
            List<FriendData> temFriend = new List<FriendData>();

            for (int i = 0; i < list.Count; i++) {
                FriendData data = list[i];

                // The band is half-open: with 1000-2000, a top score of 1000 qualifies and 2000
                // does not.
                if (data.topScore >= min && data.topScore < max) {
                    temFriend.Add(data);
                }
            }

            if (temFriend.Count > 0) {

                return temFriend[UnityEngine.Random.Range(0,temFriend.Count)];
            }

            return null;
        }


        /// <summary>
        /// Starts at 0 and is not reset by InitGamingTaskData; callers advance it as tasks
        /// complete.
        /// </summary>
        public static int CurrentTaskIndex {
            get {
                return m_dCurGamingTaskItemIndex;
            }
            set {
                m_dCurGamingTaskItemIndex = value;
            }
        }
        

        /// <summary>
        /// Reports 0 past the end; otherwise it is the target minus the floored current score.
        /// </summary>
        public static int GetCurrentNeedDis2GetPrize {
            get {
                if (CurrentTaskIndex >= mGamingTaskDataList.Count) {
                    return 0;
                }

                // E.g. a target of 5000 and a score of 3200 leave 1800 to go. Once the score
                // passes the target the result is negative, such as -200 at 5200.
                return mGamingTaskDataList[CurrentTaskIndex].ConditionValue - (Mathf.FloorToInt(mPlayerProperty.Point.Value));
            }
        }
    }

    public class ConfigGamingTask
    {
        public ConfigTask m_kConfigTask;

        /// <summary>
        /// 是不是好友任务
        /// </summary>
        public bool m_bFriendTask;

        /// <summary>
        /// 如果是好友任务则会有具体的好友
        /// </summary>
        public FriendData m_kFriendData;

        /// <summary>
        /// Friend tasks target the friend's top score; score tasks parse their config string; a
        /// missing source yields 0.
        /// </summary>
        public int ConditionValue {
            get {
                if (m_bFriendTask) {
                    return m_kFriendData != null ? (m_kFriendData.topScore) : 0;
                } else {
                    // Score tasks need a plain integer string here, not the min-max form used by
                    // friend rows.
                    return m_kConfigTask != null ? int.Parse(m_kConfigTask.ConditionValue) : 0;
                }
            }
        }
    }
