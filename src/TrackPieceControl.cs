/*
 * Keeps the chain of TrackPiece objects the player runs along. InitData builds five pieces and
 * makes the first current, but only when no pieces are live. GetMoveEndPos advances the player by
 * one step and moves to the next piece whenever the step runs past the current one. Each
 * GoToNextTrack adds one piece at the far end, recycles the piece nDeswapTrackeIndex links behind
 * the current one, advances mCurrentTrackPiece and raises m_kActOnGo2NextTrack. mUseTrackPiece
 * lists the live pieces in creation order.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TrackPieceControl : MonoBehaviour {
    /// <summary>
    /// Lane width: a lane enum cast to int times this gives the x offset, e.g. 1 gives 2.6.
    /// </summary>
    static public float g_MaxOffsetX = 2.6f;
    public TrackPiece mCurrentTrackPiece;
    private List<TrackPiece> mUseTrackPiece = new List<TrackPiece>();
    /// <summary>
    /// Numbers new piece objects "T0", "T1", …; reset in InitData.
    /// </summary>
    private int mCreateCount = 0;

    /// <summary>
    /// Raised after each move to the next piece.
    /// </summary>
    public Action m_kActOnGo2NextTrack;

    /// <summary>
    /// With 2, leaving piece N for N+1 recycles piece N-2; nothing is recycled while fewer than two
    /// pieces lie behind.
    /// </summary>
    private int nDeswapTrackeIndex = 2; // 此数据 从Road策划的配置表中读到  都是在第一个坑回收Road 哈哈  强硬的直接就写了  
    /// <summary>
    /// Roads package for the game and can provide roads for game for use.
    /// </summary>
    public RoadPackage mRoadPackage
    {
        get
        {
            return RoadPackage.Instance;
        }
    }

    public void InitData(eEndlessState state)
    {
        // A second call while pieces are live does nothing; OnDeswapAllTrackPiece empties the list
        // so a new run can rebuild.
        if (mUseTrackPiece == null || mUseTrackPiece.Count <= 0)
        {
            mCreateCount = 0;

            mRoadPackage.Reset();
        
            CreateRoadConfigData.Instance.Init(state);

            CreateStartTrack();
        }
    }
    public Vector3 StartPos()
    {
        if (mCurrentTrackPiece != null)
        {
            return mCurrentTrackPiece.GetVecPosByIndex(0);
        }

        return Vector3.zero;
    }

    /// <summary>
    /// Adds the rest of the current piece to reviveDistance and moves one piece on. If that piece
    /// has no revive position, the call repeats from its first point, which adds that piece's whole
    /// path length. The recursion ends only at a piece with a revive position, and each step
    /// creates a new piece.
    /// </summary>
    public TrackPiece FindNextReviveTrack(ref Vector3 revivePos, ref eTrack_X_State trackState, ref Vector3 forward, ref float reviveDistance, Vector3 playerCurPos)
    {
        //加上这条路上剩下的距离.
        reviveDistance += mCurrentTrackPiece.GetCurrentTrackRestZDistance(playerCurPos);

        //先清除一下Player当前所在的道路上的运动障碍.
        mCurrentTrackPiece.clearMovingObstacle();

        // Creates a new piece and recycles an old one, like any other move forward.
        GoToNextTrack();

        revivePos = mCurrentTrackPiece.GetRevivePos(ref trackState, ref forward);

        if (revivePos.x == -1000f && revivePos.y == -1000f && revivePos.z == -1000f)
        {
            return FindNextReviveTrack(ref revivePos, ref trackState, ref forward, ref reviveDistance,
                mCurrentTrackPiece.transform.TransformPoint(mCurrentTrackPiece.GetFirstPointOnPiece()));
        }

        return mCurrentTrackPiece;
    }

    /// <summary>
    /// To go next track used for walking on the track infinitely
    /// </summary>
    public void GoToNextTrack()
    {
        //Craeate a new track every time we are going to next.
        CreateTrackPiece();

        // Deswap track if there are too many tracks this time.
        OnDeswapTrackePiece(nDeswapTrackeIndex, mCurrentTrackPiece);

        //Go next.
        mCurrentTrackPiece = mCurrentTrackPiece.mNextTrackPiece;

        //发通知.
        if (m_kActOnGo2NextTrack != null)
        {
            m_kActOnGo2NextTrack();
        }
    }

    /// <summary>
    /// This overload returns the blended rotation; the one below returns the forward direction.
    /// </summary>
    public Vector3 GetMoveEndPos(float stepDistance, Vector3 pos, ref Quaternion globalRotation)
    {
        if (mCurrentTrackPiece == null)
        {
            GlobalConfig.MyDebugLog("getMoveDir is error", Log_Type.Error);
            return Vector3.zero;
        }

        Vector3 endPos = Vector3.zero;
        // A null current piece is caught above, so the recursion below always has a piece to work
        // on.
        UpdateCurrentTrackPieceByDistance(ref stepDistance, ref pos, ref endPos, ref globalRotation);
        return endPos;
    }

    public Vector3 GetMoveEndPos(float stepDistance, Vector3 pos, ref Vector3 forward)
    {
        if (mCurrentTrackPiece == null)
        {
            GlobalConfig.MyDebugLog("getMoveDir is error", Log_Type.Error);
            return Vector3.zero;
        }

        Vector3 endPos = Vector3.zero;
        UpdateCurrentTrackPieceByDistance(ref stepDistance, ref pos, ref endPos, ref forward);
        return endPos;
    }

    public float GetCurrentMoveDistance(int endIndex, Vector3 targetPos, Vector3 currentPos)
    {
        float dDis = 0;

        if (mCurrentTrackPiece != null)
        {
            dDis = mCurrentTrackPiece.GetCurrentMoveDistance(endIndex, targetPos, currentPos);
        }

        return dDis;
    }

    void UpdateCurrentTrackPieceByDistance(ref float stepDistance, ref Vector3 pos, ref Vector3 endPos, ref Quaternion globalRotation)
    {
        // A step spanning several pieces advances several times, carrying the remainder and the
        // last point reached each time.
        if (!mCurrentTrackPiece.IsAllowUse(ref stepDistance, ref pos))
        {
            GoToNextTrack();
            UpdateCurrentTrackPieceByDistance(ref stepDistance, ref pos, ref endPos, ref globalRotation);
        }
        else
        {
            Vector3 moveForward = mCurrentTrackPiece.GetForward();
            globalRotation = mCurrentTrackPiece.GetCurrentRotation(pos);
            // endPos is the last point reached plus the leftover step along the segment, e.g. 1.5
            // left gives a point 1.5 along it.
            endPos = pos + moveForward * stepDistance;
        }
    }

    void UpdateCurrentTrackPieceByDistance(ref float stepDistance, ref Vector3 pos, ref Vector3 endPos, ref Vector3 forward)
    {
        if (!mCurrentTrackPiece.IsAllowUse(ref stepDistance, ref pos))
        {
            GoToNextTrack();
            UpdateCurrentTrackPieceByDistance(ref stepDistance, ref pos, ref endPos, ref forward);
        }
        else
        {
            forward = mCurrentTrackPiece.GetForward();
            endPos = pos + forward * stepDistance;
        }
    }

    /// <summary>
    /// Checks the current piece and the next flyOverRoadNum pieces: each must exist, allow flying
    /// over, and lack "BOSS" in its data name. With flyOverRoadNum 2 the loop checks current, +1
    /// and +2 and ends on +3, so the landing piece is +2, which must have no SpringJumpTigger.
    /// </summary>
    public bool CanStartFlyForward(int flyOverRoadNum, out TrackPiece kLastDownTrackPiece)
    {
        kLastDownTrackPiece = null; //返回中断的Road.
        TrackPiece tmpTrackPiece = mCurrentTrackPiece;
        for (int i = 0; i < flyOverRoadNum + 1; i++)
        {
            if (tmpTrackPiece == null)
            {
                return false;
            }
            //如果当前Road不是一个可否飞跃Road直接False
            if (!tmpTrackPiece.mDefindData.m_bCanFlyOver)
            {
                return false;
            }

            //如果当前Road是BOSS道路那么直接False
            if (tmpTrackPiece.strRoadDataName.Contains("BOSS"))
            {
                return false;
            }

            //如果不是Last Road那么Continue.
            if (tmpTrackPiece.mNextTrackPiece != null)
            {
                tmpTrackPiece = tmpTrackPiece.mNextTrackPiece;
            }
            else //why is null.
            {
                GlobalConfig.MyDebugLog("there is not enought road datas for fly over..", Log_Type.Error);
            }

        }

        //Continue to find ,current track must not null here.
        kLastDownTrackPiece = tmpTrackPiece.mPreTrackPiece;

        //最后的Road不能有弹簧.
        SpringJumpTigger[] springJumpers = kLastDownTrackPiece.GetComponentsInChildren<SpringJumpTigger>();
        // The landing piece may not contain a spring jumper.
        if (springJumpers != null && springJumpers.Length > 0)
        {
            return false;
        }

        return true;
    }

    private void CreateStartTrack()
    {
        // Five pieces make the starting chain.
        for (int i = 0; i < 5; i++)
        {
            CreateTrackPiece();
        }

        mCurrentTrackPiece = mUseTrackPiece[0];
    }

    private void CreateTrackPiece()
    {
        // The object gets "T" plus the count, and its former name is kept in strRoadName.
        GameObject trackObj = mRoadPackage.GetRoadObj();
        trackObj.transform.parent = transform;

        string selfName = trackObj.name;
        //Change class name for spawning such as (33_A)
        trackObj.name = "T" + mCreateCount;
        if (trackObj != null)
        {
            TrackPiece trackPiece = trackObj.GetComponent<TrackPiece>();
            if (trackPiece != null)
            {
                trackPiece.strRoadName = selfName;
                // The BOSS check in CanStartFlyForward reads this name.
                trackPiece.strRoadDataName = mRoadPackage.mCurrentRoadData.name;

                int pieceIndex = mUseTrackPiece.Count;
                // InitSelf must come before linking and notifying: LinkTrackPiece needs
                // mSelfTrans, and road objects read path data through mDefindData.
                trackPiece.InitSelf();
                // The new piece links after the last live piece, or starts the chain when none
                // exists.
                TrackPiece preTrackPiece = mUseTrackPiece.Count > 0 ? mUseTrackPiece[pieceIndex - 1] : null;
                trackPiece.LinkTrackPiece(preTrackPiece);

                // Road objects are set up only after the piece is linked and its path data is
                // loaded.
                trackPiece.NotifyInitRoadObject();
                mUseTrackPiece.Add(trackPiece);
                mCreateCount++;
            }
            else
            {
                GlobalConfig.MyDebugLog("not find TrackPiece", Log_Type.Error);
            }
        }
    }

    /// <summary>
    /// Do something if the track piece will not be needed any more.
    /// </summary>
    void OnDeswapOneTrackPiece(TrackPiece trackPiece)
    {
        // Child road objects release their coins and hooks before the package dismantles the
        // piece.
        trackPiece.OnDeswapSelf();
        mRoadPackage.DismantleOneRoad(trackPiece.gameObject);
    }

    /// <summary>
    /// 在Road从远到近的时候将较远Road回收.
    /// </summary>
    /// <param name="preIndex"></param>
    /// <param name="trackePiece"></param>
    void OnDeswapTrackePiece(int preIndex, TrackPiece trackePiece)
    {
        if (trackePiece == null)
        {
            return;
        }
            
        // Walks preIndex links back through mPreTrackPiece and recycles the piece reached; a
        // missing link on the way stops without recycling.
        if (preIndex <= 0)
        {
            OnDeswapOneTrackPiece(trackePiece);
            mUseTrackPiece.Remove(trackePiece);
        }
        else
        {
            preIndex--;
            OnDeswapTrackePiece(preIndex, trackePiece.mPreTrackPiece);
        }
    }

    /// <summary>
    /// Game over.
    /// </summary>
    public void OnDeswapAllTrackPiece()
    {
        // The count is read once; each piece is released before the list is cleared and the pool
        // reset.
        for (int i = mUseTrackPiece.Count, j = 0; j < i; j++)
        {
            OnDeswapOneTrackPiece(mUseTrackPiece[j]);
        }
        mUseTrackPiece.Clear();

        mRoadPackage.ResetPool();
    }
}
