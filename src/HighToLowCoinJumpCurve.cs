/*
 * Lays a row of pooled coins along an arc that starts at this object and ends at a path point of
 * the enclosing track piece, with the end's distance along the track scaled by the player's
 * current move speed. InitSelf runs once per activation. It calls InitData to find the sibling
 * HighToLowTrigger's end path index and the parent TrackPiece, and to compute both ends in that
 * piece's local space. It then spawns coins every coinSpacing units and hooks PositionCoins to
 * move-speed changes so the arc is rebuilt. OnDeswapSelf undoes the hook and returns every coin to
 * the pool. Settings round-trip through an '&'-joined string, and in the editor OnDrawGizmos
 * previews the arc.
 */
using UnityEngine;
using System.Collections.Generic;

public class HighToLowCoinJumpCurve : IRoadObject
{
    /// <summary>
    /// Resources path loaded once in InitData; it is the first '&amp;' field of the string data.
    /// </summary>
    [SerializeField]
    private string coinPrefabName = "Prefabs/Item/Bean";

    [SerializeField]
    private float speed = 20.0f;

    [SerializeField]
    private float curveOffset;

    /// <summary>
    /// Gap in track-local z units between consecutive coins at spawn; it must be positive or the
    /// spawn loop in InitSelf never ends.
    /// </summary>
    [SerializeField]
    private float coinSpacing = 15;

    /// <summary>
    /// beginRatio and endRatio are fractions of the start-to-end distance that bound the coin row;
    /// 0 and 1 cover the whole arc.
    /// </summary>
    [SerializeField]
    private float beginRatio = 0;

    [SerializeField]
    private float endRatio = 1;

    /// <summary>
    /// The enum's int value n shifts both ends of the arc sideways by n ×
    /// TrackPieceControl.g_MaxOffsetX (2.6 units).
    /// </summary>
    [SerializeField]
    private eTrack_X_State mCoinTrackState;

    /// <summary>
    /// Number of sampled points in DrawCurve; it is divided by previewSteps - 1, so it must be
    /// above 1.
    /// </summary>
    private int previewSteps = 10;

    /// <summary>
    /// Coins taken from mPool in InitSelf and owned here until OnDeswapSelf despawns them.
    /// </summary>
    private List<Transform> coins = new List<Transform>();
    private Transform mCoinTransform;

    private TrackPiece mCurTrackPiece;   //All operation base this track piece
    private int endRoadPathPoint;        //The end Track path Index

    /// <summary>
    /// Both ends are in mCurTrackPiece's local space; CalcJumpCurve converts the curve points back
    /// to world space.
    /// </summary>
    private Vector3 startLocalPos;
    private Vector3 endLocalPos;

    protected override void InitData()
    {
        // The base call fills mPlayerProperty, mPlayerView and mPool, which the rest of this class
        // reads.
        base.InitData();
        if (mCoinTransform == null)
        {
            mCoinTransform = Resources.Load<GameObject>(coinPrefabName).transform;
        }

        // Searches the parent's whole subtree, so the trigger is expected as a sibling or a
        // sibling's child; without one the end index and track piece stay as they were.
        HighToLowTrigger highToLowTrigger = transform.parent.GetComponentInChildren<HighToLowTrigger>();
        if (highToLowTrigger == null)
        {
            GlobalConfig.MyDebugLog("HighToLowCoinJumpCurve should has a HighToLowTrigger.", Log_Type.Error);
            return;
        }

        endRoadPathPoint = highToLowTrigger.GetEndPathPointIndex();
        mCurTrackPiece = NGUITools.FindInParents<TrackPiece>(transform);

        if (mPlayerProperty == null)
        {
            return;
        }

        // World position to piece-local, then lane offset on x.
        startLocalPos = mCurTrackPiece.transform.InverseTransformPoint(transform.position) + new Vector3((int)mCoinTrackState * TrackPieceControl.g_MaxOffsetX, 0, 0);
        endLocalPos = mCurTrackPiece.GetVecLocalPosByIndex(endRoadPathPoint) + new Vector3((int)mCoinTrackState * TrackPieceControl.g_MaxOffsetX, 0, 0);
        // Only the path point's x and y survive; z is set from the move speed, e.g. start z 10 at
        // speed 20 gives 10 - 17.6 = -7.6.
        endLocalPos.z = startLocalPos.z - mPlayerProperty.mMoveSpeed.Value * 0.88f;
    }

    public override string GetStringData()
    {
       // Seven fields in the order SetStringData reads them, e.g.
       // "Prefabs/Item/Bean&20&0&15&0&1&0".
       return coinPrefabName + "&" + speed + "&" + curveOffset + "&" + coinSpacing + "&" + beginRatio + "&" + endRatio + "&" + (int)mCoinTrackState;
    }

    public override void SetStringData(string args)
    {
        // An empty string restores defaults for six fields but leaves mCoinTrackState unchanged.
        if (string.IsNullOrEmpty(args))
        {
            coinPrefabName = "Prefabs/Item/Bean";
            speed = 20.0f;
            curveOffset = 0.5f;
            coinSpacing = 2.0f;
            beginRatio = 0;
            endRatio = 1;
            return;
        }

        string[] splitArgs = args.Split('&');
        // Six fields (no lane, read as Center) or seven are accepted; any other count leaves every
        // field as it was.
        if (splitArgs.Length != 6 && splitArgs.Length != 7)
        {
            return;
        }

        coinPrefabName = splitArgs[0];
        // Each empty field falls back to its own default; non-empty text goes through float.Parse,
        // which throws on malformed input.
        speed = string.IsNullOrEmpty(splitArgs[1]) ? 100.0f : float.Parse(splitArgs[1]);
        curveOffset = string.IsNullOrEmpty(splitArgs[2]) ? 0.5f : float.Parse(splitArgs[2]);
        coinSpacing = string.IsNullOrEmpty(splitArgs[3]) ? 2.0f : float.Parse(splitArgs[3]);
        beginRatio = string.IsNullOrEmpty(splitArgs[4]) ? 0 : float.Parse(splitArgs[4]);
        endRatio = string.IsNullOrEmpty(splitArgs[5]) ? 1 : float.Parse(splitArgs[5]);

        if (splitArgs.Length >= 7)
        {
            mCoinTrackState = (eTrack_X_State)(string.IsNullOrEmpty(splitArgs[6]) ? 0 : int.Parse(splitArgs[6]));
        }
        else
        {
            mCoinTrackState = eTrack_X_State.Center;
        }
    }

    public override void InitSelf()
    {
        // In play mode coins are only laid once the game has started; in edit mode this check is
        // skipped.
        if (Application.isPlaying && !GameControl.Instance.IsStartGame)  
        {
            return;
        }

        // activation is shared with OnDeswapSelf, which decrements it, so a piece can be
        // initialised again only after it was deswapped.
        if (activation == 1)
        {
             GlobalConfig.MyDebugLog("HighToLowCoinJumpCurve has been activate twice. " + Utils.GetLongName(transform.transform), Log_Type.Normal);
             return;   
        }

        activation++;

        InitData();

        if (mPlayerProperty == null)
        {
            return;
        }

        // Worked example: totalDis 17.6, ratios 0 and 1, spacing 15 spawns coins at 0 and 15 and
        // stops at 30; spacing 2 spawns nine coins, 0 to 16. With totalDis 0 and non-negative
        // ratios no coin spawns.
        float totalDis = Mathf.Abs(endLocalPos.z - startLocalPos.z);
        int i = 0;
        float dis = beginRatio * totalDis;

        while (dis < endRatio * totalDis)
        {
            i++;
            Transform coin = mPool.Spawn(mCoinTransform);
            // Parenting to this object keeps the coins with the road piece as it moves.
            coin.parent = transform;
            coin.position = CalcJumpCurve(dis / totalDis, startLocalPos, endLocalPos);
            // Each coin is turned a further 30 degrees about y than the one before it.
            coin.localRotation = Quaternion.Euler(0, i * 30, 0);

            coins.Add(coin);

            dis += coinSpacing;
        }

        // Must be matched by the unsubscribe in OnDeswapSelf, or speed changes keep moving coins
        // that were returned to the pool.
        mPlayerProperty.mMoveSpeed.OnChange += PositionCoins;
    }

    public override void OnDeswapSelf()
    {
        // When InitSelf returned before InitData, nothing was spawned or subscribed, and
        // activation is left untouched.
        if (mPlayerProperty == null)
        {
            return;
        }

        // Unhooked before despawning so a speed change cannot reposition coins that are back in
        // the pool.
        mPlayerProperty.mMoveSpeed.OnChange -= PositionCoins;

        for (int i = 0; i < coins.Count; ++i)
        {
            Transform coin = coins[i];
            mPool.Despawn(coin, null, true, true);
            coin.parent = mPool.transform;
        }

        // Lets the next InitSelf pass its activation check.
        activation--;
        coins.Clear();
    }

    /// <summary>
    /// Rebuilds the arc after a speed change and moves the existing coins without changing their
    /// number.
    /// </summary>
    void PositionCoins(float forSpeed)
    {
        // Start is taken from this object's current world position, so it follows any movement
        // since spawn.
        startLocalPos = mCurTrackPiece.transform.InverseTransformPoint(transform.position) + new Vector3((int)mCoinTrackState * TrackPieceControl.g_MaxOffsetX, 0, 0);
        // The lane offset is added to the path point's x, as in InitData.
        endLocalPos = mCurTrackPiece.GetVecLocalPosByIndex(endRoadPathPoint);
        endLocalPos.x += (int)mCoinTrackState * TrackPieceControl.g_MaxOffsetX;
        endLocalPos.z = startLocalPos.z - mPlayerView.mPlayerProperty.mMoveSpeed.Value * 0.88f;

        for (int i = 0; i < coins.Count; ++i)
        {
            // Coins are spread evenly from beginRatio toward endRatio, one step short of it as at
            // spawn; a single coin stays at beginRatio.
            float ratio = beginRatio + (endRatio - beginRatio) * i / coins.Count;
            // With two coins and ratios 0 and 1, the coins land at ratio 0 and 0.5.
            coins[i].position = CalcJumpCurve(ratio, startLocalPos, endLocalPos);
        }
    }

    [ExecuteInEditMode]
    public void OnDrawGizmos()
    {
        // The red sphere marks this object in both play and edit mode.
        Gizmos.color = Color.red;
        Gizmos.DrawSphere(transform.position, 0.5f);

        // In play mode only the sphere is drawn.
        if (Application.isPlaying)
        {
            return;
        }

        // Here both the trigger and the track piece are looked up from the grandparent's subtree.
        HighToLowTrigger highToLowTrigger = transform.parent.parent.GetComponentInChildren<HighToLowTrigger>();
        if (highToLowTrigger == null)
        {
            GlobalConfig.MyDebugLog("HighToLowCoinJumpCurve should has a HighToLowTrigger.", Log_Type.Error);
            return;
        }

        endRoadPathPoint = highToLowTrigger.GetEndPathPointIndex();
        mCurTrackPiece = transform.parent.parent.GetComponentInChildren<TrackPiece>();
        // Unlike InitData, the end keeps the path point's own z, so the preview ends at that
        // point.
        startLocalPos = mCurTrackPiece.transform.InverseTransformPoint(transform.position) + new Vector3((int)mCoinTrackState, 0, 0) * TrackPieceControl.g_MaxOffsetX;
        endLocalPos = mCurTrackPiece.transform.GetComponent<TrackpieceDefinedData>().mLocalPaths[endRoadPathPoint] + new Vector3((int)mCoinTrackState, 0, 0) * TrackPieceControl.g_MaxOffsetX;

        DrawCurve(15, Color.grey);
        DrawCurve(30, Color.grey);
        DrawCurve(speed, Color.yellow);
    }

    void DrawCurve(float speed, Color color)
    {
        //Start position
        Gizmos.color = color;

        // Samples run from beginRatio to endRatio inclusive, e.g. ten steps give ratios 0, 1/9, …,
        // 1; step 0 repeats the start point.
        Vector3 previousPosition = CalcJumpCurve(beginRatio, startLocalPos, endLocalPos);

        Vector3 nowPosition;
        for (int i = 0; i < previewSteps; i++)
        {
            //Draw target position
            nowPosition = CalcJumpCurve((endRatio - beginRatio) * i / (previewSteps - 1) + beginRatio, startLocalPos, endLocalPos);

            Gizmos.DrawLine(previousPosition, nowPosition);
            previousPosition = nowPosition;
        }
    }

    /// <summary>
    /// x and z move linearly with dRatio. y follows a sine: at ratio 0 the angle equals the
    /// constant, so the sine quotient is 1 and y is startPos.y. At ratio 1 the angle is PI and y is
    /// endPos.y. Between them the quotient exceeds 1 until the angle is PI minus the constant, so
    /// when start is above end the coins first rise above the start and then fall to the end.
    /// mCurTrackPiece must be set.
    /// </summary>
    Vector3 CalcJumpCurve(float dRatio, Vector3 startPos, Vector3 endPos)
    {
        float newX = Mathf.Lerp(startPos.x, endPos.x, dRatio);
        float anAngle = 0.44879895f + dRatio * (Mathf.PI - 0.44879895f);
        float newY = endPos.y + (startPos.y - endPos.y) * Mathf.Sin(anAngle) / Mathf.Sin(0.44879895f);
        float newZ = Mathf.Lerp(startPos.z, endPos.z, dRatio);

        return mCurTrackPiece.transform.TransformPoint(new Vector3(newX, newY, newZ));
    }
}
