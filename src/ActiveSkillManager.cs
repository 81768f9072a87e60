using UnityEngine;

/// <summary>
/// Fires the player's active skills: the whirlwind raises a tornado around the player.
/// </summary>
public class ActiveSkillManager
{
    public static readonly ActiveSkillManager Instance = new ActiveSkillManager();

    public void FireActiveSkillBySkillType(Active_Skill_Type type)
    {
        switch (type)
        {
            case Active_Skill_Type.Whirlwind:
                EffectControl.Instance.CreateEffect(eEffectType.LongJuanFeng, GameControl.Instance.mPlayerView.transform);
                break;
        }
    }
}
