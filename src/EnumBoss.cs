/// <summary>
/// Plain enumerations with no behaviour, naming death causes, boss animation states, boss trigger
/// kinds, sources of hits on the boss, pet animation states and animator play modes.
/// </summary>
public enum DEATH_TYPE
{
    HitObstacle,//被障碍物弹死
    Fall, //直接掉下去
    HitObstacleInAir,//在天上撞中障碍物
    HitElectric,//被电死
    HitFire,//被烤死
    DieByBossHit,//别boss杀死
}

public enum BOSS_ANIMATION
{
    /// <summary>
    /// Values run from 0 to 18 in declaration order and none is skipped, so each state's number
    /// equals its position in this list.
    /// </summary>
    LeiYi_Blackly_Appearance = 0,
    LeiYi_Blackly_Flee = 1,
    LeiYi_Blackly_Idle = 2,
    LeiYi_Blackly_Ready_Start = 3,
    LeiYi_Blackly_Ready_Loop = 4,
    LeiYi_Blackly_Ready_Fire = 5,
    LeiYi_Blackly_Skill01 = 6,
    LeiYi_Blackly_Skill01_1 = 7,
    LeiYi_Blackly_Skill01_2 = 8,
    LeiYi_Blackly_Skill_Start = 9,
    LeiYi_Blackly_Skill_Loop = 10,
    LeiYi_Blackly_Skill_Fire = 11,
    Attack01 = 12,
    Attack02 = 13,
    Attack03_Fire = 14,
    Attack03_Loop = 15,
    Fly = 16,
    FlyIn = 17,
    FlyOut = 18
}

[System.Serializable]
public enum BOSS_TRIGGER_TYPE
{
    ENTER,
    OUT,
    WARNING,
    HIDE_MISSILE,
}
public enum BOSS_ATTACKED_BY
{
    PLAYER,
    PET,
    PLAYER_MISSILE,
}
public enum Pet_Animation_type
{ 
    Fly,
    Fly02,
    Fly03,
    Idle01,
    Idle02,
    Idle03,

}
/// <summary>
/// None is the first member, so it is the value of any default or unassigned field of this type.
/// </summary>
public enum AnimatorPlayerType
{
    None,
    AwakePlay,
    DistancePlay,
    CollisionPlay
}
