// 网络回来的结果
public enum DataResultCode
{
    /// <summary>
    /// Only success, 0, has a name, so any non-zero code cast to this type matches no member and
    /// falls to the default branch of a switch.
    /// </summary>
    DataResultCodeSuccess = 0   // 成功
}

public enum Log_Type
{
    Normal,
    Warning,
    Error
}

/// <summary>
/// 货币类型
/// </summary>
public enum CurrencyType
{
    /// <summary>
    /// The values 1, 2 and 99 leave gaps, so this type cannot index an array directly, and a
    /// default instance, 0, names no currency.
    /// </summary>
    SeerBean = 1,               // 赛尔豆
    Diamond  = 2,               // 钻石
    RMB = 99,                   // 人民币
}

/// <summary>
/// Codes run from 1 to 22 with none skipped, and a zero value matches no button.
/// </summary>
public enum REPROT_BUTTON_CLICK_TYPE
{
    Pokex_Click_Left = 1,
    Pokex_Click_Right = 2,
    Try_Or_Buy_Package = 3,
    Close_Package = 4,
    Shop_Scroll_Down = 5,
    Elf_Click_Left = 6,
    Elf_Click_Right = 7,
    Elf_Max_Level = 8,
    Elf_Level_Up = 9,
    Game_Result_AbilityUp = 10,
    Game_Result_Pokex = 11,
    Game_Result_Restart = 12,
    Game_Result_Return = 13,
    Mail_Button = 14,
    Setting_Nick_Change = 15,
    Setting_Game_Sound = 16,
    Setting_Background_Music = 17,
    Setting_CD_Key = 18,
    Sign_Button = 19,
    Pause_Button = 20,
    Revive_Button = 21,
    WeChat_Invite_Button = 22
}

/// <summary>
/// Every member sets its number explicitly, and large gaps are left, such as 14–20, 27–30 and
/// 48–104. A member added without a number takes the previous value plus one and can collide: one
/// inserted right after DebriscID (46) would get 47, the same value as CardID.
/// </summary>
public enum DataStatisticsType
{
    // PlayerID                玩家ID
    // DataStatisticsType      数据统计类型
    // DataStatisticsValue     数据统计值

    /// <summary>
    /// 统计玩家离开(中途退出)的次数
    /// </summary>
    PlayerLeave = 11,
    /// <summary>
    /// 玩家离开后，总共离开了多少秒
    /// </summary>
	PlayerLeaveTotalTime = 12,
    /// <summary>
    /// 玩家离开后进入了，进入了“再来一局”
    /// </summary>
	PlayerLeaveInNewGame = 13,
    /// <summary>
    /// 统计玩家一局死亡情况——1 被轨道上的道具弹死
    /// </summary>
    PlayerDeathOnTrack = 21,
    /// <summary>
    /// 统计玩家一局死亡情况——2 被场景里的障碍物弹死
    /// </summary>
    PlayerDeathOnObstacle = 22,
    /// <summary>
    /// 统计玩家一局死亡情况——3 被场景直接弹死
    /// </summary>
    PlayerDeathOnSence = 23, 
    /// <summary>
    /// 统计一局游戏中共死亡的次数
    /// </summary>
    OneRoundDeathCount = 24,
    /// <summary>
    /// 统计一局中玩家共花费的复活水晶
    /// </summary>
    OneRoundCostResurrectionCrystalCount = 25,
    /// <summary>
    /// 统计一局中获取到的蕊丝数量（道具）
    /// </summary>
    PlayerGetARuiSiCount = 26,
    OneRoundScore = 31,
    /// <summary>
    /// 统计一局中跑的距离
    /// </summary>
    RunMeters = 32,
    SpiritUseID = 34,
    FinishDailyQuest = 38,
    DebriscID = 46,
    /// <summary>
    /// 统计炼金术卡片的ID
    /// </summary>
    CardID = 47,
    UnLockElf = 105,
    UnLockSkin= 106,
    Game_Button_Click = 107,
    ElfLevel = 108,
    Kill_Boss = 109,
    Friend_Count = 110,
    NewPlayerDeath = 111,
    NewPlayerDeathObstacleInfo = 112,
    PetInfo = 113,
    Missile_Use = 114,
    PreWar_Buy = 115,
    IOS_Video_Ad = 116,
    CommercialShowIcon = 117,
    CommercialShowBuyPanel = 118,
    CommercialClickBuy = 119,
    CommercialBuySuccess = 120,
}

/// <summary>
/// MonthCard is the only member and has the value 1, so a default value of 0 names no service.
/// </summary>
public enum UserServiceType
{
    MonthCard = 1,
}
/// <summary>
/// Collect_Letter is 1 and Max is implicitly 2, one past the last activity, so counting from
/// Collect_Letter up to but not including Max visits each activity.
/// </summary>
public enum ACTIVITY_TYPE
{
    Collect_Letter = 1,
    Max

}
public enum Active_Skill_Type
{
    Whirlwind = 0
}
/// <summary>
/// 上阵出战的精灵，检查玩家一些属性
/// </summary>
public enum PLAYER_ITEM_TYPE
{
    /// <summary>
    /// BEAN 11, DIAMOND 12, PACKAGE 30 and MYSTERY_CARD 35 share their numbers with Bean, Diamond,
    /// Package and MysteryCard in RoadItemType, so a cast between the two types lands on the
    /// matching member for these four. Other shared numbers, such as 14, name different members.
    /// </summary>
    BEAN = 11, //赛尔豆
    DIAMOND = 12, //钻石
    MONEY = 13,  //人民币
    RESURRECTION_CRYSTAL = 14,
    GAME_PROP = 15,  // 游戏道具，需要用到时转换成对应的数据类型（道具，英雄，精灵，金币，钻石，等级）
    PACKAGE = 30,
    LEVEL_MAX = 31, //等级满
    HERO = 32, //英雄
    ELF = 33, //精灵
    PREWAR_ITEM = 34,// 战前道具
    MYSTERY_CARD = 35,// 神秘卡片
    ELF_SKIN = 37,//精灵皮肤
    PET = 38,// 萌宠
    MISSILE_ATTACK_BOSS = 39,
    IN_GAME_PROP=41,// 游戏内激活的战前道具
    POKED_ITEM = 42,// 狝猴桃
}
public enum GUIDE_CLICK_TYPE
{
    /// <summary>
    /// None is 0 and the three click kinds take 1 to 3, which makes MAX 4, one past the last kind.
    /// </summary>
    None = 0,
    AttackBoss,
    AttackBossScope,
    ClickMissile,
    MAX,

}
public enum GUIDE_FINGER_STATE
{
    Waiting2StartGuide,
    Guiding,
    Waiting2NextRoundGuide,
    Waiting2NextTurn,

}

public enum PRE_WAR_TYPE
{
    /// <summary>
    /// The members are numbered 1 to 4 and none is 0, so an uninitialised field matches none of
    /// them.
    /// </summary>
    HEAD_START = 1, //开局助跑
    HEAD_SCORE = 2, //加农炮，游戏开始后获得对应12秒加分效果
    HEAD_DOUBLE_COIN = 3, //激光减速带
    FREE_REVIVE = 4,//免费复活
}

/// <summary>
/// Only Min is numbered, and each later member is the previous one plus one. That gives
/// Single_Run_Distance 1, Single_Login 19 and Max 20, which agree with the numbers in the comments.
/// A member inserted in the middle would shift every number after it.
/// </summary>
public enum DAILY_QUEST_TYPE
{
    //0 最小值 
    Min = 0,
    //1 单局跑次距离
    Single_Run_Distance,
    //2 累计跑步距离
    Addive_Run_Distance,
    //3 单局获得N赛尔豆
    Single_Get_Bean,
    //4 累计获得N个赛尔豆
    Addive_Get_Bean,
    //5 单局击杀N个怪物
    Single_Kill_Monster,
    //6 累计击杀N个怪物
    Addive_Kill_Monster,
    //7 单局获得N个分数
    Single_Get_Score,
    //8 累计获得N个分数
    Addive_Get_Score,
    //9 单局踢飞N个障碍物
    Single_Kick_Obstacle,
    //10 累计踢飞N个障碍物
    Addive_Kick_Obstacle,
    //11 累计升级N个精灵
    Addive_Level_Up_Elf,
    //12 累计在商店内消费N个游戏货币
    Addive_Consume_In_Shop,
    //13 累计充值N个钻石
    Addive_Charge_Diamond,
    //14 累计N次复活
    Addive_Revive,
    //15 累计N分钟跑步时间
    Addive_Run_Time,
    //16 累计获得N个游戏中获得的道具
    Addive_Get_Prop,
    //17 累计打碎N个玻璃
    Addive_Break_Glass,
    //18 累计在弹簧上踩N次
    Addive_Step_On_Spring,
    //19 累计N天登录游戏
    Single_Login,
    //20 最大值
    Max,
};

/// <summary>
/// HAS_NOT_OPEN starts at 1, so the remaining states are 2, 3 and 4 in listed order, and a zero
/// value matches no state.
/// </summary>
public enum DAILY_STATE
{
    /// <summary>
    /// 还未开启任务
    /// </summary>
    HAS_NOT_OPEN = 1,
    /// <summary>
    /// 已经开启，但未完成
    /// </summary>
    HAS_NOT_FINISH,
    /// <summary>
    /// 完成了任务，还未领取奖励
    /// </summary>
    GET_PRIZE,
    /// <summary>
    /// 已经领取奖励
    /// </summary>
    HAS_GOOTED_PRIZE
};

/// <summary>
/// The explicit numbers 0 to 4 follow the sequence given in the comments, so a larger value names a
/// later stage.
/// </summary>
public enum LEAGUE_STATE
{
    NONE = 0, // 空状态
    PRE_ACTIVITY = 1, // 活动开始以前
    ACTIVITI_ING = 2, // 活动状态
    PRIZE_ING = 3, // 领奖以及排名时间
    ACTIVITY_END = 4, // 一切结束

};

public enum VIDEO_AD_EVENT_TYPE
{
    Show_Free_Try = 1,
    Show_Free_Revive = 2,
    Click_Free_Try = 3,
    Click_Free_Revive = 4,
    Click_Main_Page_Video_Button = 5,
    Watch_Main_Page_Video_Button = 6
}

public enum PUSH_GIFT_TYPE
{
    /// <summary>
    /// MIN 0 and MAX 20 bracket the explicit values 1 to 19. A check of value &gt; MIN &amp;&amp;
    /// value &lt; MAX therefore admits exactly the listed entries.
    /// </summary>
    MIN = 0,
    /// <summary>
    /// 显示新号玩家商城确认对话框
    /// </summary>
    SHOW_CONFIRM_DIALOG = 1,
    /// <summary>
    /// 复活推精灵（赛尔猫）
    /// </summary>
    REVIVE_PUSH_CHARACTER = 2,
    /// <summary>
    /// 结算推不限时礼包
    /// </summary>
    GAME_RESULT_PUSH_GIFT = 3,
    /// <summary>
    /// 首页推大礼包
    /// </summary>
    MAIN_PAGE_PUSH_GIFT = 4,
    /// <summary>
    /// 支付宝、微信支付总开关以及单个礼包配置
    /// </summary>
    THIRD_PAYMENT_CONFIG = 5,
    /// <summary>
    /// 分享SDK
    /// </summary>
    SOCIAL_SDK = 6,
    OPEN_RANK = 7,
    /// <summary>
    /// 是否显示微信、微博分享按钮
    /// </summary>
    BUTTON_MODE = 8,
    /// <summary>
    /// 是否开启微信邀请功能
    /// </summary>
    WECHAT_INVITE = 9,
    /// <summary>
    /// 是否显示游戏中5钻石道具
    /// </summary>
    SHOW_PRICE_IN_PACKAGE = 10,
    /// <summary>
    /// 是否显示开局推米哟西挑战券套餐
    /// </summary>
    SHOW_DISCOUNT_MIUSI_PACKAGE = 11,
    /// <summary>
    /// 是否显示复活新UI
    /// </summary>
    SHOW_OLD_REVIVE_UI = 12,
    /// <summary>
    /// 是否开启新手引导宝箱
    /// </summary>
    SHOW_GUIDE_BOX = 13,
    /// <summary>
    /// 抽卡卡牌权重
    /// </summary>
    TURN_CARD_WEIGHT = 14,
    /// <summary>
    /// （停用）复活推萌宠礼包
    /// </summary>
    REVIVE_PET_PUSH_GIFT = 15,
    /// <summary>
    /// 结算推视频抽卡不限时礼包
    /// </summary>
    REVIVE_NORMAL_PUSH_GIFT = 16,
    /// <summary>
    /// 是否在套餐界面显示价格
    /// </summary>
    SHOW_PRICE_IN_PANEL = 17,
    /// <summary>
    /// 是否显示翻卡幸运转盘
    /// </summary>
    SHOW_TURN_TABLE = 18,
    /// <summary>
    /// 推翻卡入口
    /// </summary>
    TURN_CONFIG = 19,
    MAX = 20,
}

public enum COMMERCIAL_BUY_SCENE
{
    /// <summary>
    /// None is 0 and is the default; the scene numbers run from 1 to 34 with none skipped.
    /// </summary>
    None = 0,
    Shop = 1,
    Revive_Not_Enough = 2,
    Missile_Not_Enough = 3,
    PreWarProp_Not_Enough = 4,
    Poked_FillAll_Not_Enough = 5,
    Pet_LevelUp_Not_Enough = 6,
    Buy_Character_Not_Enough = 7,
    //点击商店内人物皮肤，可以购买则进入商品购买界面，如果不能购买则弹出此界面
    Buy_Skin_Not_Enough = 8,
    Elf_LevelUp_Not_Enough = 9,
    Main_Page_Push = 10,
    Elf_Page = 11,
    GameResult_Push_With_Trial = 12,
    GameResult_Push_Not_Trial =13 ,
    Pet_Page = 14,
    Skin_Page = 15,
    Max_Level = 16,
    First_Revive_Page = 17,
    Normal_Revive_Page = 18,
    Guide_Push = 19,
    Carsoule = 20,
    //有道具不足引起的兑换商品不足
    Skip_Letter_Not_Enough = 21,
    //因为刷新价格到头了，才不足而需要购买的弹窗界面
    Refresh_Quest_Not_Enough = 22,
    //游戏中的道具购买不足
    InGame_Prop_Not_Enough = 23,
    Trial_Not_Enough = 24,
    DragonBoat_Activiy =  25,
    InGame_Prop_Panel = 26,
    MainPage_SuperDiscount =27,
    Lottery = 28,
    Lottery_Not_Enough_Buy = 29,
    GamePausePanel =30,
    Revive_Push = 31,
    /// <summary>
    /// 首页月卡推送
    /// </summary>
    MainPage_MonthCard=32,
    /// <summary>
    /// 挑战boss推送
    /// </summary>
    Boss_Gaming_Push = 33,
    /// <summary>
    /// 翻卡不足
    /// </summary>
    Turn_Not_Enough = 34,

}
public enum CLICK_SOURCE
{
    /// <summary>
    /// None here is the last value, 9, and Carsoul is 0, unlike COMMERCIAL_BUY_SCENE. A default or
    /// unassigned CLICK_SOURCE therefore reads as Carsoul, not None.
    /// </summary>
    Carsoul = 0,
    MainPush = 1,
    GameResultPushWithTrial = 2,
    GameResultPushNotTrial = 3,
    DragonBoatActivity = 4,
    GuidePush = 5,
    MainPageClick = 6,
    RevivePush = 7,
    BossGamingPush = 8,
    None = 9,
}
public enum COMMERCIAL_ICON_TYPE
{
    Gift_RTS = 1,
    Gift_New_People = 2,
    Gift_Old_People = 3,
    Gift_Gaming_Inner_Prop = 4,
    Gift_DragonBoat_Activity = 5,
    Gift_Elf = 6,
    Gift_Lei_Yi_And_Gai_A = 7,
    Gift_Hei_An_And_Ka_Xiu_Si = 8,
    MAX = 9
}

#region 龙舟活动
/// <summary>
/// This enum is declared internal, so code outside this assembly cannot refer to it. Its values 0
/// to 9 are explicit.
/// </summary>
internal enum TURN_ITEM_TYPE
{
    Elf  = 0,
    SKIN = 1,
    PET   = 2,
    PROP = 3,
    LITTLE_BEAN  = 4,
    LARGE_BEAN = 5,
    LITTLE_DIAMOND = 6,
    MIDDLE_DIAMOND = 7,
    LARGE_DIAMOND = 8,
    ONE_MORE_TIME = 9
}
#endregion

public enum DialogMood
{
    Common = 0,
    Happy = 1,
    Dizzy = 2,
}

public enum FriendType
{
    eFriend = 0,
    eStranger = 1,
    eInvited = 2,
}

public enum LinkPoints
{
    top = 0,
    bottom = 1,
    center = 2,
    leftHand = 3,
    rightHand = 4,
    leftFoot = 5,
    rightFoot = 6,
}

public enum PET_REWARD_TYPE
{
    Attack = 1,
    Live = 2,
    BeanAddive = 3,
    ScoreAddive = 4,
    Max = 5,
}

public enum SwipeDir
{
    /// <summary>
    /// None is 6 rather than 0, so a default SwipeDir is Up. The values are sequential, not bit
    /// flags, so All (5) is a member of its own and not a combination of the others.
    /// </summary>
    Up = 0,
    Down = 1,
    Left = 2,
    Right = 3,
    Click = 4,
    All = 5,
    None = 6,
}

/// <summary>
/// Handlers receive a non-generic Hashtable, so every key and value arrives typed as object and
/// must be cast by the handler.
/// </summary>
public delegate void DelegatePesponse(System.Collections.Hashtable ht);

public interface IUtilityItem
{
    /// <summary>
    /// Setup is a generic method with no constraint, so each caller picks D and an implementer must
    /// handle whatever type arrives.
    /// </summary>
    void Setup<D>(D data);
    void CloseSelf();
}

/// <summary>
/// As a struct, this type is copied on every assignment. A default instance holds 0 in its three
/// numeric fields and null in strMsg.
/// </summary>
public struct BaseResponses
{
    private int nRet;
    private string strMsg;
    private int nErrorCode;
    private ulong tServerTime;
}
