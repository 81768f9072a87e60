/// <summary>
/// 道具类型
/// </summary>
public enum RoadItemType
{
    Bean = 11,      // 赛尔豆
    Diamond = 12,   // 钻石
    Spar = 14,      // 能量
    Magnet = 15,    // 磁石
    MagicShoes = 16,// 能力鞋
    Shield = 17,    // 护盾
    Box = 18,       // 箱子
    BeanMulti = 19, // 赛尔豆倍率 
    PointMulti = 20,// 积分倍率
    SuperSpeed = 21,// 超级速度
    SuperGold = 22, // 超级金币
    Package = 30,   // 礼包
    MysteryCard = 35,// 神秘卡片
    RedPacket = 40,// 红包
    LetterBox = 41,// 关卡奖励信封
    ZongZi = 42, // 龙舟活动 粽子
    GuideBox = 43,// 新手引导箱子
}
/// <summary>
/// 技能使用类型
/// </summary>
public enum SkillType
{
    EnhanceMagnet=0,//磁石加强
    EnhanceShield,//护盾加强
    EnhanceScore,//积分加强
    Surprise,   //惊喜技能
    WhipSkill,//鞭子技能
    SpringFestivalSurprise,
    FlyForward,//多娃技能飞行前进
    /// <summary>
    /// Max equals the number of skill types (7), so new skills go above it.
    /// </summary>
    Max//最大技能类型数量
}
/// <summary>
/// These are consecutive IDs from 20001 to 20005.
/// </summary>
public enum SKILL_ID_LIST { 
    SKILL_A1 = 20001, 
    SKILL_A2 = 20002, 
    SKILL_A3 = 20003,
    SKILL_B = 20004, 
    SKILL_C = 20005, 
}
