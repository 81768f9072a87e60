/*
 * Fetches the collection activity config from the server and hands it to DragonBoatData. LoadData
 * posts the request, and DelegateActivityConfig checks the reply, syncs the server time, turns the
 * award list into parallel prize and condition arrays, and calls InitDragonBoatData with the
 * activity id, collect item, time window and run distance threshold. Errors and empty replies are
 * only logged, and the activity data is then left as it was. Reward_Struct is the shape of each
 * award entry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Reward_Struct: IBaseDataObject
{
    public int entity { get; set; }         //实体类型
    public int rewardid { get; set; }       //奖励id
    public int rewarddesc { get; set; }     //奖励类型
    public int rewardnum { get; set; }      //奖励数量
    public int destnum { get; set; }        //跑酷中触发此跑酷奖励所需获得的私有道具数量
}

public class DragonBoatServerMgr : PreLoadBase
{
    private string CollectActConfig_Url = "game/getCollectActConfig";

    private static DragonBoatServerMgr _instance;
    public static DragonBoatServerMgr Instance
    {
        get
        {
            // Found lazily in the scene on first access and cached after that. It stays null when
            // no such object exists.
            return _instance ?? (_instance = FindObjectOfType(typeof(DragonBoatServerMgr)) as DragonBoatServerMgr);
        }
    }

    public override void LoadData()
    {
        Hashtable pars = new Hashtable();
        // The reply is handled asynchronously in DelegateActivityConfig.
        DatacontrollerMgr.shareInstance().PostMessage(CollectActConfig_Url, new DelegatePesponse(DelegateActivityConfig), pars, false, 12f);
    }

    void DelegateActivityConfig(Hashtable ht)
    {
        if (ht == null)
        {
            GlobalConfig.MyDebugLog("got not response from server for collect act config.", Log_Type.Error);
            return;
        }
        // Any non-zero error_code is logged, and the activity data is left unchanged.
        if (int.Parse(ht["error_code"].ToString()) == 0)
        {
            JSONReader reader = new JSONReader();
            // Server time is synced before the config is applied, because IsActivitying compares
            // against ServerTime.
            ServerTime.Instance.checkServerTime(ht["server_time"].ToString());

            if (ht["data"] != null)
            {
                Hashtable data = (Hashtable)ht["data"];
                if (data != null)
                {
                    Hashtable config = (Hashtable)data["config"];
                    if (config != null)
                    {
                        ArrayList prizeArray = (ArrayList)config["awardlist"];
                        List<int> prizeList = new List<int>();
                        List<int> conditionList = new List<int>();
                        if (prizeArray != null)
                        {
                            // Each award entry becomes a Reward_Struct. Its rewardid becomes the
                            // task prize and its destnum the number of items to collect.
                            var rewardList = reader.GetArrayFromRawArrayWithType(prizeArray, typeof(Reward_Struct));
                            if (rewardList != null && rewardList.Count > 0)
                            {
                                foreach (Reward_Struct tmpStruct in rewardList)
                                {
                                    if(tmpStruct!=null)
                                    {
                                        // Both values are added together, so the two lists keep
                                        // the same length and order that InitDragonBoatData
                                        // checks.
                                        prizeList.Add(tmpStruct.rewardid);
                                        conditionList.Add(tmpStruct.destnum);
                                    }
                                }
                            }
                        }

                        // A missing awardlist gives empty arrays and so an activity with no tasks.
                        // int.Parse and uint.Parse throw when a required config key is missing or
                        // not numeric.
                        DragonBoatData.InitDragonBoatData(int.Parse(config["activityid"].ToString()),
                            conditionList.ToArray(), prizeList.ToArray(), int.Parse(config["collectitem"].ToString()), uint.Parse(config["starttime"].ToString()),
                            uint.Parse(config["endtime"].ToString()), int.Parse(config["frequency"].ToString()));

                    }
                }
            }
        }
        else
        {
            GlobalConfig.MyDebugLog("got response from server for collect act config with error_code : " + ht["error_code"].ToString(), Log_Type.Error);
        }
    }

}
