using UnityEngine;

/// <summary>
/// The boss fight's root: the boss the items fire from and aim at.
/// </summary>
public class BossManager : MonoBehaviour
{
    private static BossManager instance;

    public static BossManager Instance
    {
        get
        {
            return instance;
        }
    }

    public BossBehaviour mBossBehaviour;

    void Awake()
    {
        instance = this;
    }
}
