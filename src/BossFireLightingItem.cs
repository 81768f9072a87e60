using UnityEngine;

using System;

using System.Collections;

using System.Collections.Generic;

/// <summary>
/// Implements the BossFireLightingItem class.
/// </summary>
public class BossFireLightingItem : BossPoolItem
{
    /// <summary>
    /// The fire bullet time.
    /// 
    /// 一闪一闪亮闪闪阶段的时间
    /// </summary>
    public const float FIRE_BULLET_TIME = 0.3f;

    [SerializeField]
    private LineRenderer mBossAttackBullet;

    [SerializeField]
    private GameObject mAttackEffect;

    [SerializeField]
    private eBossItemType mBossItemType;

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
    /// The m_k des track state.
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
    private Action<BossFireLightingItem> m_kOnLightSkillEnd;

    /// <summary>
    /// The m d last time.
    /// </summary>
    private float m_dLastTime;

    /// <summary>
    /// The m d light last time.
    /// </summary>
    private float m_dLightLastTime;

    /// <summary>
    /// The m cache trans.
    /// </summary>
    private Transform m_cacheTrans;

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        m_cacheTrans = transform;
    }

    /// <summary>
    /// Clear this instance.
    /// </summary>
    public override void Clear()
    {              
        BossPool.Instance.RecycleBossItem(transform, mBossItemType);
    }

    /// <summary>
    /// Reset this instance.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
    }

    /// <summary>
    /// Init the specified dSkillId, kFireTrans, desTrackState, kLinkWarnItem, dLastTime, dLightLastTime, OnLightHit and OnLightSkillEnd.
    /// </summary>
    /// <param name="dSkillId">D skill identifier.</param>
    /// <param name="kFireTrans">K fire trans.</param>
    /// <param name="desTrackState">Des track state.</param>
    /// <param name="kLinkWarnItem">K link warn item.</param>
    /// <param name="dLastTime">D last time.</param>
    /// <param name="dLightLastTime">D light last time.</param>
    /// <param name="OnLightHit">On light hit.</param>
    /// <param name="OnLightSkillEnd">On light skill end.</param>
    public void Init(int dSkillId, Transform kFireTrans, eTrack_X_State desTrackState, Transform kLinkWarnItem, float dLastTime, float dLightLastTime, Action<int, bool> OnLightHit, Action<BossFireLightingItem> OnLightSkillEnd)
    {
        m_dSkillId = dSkillId;
        m_kFireTrans = kFireTrans;
        m_kDesTrackState = desTrackState;
        m_kLinkWarnItem = kLinkWarnItem;
        m_dLastTime = dLastTime;
        m_dLightLastTime = dLightLastTime;
        m_kOnLightHit = OnLightHit;
        m_kOnLightSkillEnd = OnLightSkillEnd;

        NGUITools.SetActive(mBossAttackBullet.gameObject, false);
        NGUITools.SetActive(mAttackEffect.gameObject, false);
    }

    /// <summary>
    /// Fires the lighting.
    /// </summary>
    public void FireLighting()
    {
        //第一遍进来的时候, 缓存玩家
        if (mPlayerView == null)
        {           
            mPlayerView = GameControl.Instance.mPlayerView;
        }

        //停掉外部播放蓄力的;
        AudioManager.Instance.StopMusic(Sound.Xuli, SoundType.GameEffectsMusic);
        EffectControl.Instance.RecycleEffect(eEffectType.LeiYi_Blackly_ready_xuli);
        EffectControl.Instance.RecycleEffect(eEffectType.LeiYi_Blackly_skill02_xuli);

        NGUITools.SetActive(mBossAttackBullet.gameObject, true);
        StartCoroutine(ContinueFireLighting(m_dSkillId, m_kFireTrans, m_kDesTrackState, m_kLinkWarnItem.position, m_dLastTime, m_dLightLastTime, m_kOnLightHit, m_kOnLightSkillEnd));                
    }

    /// <summary>
    /// Continues the fire lighting.
    /// </summary>
    /// <returns>The fire lighting.</returns>
    /// <param name="dSkillId">D skill identifier.</param>
    /// <param name="kFireTrans">K fire trans.</param>
    /// <param name="desTrackState">Des track state.</param>
    /// <param name="dLastTime">D last time.</param>
    /// <param name="OnLightHit">On light hit.</param>
    /// <param name="OnLightSkillEnd">On light skill end.</param>
    private IEnumerator ContinueFireLighting(int dSkillId, Transform kFireTrans , eTrack_X_State desTrackState, Vector3 desPos, float dLastTime, float dLightLastTime, Action<int, bool> OnLightHit, Action<BossFireLightingItem> OnLightSkillEnd)
    {
        // All phases are timed from this moment with Time.time, so pausing time scale stretches
        // them. The beam phase ends after dLightLastTime and the whole skill ends after dLastTime.
        float startTime = Time.time;

        // The impact effect, beam width, camera shake and sound are set up before the hit is
        // judged, so they play whether or not the player is struck.
        playFireEffect(dSkillId);

        if (OnLightHit != null)
        {
            // The hit is judged once, at the instant of firing. It compares the player's lane with
            // the target lane, so changing lanes later in the beam does not change the result.
            OnLightHit(dSkillId, mPlayerView.mTrack_X_State == desTrackState);
        }

        // The player only reacts when standing in the target lane at firing time. Stagger plays
        // once, and Shot loops afterwards, both blending over FIRE_BULLET_TIME.
        if (mPlayerView.mTrack_X_State == desTrackState)
        {                                    
            mPlayerView.PlayAnim("Stagger", false, true, FIRE_BULLET_TIME);             
            mPlayerView.PlayAnim("Shot", true, true, FIRE_BULLET_TIME);

            UIMgr.Get<BaseInGameUI>(UIPage.BaseInGameUI).mBossGameUI.showBloodOutTips();
        }

        // Phase 1 draws the beam from the boss's fire point to the warning marker every frame.
        // This keeps the beam attached while either one moves.
        while (Time.time - startTime <= dLightLastTime)
        {
            if (m_kLinkWarnItem != null)
            {
                // desPos starts as the marker position captured in FireLighting. It is refreshed
                // here so the beam end follows the marker.
                desPos = m_kLinkWarnItem.position;
            }

            m_cacheTrans.position = desPos;

            mBossAttackBullet.transform.position = kFireTrans.position;
            mBossAttackBullet.SetPosition(0, kFireTrans.position);
            mBossAttackBullet.SetPosition(1, desPos);
            // A random horizontal texture offset each frame makes the bolt flicker. The offset is
            // written to sharedMaterial, so every renderer using that material sees it.
            mBossAttackBullet.sharedMaterial.mainTextureOffset = new Vector2(UnityEngine.Random.Range(0.0f, 1.0f), mBossAttackBullet.sharedMaterial.mainTextureOffset.y);//闪电图片随机造型
            
            yield return 0;
        }

        // Phase 2 hides the beam but leaves the impact effect on until dLastTime. This assumes
        // dLastTime is at least dLightLastTime; otherwise this loop exits at once.
        NGUITools.SetActive(mBossAttackBullet.gameObject, false);

        while (Time.time - startTime <= dLastTime)
        {            
            yield return 0;
        }

        NGUITools.SetActive(mAttackEffect.gameObject, false);

        if (OnLightSkillEnd != null)
        {
            // This item never recycles itself. The end callback's owner is expected to call Clear.
            OnLightSkillEnd(this);
        }
    }

    /// <summary>
    /// Plaies the fire effect.
    /// </summary>
    /// <param name="skillId">Skill identifier.</param>
    private void playFireEffect(int skillId)
    {
        NGUITools.SetActive(mAttackEffect.gameObject, true);

        ParticleSystem[] particles = mAttackEffect.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].Play();
        }

        GameCamera gameCamera = GameControl.Instance.mGameCamera;
        switch (skillId)
        {
            case 20001:
            case 20002:
            case 20003:
                mBossAttackBullet.SetWidth(3f, 3f);
                AudioManager.Instance.PlayGameEffectsMusic(Sound.Attack_02, false, 1f, 1f, false);
                break;
            case 20004:
                // Skill 20004 draws a wide beam only on the item pooled as BossFireLightingItem.
                // Other pool types that reuse this class draw the narrow beam.
                if (mBossItemType == eBossItemType.BossFireLightingItem)
                {
                    mBossAttackBullet.SetWidth(7f, 7f);
                }
                else
                {
                    mBossAttackBullet.SetWidth(3f, 3f);
                }

                gameCamera.Shake(45f);
                AudioManager.Instance.PlayGameEffectsMusic(Sound.Attack, false, 1f, 1f, false);
                break;
            case 20005:
                mBossAttackBullet.SetWidth(5f, 7f);
                gameCamera.Shake(35f);
                AudioManager.Instance.PlayGameEffectsMusic(Sound.Attack, false, 1f, 1f, false);
                break;
            // Unknown skill ids keep the LineRenderer's previous width and play no sound or shake.
            default:

                break;
        }
    }
}
