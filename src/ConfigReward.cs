/*
 * Builds a fixed in-memory table of 84 reward rows the first time the type is touched, then
 * answers lookups by integer ID. The static constructor creates each row, stores it in the public
 * static array datas in declaration order, and registers it in the public static dictionary map
 * under the value read back from RewardID. Each row carries three parallel semicolon-separated
 * strings: item IDs, quantities, and ranges such as 1-10000. The class only stores these strings
 * and never parses them. GetByKey is the lookup path through map and returns null for an ID that
 * was never registered, while every read and write of RewardID goes through DataLock.Instance.
 */
using System.Collections.Generic;

/// <summary>
/// One reward row: a numeric ID, display text, three aligned item lists and five spare text slots.
/// All text members are plain auto-properties, so RewardID is the only member whose accessors do
/// more than store and return a value.
/// </summary>
public class ConfigReward : IBaseDataObject
{
    /// <summary>
    /// Holds every row in the order the static constructor writes them, which is not sorted by ID.
    /// For example, ID 30016 sits at datas[47], right after ID 60003 at datas[46], so finding a row
    /// by ID needs map or a full scan. The field is public and writable, and replacing an element
    /// here does not change map (or the reverse).
    /// </summary>
    public static ConfigReward[] datas;
    /// <summary>
    /// Keys are the values the RewardID getter returned at load time, one per row. Dictionary.Add
    /// throws ArgumentException on a repeated key. An exception escaping a static constructor makes
    /// every later use of the type throw TypeInitializationException, so a second row with an
    /// existing ID would disable the whole table, not just that row.
    /// </summary>
    public static Dictionary<int, ConfigReward> map;
    /// <summary>
    /// Holds whatever DataLock.Instance.getintLockedValue returned for the assigned ID, not the
    /// number written to RewardID. Code that read this field directly would skip the
    /// getintUnLockedValue step the getter applies.
    /// </summary>
    private int _rewardid;

    /// <summary>
    /// Leaves every string property null and _rewardid at its default of 0. Each row built in the
    /// static constructor then assigns all eleven properties, so no row in datas keeps a null text
    /// field.
    /// </summary>
    public ConfigReward()
    {
    }

    /// <summary>
    /// Runs once, before the first access to datas, map or GetByKey and before the first instance
    /// is created, and the runtime guarantees that single run. Every block follows the same four
    /// steps: create a row, set all of its properties, store it at the next array slot, then
    /// register it in map. The index written in both the store and the Add line has to be edited by
    /// hand for each new block.
    /// </summary>
    static ConfigReward()
    {
        // The fixed size of 84 must match the number of blocks below. The blocks fill indices 0
        // through 83 with none skipped. A larger size would leave null slots at the end of datas,
        // and a smaller one would throw IndexOutOfRangeException inside this constructor and break
        // the type.
        datas = new ConfigReward[84];
        map = new Dictionary<int, ConfigReward>();
        ConfigReward reward1 = new ConfigReward();
        // Assigning RewardID here already calls DataLock.Instance.getintLockedValue, so that
        // singleton has to be usable while this type is still being initialised.
        reward1.RewardID = 1;
        reward1.RewardName = "少量钻石";
        // The number between the # marks repeats GoodsNum. In rows 1 to 8 and 60005, the
        // #60#-style figure equals the GoodsNum string, so here 60 appears in both. Nothing in
        // this class links them, so changing one quantity means changing the other by hand.
        reward1.content = "可获得#60#钻石";
        // GoodsId and GoodsNum are stored as text, not int, so turning them into numbers is left
        // to whoever reads them. This row has a single entry, so neither string contains a
        // semicolon.
        reward1.GoodsId = "12001";
        reward1.GoodsNum = "60";
        // Every single-item row in the table uses exactly the range 1-10000 here, one range per
        // GoodsId entry.
        reward1.GetPro = "1-10000";
        // All five option strings are set to an empty string in every row of the table, never left
        // null. Readers therefore get "" from any of them rather than a null reference.
        reward1.option1 = "";
        reward1.option2 = "";
        reward1.option3 = "";
        reward1.option4 = "";
        reward1.option5 = "";
        // The array slot is always one less than the block's ordinal number. Here the first row
        // goes to datas[0], and the Add on the next line reads it back from that same slot.
        datas[0] = reward1;
        // The key comes from the RewardID getter, not the literal 1. It therefore equals 1 only if
        // getintUnLockedValue reverses getintLockedValue, and GetByKey(1) succeeds on the same
        // condition.
        map.Add(datas[0].RewardID, datas[0]);

        ConfigReward reward2 = new ConfigReward();
        reward2.RewardID = 2;
        reward2.RewardName = "中量钻石";
        reward2.content = "可获得#132#钻石";
        reward2.GoodsId = "12001";
        reward2.GoodsNum = "132";
        reward2.GetPro = "1-10000";
        reward2.option1 = "";
        reward2.option2 = "";
        reward2.option3 = "";
        reward2.option4 = "";
        reward2.option5 = "";
        datas[1] = reward2;
        map.Add(datas[1].RewardID, datas[1]);

        ConfigReward reward3 = new ConfigReward();
        reward3.RewardID = 3;
        reward3.RewardName = "大量钻石";
        reward3.content = "可获得#280#钻石";
        reward3.GoodsId = "12001";
        reward3.GoodsNum = "280";
        reward3.GetPro = "1-10000";
        reward3.option1 = "";
        reward3.option2 = "";
        reward3.option3 = "";
        reward3.option4 = "";
        reward3.option5 = "";
        datas[2] = reward3;
        map.Add(datas[2].RewardID, datas[2]);

        ConfigReward reward4 = new ConfigReward();
        reward4.RewardID = 4;
        reward4.RewardName = "大箱钻石";
        reward4.content = "可获得#380#钻石";
        reward4.GoodsId = "12001";
        reward4.GoodsNum = "380";
        reward4.GetPro = "1-10000";
        reward4.option1 = "";
        reward4.option2 = "";
        reward4.option3 = "";
        reward4.option4 = "";
        reward4.option5 = "";
        datas[3] = reward4;
        map.Add(datas[3].RewardID, datas[3]);

        ConfigReward reward5 = new ConfigReward();
        reward5.RewardID = 5;
        reward5.RewardName = "少量赛尔币";
        reward5.content = "可获得#15000#赛尔币";
        reward5.GoodsId = "11001";
        reward5.GoodsNum = "15000";
        reward5.GetPro = "1-10000";
        reward5.option1 = "";
        reward5.option2 = "";
        reward5.option3 = "";
        reward5.option4 = "";
        reward5.option5 = "";
        datas[4] = reward5;
        map.Add(datas[4].RewardID, datas[4]);

        ConfigReward reward6 = new ConfigReward();
        reward6.RewardID = 6;
        reward6.RewardName = "中量赛尔币";
        reward6.content = "可获得#33000#赛尔币";
        reward6.GoodsId = "11001";
        reward6.GoodsNum = "33000";
        reward6.GetPro = "1-10000";
        reward6.option1 = "";
        reward6.option2 = "";
        reward6.option3 = "";
        reward6.option4 = "";
        reward6.option5 = "";
        datas[5] = reward6;
        map.Add(datas[5].RewardID, datas[5]);

        ConfigReward reward7 = new ConfigReward();
        reward7.RewardID = 7;
        reward7.RewardName = "大量赛尔币";
        reward7.content = "可获得#70000#赛尔币";
        reward7.GoodsId = "11001";
        reward7.GoodsNum = "70000";
        reward7.GetPro = "1-10000";
        reward7.option1 = "";
        reward7.option2 = "";
        reward7.option3 = "";
        reward7.option4 = "";
        reward7.option5 = "";
        datas[6] = reward7;
        map.Add(datas[6].RewardID, datas[6]);

        ConfigReward reward8 = new ConfigReward();
        reward8.RewardID = 8;
        reward8.RewardName = "大箱赛尔币";
        reward8.content = "可获得#95000#赛尔币";
        reward8.GoodsId = "11001";
        reward8.GoodsNum = "95000";
        reward8.GetPro = "1-10000";
        reward8.option1 = "";
        reward8.option2 = "";
        reward8.option3 = "";
        reward8.option4 = "";
        reward8.option5 = "";
        datas[7] = reward8;
        map.Add(datas[7].RewardID, datas[7]);

        ConfigReward reward9 = new ConfigReward();
        reward9.RewardID = 9;
        reward9.RewardName = "一键满级";
        reward9.content = "一键满级";
        reward9.GoodsId = "31002";
        reward9.GoodsNum = "1";
        reward9.GetPro = "1-10000";
        reward9.option1 = "";
        reward9.option2 = "";
        reward9.option3 = "";
        reward9.option4 = "";
        reward9.option5 = "";
        datas[8] = reward9;
        map.Add(datas[8].RewardID, datas[8]);

        ConfigReward reward10 = new ConfigReward();
        // IDs jump from 9 straight to 30001, which is stored at datas[9]. An ID cannot be used as
        // an array index, and an ID such as 10 has no row, so GetByKey returns null for it.
        reward10.RewardID = 30001;
        reward10.RewardName = "超值福利包";
        reward10.content = "超值福利包";
        // First row with several items. The three lists are read position by position: position 0
        // pairs 11001 with quantity 10000 and range 1-10000, and position 1 pairs 12001 with 100
        // and 1-10000. Every list in this row has two entries.
        reward10.GoodsId = "11001;12001";
        reward10.GoodsNum = "10000;100";
        reward10.GetPro = "1-10000;1-10000";
        reward10.option1 = "";
        reward10.option2 = "";
        reward10.option3 = "";
        reward10.option4 = "";
        reward10.option5 = "";
        datas[9] = reward10;
        map.Add(datas[9].RewardID, datas[9]);

        ConfigReward reward11 = new ConfigReward();
        reward11.RewardID = 30002;
        reward11.RewardName = "新手大礼包";
        // The text names the quantities in the opposite order to GoodsNum, which is 10000 first
        // and then 50. The content string is free-form and follows no list order; only GoodsId,
        // GoodsNum and GetPro are aligned with each other.
        reward11.content = "可获得50钻石和10000赛尔币";
        reward11.GoodsId = "11001;12001";
        reward11.GoodsNum = "10000;50";
        reward11.GetPro = "1-10000;1-10000";
        reward11.option1 = "";
        reward11.option2 = "";
        reward11.option3 = "";
        reward11.option4 = "";
        reward11.option5 = "";
        datas[10] = reward11;
        map.Add(datas[10].RewardID, datas[10]);

        ConfigReward reward12 = new ConfigReward();
        reward12.RewardID = 30003;
        reward12.RewardName = "特惠礼包";
        reward12.content = "可获得200钻石和20000赛尔币";
        reward12.GoodsId = "11001;12001";
        reward12.GoodsNum = "20000;200";
        reward12.GetPro = "1-10000;1-10000";
        reward12.option1 = "";
        reward12.option2 = "";
        reward12.option3 = "";
        reward12.option4 = "";
        reward12.option5 = "";
        datas[11] = reward12;
        map.Add(datas[11].RewardID, datas[11]);

        ConfigReward reward13 = new ConfigReward();
        reward13.RewardID = 30004;
        reward13.RewardName = "阿瑞斯水晶";
        reward13.content = "阿瑞斯水晶";
        reward13.GoodsId = "14001";
        reward13.GoodsNum = "1";
        reward13.GetPro = "1-10000";
        reward13.option1 = "";
        reward13.option2 = "";
        reward13.option3 = "";
        reward13.option4 = "";
        reward13.option5 = "";
        datas[12] = reward13;
        map.Add(datas[12].RewardID, datas[12]);

        ConfigReward reward14 = new ConfigReward();
        reward14.RewardID = 30005;
        reward14.RewardName = "盖亚礼包";
        reward14.content = "盖亚礼包";
        // Two entries: 33002 pairs with quantity 1 and 14001 pairs with quantity 15, each with
        // range 1-10000.
        reward14.GoodsId = "33002;14001";
        reward14.GoodsNum = "1;15";
        reward14.GetPro = "1-10000;1-10000";
        reward14.option1 = "";
        reward14.option2 = "";
        reward14.option3 = "";
        reward14.option4 = "";
        reward14.option5 = "";
        datas[13] = reward14;
        map.Add(datas[13].RewardID, datas[13]);

        ConfigReward reward15 = new ConfigReward();
        reward15.RewardID = 30006;
        reward15.RewardName = "卡修斯礼包";
        reward15.content = "卡修斯*1,阿瑞斯水晶*10,赛尔币*12500";
        reward15.GoodsId = "33003;14001;11001";
        reward15.GoodsNum = "1;10;12500";
        reward15.GetPro = "1-10000;1-10000;1-10000";
        reward15.option1 = "";
        reward15.option2 = "";
        reward15.option3 = "";
        reward15.option4 = "";
        reward15.option5 = "";
        datas[14] = reward15;
        map.Add(datas[14].RewardID, datas[14]);

        ConfigReward reward16 = new ConfigReward();
        reward16.RewardID = 30007;
        reward16.RewardName = "布莱克礼包";
        reward16.content = "布莱克*1,阿瑞斯水晶*10,钻石*50";
        reward16.GoodsId = "33004;14001;12001";
        reward16.GoodsNum = "1;10;50";
        reward16.GetPro = "1-10000;1-10000;1-10000";
        reward16.option1 = "";
        reward16.option2 = "";
        reward16.option3 = "";
        reward16.option4 = "";
        reward16.option5 = "";
        datas[15] = reward16;
        map.Add(datas[15].RewardID, datas[15]);

        ConfigReward reward17 = new ConfigReward();
        reward17.RewardID = 30008;
        reward17.RewardName = "第二天登录领取";
        reward17.content = "第二天登录领取";
        // Six aligned entries: 34001 through 34004 each get quantity 3, 14001 gets 5 and 11001
        // gets 5000. GoodsNum and GetPro also hold six entries each.
        reward17.GoodsId = "34001;34002;34003;34004;14001;11001";
        reward17.GoodsNum = "3;3;3;3;5;5000";
        reward17.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward17.option1 = "";
        reward17.option2 = "";
        reward17.option3 = "";
        reward17.option4 = "";
        reward17.option5 = "";
        datas[16] = reward17;
        map.Add(datas[16].RewardID, datas[16]);

        ConfigReward reward18 = new ConfigReward();
        reward18.RewardID = 30009;
        reward18.RewardName = "铁甲万能侠";
        reward18.content = "铁甲万能侠皮肤*1";
        reward18.GoodsId = "37009";
        reward18.GoodsNum = "1";
        reward18.GetPro = "1-10000";
        reward18.option1 = "";
        reward18.option2 = "";
        reward18.option3 = "";
        reward18.option4 = "";
        reward18.option5 = "";
        datas[17] = reward18;
        map.Add(datas[17].RewardID, datas[17]);

        ConfigReward reward19 = new ConfigReward();
        reward19.RewardID = 30010;
        reward19.RewardName = "急速之影";
        reward19.content = "急速之影皮肤*1";
        reward19.GoodsId = "37006";
        reward19.GoodsNum = "1";
        reward19.GetPro = "1-10000";
        reward19.option1 = "";
        reward19.option2 = "";
        reward19.option3 = "";
        reward19.option4 = "";
        reward19.option5 = "";
        datas[18] = reward19;
        map.Add(datas[18].RewardID, datas[18]);

        ConfigReward reward20 = new ConfigReward();
        reward20.RewardID = 30011;
        reward20.RewardName = "高贵猫礼包";
        reward20.content = "高贵猫*1，阿瑞斯水晶*10，开局无敌冲刺600米*5";
        reward20.GoodsId = "38002;14001;34001";
        reward20.GoodsNum = "1;10;5";
        reward20.GetPro = "1-10000;1-10000;1-10000";
        reward20.option1 = "";
        reward20.option2 = "";
        reward20.option3 = "";
        reward20.option4 = "";
        reward20.option5 = "";
        datas[19] = reward20;
        map.Add(datas[19].RewardID, datas[19]);

        ConfigReward reward21 = new ConfigReward();
        reward21.RewardID = 30012;
        reward21.RewardName = "图鉴碎片礼包";
        reward21.content = "神秘卡*10";
        reward21.GoodsId = "35001";
        reward21.GoodsNum = "10";
        reward21.GetPro = "1-10000";
        reward21.option1 = "";
        reward21.option2 = "";
        reward21.option3 = "";
        reward21.option4 = "";
        reward21.option5 = "";
        datas[20] = reward21;
        map.Add(datas[20].RewardID, datas[20]);

        ConfigReward reward22 = new ConfigReward();
        reward22.RewardID = 30013;
        // Same RewardName as ID 30006, with a different item list. Names repeat across rows, so
        // only RewardID identifies a row; a search by name can match several entries.
        reward22.RewardName = "卡修斯礼包";
        reward22.content = "IOS版专用，卡修斯*1";
        reward22.GoodsId = "33003";
        reward22.GoodsNum = "1";
        reward22.GetPro = "1-10000";
        reward22.option1 = "";
        reward22.option2 = "";
        reward22.option3 = "";
        reward22.option4 = "";
        reward22.option5 = "";
        datas[21] = reward22;
        map.Add(datas[21].RewardID, datas[21]);

        ConfigReward reward23 = new ConfigReward();
        reward23.RewardID = 30014;
        reward23.RewardName = "布莱克礼包";
        reward23.content = "IOS版专用，布莱克*1";
        reward23.GoodsId = "33004";
        reward23.GoodsNum = "1";
        reward23.GetPro = "1-10000";
        reward23.option1 = "";
        reward23.option2 = "";
        reward23.option3 = "";
        reward23.option4 = "";
        reward23.option5 = "";
        datas[22] = reward23;
        map.Add(datas[22].RewardID, datas[22]);

        ConfigReward reward24 = new ConfigReward();
        reward24.RewardID = 30015;
        reward24.RewardName = "高贵猫礼包";
        reward24.content = "IOS版专用，高贵猫*1";
        reward24.GoodsId = "38002";
        reward24.GoodsNum = "1";
        reward24.GetPro = "1-10000";
        reward24.option1 = "";
        reward24.option2 = "";
        reward24.option3 = "";
        reward24.option4 = "";
        reward24.option5 = "";
        datas[23] = reward24;
        map.Add(datas[23].RewardID, datas[23]);

        ConfigReward reward25 = new ConfigReward();
        // IDs in the hundreds of thousands, such as 150001 through 650004, still fit easily in
        // int. They are stored and keyed exactly like the small ones.
        reward25.RewardID = 150001;
        reward25.RewardName = "Boss击杀奖励1";
        reward25.content = "Boss击杀奖励1";
        reward25.GoodsId = "12001;35001";
        reward25.GoodsNum = "50;2";
        reward25.GetPro = "1-10000;1-10000";
        reward25.option1 = "";
        reward25.option2 = "";
        reward25.option3 = "";
        reward25.option4 = "";
        reward25.option5 = "";
        datas[24] = reward25;
        map.Add(datas[24].RewardID, datas[24]);

        ConfigReward reward26 = new ConfigReward();
        reward26.RewardID = 150002;
        reward26.RewardName = "Boss击杀奖励2";
        reward26.content = "Boss击杀奖励2";
        reward26.GoodsId = "38001";
        reward26.GoodsNum = "1";
        reward26.GetPro = "1-10000";
        reward26.option1 = "";
        reward26.option2 = "";
        reward26.option3 = "";
        reward26.option4 = "";
        reward26.option5 = "";
        datas[25] = reward26;
        map.Add(datas[25].RewardID, datas[25]);

        ConfigReward reward27 = new ConfigReward();
        reward27.RewardID = 250001;
        reward27.RewardName = "Boss击杀奖励3";
        reward27.content = "Boss击杀奖励3";
        reward27.GoodsId = "11001;34001";
        reward27.GoodsNum = "20000;5";
        reward27.GetPro = "1-10000;1-10000";
        reward27.option1 = "";
        reward27.option2 = "";
        reward27.option3 = "";
        reward27.option4 = "";
        reward27.option5 = "";
        datas[26] = reward27;
        map.Add(datas[26].RewardID, datas[26]);

        ConfigReward reward28 = new ConfigReward();
        reward28.RewardID = 250002;
        reward28.RewardName = "Boss击杀奖励4";
        reward28.content = "Boss击杀奖励4";
        reward28.GoodsId = "12001;14001";
        reward28.GoodsNum = "60;4";
        reward28.GetPro = "1-10000;1-10000";
        reward28.option1 = "";
        reward28.option2 = "";
        reward28.option3 = "";
        reward28.option4 = "";
        reward28.option5 = "";
        datas[27] = reward28;
        map.Add(datas[27].RewardID, datas[27]);

        ConfigReward reward29 = new ConfigReward();
        reward29.RewardID = 350001;
        reward29.RewardName = "Boss击杀奖励5";
        reward29.content = "Boss击杀奖励5";
        reward29.GoodsId = "11001;35001";
        reward29.GoodsNum = "30000;4";
        reward29.GetPro = "1-10000;1-10000";
        reward29.option1 = "";
        reward29.option2 = "";
        reward29.option3 = "";
        reward29.option4 = "";
        reward29.option5 = "";
        datas[28] = reward29;
        map.Add(datas[28].RewardID, datas[28]);

        ConfigReward reward30 = new ConfigReward();
        reward30.RewardID = 350002;
        reward30.RewardName = "Boss击杀奖励6";
        reward30.content = "Boss击杀奖励6";
        reward30.GoodsId = "12001;34002";
        reward30.GoodsNum = "100;5";
        reward30.GetPro = "1-10000;1-10000";
        reward30.option1 = "";
        reward30.option2 = "";
        reward30.option3 = "";
        reward30.option4 = "";
        reward30.option5 = "";
        datas[29] = reward30;
        map.Add(datas[29].RewardID, datas[29]);

        ConfigReward reward31 = new ConfigReward();
        reward31.RewardID = 450001;
        reward31.RewardName = "Boss击杀奖励7";
        reward31.content = "Boss击杀奖励7";
        reward31.GoodsId = "11001;35001";
        reward31.GoodsNum = "35000;5";
        reward31.GetPro = "1-10000;1-10000";
        reward31.option1 = "";
        reward31.option2 = "";
        reward31.option3 = "";
        reward31.option4 = "";
        reward31.option5 = "";
        datas[30] = reward31;
        map.Add(datas[30].RewardID, datas[30]);

        ConfigReward reward32 = new ConfigReward();
        reward32.RewardID = 450002;
        reward32.RewardName = "Boss击杀奖励8";
        reward32.content = "Boss击杀奖励8";
        reward32.GoodsId = "12001;34003";
        reward32.GoodsNum = "200;7";
        reward32.GetPro = "1-10000;1-10000";
        reward32.option1 = "";
        reward32.option2 = "";
        reward32.option3 = "";
        reward32.option4 = "";
        reward32.option5 = "";
        datas[31] = reward32;
        map.Add(datas[31].RewardID, datas[31]);

        ConfigReward reward33 = new ConfigReward();
        reward33.RewardID = 550001;
        reward33.RewardName = "Boss击杀奖励9";
        reward33.content = "Boss击杀奖励9";
        reward33.GoodsId = "11001;35001;34004";
        reward33.GoodsNum = "50000;8;3";
        reward33.GetPro = "1-10000;1-10000;1-10000";
        reward33.option1 = "";
        reward33.option2 = "";
        reward33.option3 = "";
        reward33.option4 = "";
        reward33.option5 = "";
        datas[32] = reward33;
        map.Add(datas[32].RewardID, datas[32]);

        ConfigReward reward34 = new ConfigReward();
        reward34.RewardID = 550002;
        reward34.RewardName = "Boss击杀奖励10";
        reward34.content = "Boss击杀奖励10";
        reward34.GoodsId = "12001;14001";
        reward34.GoodsNum = "300;10";
        reward34.GetPro = "1-10000;1-10000";
        reward34.option1 = "";
        reward34.option2 = "";
        reward34.option3 = "";
        reward34.option4 = "";
        reward34.option5 = "";
        datas[33] = reward34;
        map.Add(datas[33].RewardID, datas[33]);

        ConfigReward reward35 = new ConfigReward();
        // ID 40001 lands at datas[34], directly after ID 550002 at datas[33]. The array stays in
        // declaration order, with IDs rising and falling along it.
        reward35.RewardID = 40001;
        reward35.RewardName = "赛尔杯联赛第1名奖励";
        reward35.content = "赛尔杯联赛第1名奖励";
        reward35.GoodsId = "12001";
        reward35.GoodsNum = "1000";
        reward35.GetPro = "1-10000";
        reward35.option1 = "";
        reward35.option2 = "";
        reward35.option3 = "";
        reward35.option4 = "";
        reward35.option5 = "";
        datas[34] = reward35;
        map.Add(datas[34].RewardID, datas[34]);

        ConfigReward reward36 = new ConfigReward();
        reward36.RewardID = 40002;
        reward36.RewardName = "赛尔杯联赛第2-10名奖励";
        reward36.content = "赛尔杯联赛第2-10名奖励";
        reward36.GoodsId = "12001";
        reward36.GoodsNum = "500";
        reward36.GetPro = "1-10000";
        reward36.option1 = "";
        reward36.option2 = "";
        reward36.option3 = "";
        reward36.option4 = "";
        reward36.option5 = "";
        datas[35] = reward36;
        map.Add(datas[35].RewardID, datas[35]);

        ConfigReward reward37 = new ConfigReward();
        reward37.RewardID = 40003;
        reward37.RewardName = "赛尔杯联赛第11-50名奖励";
        reward37.content = "赛尔杯联赛第11-50名奖励";
        reward37.GoodsId = "12001";
        reward37.GoodsNum = "100";
        reward37.GetPro = "1-10000";
        reward37.option1 = "";
        reward37.option2 = "";
        reward37.option3 = "";
        reward37.option4 = "";
        reward37.option5 = "";
        datas[36] = reward37;
        map.Add(datas[36].RewardID, datas[36]);

        ConfigReward reward38 = new ConfigReward();
        reward38.RewardID = 40004;
        reward38.RewardName = "赛尔杯联赛第51-100名奖励";
        reward38.content = "赛尔杯联赛第51-100名奖励";
        reward38.GoodsId = "12001";
        reward38.GoodsNum = "50";
        reward38.GetPro = "1-10000";
        reward38.option1 = "";
        reward38.option2 = "";
        reward38.option3 = "";
        reward38.option4 = "";
        reward38.option5 = "";
        datas[37] = reward38;
        map.Add(datas[37].RewardID, datas[37]);

        ConfigReward reward39 = new ConfigReward();
        reward39.RewardID = 40005;
        reward39.RewardName = "赛尔杯联赛第101-500名奖励";
        reward39.content = "赛尔杯联赛第101-500名奖励";
        reward39.GoodsId = "12001";
        reward39.GoodsNum = "30";
        reward39.GetPro = "1-10000";
        reward39.option1 = "";
        reward39.option2 = "";
        reward39.option3 = "";
        reward39.option4 = "";
        reward39.option5 = "";
        datas[38] = reward39;
        map.Add(datas[38].RewardID, datas[38]);

        ConfigReward reward40 = new ConfigReward();
        reward40.RewardID = 50001;
        // Same RewardName as ID 150001, but this row has six entries instead of two. This is
        // another case where the name alone does not pick out one row.
        reward40.RewardName = "Boss击杀奖励1";
        reward40.content = "Boss击杀奖励1";
        reward40.GoodsId = "35001;34001;34002;34003;34004;14001";
        reward40.GoodsNum = "3;1;3;3;3;10";
        reward40.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward40.option1 = "";
        reward40.option2 = "";
        reward40.option3 = "";
        reward40.option4 = "";
        reward40.option5 = "";
        datas[39] = reward40;
        map.Add(datas[39].RewardID, datas[39]);

        ConfigReward reward41 = new ConfigReward();
        reward41.RewardID = 50002;
        reward41.RewardName = "Boss击杀奖励2";
        reward41.content = "Boss击杀奖励2";
        reward41.GoodsId = "35001;34001;34002;34003;34004;12001";
        reward41.GoodsNum = "2;2;3;3;1;150";
        reward41.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward41.option1 = "";
        reward41.option2 = "";
        reward41.option3 = "";
        reward41.option4 = "";
        reward41.option5 = "";
        datas[40] = reward41;
        map.Add(datas[40].RewardID, datas[40]);

        ConfigReward reward42 = new ConfigReward();
        reward42.RewardID = 50003;
        reward42.RewardName = "Boss击杀奖励3";
        reward42.content = "Boss击杀奖励3";
        reward42.GoodsId = "35001;14001;34002;34003;34004;12001";
        reward42.GoodsNum = "3;5;3;3;2;100";
        reward42.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward42.option1 = "";
        reward42.option2 = "";
        reward42.option3 = "";
        reward42.option4 = "";
        reward42.option5 = "";
        datas[41] = reward42;
        map.Add(datas[41].RewardID, datas[41]);

        ConfigReward reward43 = new ConfigReward();
        reward43.RewardID = 50004;
        reward43.RewardName = "Boss击杀奖励4";
        reward43.content = "Boss击杀奖励4";
        // Six entries traced by position: 35001 gets 5, 14001 gets 10, 11001 gets 50000, 12001
        // gets 50, 34002 gets 1 and 34003 gets 1. The next row uses the same six IDs in the same
        // order with different quantities.
        reward43.GoodsId = "35001;14001;11001;12001;34002;34003";
        reward43.GoodsNum = "5;10;50000;50;1;1";
        reward43.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward43.option1 = "";
        reward43.option2 = "";
        reward43.option3 = "";
        reward43.option4 = "";
        reward43.option5 = "";
        datas[42] = reward43;
        map.Add(datas[42].RewardID, datas[42]);

        ConfigReward reward44 = new ConfigReward();
        reward44.RewardID = 50005;
        reward44.RewardName = "Boss击杀奖励5";
        reward44.content = "Boss击杀奖励5";
        reward44.GoodsId = "35001;14001;11001;12001;34002;34003";
        reward44.GoodsNum = "5;5;10000;200;1;1";
        reward44.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward44.option1 = "";
        reward44.option2 = "";
        reward44.option3 = "";
        reward44.option4 = "";
        reward44.option5 = "";
        datas[43] = reward44;
        map.Add(datas[43].RewardID, datas[43]);

        ConfigReward reward45 = new ConfigReward();
        reward45.RewardID = 60001;
        reward45.RewardName = "8元福利包a";
        // The content text mixes several separators and the * sign, but it is only stored here.
        // Changing its wording has no effect on the aligned lists below.
        reward45.content = "赛尔币*10000，冲刺600米*2；6倍积分球*1；首次复活免费*1";
        reward45.GoodsId = "11001;34001;34002;34004";
        reward45.GoodsNum = "10000;2;1;1";
        reward45.GetPro = "1-10000;1-10000;1-10000;1-10000";
        reward45.option1 = "";
        reward45.option2 = "";
        reward45.option3 = "";
        reward45.option4 = "";
        reward45.option5 = "";
        datas[44] = reward45;
        map.Add(datas[44].RewardID, datas[44]);

        ConfigReward reward46 = new ConfigReward();
        reward46.RewardID = 60002;
        reward46.RewardName = "8元福利包b";
        reward46.content = "晶体*8";
        reward46.GoodsId = "14001";
        reward46.GoodsNum = "8";
        reward46.GetPro = "1-10000";
        reward46.option1 = "";
        reward46.option2 = "";
        reward46.option3 = "";
        reward46.option4 = "";
        reward46.option5 = "";
        datas[45] = reward46;
        map.Add(datas[45].RewardID, datas[45]);

        ConfigReward reward47 = new ConfigReward();
        reward47.RewardID = 60003;
        reward47.RewardName = "15元福利包";
        reward47.content = "晶体*7,赛尔币*10000，冲刺600米*2；6倍积分球*1；首次复活免费*1";
        reward47.GoodsId = "14001;11001;34001;34002;34004";
        reward47.GoodsNum = "7;10000;2;1;1";
        reward47.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward47.option1 = "";
        reward47.option2 = "";
        reward47.option3 = "";
        reward47.option4 = "";
        reward47.option5 = "";
        datas[46] = reward47;
        map.Add(datas[46].RewardID, datas[46]);

        ConfigReward reward48 = new ConfigReward();
        // ID 30016 follows 60003 in the array, so rows with nearby IDs are not necessarily
        // neighbours in datas.
        reward48.RewardID = 30016;
        reward48.RewardName = "超能NONO礼包";
        reward48.content = "超能NONO";
        reward48.GoodsId = "38001";
        reward48.GoodsNum = "1";
        reward48.GetPro = "1-10000";
        reward48.option1 = "";
        reward48.option2 = "";
        reward48.option3 = "";
        reward48.option4 = "";
        reward48.option5 = "";
        datas[47] = reward48;
        map.Add(datas[47].RewardID, datas[47]);

        ConfigReward reward49 = new ConfigReward();
        reward49.RewardID = 30017;
        reward49.RewardName = "缪斯礼包";
        reward49.content = "缪斯*1，冲刺600米*2,6倍积分道具*2，首次复活免费*2，水晶*5";
        reward49.GoodsId = "33005;34001;34002;34004;14001";
        reward49.GoodsNum = "1;2;2;2;5";
        reward49.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward49.option1 = "";
        reward49.option2 = "";
        reward49.option3 = "";
        reward49.option4 = "";
        reward49.option5 = "";
        datas[48] = reward49;
        map.Add(datas[48].RewardID, datas[48]);

        ConfigReward reward50 = new ConfigReward();
        reward50.RewardID = 30018;
        reward50.RewardName = "卯月缪斯";
        reward50.content = "卯月缪斯*1";
        reward50.GoodsId = "37010";
        reward50.GoodsNum = "1";
        reward50.GetPro = "1-10000";
        reward50.option1 = "";
        reward50.option2 = "";
        reward50.option3 = "";
        reward50.option4 = "";
        reward50.option5 = "";
        datas[49] = reward50;
        map.Add(datas[49].RewardID, datas[49]);

        ConfigReward reward51 = new ConfigReward();
        reward51.RewardID = 30019;
        reward51.RewardName = "缪斯礼包";
        reward51.content = "缪斯*1，IOS专用";
        reward51.GoodsId = "33005";
        reward51.GoodsNum = "1";
        reward51.GetPro = "1-10000";
        reward51.option1 = "";
        reward51.option2 = "";
        reward51.option3 = "";
        reward51.option4 = "";
        reward51.option5 = "";
        datas[50] = reward51;
        map.Add(datas[50].RewardID, datas[50]);

        ConfigReward reward52 = new ConfigReward();
        reward52.RewardID = 30020;
        reward52.RewardName = "神兽潘达";
        reward52.content = "神兽潘达*1";
        reward52.GoodsId = "38003";
        reward52.GoodsNum = "1";
        reward52.GetPro = "1-10000";
        reward52.option1 = "";
        reward52.option2 = "";
        reward52.option3 = "";
        reward52.option4 = "";
        reward52.option5 = "";
        datas[51] = reward52;
        map.Add(datas[51].RewardID, datas[51]);

        ConfigReward reward53 = new ConfigReward();
        reward53.RewardID = 60004;
        reward53.RewardName = "月卡礼包";
        reward53.content = "钻石*5、金币*1000、600米双倍赛尔币*1、首次复活免费*1";
        reward53.GoodsId = "12001;11001;34003;34004";
        reward53.GoodsNum = "5;1000;1;1";
        reward53.GetPro = "1-10000;1-10000;1-10000;1-10000";
        reward53.option1 = "";
        reward53.option2 = "";
        reward53.option3 = "";
        reward53.option4 = "";
        reward53.option5 = "";
        datas[52] = reward53;
        map.Add(datas[52].RewardID, datas[52]);

        ConfigReward reward54 = new ConfigReward();
        reward54.RewardID = 650001;
        reward54.RewardName = "收集字母宝箱奖励";
        // Unlike the other rows, this content string has one semicolon-separated part per list
        // position, 37 in all. Each part ends in *n, where n equals GoodsNum at the same position:
        // for example, part 7 ends *5000 and GoodsNum position 7 is 5000.
        reward54.content = "阿瑞斯水晶*5;阿瑞斯水晶*2;首次免费复活*1;阿瑞斯水晶*2;钻石*20;阿瑞斯水晶*2;金币*5000;冲刺600米*1;600米双倍金币*1;首次复活免费*1;钻石*20;金币*5000;钻石*20;6倍积分球*1;600米双倍赛尔币*1;钻石*30;冲刺600米*1;钻石*60;6倍积分球*1;钻石*30;钻石*60;钻石*100;金币*5000;首次复活免费*1;6倍积分球*1;金币*5000;600米双倍赛尔币*1;冲刺600米*1;金币*8000;600米双倍赛尔币*1;金币*8000;冲刺600米*1;金币*10000;6倍积分球*1;金币*8000;金币*10000;金币*20000";
        // One item ID can appear more than once in a single row, each occurrence with its own
        // quantity and range. For example, 14001 sits at positions 1, 2, 4 and 6, with quantities
        // 5, 2, 2 and 2.
        reward54.GoodsId = "14001;14001;34004;14001;12001;14001;11001;34001;34003;34004;12001;11001;12001;34002;34003;12001;34001;12001;34002;12001;12001;12001;11001;34004;34002;11001;34003;34001;11001;34003;11001;34001;11001;34002;11001;11001;11001";
        // Largest row in the table: 37 quantities, matching the 37 GoodsId entries and the 37
        // GetPro ranges.
        reward54.GoodsNum = "5;2;1;2;20;2;5000;1;1;1;20;5000;20;1;1;30;1;60;1;30;60;100;5000;1;1;5000;1;1;8000;1;8000;1;10000;1;8000;10000;20000";
        // The only row that divides the span into smaller bands. There are 20 distinct bands, each
        // starting one past the previous end, so together they cover 1 to 10000 with no gap or
        // overlap. Positions that share a band repeat the same range text: 2251-2750 covers 500
        // values and appears at positions 8, 9 and 10, while 5689-5750 covers 62.
        reward54.GetPro = "1-500;501-1000;501-1000;1001-1625;1001-1625;1626-2250;1626-2250;2251-2750;2251-2750;2251-2750;2751-3375;2751-3375;3376-3939;3376-3939;3376-3939;3940-4563;3940-4563;4564-4876;4564-4876;4877-5376;5377-5688;5689-5750;5751-6375;5751-6375;5751-6375;6376-7000;6376-7000;6376-7000;7001-7625;7001-7625;7626-8250;7626-8250;8251-8750;8251-8750;8751-9250;9251-9875;9876-10000";
        reward54.option1 = "";
        reward54.option2 = "";
        reward54.option3 = "";
        reward54.option4 = "";
        reward54.option5 = "";
        datas[53] = reward54;
        map.Add(datas[53].RewardID, datas[53]);

        ConfigReward reward55 = new ConfigReward();
        reward55.RewardID = 60005;
        reward55.RewardName = "一车钻石";
        reward55.content = "可获得#1360#钻石";
        reward55.GoodsId = "12001";
        reward55.GoodsNum = "1360";
        reward55.GetPro = "1-10000";
        reward55.option1 = "";
        reward55.option2 = "";
        reward55.option3 = "";
        reward55.option4 = "";
        reward55.option5 = "";
        datas[54] = reward55;
        map.Add(datas[54].RewardID, datas[54]);

        ConfigReward reward56 = new ConfigReward();
        reward56.RewardID = 30021;
        reward56.RewardName = "米瑞斯礼包";
        reward56.content = "米瑞斯*1，阿瑞斯水晶*5，钻石*50，冲刺600米*1，首次复活免费*1";
        reward56.GoodsId = "33006;14001;12001;34001;34004";
        reward56.GoodsNum = "1;5;50;1;1";
        reward56.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward56.option1 = "";
        reward56.option2 = "";
        reward56.option3 = "";
        reward56.option4 = "";
        reward56.option5 = "";
        datas[55] = reward56;
        map.Add(datas[55].RewardID, datas[55]);

        ConfigReward reward57 = new ConfigReward();
        reward57.RewardID = 30022;
        reward57.RewardName = "缪斯周年礼包";
        reward57.content = "可获得缪斯角色*1;阿瑞斯水晶*10;赛尔币*20000;钻石*50";
        reward57.GoodsId = "33005;14001;11001;12001";
        reward57.GoodsNum = "1;10;20000;50";
        reward57.GetPro = "1-10000;1-10000;1-10000;1-10000";
        reward57.option1 = "";
        reward57.option2 = "";
        reward57.option3 = "";
        reward57.option4 = "";
        reward57.option5 = "";
        datas[56] = reward57;
        map.Add(datas[56].RewardID, datas[56]);

        ConfigReward reward58 = new ConfigReward();
        reward58.RewardID = 650002;
        reward58.RewardName = "收集第一天粽子奖励";
        reward58.content = "金币*2500，钻石*20";
        reward58.GoodsId = "11001;12001";
        reward58.GoodsNum = "2500;20";
        reward58.GetPro = "1-10000;1-10000";
        reward58.option1 = "";
        reward58.option2 = "";
        reward58.option3 = "";
        reward58.option4 = "";
        reward58.option5 = "";
        datas[57] = reward58;
        map.Add(datas[57].RewardID, datas[57]);

        ConfigReward reward59 = new ConfigReward();
        reward59.RewardID = 650003;
        reward59.RewardName = "收集第二天粽子奖励";
        reward59.content = "金币*4000，钻石*30";
        reward59.GoodsId = "11001;12001";
        reward59.GoodsNum = "4000;30";
        reward59.GetPro = "1-10000;1-10000";
        reward59.option1 = "";
        reward59.option2 = "";
        reward59.option3 = "";
        reward59.option4 = "";
        reward59.option5 = "";
        datas[58] = reward59;
        map.Add(datas[58].RewardID, datas[58]);

        ConfigReward reward60 = new ConfigReward();
        reward60.RewardID = 650004;
        reward60.RewardName = "收集第三天粽子奖励";
        reward60.content = "金币*7000，钻石*30,600米双倍赛尔币*2，首次免费复活*2，缪斯皮肤*1";
        reward60.GoodsId = "11001;12001;34003;34004;37010";
        reward60.GoodsNum = "7000;30;2;2;1";
        reward60.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward60.option1 = "";
        reward60.option2 = "";
        reward60.option3 = "";
        reward60.option4 = "";
        reward60.option5 = "";
        datas[59] = reward60;
        map.Add(datas[59].RewardID, datas[59]);

        ConfigReward reward61 = new ConfigReward();
        reward61.RewardID = 60006;
        reward61.RewardName = "首次复活";
        reward61.content = "复活*1，钻石*10，赛尔币*2000";
        reward61.GoodsId = "40001;12001;11001";
        reward61.GoodsNum = "1;10;2000";
        reward61.GetPro = "1-10000;1-10001;1-10000";
        reward61.option1 = "";
        reward61.option2 = "";
        reward61.option3 = "";
        reward61.option4 = "";
        reward61.option5 = "";
        datas[60] = reward61;
        map.Add(datas[60].RewardID, datas[60]);

        ConfigReward reward62 = new ConfigReward();
        reward62.RewardID = 60007;
        reward62.RewardName = "复活";
        reward62.content = "复活*1";
        reward62.GoodsId = "40001";
        reward62.GoodsNum = "1";
        reward62.GetPro = "1-10000";
        reward62.option1 = "";
        reward62.option2 = "";
        reward62.option3 = "";
        reward62.option4 = "";
        reward62.option5 = "";
        datas[61] = reward62;
        map.Add(datas[61].RewardID, datas[61]);

        ConfigReward reward63 = new ConfigReward();
        reward63.RewardID = 60008;
        reward63.RewardName = "盾";
        reward63.content = "盾*1";
        reward63.GoodsId = "41002";
        reward63.GoodsNum = "1";
        reward63.GetPro = "1-10000";
        reward63.option1 = "";
        reward63.option2 = "";
        reward63.option3 = "";
        reward63.option4 = "";
        reward63.option5 = "";
        datas[62] = reward63;
        map.Add(datas[62].RewardID, datas[62]);

        ConfigReward reward64 = new ConfigReward();
        reward64.RewardID = 60009;
        reward64.RewardName = "新月卡直接赠送礼包";
        reward64.content = "588钻石，10个导弹，立即激活2张图鉴";
        reward64.GoodsId = "12001;39001;42001";
        reward64.GoodsNum = "588;10;2";
        reward64.GetPro = "1-10000;1-10001;1-10000";
        reward64.option1 = "";
        reward64.option2 = "";
        reward64.option3 = "";
        reward64.option4 = "";
        reward64.option5 = "";
        datas[63] = reward64;
        map.Add(datas[63].RewardID, datas[63]);

        ConfigReward reward65 = new ConfigReward();
        reward65.RewardID = 60010;
        reward65.RewardName = "新月卡每日领取礼包";
        reward65.content = "58钻石，3888赛尔币，8个600米双倍，3个阿瑞斯水晶，3个导弹。";
        reward65.GoodsId = "12001;11001;34003;14001;39001";
        reward65.GoodsNum = "58;3888;8;3;3";
        reward65.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward65.option1 = "";
        reward65.option2 = "";
        reward65.option3 = "";
        reward65.option4 = "";
        reward65.option5 = "";
        datas[64] = reward65;
        map.Add(datas[64].RewardID, datas[64]);

        ConfigReward reward66 = new ConfigReward();
        reward66.RewardID = 60011;
        reward66.RewardName = "超值礼包";
        reward66.content = "盖亚，铁甲万能侠，急速之影，洛基，20000赛尔币，100钻石，10导弹";
        // Seven aligned entries, the most of any row apart from 650001. Rows 60016 through 60021
        // also carry seven each.
        reward66.GoodsId = "33002;37009;37006;37007;11001;12001;39001";
        reward66.GoodsNum = "1;1;1;1;20000;100;10";
        reward66.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward66.option1 = "";
        reward66.option2 = "";
        reward66.option3 = "";
        reward66.option4 = "";
        reward66.option5 = "";
        datas[65] = reward66;
        map.Add(datas[65].RewardID, datas[65]);

        ConfigReward reward67 = new ConfigReward();
        reward67.RewardID = 60012;
        reward67.RewardName = "超值礼包";
        reward67.content = "盖亚，20000赛尔币，100钻石，10导弹";
        reward67.GoodsId = "33002;11001;12001;39001";
        reward67.GoodsNum = "1;20000;100;10";
        reward67.GetPro = "1-10000;1-10000;1-10000;1-10000";
        reward67.option1 = "";
        reward67.option2 = "";
        reward67.option3 = "";
        reward67.option4 = "";
        reward67.option5 = "";
        datas[66] = reward67;
        map.Add(datas[66].RewardID, datas[66]);

        ConfigReward reward68 = new ConfigReward();
        reward68.RewardID = 30023;
        reward68.RewardName = "盖亚周年礼包";
        reward68.content = "盖亚，开局600米双倍，钻石10，赛尔币6000，磁铁3个";
        reward68.GoodsId = "33002;34003;12001;11001;41001";
        reward68.GoodsNum = "1;1;10;6000;3";
        reward68.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward68.option1 = "";
        reward68.option2 = "";
        reward68.option3 = "";
        reward68.option4 = "";
        reward68.option5 = "";
        datas[67] = reward68;
        map.Add(datas[67].RewardID, datas[67]);

        ConfigReward reward69 = new ConfigReward();
        reward69.RewardID = 30024;
        reward69.RewardName = "卡修斯周年礼包";
        reward69.content = "卡修斯，冲刺5个，阿瑞斯3个，导弹5发，钻石10";
        reward69.GoodsId = "33003;34001;14001;39001;12001";
        reward69.GoodsNum = "1;5;3;5;10";
        reward69.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward69.option1 = "";
        reward69.option2 = "";
        reward69.option3 = "";
        reward69.option4 = "";
        reward69.option5 = "";
        datas[68] = reward69;
        map.Add(datas[68].RewardID, datas[68]);

        ConfigReward reward70 = new ConfigReward();
        reward70.RewardID = 30025;
        reward70.RewardName = "布莱克周年礼包";
        reward70.content = "布莱克，盾3个，6倍积分道具3个，开局600米双倍赛尔币10个，金币10000";
        reward70.GoodsId = "33004;41002;41003;34003;11001";
        reward70.GoodsNum = "1;3;3;10;10000";
        reward70.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward70.option1 = "";
        reward70.option2 = "";
        reward70.option3 = "";
        reward70.option4 = "";
        reward70.option5 = "";
        datas[69] = reward70;
        map.Add(datas[69].RewardID, datas[69]);

        ConfigReward reward71 = new ConfigReward();
        reward71.RewardID = 30026;
        reward71.RewardName = "米瑞斯周年礼包";
        reward71.content = "米瑞斯，磁铁5个，阿瑞斯水晶3个，开局冲刺10个，钻石30个";
        reward71.GoodsId = "33006;41001;14001;34001;12001";
        reward71.GoodsNum = "1;5;3;10;30";
        reward71.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward71.option1 = "";
        reward71.option2 = "";
        reward71.option3 = "";
        reward71.option4 = "";
        reward71.option5 = "";
        datas[70] = reward71;
        map.Add(datas[70].RewardID, datas[70]);

        ConfigReward reward72 = new ConfigReward();
        reward72.RewardID = 30027;
        reward72.RewardName = "高贵猫周年礼包";
        reward72.content = "高贵猫1个，导弹20发，开局冲刺5个，阿瑞斯水晶10个，6倍积分道具3个";
        reward72.GoodsId = "38002;39001;34001;14001;41003";
        reward72.GoodsNum = "1;20;5;10;3";
        reward72.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward72.option1 = "";
        reward72.option2 = "";
        reward72.option3 = "";
        reward72.option4 = "";
        reward72.option5 = "";
        datas[71] = reward72;
        map.Add(datas[71].RewardID, datas[71]);

        ConfigReward reward73 = new ConfigReward();
        reward73.RewardID = 30028;
        reward73.RewardName = "潘达周年礼包";
        reward73.content = "潘达1个，导弹3个，盾2个，磁铁3个，钻石10个";
        reward73.GoodsId = "38003;39001;41002;41001;12001";
        reward73.GoodsNum = "1;3;2;3;10";
        reward73.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward73.option1 = "";
        reward73.option2 = "";
        reward73.option3 = "";
        reward73.option4 = "";
        reward73.option5 = "";
        datas[72] = reward73;
        map.Add(datas[72].RewardID, datas[72]);

        ConfigReward reward74 = new ConfigReward();
        reward74.RewardID = 60013;
        reward74.RewardName = "爽爽礼包";
        reward74.content = "导弹5发，磁铁3个，赛尔币3000，600米双倍3个";
        reward74.GoodsId = "39001;41001;11001;34003";
        reward74.GoodsNum = "5;3;3000;3";
        reward74.GetPro = "1-10000;1-10000;1-10000;1-10000";
        reward74.option1 = "";
        reward74.option2 = "";
        reward74.option3 = "";
        reward74.option4 = "";
        reward74.option5 = "";
        datas[73] = reward74;
        map.Add(datas[73].RewardID, datas[73]);

        ConfigReward reward75 = new ConfigReward();
        reward75.RewardID = 60014;
        reward75.RewardName = "支援礼包";
        reward75.content = "导弹10发，盾2个，6倍积分道具4个，钻石20个，赛尔币6000";
        reward75.GoodsId = "39001;41002;41003;12001;11001";
        reward75.GoodsNum = "10;2;4;20;6000";
        reward75.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward75.option1 = "";
        reward75.option2 = "";
        reward75.option3 = "";
        reward75.option4 = "";
        reward75.option5 = "";
        datas[74] = reward75;
        map.Add(datas[74].RewardID, datas[74]);

        ConfigReward reward76 = new ConfigReward();
        reward76.RewardID = 60015;
        reward76.RewardName = "捣蛋专家礼包";
        reward76.content = "获得导弹30发，6倍积分道具6个，钻石50，赛尔币8000，阿瑞斯水晶6个";
        reward76.GoodsId = "39001;41003;12001;11001;14001";
        reward76.GoodsNum = "30;6;50;8000;6";
        reward76.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward76.option1 = "";
        reward76.option2 = "";
        reward76.option3 = "";
        reward76.option4 = "";
        reward76.option5 = "";
        datas[75] = reward76;
        map.Add(datas[75].RewardID, datas[75]);

        ConfigReward reward77 = new ConfigReward();
        reward77.RewardID = 60016;
        reward77.RewardName = "开心翻牌";
        reward77.content = "购买后获得导弹1个，开局600米双倍赛尔币1个，磁铁1个，钻石10个，阿瑞斯水晶1个，赛尔币2000,6倍积分球1个";
        reward77.GoodsId = "39001;34003;41001;12001;14001;11001;41002";
        reward77.GoodsNum = "1;1;1;10;1;2000;1";
        reward77.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward77.option1 = "";
        reward77.option2 = "";
        reward77.option3 = "";
        reward77.option4 = "";
        reward77.option5 = "";
        datas[76] = reward77;
        map.Add(datas[76].RewardID, datas[76]);

        ConfigReward reward78 = new ConfigReward();
        reward78.RewardID = 60017;
        reward78.RewardName = "欢乐翻牌";
        reward78.content = "玩家购买后获得导弹1个，开局600米双倍赛尔币2个，磁铁1个，钻石20个，阿瑞斯水晶5个，赛尔币5000,盾1个";
        reward78.GoodsId = "39001;34003;41001;12001;14001;11001;41002";
        reward78.GoodsNum = "1;2;1;20;5;5000;1";
        reward78.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward78.option1 = "";
        reward78.option2 = "";
        reward78.option3 = "";
        reward78.option4 = "";
        reward78.option5 = "";
        datas[77] = reward78;
        map.Add(datas[77].RewardID, datas[77]);

        ConfigReward reward79 = new ConfigReward();
        reward79.RewardID = 60018;
        reward79.RewardName = "特价翻牌";
        reward79.content = "玩家购买后获得钻石30个，导弹3个，盾1个，磁铁3个，赛尔币10000，开局600米双倍赛尔币3个，阿瑞斯水晶3个";
        reward79.GoodsId = "12001;39001;41002;41001;11001;34003;14001";
        reward79.GoodsNum = "30;3;1;3;10000;3;3";
        reward79.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward79.option1 = "";
        reward79.option2 = "";
        reward79.option3 = "";
        reward79.option4 = "";
        reward79.option5 = "";
        datas[78] = reward79;
        map.Add(datas[78].RewardID, datas[78]);

        ConfigReward reward80 = new ConfigReward();
        reward80.RewardID = 60019;
        reward80.RewardName = "炫酷翻牌";
        reward80.content = "6倍积分球5个，钻石100个，导弹10枚，盾3个，开局冲刺600米3个，磁铁5个，阿瑞斯水晶5个";
        reward80.GoodsId = "41003;12001;39001;41002;34001;41001;14001";
        reward80.GoodsNum = "5;100;10;3;3;5;5";
        reward80.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward80.option1 = "";
        reward80.option2 = "";
        reward80.option3 = "";
        reward80.option4 = "";
        reward80.option5 = "";
        datas[79] = reward80;
        map.Add(datas[79].RewardID, datas[79]);

        ConfigReward reward81 = new ConfigReward();
        reward81.RewardID = 60020;
        reward81.RewardName = "超值翻牌";
        reward81.content = "玩家购买后获得钻石200个，导弹10个，盾5个，磁铁5个，赛尔币20000，开局600米双倍赛尔币5个，阿瑞斯水晶10个";
        reward81.GoodsId = "12001;39001;41002;41001;11001;34003;14001";
        reward81.GoodsNum = "200;10;5;5;20000;5;10";
        reward81.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward81.option1 = "";
        reward81.option2 = "";
        reward81.option3 = "";
        reward81.option4 = "";
        reward81.option5 = "";
        datas[80] = reward81;
        map.Add(datas[80].RewardID, datas[80]);

        ConfigReward reward82 = new ConfigReward();
        reward82.RewardID = 60021;
        reward82.RewardName = "钻石翻牌";
        reward82.content = "盾2个，首次免费复活1个，开局冲刺600米2个，磁铁2个，塞尔币3000，6倍积分球1个，阿瑞斯水晶3个";
        reward82.GoodsId = "41002;34004;34001;41001;11001;41003;14001";
        reward82.GoodsNum = "2;1;2;2;3000;1;3";
        reward82.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000;1-10000;1-10000";
        reward82.option1 = "";
        reward82.option2 = "";
        reward82.option3 = "";
        reward82.option4 = "";
        reward82.option5 = "";
        datas[81] = reward82;
        map.Add(datas[81].RewardID, datas[81]);

        ConfigReward reward83 = new ConfigReward();
        reward83.RewardID = 30029;
        reward83.RewardName = "花皮礼包";
        reward83.content = "宠物花皮1个，钻石100个，导弹10发，开具冲刺600米10个，盾10个";
        reward83.GoodsId = "38004;12001;39001;34003;41002";
        reward83.GoodsNum = "1;100;10;10;10";
        reward83.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward83.option1 = "";
        reward83.option2 = "";
        reward83.option3 = "";
        reward83.option4 = "";
        reward83.option5 = "";
        datas[82] = reward83;
        map.Add(datas[82].RewardID, datas[82]);

        ConfigReward reward84 = new ConfigReward();
        // Last row, written to datas[83], which is the final slot of the 84-element array. Adding
        // another row means raising that size and using index 84 in both the store and the Add
        // lines.
        reward84.RewardID = 30030;
        reward84.RewardName = "花皮周年礼包";
        reward84.content = "宠物花皮1个，金币10000，磁铁5个，导弹5发，盾3个";
        reward84.GoodsId = "38004;11001;41001;39001;41002";
        reward84.GoodsNum = "1;10000;5;5;3";
        reward84.GetPro = "1-10000;1-10000;1-10000;1-10000;1-10000";
        reward84.option1 = "";
        reward84.option2 = "";
        reward84.option3 = "";
        reward84.option4 = "";
        reward84.option5 = "";
        datas[83] = reward84;
        // With all 84 IDs distinct, map ends up holding one entry per array slot, 84 in total,
        // once the constructor returns.
        map.Add(datas[83].RewardID, datas[83]);
    }

    /// <summary>
    /// Every read and write goes through DataLock.Instance, so each access to RewardID costs a call
    /// into that singleton. The map keys were taken from this getter during the static constructor,
    /// and GetByKey compares the caller's plain int against them.
    /// </summary>
    public int RewardID
    {
        get
        {
            // On a fresh instance the field still holds its default of 0, so the ID reported
            // before any assignment is whatever getintUnLockedValue returns for 0.
            return DataLock.Instance.getintUnLockedValue(this._rewardid);
        }
        set
        {
            // Stores the result of getintLockedValue rather than value itself. A second assignment
            // replaces the field, but it does not move or re-key any entry already in map.
            this._rewardid = DataLock.Instance.getintLockedValue(value);
        }
    }

    /// <summary>
    /// Display name; it is not unique across rows, as the repeated names in the constructor show.
    /// </summary>
    public string RewardName
    {
        get;
        set;
    }

    /// <summary>
    /// Free-form description text that nothing in this class parses. Only some rows mirror GoodsNum
    /// in it, so it cannot serve as a source for quantities.
    /// </summary>
    public string content
    {
        get;
        set;
    }

    /// <summary>
    /// Semicolon-separated item IDs. In every row it has the same number of entries as GoodsNum and
    /// GetPro, and the entries line up by position. The same ID may occur more than once in a row.
    /// </summary>
    public string GoodsId
    {
        get;
        set;
    }

    /// <summary>
    /// Semicolon-separated quantities written as decimal text, aligned by position with GoodsId.
    /// The largest value in the table is 95000, well inside int range.
    /// </summary>
    public string GoodsNum
    {
        get;
        set;
    }

    /// <summary>
    /// Semicolon-separated low-high ranges, one per GoodsId entry. Most rows give each position the
    /// full 1-10000, and only row 650001 splits the span into contiguous bands.
    /// </summary>
    public string GetPro
    {
        get;
        set;
    }

    /// <summary>
    /// option1 through option5 hold no data in any row; each is the empty string after the static
    /// constructor runs.
    /// </summary>
    public string option1
    {
        get;
        set;
    }

    public string option2
    {
        get;
        set;
    }

    public string option3
    {
        get;
        set;
    }

    public string option4
    {
        get;
        set;
    }

    public string option5
    {
        get;
        set;
    }

    /// <summary>
    /// Looks the key up in map with TryGetValue, which takes constant time on average and throws no
    /// exception for a missing key. The key must match a value the RewardID getter produced at load
    /// time; any other int, such as 10, gives null, so callers have to check the result before
    /// using it.
    /// </summary>
    public static ConfigReward GetByKey(int key)
    {
        ConfigReward item;
        if (map.TryGetValue(key, out item))
        {
            return item;
        }
        // Reached when the key was never registered; null is the only signal of a miss, since no
        // exception is thrown.
        return null;
    }
}
