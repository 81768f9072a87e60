/*
 * Builds a fixed table of ten boss-kill reward rows once, in the static constructor, and keeps
 * them both as an array in declaration order and as a dictionary keyed by RewardID. GetByKey reads
 * only the dictionary, while datas gives ordered access. Both collections hold the same objects,
 * and every field is a plain auto-property, so a change made to a row after load shows through
 * either one.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//Boss击杀奖励表:
public class ConfigBossReward : IBaseDataObject
{
    public int RewardID { get; set; } //奖励ID

    public string RewardName { get; set; } //奖励名称

    public string content { get; set; } //内容

    /// <summary>
    /// Item ids kept as text and not parsed here. In every row this holds three semicolon-separated
    /// entries, matching the three entries in GoodsNum by position.
    /// </summary>
    public string GoodsId { get; set; } //道具ID

    /// <summary>
    /// Counts kept as text in the same semicolon layout as GoodsId. For example, datas[0] has
    /// "3;1;2" beside "35001;34001;34002".
    /// </summary>
    public string GoodsNum { get; set; } //道具数量

    public string HeadPic { get; set; } //头像

    /// <summary>
    /// In every row, Index equals the row's position in datas, from 0 through 9.
    /// </summary>
    public int Index { get; set; } //排序
    public ConfigBossReward() { }
    /// <summary>
    /// The static constructor fills this array with exactly ten rows, and its length is fixed.
    /// Adding a row means enlarging the array and adding a map entry as well.
    /// </summary>
    public static ConfigBossReward[] datas;
    /// <summary>
    /// Created by its field initializer before the static constructor body runs, so the map.Add
    /// calls below find it ready.
    /// </summary>
    public static Dictionary<int, ConfigBossReward> map = new Dictionary<int, ConfigBossReward>();
    /// <summary>
    /// Runs once, before the class is first used. Dictionary.Add throws on a repeated key, so two
    /// rows with the same RewardID would make the type fail to initialize. The ten IDs here are all
    /// different.
    /// </summary>
    static ConfigBossReward()
    {
        datas = new ConfigBossReward[10];
        datas[0] = new ConfigBossReward();
        datas[0].RewardID = 150001;
        datas[0].RewardName = "Boss击杀奖励1";
        datas[0].content = "雷诺记忆体-黑铁";
        datas[0].GoodsId = "35001;34001;34002";
        datas[0].GoodsNum = "3;1;2";
        datas[0].HeadPic = "bosswar_bosslife_load_head";
        datas[0].Index = 0;
        map.Add(datas[0].RewardID, datas[0]);
        datas[1] = new ConfigBossReward();
        datas[1].RewardID = 150002;
        datas[1].RewardName = "Boss击杀奖励2";
        datas[1].content = "雷诺记忆体-红铁";
        datas[1].GoodsId = "34003;34004;12001";
        datas[1].GoodsNum = "2;1;30";
        datas[1].HeadPic = "bosswar_bosslife_load_head";
        datas[1].Index = 1;
        map.Add(datas[1].RewardID, datas[1]);
        datas[2] = new ConfigBossReward();
        datas[2].RewardID = 250001;
        datas[2].RewardName = "Boss击杀奖励3";
        datas[2].content = "雷诺记忆体-白铁";
        datas[2].GoodsId = "34003;34004;12001";
        datas[2].GoodsNum = "3;2;20";
        datas[2].HeadPic = "bosswar_bosslife_load_head";
        datas[2].Index = 2;
        map.Add(datas[2].RewardID, datas[2]);
        datas[3] = new ConfigBossReward();
        datas[3].RewardID = 250002;
        datas[3].RewardName = "Boss击杀奖励4";
        datas[3].content = "雷诺记忆体-黑金";
        datas[3].GoodsId = "12001;34002;34003";
        datas[3].GoodsNum = "20;1;1";
        datas[3].HeadPic = "bosswar_bosslife_load_head";
        datas[3].Index = 3;
        map.Add(datas[3].RewardID, datas[3]);
        datas[4] = new ConfigBossReward();
        datas[4].RewardID = 350001;
        datas[4].RewardName = "Boss击杀奖励5";
        datas[4].content = "雷诺记忆体-黄铁";
        datas[4].GoodsId = "12001;34002;34003";
        datas[4].GoodsNum = "30;1;1";
        datas[4].HeadPic = "bosswar_bosslife_load_head";
        datas[4].Index = 4;
        map.Add(datas[4].RewardID, datas[4]);
        datas[5] = new ConfigBossReward();
        datas[5].RewardID = 350002;
        datas[5].RewardName = "Boss击杀奖励6";
        datas[5].content = "雷诺记忆体-白银";
        datas[5].GoodsId = "34003;34004;14001";
        datas[5].GoodsNum = "2;2;3";
        datas[5].HeadPic = "bosswar_bosslife_load_head";
        datas[5].Index = 5;
        map.Add(datas[5].RewardID, datas[5]);
        datas[6] = new ConfigBossReward();
        datas[6].RewardID = 450001;
        datas[6].RewardName = "Boss击杀奖励7";
        datas[6].content = "雷诺记忆体-青铜";
        datas[6].GoodsId = "34003;34004;12001";
        datas[6].GoodsNum = "2;1;30";
        datas[6].HeadPic = "bosswar_bosslife_load_head";
        datas[6].Index = 6;
        map.Add(datas[6].RewardID, datas[6]);
        datas[7] = new ConfigBossReward();
        datas[7].RewardID = 450002;
        datas[7].RewardName = "Boss击杀奖励8";
        datas[7].content = "雷诺记忆体-紫钻";
        datas[7].GoodsId = "34003;34004;12001";
        datas[7].GoodsNum = "3;2;20";
        datas[7].HeadPic = "bosswar_bosslife_load_head";
        datas[7].Index = 7;
        map.Add(datas[7].RewardID, datas[7]);
        datas[8] = new ConfigBossReward();
        datas[8].RewardID = 550001;
        datas[8].RewardName = "Boss击杀奖励9";
        datas[8].content = "雷诺记忆体-绿豆";
        datas[8].GoodsId = "12001;34002;34003";
        datas[8].GoodsNum = "3;1;5000";
        datas[8].HeadPic = "bosswar_bosslife_load_head";
        datas[8].Index = 8;
        map.Add(datas[8].RewardID, datas[8]);
        datas[9] = new ConfigBossReward();
        datas[9].RewardID = 550002;
        datas[9].RewardName = "Boss击杀奖励10";
        datas[9].content = "雷诺记忆体-橙汁";
        datas[9].GoodsId = "12001;34002;34003";
        datas[9].GoodsNum = "3;1;2000";
        datas[9].HeadPic = "bosswar_bosslife_load_head";
        datas[9].Index = 9;
        map.Add(datas[9].RewardID, datas[9]);
    }
    /// <summary>
    /// Looks up a row by RewardID with TryGetValue and returns null, without throwing, for an
    /// unknown key. For example, GetByKey(150001) gives datas[0] and GetByKey(150003) gives null,
    /// so callers must check for null.
    /// </summary>
    public static ConfigBossReward GetByKey(int key)
    {
        ConfigBossReward val = null;
        if (map.TryGetValue(key, out val))
        {
            return val;
        }
        else
        {
            return null;
        }
    }

}
