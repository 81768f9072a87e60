/*
 * Base for objects on a track piece: TrackPiece calls InitSelf on setup and OnDeswapSelf on
 * recycling; InitData caches the game's shared player, track and pool objects.
 */
using UnityEngine;

public abstract class IRoadObject : TriggerBase {

    protected int activation = 0;

    protected GameControl gameControl;
    protected PlayerView mPlayerView;
    protected PlayerProperty mPlayerProperty;
    protected TrackPieceControl mTrackPieceCtrl;
    protected SpawnPool mPool;

    public abstract void InitSelf();

    public abstract void OnDeswapSelf();

    /// <summary>
    /// Reads everything through GameControl.Instance; PlayerProperty is taken from the player
    /// view's object.
    /// </summary>
    virtual protected void InitData()
    {
        gameControl = GameControl.Instance;
        mPlayerView = gameControl.mPlayerView;
        mTrackPieceCtrl = gameControl.mTrackPieceControl;
        mPlayerProperty = mPlayerView.GetComponent<PlayerProperty>();
        mPool = RoadPackage.GetPool();
    }
}
