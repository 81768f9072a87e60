/*
 * Defines enums shared across the game: effect kinds, each tagged with a prefab path, endless-mode
 * states, string identifiers, character states, event types, lane positions, shop entry kinds and
 * sign-in states. The types hold no logic. The Description text lives on each enum field, not on
 * the value, so reading it takes reflection through System.ComponentModel or the field's custom
 * attributes.
 */
using System.ComponentModel;

/// <summary>
/// Each member's Description holds a resource path under Prefabs/Effect/. The path, not the member
/// name, is what must match the asset, because several differ: FootDust points at Fx_Huichen,
/// Suduxian at SuDuXian and MiuSi_Skill at MiuSi_JinNeng.
/// </summary>
public enum eEffectType
{
    /// <summary>
    /// None carries a path like every other member, so nothing in the type itself marks it as
    /// having no asset.
    /// </summary>
    [Description("Prefabs/Effect/None")]
    None	= 0,
    [Description("Prefabs/Effect/BeanExplosion_Prefab")]
    BeanExplosion	= 1,
    [Description("Prefabs/Effect/Dun")]
    Dun	= 2,
    [Description("Prefabs/Effect/DunFlash")]
    DunFlash	= 3,
    [Description("Prefabs/Effect/DianHuoHua")]
    DianHuoHua	= 4,
    [Description("Prefabs/Effect/DianJi")]
    DianJi	= 5,
    [Description("Prefabs/Effect/DaoJuFaGuang")]
    DaoJuFaGuang	= 6,
    [Description("Prefabs/Effect/Fx_Huichen")]
    FootDust	= 7,
    [Description("Prefabs/Effect/Huo")]
    Huo	= 8,
    [Description("Prefabs/Effect/HuoHua")]
    HuoHua	= 9,
    [Description("Prefabs/Effect/HuoShao")]
    HuoShao	= 10,
    [Description("Prefabs/Effect/PenQi")]
    PenQi	= 11,
    [Description("Prefabs/Effect/PingMu")]
    PingMu	= 12,
    [Description("Prefabs/Effect/Revive_eff_prefab")]
    ReviveEffect	= 13,
    [Description("Prefabs/Effect/ShiQuDaoJu")]
    ShiQuDaoJu	= 14,
    [Description("Prefabs/Effect/ShiQuSaiErDou")]
    ShiQuSaiErDou	= 15,
    [Description("Prefabs/Effect/Shengji")]
    Shengji	= 16,
    [Description("Prefabs/Effect/SuDuXian")]
    Suduxian	= 17,
    [Description("Prefabs/Effect/TuoWei")]
    TuoWei	= 18,
    [Description("Prefabs/Effect/Fx_Qiangbizhengqi")]
    WallEffect	= 19,
    [Description("Prefabs/Effect/XuanYun")]
    XuanYun	= 20,
    [Description("Prefabs/Effect/L_FootShose")]
    L_FootShose	= 21,
    [Description("Prefabs/Effect/R_FootShose")]
    R_FootShose = 22,
    [Description("Prefabs/Effect/HuoHua_Right")]
    HuoHua_Right = 23,
    [Description("Prefabs/Effect/HuoHua_Left")]
    HuoHua_Left = 24,
    [Description("Prefabs/Effect/JianTou_QiangBi_eff")]
    JianTou_QiangBi_eff = 25,
    [Description("Prefabs/Effect/BianXingZhangAi_eff")]
    BianXingZhangAi_eff = 26,
    [Description("Prefabs/Effect/ElectricCurrent_01_eff_prefab")]
    ElectricCurrent_01_eff_prefab = 27,
    [Description("Prefabs/Effect/ElectricCurrent_02_eff_prefab")]
    ElectricCurrent_02_eff_prefab = 28,
    [Description("Prefabs/Effect/DianHuoHua1")]
    DianHuoHua1 = 29,
    [Description("Prefabs/Effect/TanSheQi_JianTou_eff")]
    TanSheQi_JianTou_eff = 30,
    [Description("Prefabs/Effect/BeanExplosion2_Prefab")]
    BeanExplosion2 = 31,
    [Description("Prefabs/Effect/CheZhangAi_EF")]
    CheZhangAi_EF = 32,
    [Description("Prefabs/Effect/TanSheQi_EF")]
    TanSheQi_EF = 33,
    [Description("Prefabs/Effect/ShiQvDaJinBi")]
    ShiQvDaJinBi = 34,
    [Description("Prefabs/Effect/JiGuang")]
    JiGuang= 35,
    [Description("Prefabs/Effect/DianWang")]
    DianWang= 36,
    [Description("Prefabs/Effect/LeiYiJiNeng2")]
    LeiYiIdle2= 37,
    [Description("Prefabs/Effect/LeiYiJiNeng3")]
    LeiYiIdle3= 38,
    [Description("Prefabs/Effect/GoldRain_Prefab")]
    GoldRain= 39,
    [Description("Prefabs/Effect/BOSS_BaoZha")]
    BOSS_BaoZha= 40,
    [Description("Prefabs/Effect/GoldLine_Prefab")]
    GoldLine = 41,
    [Description("Prefabs/Effect/BuLaiKe_GongJi")]
    BuLaiKe_GongJi = 42,
    [Description("Prefabs/Effect/GaiYa_GongJi")]
    GaiYa_GongJi = 43,
    [Description("Prefabs/Effect/KaXiuSi_GongJi")]
    KaXiuSi_GongJi = 44,
    [Description("Prefabs/Effect/LeiYi_Gongji")]
    LeiYi_Gongji = 45,
    /// <summary>
    /// Values 46 and 47 are declared in swapped order. Every member here has an explicit number, so
    /// source order changes no value, and Enum.GetValues still lists 46 before 47.
    /// </summary>
    [Description("Prefabs/Effect/LeiYi_Blackly_skill02_xuli")]
    LeiYi_Blackly_skill02_xuli = 47,
    [Description("Prefabs/Effect/LeiYi_Blackly_ready_xuli")]
    LeiYi_Blackly_ready_xuli = 46,
    [Description("Prefabs/Effect/LeiYi_Blackly_BOSS_shouji")]
    LeiYi_Blackly_BOSS_shouji = 48,
    [Description("Prefabs/Effect/ChuanSongMen")]
    ChuanSongMen = 49,
    [Description("Prefabs/Effect/BuLaiKeJinNeng1")]
    BuLaiKeJinNeng1 = 50,
    [Description("Prefabs/Effect/BuLaiKeJinNeng2")]
    BuLaiKeJiNeng2 = 51,
    [Description("Prefabs/Effect/GaiYaJiNeng1")]
    GaiYaJiNeng1 = 52,
    [Description("Prefabs/Effect/GaiYaJiNeng2")]
    GaiYaJiNeng2 = 53,
    [Description("Prefabs/Effect/KaXiuSiJiNeng1")]
    KaXiuSiJiNeng1 = 54,
    [Description("Prefabs/Effect/KaXiuSiJiNeng2")]
    KaXiuSiJiNeng2 = 55,
    [Description("Prefabs/Effect/MiuSiShow_JiNeng1")]
    MiuSiShow_JiNeng1 = 56,
    [Description("Prefabs/Effect/MiuSiShow_JiNeng2")]
    MiuSiShow_JiNeng2 = 57,
    [Description("Prefabs/Effect/HuiBian")]
    HuiBian = 58,
    [Description("Prefabs/Effect/MiuSi_GongJi")]
    MiuSi_GongJi = 59,
    [Description("Prefabs/Effect/MiuSi_JinNeng")]
    MiuSi_Skill = 60,
    [Description("Prefabs/Effect/Cat_JiNeng")]
    Cat_JiNeng = 61,
    [Description("Prefabs/Effect/Cat_BOSS_shouji")]
    Cat_BOSS_shouji = 62,
    [Description("Prefabs/Effect/BOSS2_DaZhaoQiShou")]
    BOSS2_DaZhaoQiShou = 63,
    [Description("Prefabs/Effect/BOSS2_DaZhao")]
    BOSS2_DaZhao = 64,
    [Description("Prefabs/Effect/Boss2_JiNeng2QiShou")]
    Boss2_JiNeng2QiShou = 65,
    [Description("Prefabs/Effect/Boss2_JiNeng2ShouJi")]
    Boss2_JiNeng2ShouJi = 66,
    [Description("Prefabs/Effect/LongJuanFeng_EF")]
    LongJuanFeng = 67,
    [Description("Prefabs/Effect/ShengjiHalf")]
    ShengjiHalf = 68,
    [Description("Prefabs/Effect/MiRuiSi_JiNeng2")]
    MiRuiSi_JiNeng2 = 69,
    [Description("Prefabs/Effect/MiRuiSi_JiNeng3")]
    MiRuiSi_JiNeng3 = 70,
    /// <summary>
    /// Max has no Description and takes the value after 70, so it equals 71. It can bound a loop
    /// over 0 to 70, but it has no path to look up.
    /// </summary>
    Max,
}

/// <summary>
/// Explicit values 0 and 1. A default-initialized field of this type reads as newGuide.
/// </summary>
public enum eEndlessState
{
    newGuide = 0,
    KaErteXing = 1,
}

namespace UnityEngine
{
    /// <summary>
    /// Values are implicit: NULL is 0 and each following member adds one, so NICKNAMECANNOTBENULL
    /// is 9. Inserting a member in the middle renumbers every member after it.
    /// </summary>
    public enum StringID
    {
        NULL = 0,
        ALREADYSIGN,
        NOTTOTIMESIGN,
        NICKNAMETOOLONG,
        DIRTYWORD,
        SURE,
        NO,
        YES,
        TIPS,
        NICKNAMECANNOTBENULL,
    }

    /// <summary>
    /// Numbers follow declaration order from Nor = 0, so Run is 40, Jump is 41 and Max is 50, one
    /// past the last real state. Adding a state anywhere before Max raises Max and shifts every
    /// later member. Any number stored elsewhere would then name a different state.
    /// </summary>
    public enum eCharacterState
    {
        Nor = 0,
        Slide,
        HandstandRun,
        RightWallRun,
        WallRightRun2Down,
        RightJump,
        HangSlide,
        WallSlide,
        WallJumpRight,
        WallJumpLeft,
        RunWaveBack,
        RunLookBack,
        Shot,
        LeftWallRun,
        WallLeftRun2Down,
        LeftJump,
        BounceToSky,
        BuLaiKe_Idle01,
        BuLaiKe_Idle02,
        BuLaiKe_Idle03,
        GaiYa_Idle01,
        GaiYa_Idle02,
        GaiYa_Idle03,
        LeiYi_Idle01,
        LeiYi_Idle02,
        LeiYi_Idle03,
        BumpObstacle,
        CanoeSlideLeft,
        CanoeSlideRight,
        QuickDown,
        Stand2Run,
        CordSwing,
        FallDeath,
        FallDeath01,
        FallRoll,
        BurnDeath,
        DeathBump,
        Death2Screen,
        DeathElectric,
        Jump2Handstand,
        Run,
        Jump,
        Stagger,
        Falling,
        SkillAtk,
        FlyForwardUp,
        FlyForwardFly,
        FlyForwardDown,
        FlyForwardTurnLeft,
        FlyForwardTurnRight,
        Max,
    }
}

/// <summary>
/// Members count up from adjustAnimSpeed = 0 to downExitBtn = 8 in declaration order, so reordering
/// them changes the numbers behind each event.
/// </summary>
public enum eEventType
{
    adjustAnimSpeed = 0, 	// character state change anim speed
    cameraShake,			// camera shake
    cameraPlayAnim,      // cameraPlayAnim
    cameraEndAnim,       // cameraEndAnim
    changeInputState,   // change input state Left or Right
    playerDeath,        // player die
    playerRevive,       // player revive
    newGuideTriggerEnd, // newGuideTriggerEnd
    downExitBtn,
};

[System.Serializable]
public enum eTrack_X_State
{
	/// <summary>
	/// Left is +1 and Right is -1, with Center at 0. Code that steps between lanes by adding one
	/// must treat +1 as a move left, not right. The declaration order differs from value order.
	/// </summary>
	Left	= 1 ,
	Center	= 0 ,
	Right	= -1 ,
};
/// <summary>
/// Explicit values 0 to 3. The default, 0, is eShopDataState_Nor.
/// </summary>
public enum eShopDataState
{
	eShopDataState_Nor = 0 ,
	eShopDataState_Bean = 1 ,
	eShopDataState_Diamond = 2 ,
	eShopDataState_SuperGift = 3 ,
}

/// <summary>
/// alreadySign is 0, so a default-initialized eSignState field reads as already signed, not as
/// canSign.
/// </summary>
public enum eSignState
{
    alreadySign = 0,
    canSign = 1,
    notToTimeSign = 2,
}
