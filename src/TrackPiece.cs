/*
 * One road segment with a path of local points from TrackpieceDefinedData, linked to its
 * neighbours as a doubly linked chain. TrackPieceControl calls InitSelf, LinkTrackPiece and
 * NotifyInitRoadObject when it creates a piece. It then moves the player through IsAllowUse,
 * GetForward and GetCurrentRotation, which all share mPathIndex, the index of the next path point
 * ahead. OnDeswapSelf lets every child IRoadObject release its state before the piece is recycled.
 * The other methods measure distances along the path or pick revive and nearest points.
 */
using UnityEngine;

public class TrackPiece : MonoBehaviour {

    public TrackPiece mNextTrackPiece;
    public TrackPiece mPreTrackPiece;

    public string strRoadName = string.Empty;
    public string strRoadDataName = string.Empty;

    private Transform mSelfTrans;
    [HideInInspector]
    public TrackpieceDefinedData mDefindData;
    [HideInInspector]
    public TrackPoolData TrackPool;

    private LayerMask SceneAniLayerMask; 
    private int mPathIndex;

    public Sound sound;

    Animation mSceneAni;  //舞台动效主用于战牛入场
    /// <summary>
    /// Caches the legacy Animation component, which may be absent.
    /// </summary>
    void Awake()
    {
        mSceneAni = animation;
        SceneAniLayerMask = (1 << LayerMask.NameToLayer("SceneAnimation"));
    }
    public void InitSelf()
    {
        // Index 0 is the piece's start point, so movement begins on segment 0→1, which GetForward
        // reads as points 0 and 1.
        mPathIndex = 1;
        mSelfTrans = transform;
        mDefindData = GetComponent<TrackpieceDefinedData>();
        TrackPool = GetComponent<TrackPoolData>();

        if (mSceneAni != null)
        {
            // Play, rewind to time 0, Sample and Stop pose the scene at the clip's first frame
            // without leaving it playing.
            mSceneAni.Play();
            mSceneAni[mSceneAni.clip.name].time = 0;
            mSceneAni.Sample();
            mSceneAni.Stop();           
        }
        // Every child ScenceTriggerAnim is reset the same way.
        ScenceTriggerAnim[] triggerAnims = GetComponentsInChildren<ScenceTriggerAnim>();
        if (triggerAnims != null && triggerAnims.Length > 0)
        {
            for (int i = 0; i < triggerAnims.Length;i++ )
            {
                Animation ani = triggerAnims[i].ani;
                if (ani != null)
                {
                    ani.Play();
                    ani[ani.clip.name].time = 0;
                    ani.Sample();
                    ani.Stop();
                }
            }
        }
    }

    //初始化该Road物体上的一些其他物体
    public void NotifyInitRoadObject()
    {
        // Only active children are found here, while OnDeswapSelf also includes inactive ones, so
        // an inactive object can get OnDeswapSelf without InitSelf.
        IRoadObject[] roadObjects = GetComponentsInChildren<IRoadObject>();
        for (int i = 0; i < roadObjects.Length; i++)
        {
            roadObjects[i].InitSelf();
        }
    }

    public void TriggerPlayAnim()
    {
        //播放舞台动效
        if (mSceneAni != null)
        {
            mSceneAni.Play();
            PlaySound();
        }
    }

    public void PlaySound()
    {
        // None and Max play nothing.
        if(sound == Sound.None || sound == Sound.Max)
        {
            return;
        }
        
        AudioManager.Instance.PlayGameEffectsMusic(sound);
    }

    public void OnDeswapSelf()
    {
        IRoadObject[] roadObjects = GetComponentsInChildren<IRoadObject>(true);
        for (int i = 0; i < roadObjects.Length; i++)
        {
            roadObjects[i].OnDeswapSelf();
        }
        
        // Runs after the children have released their objects.
        SkinnedMeshCombiner.RemoveMeshByTrackPice(transform);
    }

    /// <summary>
    /// Appends this piece after trackpiece; pass null for the first piece of a chain.
    /// </summary>
    public void LinkTrackPiece(TrackPiece trackpiece)
    {
        mPreTrackPiece = trackpiece;
        mNextTrackPiece = null;

        if (trackpiece != null)
        {
            trackpiece.mNextTrackPiece = this;       
            // Uses mSelfTrans, which is set in InitSelf, so InitSelf must run before linking.
            trackpiece.mDefindData.LinkSelf(mSelfTrans);
        }
    }

    /// <summary>
    /// Uses up stepDistance by moving pos onto each path point closer than the remaining step.
    /// Example: next point 3 away and step 5 moves pos onto it with 2 left; a following point 4
    /// away stops the walk. The result equals the path length when the step passes the last point.
    /// </summary>
    int UpdatePathIndex(ref float stepDistance, ref Vector3 pos)
    {
        while (mPathIndex < mDefindData.mLocalPaths.Length)
        {
            Vector3 next = mDefindData.GetVecs(mPathIndex);
            float dis = Vector3.Distance(next, pos);
            if (dis >= stepDistance)
            {
                break;
            }

            stepDistance = stepDistance - dis;
            pos = next;
            mPathIndex++;
        }
        return mPathIndex;
    }

    public void ForceUpdatePathIndex(int newPathIndex)
    {
        mPathIndex = newPathIndex;
    }

    public Vector3 GetLastPointOnPiece()
    {
        return mDefindData.mLocalPaths[mDefindData.mLocalPaths.Length - 1];
    }
    public Vector3 GetFirstPointOnPiece()
    {
        return mDefindData.mLocalPaths[0];
    }

    /// <summary>
    /// A false result means the step passes the end of this piece; stepDistance and pos then hold
    /// the remainder and the last point for the next piece.
    /// </summary>
    public bool IsAllowUse(ref float stepDistance, ref Vector3 pos)
    {
        mPathIndex = UpdatePathIndex(ref stepDistance, ref pos);
        return mPathIndex < mDefindData.mLocalPaths.Length;
    }

    /// <summary>
    /// Direction of the segment the mover is on; needs 1 ≤ mPathIndex &lt; path length.
    /// </summary>
    public Vector3 GetForward()
    {
        Vector3 preVector = mDefindData.GetVecs(mPathIndex - 1);
        Vector3 curVector = mDefindData.GetVecs(mPathIndex);
        Vector3 forwardDir = curVector - preVector;
        forwardDir.Normalize();
        return forwardDir;
    }

    /// <summary>
    /// The piece's rotation times the stored rotations at both ends of the current segment, blended
    /// by how far curPos is along it.
    /// </summary>
    public Quaternion GetCurrentRotation(Vector3 curPos)
    {
        if (mDefindData.mLocalRotation == null || mDefindData.mLocalRotation.Length <= 0)
        {
            return Quaternion.identity;
        }
        Quaternion startRota = mDefindData.mLocalRotation[mPathIndex - 1];
        Quaternion endRota = mDefindData.mLocalRotation[mPathIndex];

        startRota = transform.rotation * startRota;
        endRota = transform.rotation * endRota;

        //主播比例
        Vector3 startPos = mDefindData.GetVecs(mPathIndex - 1);
        Vector3 endPos = mDefindData.GetVecs(mPathIndex);
        // Halfway along gives 0.5; clamping keeps points past the end at the end rotation.
        float distPercent = (curPos - startPos).magnitude / (endPos - startPos).magnitude;
        distPercent = Mathf.Clamp01(distPercent);

        return Quaternion.Slerp(startRota, endRota, distPercent);
    }

    public Vector3 GetVecPosByIndex(int index)
    {
        return mDefindData.GetVecs(index);
    }

    public Vector3 GetVecLocalPosByIndex(int index)
    {
        // An index past the end yields Vector3.zero instead of throwing.
        if(mDefindData.mLocalPaths.Length > index)
        {
            return mDefindData.mLocalPaths[index];
        }
        return Vector3.zero;
    }

    /// <summary>
    /// Sums the distance from currentPos to the next point, each segment up to point endIndex-1,
    /// then from there to targetPos. With mPathIndex 2 and endIndex 5 that is pos→p2 + p2→p3 +
    /// p3→p4 + p4→target. If endIndex-1 is not above mPathIndex, only the leg from the next point
    /// to targetPos is added.
    /// </summary>
    public float GetCurrentMoveDistance(int endIndex, Vector3 targetPos, Vector3 currentPos)
    {
        float dDis = Vector3.Distance(currentPos, mDefindData.GetVecs(mPathIndex));
        int i = 0;

        for (i = mPathIndex; i < endIndex-1;i++ )
        {
            dDis += Vector3.Distance(mDefindData.GetVecs(i), mDefindData.GetVecs(i+1));
        }

       dDis += Vector3.Distance(mDefindData.GetVecs(i), targetPos);

        return dDis;
    }

    /// <summary>
    /// Only pieces flagged with a revive position succeed, returning the first point in world space
    /// and the first segment's direction; needs at least two points.
    /// </summary>
    public Vector3 GetRevivePos(ref eTrack_X_State trackX, ref Vector3 forward)
    {
        if (mDefindData != null && mDefindData.mHasRevivePos == true)
        {
            trackX = mDefindData.mReviveTrackXState;
            forward = transform.TransformDirection(mDefindData.mLocalPaths[1] - mDefindData.mLocalPaths[0]);
            return transform.TransformPoint(mDefindData.mLocalPaths[0]);
        }

        // Sentinel that FindNextReviveTrack compares component by component.
        return new Vector3(-1000f, -1000f, -1000f);
    }

    public Vector3 GetNearestRoadPathPoint(Vector3 globalPos, ref int pathIndex)
    {
        Vector3 localPos = transform.InverseTransformPoint(globalPos);

        // A two-point path returns its start and leaves pathIndex unchanged.
        if (mDefindData.mLocalPaths.Length == 2)
        {
            return transform.TransformPoint(mDefindData.mLocalPaths[0]);
        }

        Vector3 v1 = mDefindData.mLocalPaths[0];

        for (int i = 1; i < mDefindData.mLocalPaths.Length; ++i)
        {
            Vector3 v2 = mDefindData.mLocalPaths[i];

            //Get Y projection point
            float dot = Vector3.Dot(localPos - v1, v2 - v1);

            // The dot product lies in 0..|v2-v1|² only when localPos projects inside this segment;
            // the segment's start point is returned, not the projected point.
            if (dot >= 0 && dot <= (v2 - v1).sqrMagnitude)
            {
                pathIndex = i - 1;
                return transform.TransformPoint(v1);
            }

            v1 = v2;
        }

        pathIndex = mDefindData.mLocalPaths.Length - 1;
        return transform.TransformPoint(mDefindData.mLocalPaths[pathIndex]);
    }

    /// <summary>
    /// 获取当前Track Z轴总距离.
    /// </summary>
    /// <returns></returns>
    public float GetCurrentTrackZDistance()
    {
        float totalDis = 0f;
        for (int i = 0; i < mDefindData.mLocalPaths.Length - 1; i++)
        {
            Vector3 dir = mDefindData.mLocalPaths[i + 1] - mDefindData.mLocalPaths[i];
            // Directions are taken to world space before measuring, so the piece's scale counts
            // and the whole 3D length is summed, not just z.
            totalDis += transform.TransformDirection(dir).magnitude;
        }
        return totalDis;
    }


    /// <summary>
    /// 获取当前Track剩余Z轴距离.
    /// </summary>
    /// <param name="currentPos"></param>
    /// <returns></returns>
    public float GetCurrentTrackRestZDistance(Vector3 currentPos)
    {
        // Past the last point nothing remains.
        if (mPathIndex >= mDefindData.mLocalPaths.Length)
        {
            return 0f;
        }

        float dDis = Vector3.Distance(currentPos, mDefindData.GetVecs(mPathIndex));

        int i = 0;

        // When the next point is the last one, only the distance to it remains.
        if(mPathIndex+1 >= mDefindData.mLocalPaths.Length)
        {
            return dDis;
        }

        // Example: five points with mPathIndex 3 gives pos→p3 + p3→p4.
        for (i = mPathIndex; i < mDefindData.mLocalPaths.Length - 1; i++)
        {
            dDis += Vector3.Distance(mDefindData.GetVecs(i), mDefindData.GetVecs(i + 1));
        }

        return dDis;
    }

    public void clearMovingObstacle()
    {
        // Active moving obstacles under this piece are stopped with true.
        MovingObstacle[] movingObstacles = this.GetComponentsInChildren<MovingObstacle>();
        for (int i = 0; i < movingObstacles.Length; i++)
        {
            movingObstacles[i].stop(true);
        }
    }
}
