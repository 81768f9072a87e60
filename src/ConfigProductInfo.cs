/*
 * Holds the money products as an array and a ProductId dictionary, built once by the static
 * constructor, with the int fields masked through DataLock like the item table. ConfigItem prices
 * in item 13001 and ConfigShop.CodeIndex both point at keys here; 1007 is the one 41002 uses,
 * priced at 2.
 */
using System.Collections.Generic;

/// <summary>
/// Products bought with real money, keyed by ProductId. CostID is the product's billing code,
/// CostName what is bought and CostPrice its price in yuan.
/// </summary>
public class ConfigProductInfo : IBaseDataObject
{
    private int _productid;
    public int ProductId
    {
        get { return DataLock.Instance.getintUnLockedValue(_productid); }
        set { _productid = DataLock.Instance.getintLockedValue(value); }
    }

    private int _costid;
    public int CostID
    {
        get { return DataLock.Instance.getintUnLockedValue(_costid); }
        set { _costid = DataLock.Instance.getintLockedValue(value); }
    }

    public string CostName { get; set; }

    private int _costprice;
    public int CostPrice
    {
        get { return DataLock.Instance.getintUnLockedValue(_costprice); }
        set { _costprice = DataLock.Instance.getintLockedValue(value); }
    }

    public static ConfigProductInfo[] datas;
    public static Dictionary<int, ConfigProductInfo> map = new Dictionary<int, ConfigProductInfo>();
    static ConfigProductInfo()
    {
        datas = new ConfigProductInfo[]
        {
            new ConfigProductInfo() { ProductId = 1001, CostID = 1, CostName = @"卡修斯礼包", CostPrice = 29 },
            new ConfigProductInfo() { ProductId = 1002, CostID = 2, CostName = @"布莱克礼包", CostPrice = 29 },
            new ConfigProductInfo() { ProductId = 1003, CostID = 3, CostName = @"缪斯礼包", CostPrice = 29 },
            new ConfigProductInfo() { ProductId = 1004, CostID = 4, CostName = @"米瑞斯礼包", CostPrice = 29 },
            new ConfigProductInfo() { ProductId = 1005, CostID = 5, CostName = @"8元福利包", CostPrice = 8 },
            new ConfigProductInfo() { ProductId = 1006, CostID = 6, CostName = @"15元福利包", CostPrice = 15 },
            new ConfigProductInfo() { ProductId = 1007, CostID = 7, CostName = @"护盾", CostPrice = 2 },
        };
        // A repeated ProductId makes Add throw and the static constructor fail, so keys must be
        // unique.
        foreach (ConfigProductInfo e in datas) map.Add(e.ProductId, e);
    }

    /// <summary>
    /// Returns null for an unknown key, so a ConfigItem or ConfigShop row pointing at a missing
    /// product gets null here.
    /// </summary>
    public static ConfigProductInfo GetByKey(int key)
    {
        ConfigProductInfo v;
        if (map.TryGetValue(key, out v))
            return v;
        return null;
    }
}
