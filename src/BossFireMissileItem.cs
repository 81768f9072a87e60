using UnityEngine;

using System;

using System.Collections;

using System.Collections.Generic;



/// <summary>
/// Implements the BossFireMissileItem class.
/// </summary>
public class BossFireMissileItem : BossPoolItem
{
    /// <summary>
    /// The fire bullet time.
    /// </summary>
    public const float FIRE_BULLET_TIME = 0.3f;

    [SerializeField]
    private GameObject mAttackEffect;

    /// <summary>
    /// The m player view.
    /// </summary>
    private PlayerView mPlayerView;

    /// <summary>
    /// The m skill identifier.
    /// </summary>
    private int m_dSkillId;

    /// <summary>
    /// The m fire trans.
    /// </summary>
    private Transform m_kFireTrans;

    /// <summary>
    /// The m k des track.
    /// </summary>
    private eTrack_X_State m_kDesTrackState;

    /// <summary>
    /// The m k link warn item.
    /// </summary>
    private Transform m_kLinkWarnItem;

    /// <summary>
    /// The m k on light hit.
    /// </summary>
    private Action<int, bool> m_kOnLightHit;

    /// <summary>
    /// The m k on light skill end.
    /// </summary>
    private Action<BossFireMissileItem> m_kOnLightSkillEnd;

    /// <summary>
    /// The m d last time.
    /// </summary>
    private float m_dLastTime;

    /// <summary>
    /// The m vct start position.
    /// </summary>
    private Vector3 m_vctStartPos;

    /// <summary>
    /// The m vct end position.
    /// </summary>
    private Vector3 m_vctEndPos;

    /// <summary>
    /// Clear this instance.
    /// </summary>
    public override void Clear()
    {        
        // Recycling only happens while active. Clear can be reached both from the end of the
        // coroutine and from outside, and this stops an inactive item from being pushed into the
        // pool again.
        if (gameObject.activeInHierarchy == true)
        {
            BossPool.Instance.RecycleBossItem(transform, eBossItemType.BossFireMissileItem);
        }
    }

    /// <summary>
    /// Reset this instance.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
    }

    /// <summary>
    /// Init the specified dSkillId, kFireTrans, desTrackState, kLinkWarnItem, dLastTime, OnLightHit and OnLightSkillEnd.
    /// </summary>
    /// <param name="dSkillId">D skill identifier.</param>
    /// <param name="kFireTrans">K fire trans.</param>
    /// <param name="desTrackState">Des track state.</param>
    /// <param name="kLinkWarnItem">K link warn item.</param>
    /// <param name="dLastTime">D last time.</param>
    /// <param name="OnLightHit">On light hit.</param>
    /// <param name="OnLightSkillEnd">On light skill end.</param>
    public void Init(int dSkillId, Transform kFireTrans, eTrack_X_State desTrackState, Transform kLinkWarnItem, float dLastTime, Action<int, bool> OnLightHit, Action<BossFireMissileItem> OnLightSkillEnd)
    {
        m_dSkillId = dSkillId;
        m_kFireTrans = kFireTrans;
        m_kDesTrackState = desTrackState;
        m_kLinkWarnItem = kLinkWarnItem;
        m_dLastTime = dLastTime;

        m_kOnLightHit = OnLightHit;
        m_kOnLightSkillEnd = OnLightSkillEnd;

        NGUITools.SetActive(mAttackEffect.gameObject, false);
    }

    /// <summary>
    /// Fires the missile.
    /// </summary>
    public void FireMissiling()
    {
        //第一遍进来的时候, 缓存玩家
        if (mPlayerView == null)
        {
            mPlayerView = GameControl.Instance.mPlayerView;
        }

        // Only skills 20001 to 20003 drive the boss's attack animation from here. Other skills
        // leave the boss animation to their caller.
        switch (m_dSkillId)
        {
            case 20001:
            case 20002:
            case 20003:
                PlaySkillAnimation();
                break;
        }


        //停掉外部播放蓄力的;
        AudioManager.Instance.StopMusic(Sound.Xuli, SoundType.GameEffectsMusic);
        EffectControl.Instance.RecycleEffect(eEffectType.LeiYi_Blackly_ready_xuli);
        EffectControl.Instance.RecycleEffect(eEffectType.LeiYi_Blackly_skill02_xuli);

        // The missile is placed at the marker for one frame and then snapped back by the first
        // Lerp step. Its facing is fixed once, from the fire point toward the marker's position at
        // launch.
        transform.position = m_kLinkWarnItem.position;
        m_vctStartPos = m_kFireTrans.transform.position;
        m_vctEndPos = m_kLinkWarnItem.position;

        transform.forward = (m_vctEndPos - m_vctStartPos).normalized;
        StartCoroutine(ContinueFireMissiling(m_dSkillId, m_kFireTrans, m_kDesTrackState, m_kLinkWarnItem.position, m_dLastTime, m_kOnLightHit, m_kOnLightSkillEnd));
    }

    /// <summary>
    /// Continues the fire missiling.
    /// </summary>
    /// <returns>The fire missiling.</returns>
    /// <param name="dSkillId">D skill identifier.</param>
    /// <param name="kFireTrans">K fire trans.</param>
    /// <param name="desTrackState">Des track state.</param>
    /// <param name="desPos">Des position.</param>
    /// <param name="dLastTime">D last time.</param>
    /// <param name="OnLightHit">On light hit.</param>
    /// <param name="OnLightSkillEnd">On light skill end.</param>
    private IEnumerator ContinueFireMissiling(int dSkillId, Transform kFireTrans, eTrack_X_State desTrackState, Vector3 desPos, float dLastTime, Action<int, bool> OnLightHit, Action<BossFireMissileItem> OnLightSkillEnd)
    {
        float startTime = Time.time;

        while (Time.time - startTime <= dLastTime)
        {
            // The end point is re-read every frame while the marker lasts, so the missile homes on a
            // moving marker and keeps its last end once the marker is gone. Its start stays where the
            // fire point was at launch. For example, with dLastTime 1 and 0.25s elapsed, it sits a
            // quarter of the way along.
            if (m_kLinkWarnItem != null) m_vctEndPos = m_kLinkWarnItem.position;
            float dRatio = (Time.time - startTime) / dLastTime;
            transform.position = Vector3.Lerp(m_vctStartPos, m_vctEndPos, dRatio);
            yield return 0;
        }

        // The hit is judged on arrival, not at launch. A player who leaves the target lane during
        // the flight is not hit.
        if (OnLightHit != null)
        {
            OnLightHit(dSkillId, mPlayerView.mTrack_X_State == desTrackState);
        }

        if (mPlayerView.mTrack_X_State == desTrackState)
        {                                              
            mPlayerView.PlayAnim("Stagger", false, true, FIRE_BULLET_TIME);            
            mPlayerView.PlayAnim("Shot", true, true, FIRE_BULLET_TIME);

            UIMgr.Get<BaseInGameUI>(UIPage.BaseInGameUI).mBossGameUI.showBloodOutTips();
        }

        // After the hit, the explosion effect runs for a fixed 1 second before the end callback
        // and the self-recycle.
        startTime = Time.time;

        NGUITools.SetActive(mAttackEffect.gameObject, true);                                   
        ParticleSystem[] attackEffectParticles = mAttackEffect.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < attackEffectParticles.Length; i++)
        {
            attackEffectParticles[i].Play();
        }

        while (Time.time - startTime <= 1f)
        {            
            yield return 0;
        }

        if (OnLightSkillEnd != null)
        {
            OnLightSkillEnd(this);
        }

        Clear();
    }

    /// <summary>
    /// Plaies the skill animation.
    /// </summary>
    private void PlaySkillAnimation()
    {
        BossBehaviour bossBehaviour = BossManager.Instance.mBossBehaviour;
        bossBehaviour.PlayAnimation(BOSS_ANIMATION.Attack01, false, true, FIRE_BULLET_TIME);
        bossBehaviour.PlayAnimation(BOSS_ANIMATION.Fly, true, true, FIRE_BULLET_TIME);
    }
}
