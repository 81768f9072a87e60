/*
 * Holds six fixed card prize pool rows, built once in the static constructor and kept both in
 * datas and in a dictionary keyed by PrizeID. Every int property passes through DataLock on write
 * and on read. The private fields therefore hold whatever getintLockedValue returns, and the map
 * keys come from the PrizeID getter. GetByKey does the keyed lookup and returns null when no row
 * matches.
 */
using UnityEngine;
using System.Collections.Generic;

//神秘卡牌奖池:
public class ConfigCardPrize : IBaseDataObject
{
    private int _prizeid;
    /// <summary>
    /// Set through getintLockedValue and read through getintUnLockedValue. All five int properties
    /// in this class follow the same scheme.
    /// </summary>
    public int PrizeID
    {
        get { return DataLock.Instance.getintUnLockedValue(_prizeid); }
        set { _prizeid = DataLock.Instance.getintLockedValue(value); }
    }  //在奖池中的ID

    private int _targetcostid;
    public int TargetCostId
    {
        get { return DataLock.Instance.getintUnLockedValue(_targetcostid); }
        set { _targetcostid = DataLock.Instance.getintLockedValue(value); }
    }  //奖池子项所对应的武将的ID

    private int _pricetype;
    public int PriceType
    {
        get { return DataLock.Instance.getintUnLockedValue(_pricetype); }
        set { _pricetype = DataLock.Instance.getintLockedValue(value); }
    }  //价格类型

    private int _pricenum;
    public int PriceNum
    {
        get { return DataLock.Instance.getintUnLockedValue(_pricenum); }
        set { _pricenum = DataLock.Instance.getintLockedValue(value); }
    }  //价格值

    /// <summary>
    /// All six rows carry 10, so no row has a larger weight than another.
    /// </summary>
    private int _weight;
    public int Weight
    {
        get { return DataLock.Instance.getintUnLockedValue(_weight); }
        set { _weight = DataLock.Instance.getintLockedValue(value); }
    }  //权重
    public ConfigCardPrize() { }
    public static ConfigCardPrize[] datas;
    public static Dictionary<int, ConfigCardPrize> map = new Dictionary<int, ConfigCardPrize>();
    /// <summary>
    /// Runs once, before the class is first used. A repeated PrizeID would make Dictionary.Add
    /// throw and the type fail to initialize. The IDs here run from 11001 to 11006 without repeats.
    /// </summary>
    static ConfigCardPrize()
    {
        datas = new ConfigCardPrize[6];
        datas[0] = new ConfigCardPrize();
        datas[0].PrizeID = 11001;
        datas[0].TargetCostId = 1040;
        datas[0].PriceType = 13001;
        // The first five rows share PriceType 13001 with PriceNum 0. Only datas[5] differs, with
        // PriceType 12001 and PriceNum 80.
        datas[0].PriceNum = 0;
        datas[0].Weight = 10;
        map.Add(datas[0].PrizeID, datas[0]);
        datas[1] = new ConfigCardPrize();
        datas[1].PrizeID = 11002;
        datas[1].TargetCostId = 1041;
        datas[1].PriceType = 13001;
        datas[1].PriceNum = 0;
        datas[1].Weight = 10;
        map.Add(datas[1].PrizeID, datas[1]);
        datas[2] = new ConfigCardPrize();
        datas[2].PrizeID = 11003;
        datas[2].TargetCostId = 1042;
        datas[2].PriceType = 13001;
        datas[2].PriceNum = 0;
        datas[2].Weight = 10;
        map.Add(datas[2].PrizeID, datas[2]);
        datas[3] = new ConfigCardPrize();
        datas[3].PrizeID = 11004;
        datas[3].TargetCostId = 1043;
        datas[3].PriceType = 13001;
        datas[3].PriceNum = 0;
        datas[3].Weight = 10;
        map.Add(datas[3].PrizeID, datas[3]);
        datas[4] = new ConfigCardPrize();
        datas[4].PrizeID = 11005;
        datas[4].TargetCostId = 1044;
        datas[4].PriceType = 13001;
        datas[4].PriceNum = 0;
        datas[4].Weight = 10;
        map.Add(datas[4].PrizeID, datas[4]);
        datas[5] = new ConfigCardPrize();
        datas[5].PrizeID = 11006;
        datas[5].TargetCostId = 60021;
        datas[5].PriceType = 12001;
        datas[5].PriceNum = 80;
        datas[5].Weight = 10;
        map.Add(datas[5].PrizeID, datas[5]);

    }
    /// <summary>
    /// Looks up a row with TryGetValue. For example, 11006 returns the row with TargetCostId 60021,
    /// and 11007 returns null.
    /// </summary>
    public static ConfigCardPrize GetByKey(int key)
    {
        ConfigCardPrize val = null;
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
