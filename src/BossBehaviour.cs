using UnityEngine;

/// <summary>
/// The boss: the point its shots leave from and the model whose animations it plays.
/// </summary>
public class BossBehaviour : MonoBehaviour
{
    public Transform mBossFireTrans;

    public Animation mAni;

    public void PlayAnimation(BOSS_ANIMATION ani, bool loop, bool crossFade, float fadeLength)
    {
        string aniName = ani.ToString();
        mAni[aniName].wrapMode = loop ? WrapMode.Loop : WrapMode.Once;
        if (crossFade)
        {
            mAni.CrossFade(aniName, fadeLength);
        }
        else
        {
            mAni.Play(aniName);
        }
    }
}
