/*
 * Holds the item table as an array that the static constructor builds once, plus a dictionary from
 * ItemId to row, which GetByKey reads. Every int field and the float NoticeTime go through
 * DataLock: each setter stores the locked value and each getter unlocks it. So callers see plain
 * numbers while the backing fields hold masked ones. Rows are created with object initializers,
 * which call those setters, so the table is masked from the moment it is built.
 */
using System.Collections.Generic;

/// <summary>
/// Item table, keyed by ItemId, whose first two digits are its ItemType (PLAYER_ITEM_TYPE, or
/// RoadItemType for a pickup on the road). ItemDes is the price, "priceItemId_priceNum"; price
/// item 13001 (money) takes a ConfigProductInfo key as its number. ItemValue is what one is worth:
/// beans of a bean, the multiplier of a multiplier, the skin id of a skin, the item a spare card
/// piece turns into. ItemDistance is how long an effect lasts (seconds for the in-run props), how
/// many a spare piece turns into, or for 20003 the mystery-card count below which a mystery card
/// may take its place, with the chance NoticeTime; for an effect NoticeTime is the part left when
/// its end is signalled.
/// </summary>
public class ConfigItem : IBaseDataObject
{
    /// <summary>
    /// The backing field holds ItemId xor-ed with the run's DataLock key, so reading it directly
    /// gives a masked number; always go through the property.
    /// </summary>
    private int _itemid;
    public int ItemId
    {
        // Unlocking is the same xor as locking, so the getter returns exactly the value last given
        // to the setter; 11001 comes back as 11001 whatever key was drawn.
        get { return DataLock.Instance.getintUnLockedValue(_itemid); }
        set { _itemid = DataLock.Instance.getintLockedValue(value); }
    }

    /// <summary>
    /// ItemType is stored on its own rather than computed, so each row must keep it equal to the
    /// first two digits of ItemId, as 34002 has type 34 and 41003 type 41.
    /// </summary>
    private int _itemtype;
    public int ItemType
    {
        get { return DataLock.Instance.getintUnLockedValue(_itemtype); }
        set { _itemtype = DataLock.Instance.getintLockedValue(value); }
    }

    /// <summary>
    /// These three strings are stored as given, unmasked. ItemDes holds a price item and a number
    /// joined by an underscore: "11001_2000" on 34001 means 2000 of item 11001. "13001_1007" on
    /// 41002 names money, so 1007 is a ConfigProductInfo key, whose CostPrice there is 2.
    /// </summary>
    public string ItemName { get; set; }
    public string ItemIcon { get; set; }
    public string ItemDes { get; set; }

    /// <summary>
    /// Read per item type: 37001 gives skin id 330011, 34002 gives multiplier 6, and 36001 gives
    /// 11001, the item one spare piece turns into.
    /// </summary>
    private int _itemvalue;
    public int ItemValue
    {
        get { return DataLock.Instance.getintUnLockedValue(_itemvalue); }
        set { _itemvalue = DataLock.Instance.getintLockedValue(value); }
    }

    /// <summary>
    /// For 36001, the 500 means one piece turns into 500 of item 11001. For 41001, the effect lasts
    /// 10 seconds. For 20003, a mystery card may take its place while the mystery-card count is
    /// below 3, with chance 0.2 from NoticeTime.
    /// </summary>
    private int _itemdistance;
    public int ItemDistance
    {
        get { return DataLock.Instance.getintUnLockedValue(_itemdistance); }
        set { _itemdistance = DataLock.Instance.getintLockedValue(value); }
    }

    /// <summary>
    /// Only the 23 mantissa bits are masked, so the stored float keeps its sign and exponent. 0f
    /// may be stored as a tiny subnormal yet unlocks back to exactly 0f, and 0.2f comes back as the
    /// same 0.2f.
    /// </summary>
    private float _noticetime;
    public float NoticeTime
    {
        // For an effect, this is a fraction of ItemDistance: 41001 lasts 10 seconds with
        // NoticeTime 0.2, so its end is signalled with 2 seconds left.
        get { return DataLock.Instance.getfloatUnLockedValue(_noticetime); }
        set { _noticetime = DataLock.Instance.getfloatLockedValue(value); }
    }

    /// <summary>
    /// datas keeps the rows in table order for code that walks them all; lookups by id go through
    /// map.
    /// </summary>
    public static ConfigItem[] datas;
    /// <summary>
    /// This field initializer runs before the static constructor's body, so map already exists when
    /// the foreach below fills it.
    /// </summary>
    public static Dictionary<int, ConfigItem> map = new Dictionary<int, ConfigItem>();
    /// <summary>
    /// Runs once, before the first use of ConfigItem, so the first access pays for building the
    /// whole table.
    /// </summary>
    static ConfigItem()
    {
        // Ids run from 11001 to 42001. 37001 is also the item AtlasManager shows for a head whose
        // skin is unknown, so that row must stay.
        datas = new ConfigItem[]
        {
            new ConfigItem() { ItemId = 11001, ItemType = 11, ItemName = @"赛尔币", ItemIcon = @"Item11001", ItemDes = @"", ItemValue = 1, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 11002, ItemType = 11, ItemName = @"银色赛尔币", ItemIcon = @"Item11002", ItemDes = @"", ItemValue = 2, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 11003, ItemType = 11, ItemName = @"金色赛尔币", ItemIcon = @"Item11003", ItemDes = @"", ItemValue = 3, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 12001, ItemType = 12, ItemName = @"钻石", ItemIcon = @"Item12001", ItemDes = @"", ItemValue = 1, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 13001, ItemType = 13, ItemName = @"人民币", ItemIcon = @"Item13001", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 14001, ItemType = 14, ItemName = @"阿瑞斯水晶", ItemIcon = @"Item14001", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 20003, ItemType = 20, ItemName = @"5倍积分", ItemIcon = @"Item20003", ItemDes = @"", ItemValue = 5, ItemDistance = 3, NoticeTime = 0.2f },
            new ConfigItem() { ItemId = 31002, ItemType = 31, ItemName = @"一键满级", ItemIcon = @"Item31002", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 33002, ItemType = 33, ItemName = @"盖亚", ItemIcon = @"Item33002", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 33003, ItemType = 33, ItemName = @"卡修斯", ItemIcon = @"Item33003", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 33004, ItemType = 33, ItemName = @"布莱克", ItemIcon = @"Item33004", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 33005, ItemType = 33, ItemName = @"缪斯", ItemIcon = @"Item33005", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 33006, ItemType = 33, ItemName = @"米瑞斯", ItemIcon = @"Item33006", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 34001, ItemType = 34, ItemName = @"开局冲刺600米", ItemIcon = @"Item34001", ItemDes = @"11001_2000", ItemValue = 0, ItemDistance = 600, NoticeTime = 0f },
            new ConfigItem() { ItemId = 34002, ItemType = 34, ItemName = @"6倍积分球", ItemIcon = @"Item34002", ItemDes = @"11001_2000", ItemValue = 6, ItemDistance = 12, NoticeTime = 0f },
            new ConfigItem() { ItemId = 34003, ItemType = 34, ItemName = @"开局600米双倍赛尔币", ItemIcon = @"Item34003", ItemDes = @"11001_1500", ItemValue = 2, ItemDistance = 600, NoticeTime = 0f },
            new ConfigItem() { ItemId = 34004, ItemType = 34, ItemName = @"首次复活免费", ItemIcon = @"Item34004", ItemDes = @"12001_10", ItemValue = 1, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 35001, ItemType = 35, ItemName = @"神秘卡", ItemIcon = @"Item35001", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 36001, ItemType = 36, ItemName = @"米咔碎片", ItemIcon = @"Item36001", ItemDes = @"", ItemValue = 11001, ItemDistance = 500, NoticeTime = 0f },
            new ConfigItem() { ItemId = 36002, ItemType = 36, ItemName = @"雷小伊碎片", ItemIcon = @"Item36002", ItemDes = @"", ItemValue = 11001, ItemDistance = 500, NoticeTime = 0f },
            new ConfigItem() { ItemId = 36003, ItemType = 36, ItemName = @"盖小亚碎片", ItemIcon = @"Item36003", ItemDes = @"", ItemValue = 11001, ItemDistance = 500, NoticeTime = 0f },
            new ConfigItem() { ItemId = 36004, ItemType = 36, ItemName = @"卡茨碎片", ItemIcon = @"Item36004", ItemDes = @"", ItemValue = 11001, ItemDistance = 500, NoticeTime = 0f },
            new ConfigItem() { ItemId = 36005, ItemType = 36, ItemName = @"米奥碎片", ItemIcon = @"Item36005", ItemDes = @"", ItemValue = 11001, ItemDistance = 500, NoticeTime = 0f },
            new ConfigItem() { ItemId = 36006, ItemType = 36, ItemName = @"布莱克碎片", ItemIcon = @"Item36006", ItemDes = @"", ItemValue = 11001, ItemDistance = 500, NoticeTime = 0f },
            new ConfigItem() { ItemId = 36007, ItemType = 36, ItemName = @"白小虎碎片", ItemIcon = @"Item36007", ItemDes = @"", ItemValue = 11001, ItemDistance = 500, NoticeTime = 0f },
            new ConfigItem() { ItemId = 36008, ItemType = 36, ItemName = @"哈库碎片", ItemIcon = @"Item36008", ItemDes = @"", ItemValue = 11001, ItemDistance = 500, NoticeTime = 0f },
            new ConfigItem() { ItemId = 36009, ItemType = 36, ItemName = @"史莱姆碎片", ItemIcon = @"Item36009", ItemDes = @"", ItemValue = 11001, ItemDistance = 500, NoticeTime = 0f },
            new ConfigItem() { ItemId = 37001, ItemType = 37, ItemName = @"雷伊", ItemIcon = @"Item37001", ItemDes = @"", ItemValue = 330011, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 37002, ItemType = 37, ItemName = @"黑暗雷伊", ItemIcon = @"Item37002", ItemDes = @"", ItemValue = 330012, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 37003, ItemType = 37, ItemName = @"盖亚", ItemIcon = @"Item37003", ItemDes = @"", ItemValue = 330021, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 37004, ItemType = 37, ItemName = @"卡修斯", ItemIcon = @"Item37004", ItemDes = @"", ItemValue = 330031, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 37005, ItemType = 37, ItemName = @"布莱克", ItemIcon = @"Item37005", ItemDes = @"", ItemValue = 330041, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 37006, ItemType = 37, ItemName = @"急速之影", ItemIcon = @"Item37006", ItemDes = @"", ItemValue = 330032, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 37007, ItemType = 37, ItemName = @"洛基", ItemIcon = @"Item37007", ItemDes = @"", ItemValue = 330042, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 37008, ItemType = 37, ItemName = @"缪斯", ItemIcon = @"Item37008", ItemDes = @"", ItemValue = 330051, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 37009, ItemType = 37, ItemName = @"铁甲万能侠", ItemIcon = @"Item37009", ItemDes = @"", ItemValue = 330022, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 37010, ItemType = 37, ItemName = @"卯月缪斯", ItemIcon = @"Item37010", ItemDes = @"", ItemValue = 330052, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 37011, ItemType = 37, ItemName = @"米瑞斯", ItemIcon = @"Item37011", ItemDes = @"", ItemValue = 330061, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 38001, ItemType = 38, ItemName = @"超能NONO", ItemIcon = @"Item38001", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 38002, ItemType = 38, ItemName = @"高贵猫", ItemIcon = @"Item38002", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 38003, ItemType = 38, ItemName = @"神兽潘达", ItemIcon = @"Item38003", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 38004, ItemType = 38, ItemName = @"花皮", ItemIcon = @"Item38004", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 39001, ItemType = 39, ItemName = @"导弹", ItemIcon = @"Item39001", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 40001, ItemType = 40, ItemName = @"复活", ItemIcon = @"Item40001", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
            new ConfigItem() { ItemId = 41001, ItemType = 41, ItemName = @"磁铁", ItemIcon = @"Item41001", ItemDes = @"12001_10", ItemValue = 0, ItemDistance = 10, NoticeTime = 0.2f },
            new ConfigItem() { ItemId = 41002, ItemType = 41, ItemName = @"护盾", ItemIcon = @"Item41002", ItemDes = @"13001_1007", ItemValue = 0, ItemDistance = 10, NoticeTime = 0.2f },
            new ConfigItem() { ItemId = 41003, ItemType = 41, ItemName = @"6倍积分", ItemIcon = @"Item41003", ItemDes = @"12001_10", ItemValue = 6, ItemDistance = 10, NoticeTime = 0.2f },
            new ConfigItem() { ItemId = 42001, ItemType = 42, ItemName = @"图鉴", ItemIcon = @"Item42001", ItemDes = @"", ItemValue = 0, ItemDistance = 0, NoticeTime = 0f },
        };
        // map is keyed by the unlocked ItemId, so GetByKey takes the plain id. Dictionary.Add
        // throws on a repeated key, which would fail the static constructor and leave ConfigItem
        // unusable for the run, so every ItemId must be unique.
        foreach (ConfigItem e in datas) map.Add(e.ItemId, e);
    }

    /// <summary>
    /// Returns the row for an item id, or null for an id not in the table such as 0;
    /// AtlasManager.SetItemIconById checks for that null before using the row.
    /// </summary>
    public static ConfigItem GetByKey(int key)
    {
        ConfigItem v;
        if (map.TryGetValue(key, out v))
            return v;
        return null;
    }
}
