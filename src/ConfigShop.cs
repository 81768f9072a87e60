/*
 * Holds the shop goods as an array and a GoodsId dictionary, built once by the static constructor,
 * with each int masked through DataLock. A row links a reward package to the product it is bought
 * with. For example, 60001 is bought through ConfigProductInfo 1005 at 8 yuan, and is one of the
 * two rows with ShowInPause 1.
 */
using System.Collections.Generic;

/// <summary>
/// Shop goods, keyed by GoodsId, which is the ConfigReward id of the package sold. CodeIndex is
/// the ConfigProductInfo key it is bought with; ShowInPause 1 offers it on the pause panel.
/// </summary>
public class ConfigShop : IBaseDataObject
{
    private int _goodsid;
    public int GoodsId
    {
        get { return DataLock.Instance.getintUnLockedValue(_goodsid); }
        set { _goodsid = DataLock.Instance.getintLockedValue(value); }
    }

    private int _showinpause;
    public int ShowInPause
    {
        get { return DataLock.Instance.getintUnLockedValue(_showinpause); }
        set { _showinpause = DataLock.Instance.getintLockedValue(value); }
    }

    private int _codeindex;
    public int CodeIndex
    {
        get { return DataLock.Instance.getintUnLockedValue(_codeindex); }
        set { _codeindex = DataLock.Instance.getintLockedValue(value); }
    }

    public static ConfigShop[] datas;
    public static Dictionary<int, ConfigShop> map = new Dictionary<int, ConfigShop>();
    static ConfigShop()
    {
        datas = new ConfigShop[]
        {
            new ConfigShop() { GoodsId = 30006, ShowInPause = 0, CodeIndex = 1001 },
            new ConfigShop() { GoodsId = 30007, ShowInPause = 0, CodeIndex = 1002 },
            new ConfigShop() { GoodsId = 30017, ShowInPause = 0, CodeIndex = 1003 },
            new ConfigShop() { GoodsId = 30021, ShowInPause = 0, CodeIndex = 1004 },
            new ConfigShop() { GoodsId = 60001, ShowInPause = 1, CodeIndex = 1005 },
            new ConfigShop() { GoodsId = 60003, ShowInPause = 1, CodeIndex = 1006 },
        };
        // Goods ids must be unique, or Add throws and the static constructor fails.
        foreach (ConfigShop e in datas) map.Add(e.GoodsId, e);
    }

    /// <summary>
    /// Returns null for goods not sold here.
    /// </summary>
    public static ConfigShop GetByKey(int key)
    {
        ConfigShop v;
        if (map.TryGetValue(key, out v))
            return v;
        return null;
    }
}
