#region 道路类型枚举
/// <summary>
/// 跑道基本类型
/// </summary>
[System.Serializable]
public enum Road_Base_Type
{
    Indoor = 0,     // 室内
    Outdoor,        // 室外
    Indoor2Outdoor, // 室内2室外
    Outdoor2Indoor, // 室外2室内
    Boss,           // BOSS
    Max             // 最大类型数量
}
/// <summary>
/// 跑道皮肤类型
/// </summary>
[System.Serializable]
public enum Road_Skin_Type
{
    Normal = 0, // 普通
    Lava,       // 岩浆
}
/// <summary>
/// 线的方向
/// </summary>
[System.Serializable]
public enum Allow_Tracks_Type
{
    All = 7,           //所有
    CenterRight = 3,   // 中右
    CenterLeft = 6,    // 中左
    LeftRight = 5,     // 左右
    Right = 1,         // 右
    Center = 2,        // 中
    Left = 4,          // 左
    None = 0,          // 无
}
#endregion

/// <summary>
/// 检索关键类型
/// </summary>
public struct DIC_KEY_TYPE
{
    //基本类型
    public Road_Base_Type m_kBaseType;
    //皮肤类型
    public Road_Skin_Type m_kSkinType;
    //允许寻路类型
    public Allow_Tracks_Type m_kAllowType;
    //难度
    public int m_iDifficult;
    //是否是新手引导
    public bool m_bNewGuideRoad;
    public SceneType mNextSceneType;
    public bool m_bCanFlyOver;
}
public enum SceneType
{
    ToIn = 0,
    ToOut = 1,
    Tofeixu3 = 2,
}
