using UnityEngine;

/// <summary>
/// 声音类型
/// </summary>
public enum SoundType
{
    BackgroundMusic = 1,        // 背景音乐
    GameEffectsMusic,           // 游戏音效
    Max                         // 最大数量
}
