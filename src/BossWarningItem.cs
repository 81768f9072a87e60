using UnityEngine;

using System.Collections;

using System;

/// <summary>
/// Class TrackWarningItem.
/// </summary>
public class BossWarningItem : BossPoolItem
{
    /// <summary>
    /// The moving time.
    /// </summary>
    public const float MOVING_TIME = 1500f / 1000;

    /// <summary>
    /// The wait to expose time.
    /// </summary>
    public const float WAIT_TO_EXPOSE_TIME = 0.8f;

    /// <summary>
    /// The moving lap.
    /// </summary>
    public const int MOVING_LAP = 1;

    /// <summary>
    /// The up offset.
    /// </summary>
    private const float UP_OFFSET = 0.1f;

    /// <summary>
    /// The distance to exposetime.
    /// </summary>
    private const float DISTANCE_TO_EXPOSETIME = 6f;

    /// <summary>
    /// The m mesh render.
    /// </summary>
    [SerializeField]
    private MeshRenderer m_kMeshRender;

    /// <summary>
    /// The m player view.
    /// </summary>
    private PlayerView mPlayerView;

    /// <summary>
    /// The m cached transform.
    /// </summary>
    private Transform mCachedTransform;

    /// <summary>
    /// The m boss fire transform.
    /// </summary>
    private Transform mBossFireTransform;

    /// <summary>
    /// The random offsets.
    /// </summary>
    private float m_dRandomOffSetX = 0;
    private float m_dRandomOffSetZ = 0;

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        mCachedTransform = transform;

        // The jitter is rolled once per pooled instance, in Awake, not per use. A reused marker
        // keeps the same offset of up to ±0.8 on each axis.
        m_dRandomOffSetX = UnityEngine.Random.Range(-0.8f, 0.8f);
        m_dRandomOffSetZ = UnityEngine.Random.Range(-0.8f, 0.8f);
    }

    /// <summary>
    /// Inits the follower player.
    /// </summary>
    /// <param name="dFollowTime">D follow time.</param>
    /// <param name="kFireTrans">K fire trans.</param>
    /// <param name="skillId">Skill identifier.</param>
    /// <param name="kFireSkill">K fire skill.</param>
    /// <param name="dFireBulletTime">D fire bullet time.</param>
    public void InitFollowerPlayer(float dFollowTime, Transform kFireTrans, int skillId, Action kFireSkill, float dFireBulletTime)
    {
        // Stopping earlier coroutines first keeps a reused marker from running two follow loops at
        // once.
        StopAllCoroutines();
        mBossFireTransform = kFireTrans;
        m_kMeshRender.enabled = true;
                      
        mPlayerView = GameControl.Instance.mPlayerView;

        AudioManager.Instance.PlayGameEffectsMusic(Sound.Xuli, true, 1f, 1f, false);

        //显示每种技能的起手预兆

        EffectControl.Instance.CreateEffect(eEffectType.LeiYi_Blackly_skill02_xuli, BossManager.Instance.mBossBehaviour.mAni.transform, 0, default(Vector3), default(Quaternion));
        
        StartCoroutine(FollowPlayer(dFollowTime, skillId, kFireSkill, dFireBulletTime));        
    }

    /// <summary>
    /// Follows the player.
    /// </summary>
    /// <returns>The player.</returns>
    /// <param name="dTime">D time.</param>
    /// <param name="skillId">Skill identifier.</param>
    /// <param name="kFireSkill">K fire skill.</param>
    /// <param name="dFireBulletTime">D fire bullet time.</param>
    private IEnumerator FollowPlayer(float dTime, int skillId, Action kFireSkill, float dFireBulletTime)
    {
        float startTime = Time.time;

        bool bShowFireEffect = false;

        while (Time.time - startTime <= dTime)
        {
            // The marker sits at the player's feet (forward 0) in the player's current lane. It
            // follows lane changes until the time runs out.
            mCachedTransform.position = getPosByXYZ(0,  -1 * (int)mPlayerView.mTrack_X_State * TrackPieceControl.g_MaxOffsetX, UP_OFFSET, false);

            // The skill fires dFireBulletTime before the follow ends, and only once. This gives
            // the projectile time to land as tracking stops.
            if (Time.time - startTime >= dTime - dFireBulletTime && !bShowFireEffect)
            {
                bShowFireEffect = true;
                kFireSkill();
            }
            yield return 0;
        }
    }

    /// <summary>
    /// Init the specified startTrackState, desTrackState, direction, skillId, initForwardDistance, warnItemEndCallBack, Offset, mFireTran, movingTime, movingLap, waitToExposeTime, showWarnItem and dFireBulletNeedAheadTime.
    /// </summary>
    /// <param name="startTrackState">Start track state.</param>
    /// <param name="desTrackState">Des track state.</param>
    /// <param name="direction">Direction.</param>
    /// <param name="skillId">Skill identifier.</param>
    /// <param name="initForwardDistance">Init forward distance.</param>
    /// <param name="warnItemEndCallBack">Warn item end call back.</param>
    /// <param name="Offset">If set to <c>true</c> offset.</param>
    /// <param name="mFireTran">M fire tran.</param>
    /// <param name="movingTime">Moving time.</param>
    /// <param name="movingLap">Moving lap.</param>
    /// <param name="waitToExposeTime">Wait to expose time.</param>
    /// <param name="showWarnItem">If set to <c>true</c> show warn item.</param>
    /// <param name="dFireBulletNeedAheadTime">D fire bullet need ahead time.</param>
    public float Init(eTrack_X_State startTrackState, eTrack_X_State desTrackState, int direction, int skillId, float initForwardDistance = 2.5f, Action warnItemEndCallBack = null, bool Offset = false, Transform mFireTran = null, float movingTime = MOVING_TIME, int movingLap = MOVING_LAP, float waitToExposeTime = WAIT_TO_EXPOSE_TIME, bool showWarnItem = true, float dFireBulletNeedAheadTime = 0.3f)
    {
        // Without an explicit fire point, the boss's own fire transform is used.
        mBossFireTransform = mFireTran == null ? BossManager.Instance.mBossBehaviour.mBossFireTrans : mFireTran;

        float exposeTime = initForwardDistance / DISTANCE_TO_EXPOSETIME;

        m_kMeshRender.enabled = showWarnItem;
                        
        mPlayerView = GameControl.Instance.mPlayerView;

        StartCoroutine(MoveWarningItem(startTrackState, desTrackState, direction, initForwardDistance, exposeTime, warnItemEndCallBack, Offset, skillId, movingTime, movingLap, waitToExposeTime, dFireBulletNeedAheadTime));

        // Returns the marker's full lifetime so the caller can schedule around it. With the
        // defaults this is 1.5 + 0.8 + 2.5/6 ≈ 2.72s.
        return movingTime + waitToExposeTime + exposeTime;
    }

    /// <summary>
    /// Moves the warning item.
    /// </summary>
    /// <returns>The warning item.</returns>
    /// <param name="startTrackState">Start track state.</param>
    /// <param name="desTrackState">Des track state.</param>
    /// <param name="direction">Direction.</param>
    /// <param name="initForwardDistance">Init forward distance.</param>
    /// <param name="exposingTime">Exposing time.</param>
    /// <param name="warnItemEndCallBack">Warn item end call back.</param>
    /// <param name="offset">If set to <c>true</c> offset.</param>
    /// <param name="skillId">Skill identifier.</param>
    /// <param name="movingTime">Moving time.</param>
    /// <param name="movingLap">Moving lap.</param>
    /// <param name="waitToExposeTime">Wait to expose time.</param>
    /// <param name="dFireBulletNeedAheadTime">D fire bullet need ahead time.</param>
    private IEnumerator MoveWarningItem(eTrack_X_State startTrackState, eTrack_X_State desTrackState, int direction, float initForwardDistance, float exposingTime, Action warnItemEndCallBack, bool offset, int skillId, float movingTime, int movingLap, float waitToExposeTime, float dFireBulletNeedAheadTime)
    {
        float startTime = Time.time;
        // Lane positions are offsets to the player's right. Lane index i maps to -i *
        // g_MaxOffsetX, so the sign is reversed.
        float dCurrentRightValue = -1 * (int)startTrackState * TrackPieceControl.g_MaxOffsetX;

        int trackValue = (int)desTrackState - (int)startTrackState;

        //算出运动的总的数量
        int dTotalMoveHalfQuaterCount = movingLap * 4 + Mathf.Abs(trackValue);

        //总时间分段;      
        float[] dTimeArray = new float[dTotalMoveHalfQuaterCount + 1];
        float[] dRightValueArray = new float[dTotalMoveHalfQuaterCount + 1];

        for (int i = 0; i < dTotalMoveHalfQuaterCount + 1; i++)
        {
            // Each step gets an equal share of movingTime. With 6 steps the boundaries are 0, 1/6,
            // … up to 1.
            dTimeArray[i] = i * 1f / dTotalMoveHalfQuaterCount;

            if (i == 0)
            {
                dRightValueArray[i] = dCurrentRightValue;
            }
            else
            {
                // Each step moves one lane in the current direction. The direction flips on
                // reaching either outer edge (±g_MaxOffsetX), so the marker bounces between the
                // outer lanes.
                dRightValueArray[i] = dRightValueArray[i - 1] + direction * TrackPieceControl.g_MaxOffsetX;

                if (dRightValueArray[i] >= TrackPieceControl.g_MaxOffsetX)
                {
                    direction = -1;
                }
                else if (dRightValueArray[i] <= -TrackPieceControl.g_MaxOffsetX)
                {
                    direction = 1;
                }
            }
        }

        while (Time.time - startTime <= movingTime)
        {
            float dRatio = (Time.time - startTime) / movingTime;

            // Finds the step that contains the current ratio and lerps inside it. Multiplying by
            // the step count rescales that step's span to 0..1.
            for (int i = 1; i < dTotalMoveHalfQuaterCount + 1; i++)
            {
                if (dRatio <= dTimeArray[i])
                {
                    float dRealRatio = (dRatio - dTimeArray[i - 1]) * dTotalMoveHalfQuaterCount;
                    float dRightValue = Mathf.Lerp(dRightValueArray[i - 1], dRightValueArray[i], dRealRatio);

                    mCachedTransform.position = getPosByXYZ(initForwardDistance, dRightValue, UP_OFFSET, offset);
                    break;
                }
            }

            yield return 0;
        }        

        startTime = Time.time;

        while (Time.time - startTime <= waitToExposeTime)
        {           
            // Holds on the target lane's offset while the player keeps moving forward underneath
            // it.
            mCachedTransform.position = getPosByXYZ(initForwardDistance, -(int)desTrackState * TrackPieceControl.g_MaxOffsetX, UP_OFFSET, offset); 
            yield return 0;
        }

        startTime = Time.time;

        bool bCallEndCallBack = false;

        while (Time.time - startTime <= exposingTime)
        {                                             
            // The end callback fires once, dFireBulletNeedAheadTime before the marker reaches the
            // player. This lets a projectile be launched in time to land with it.
            if (!bCallEndCallBack && Time.time - startTime >= exposingTime - dFireBulletNeedAheadTime)
            {
                if (warnItemEndCallBack != null)
                {
                    warnItemEndCallBack();
                }
                bCallEndCallBack = true;
            }

            float dRatio = (Time.time - startTime) / exposingTime;
            // The marker slides from initForwardDistance down to 0 in front of the player while
            // staying in the target lane.
            float dForwardRange = Mathf.Lerp(initForwardDistance, 0, dRatio);
            mCachedTransform.position = getPosByXYZ(dForwardRange, -(int)desTrackState * TrackPieceControl.g_MaxOffsetX, UP_OFFSET, offset); 
            yield return 0;
        }
    }

    /// <summary>
    /// Gets the position by x y z.
    /// </summary>
    /// <returns>The position by x y z.</returns>
    /// <param name="dForward">D forward.</param>
    /// <param name="dRight">D right.</param>
    /// <param name="dUp">D up.</param>
    /// <param name="caculateOffset">If set to <c>true</c> caculate offset.</param>
    private Vector3 getPosByXYZ(float dForward, float dRight, float dUp, bool caculateOffset = true)
    {
        // Positions are built in the player's frame from mCurrentPos, so the marker moves with the
        // player along curves and turns.
        Vector3 tmpPos = mPlayerView.mCurrentPos + mPlayerView.transform.forward * dForward + mPlayerView.transform.right * dRight + mPlayerView.transform.up * dUp;
        if (caculateOffset)
        {
            tmpPos += mPlayerView.transform.forward * m_dRandomOffSetZ + mPlayerView.transform.right * m_dRandomOffSetX;
        }
        return tmpPos;
    }

    /// <summary>
    /// Clear this instance.
    /// </summary>
    public override void Clear()
    {
        if (gameObject.activeInHierarchy)
        {
            BossPool.Instance.RecycleBossItem(transform, eBossItemType.BossWarningItem);
        }
    }

    /// <summary>
    /// Reset this instance.
    /// </summary>
    public override void Reset()
    {
        // Stopping coroutines ends any follow or sweep, so a recycled marker stops moving on its
        // own.
        base.StopAllCoroutines();
    }
}
