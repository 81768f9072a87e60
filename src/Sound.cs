/// <summary>
/// 声音音效
/// </summary>
public enum Sound
{
    None = 0,
    BG_InGame, //16游戏声音(1)
    BG_UI, //17UI声音  (2)
    BG_battle,// 17BOSS战(3)
    ButtonClick, //13UI内点击(4)
    BreakGlass, //1打碎玻璃  (5)
    GearRotate, //2齿轮转动  (6)
    DropPit, //3掉落的坑  (7)
    Electricity, //4电击  (8)
    Hit_ElectricShock, //5撞击电击(9)
    Flame, //6火焰  (10)
    HitObstacle, //7游戏中被障碍物碰撞(11)
    OpenTheDoor, //8开门  (12)
    Resurgence, //9复活 (13)
    Upgrade, //10精灵升级 (14)
    WeightDropped, //11重物落地 (15)
    Get_Bean,//14游戏内获得(16)
    jump_up,//15跳(17)
    jump_down,//15跳(18)
    Sliding,//18滑铲 (19)
    /// <summary>
    /// Hit_Fire is 21 and the next line is 20. Together they fill the values after Sliding = 19
    /// without any duplicate.
    /// </summary>
    Hit_Fire = 21,// 撞击火焰 (21)
    itemtimeup = 20,//17道具时间到即将消失 (20)
    Page = 22,//切换页面 (22)
    Fall = 23,//被炮弹击中 (23)
    Rushing = 24,//玩家疾跑时 (24)
    MovingWall = 25,//玩家碰到从天而降的墙壁 (25)
    Picking = 26,//获取道具时(26)
    Tube = 27,//金属管道 (27)
    Stream = 28,//小河流水  (28)
    Settlement = 29,//打开结算页面 (29)
    Pause = 30,//游戏暂停  (30)
    Lab = 31,//实验室场景  (31)
    LeftRightChangeLane = 32, //左右变道速度
    BigCoin = 33, // 出现大豆子
    HitScreen = 34, // 屏幕出现火花时  打到怪物
    ShielHit = 35, //保护罩被击碎 
    JumpWall = 36, //玩家经过反弹墙时
    Hit_Invincible = 37,//无敌条开启期间发送碰撞
    Get_Bean2 = 38,//获得豆子2
    Get_Bean3 = 39,//获得豆子3
    Get_Bean4 = 40,//获得豆子4
    Get_Bean5 = 41,//获得豆子5
    Get_Bean6 = 42,//获得豆子6
    Get_Bean7 =43,//获得豆子7
    Get_Bean8 = 44,//获得豆子8
    Get_Bean9 = 45,//获得豆子9
    Get_Bean10 = 46,//获得豆子10
    JumpSpring = 47, //踩弹簧
    MenuOpen=48,//UI菜单按钮点击出现
    Box_OnGround = 49,//箱子在地板上运动
    Box_InTheAir = 50, //箱子在空中飞行
    Rolling = 51, // 豆子滚动
    ScoreCounting = 52, // 结算时增加分数
    /// <summary>
    /// Values jump from 52 to 66 and from 84 to 160. A new member must not reuse a value already
    /// taken.
    /// </summary>
    Robocar = 66, // 第三套场景Robocar    
    Crab = 67, // 场景5 螃蟹宝座    
    Machinedoor = 68 , // 场景5机械门
    Beam = 69,// 场景5光柱    
    Transfrom_1 = 70, // 场景5 变形音效1    
    Transfrom_2 = 71, // 场景5 变形音效2    
    Fly = 72,// 场景5飞行    
    Attack = 73, // 场景5Boss攻击    
    Xuli_gongji = 74, // 场景5 Boss蓄力    
    Attack_LeiYi = 75, // 场景5 雷伊攻击    
    Attack_Black = 76, // 场景5 布莱克攻击    
    Attack_Gaia = 77, // 场景5盖亚攻击    
    Attack_Kaxius = 78, // 场景5卡修斯攻击    
    Xuli = 79, // 场景5被击中行为   
    Attack_02 = 80, // 场景5 Boss攻击2    
    Boss_Dead = 81, // 场景5 死亡    
    Boss_Dying = 82, // 场景5垂死声
    Boss_Leaving = 83,
    Boss_ShowUp = 84,
    Black_1 = 160,         // 布莱克  1
    Black_2 = 161,         // 布莱克  2
    Gaia_1 = 162,          // 盖亚   1
    Gaia_2 = 163,          // 盖亚   2
    Kaxiusi_1 = 164,       // 卡修斯    1
    Kaxiusi_2 = 165,       // 卡修斯   2
    Leiyi_1 = 166,         // 雷伊    1
    Leiyi_2 = 167,         // 雷伊    2
    Muse_1 = 168,          // 谬斯    1  
    Muse_2 = 169,          // 谬斯    2
    MiRuisi = 170,         // 名字对照 未分期id1020
    /// <summary>
    /// Max is implicit, so it is 171, one past MiRuisi. It is not a count of the sounds.
    /// </summary>
    Max
}
