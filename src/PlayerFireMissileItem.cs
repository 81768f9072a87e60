using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Class PlayerFireMissileItem.
/// </summary>
public class PlayerFireMissileItem : BossPoolItem
{
    /// <summary>
    /// The fire bullet time.
    /// </summary>
    public const float FIRE_BULLET_TIME = 0.6f;

    /// <summary>
    /// The m c cache transform.
    /// </summary>
    private Transform m_kCacheTransform;

    /// <summary>
    /// The reach boss call back.
    /// </summary>
    private Action mReachBossCallBack;


    [SerializeField]
    private GameObject mAttackBullet;

    [SerializeField]
    private GameObject mAttackEffect;

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        m_kCacheTransform = transform;
    }

    /// <summary>
    /// Init the specified reachBossCallBack and localPoint.
    /// </summary>
    /// <param name="reachBossCallBack">Reach boss call back.</param>
    /// <param name="localPoint">Local point.</param>
    public void Init(Action reachBossCallBack, Vector3 localPoint)
    {
        NGUITools.SetActive(mAttackBullet.gameObject, true);
        NGUITools.SetActive(mAttackEffect.gameObject, false);
        

        mReachBossCallBack = reachBossCallBack;
        StartCoroutine(FlyToBoss(localPoint));            
    }

    /// <summary>
    /// Flies to boss.
    /// </summary>
    /// <returns>The to boss.</returns>
    /// <param name="vctLocalPoint">Vector local point.</param>
    private IEnumerator FlyToBoss(Vector3 vctLocalPoint)
    {
        // The flight lasts FIRE_BULLET_TIME, then the impact plays for 0.8s and the item recycles
        // itself.
        float startTime = Time.time;

        Vector3 startPos = m_kCacheTransform.position;
        PlayerView playerView = GameControl.Instance.mPlayerView;

        // The path is interpolated in a frame frozen at the player's pose at launch. Later player
        // movement therefore does not drag the missile sideways.
        Vector3 startLocalPos = playerView.transform.InverseTransformPoint(startPos);

        // This throwaway transform only holds that frozen pose. It is destroyed when the flight
        // ends.
        Transform kPlayerWeaponTmp = new GameObject("PlayerWeaponTmp").transform; //临时创造一个玩家的武器,如果会闪,可以短暂的隐藏他;
        kPlayerWeaponTmp.transform.position = playerView.transform.position;
        kPlayerWeaponTmp.transform.rotation = playerView.transform.rotation;

        Transform bossTrans = BossManager.Instance.mBossBehaviour.transform;

        while (Time.time - startTime <= FIRE_BULLET_TIME)
        {
            float dRatio = (Time.time - startTime) / FIRE_BULLET_TIME;

            // The target is re-read every frame as a point local to the boss, so the missile lands
            // on that spot even while the boss moves.
            Vector3 endLocalPos = kPlayerWeaponTmp.InverseTransformPoint(bossTrans.TransformPoint(vctLocalPoint));
            
            m_kCacheTransform.position = kPlayerWeaponTmp.TransformPoint(Vector3.Lerp(startLocalPos, endLocalPos, dRatio));
            m_kCacheTransform.forward = kPlayerWeaponTmp.TransformDirection((endLocalPos - startLocalPos).normalized);
            yield return 0;
        }

        startTime = Time.time;
        
       
        NGUITools.SetActive(mAttackBullet.gameObject, false);
        GameObject.Destroy(kPlayerWeaponTmp.gameObject);
        NGUITools.SetActive(mAttackEffect.gameObject, true);

        ParticleSystem[] attackEffectParticles = mAttackEffect.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < attackEffectParticles.Length; i++)
        {
            attackEffectParticles[i].Play();
        }

        // The reach callback runs as the impact starts, before the 0.8s linger.
        if (mReachBossCallBack != null)
        {
            mReachBossCallBack();
        }

        while (Time.time - startTime <= 0.8f)
        {            
            yield return 0;
        }

        Clear();
    }

    /// <summary>
    /// Clear this instance.
    /// </summary>
    public override void Clear()
    {
        BossPool.Instance.RecycleBossItem(transform, eBossItemType.PlayerFireMissileItem);       
    }

    /// <summary>
    /// Reset this instance.
    /// </summary>
    public override void Reset()
    {        
        StopAllCoroutines();
    }
}
