using UnityEngine;

/// <summary>
/// The run's root: the player (with its properties), the track it runs on, whether the run has
/// started or is paused, and the mode the player runs in.
/// </summary>
public class GameControl : MonoBehaviour
{
    private static GameControl instance;

    public static GameControl Instance
    {
        get
        {
            return instance;
        }
    }

    public PlayerView mPlayerView;
    public TrackPieceControl mTrackPieceControl;
    public GameCamera mGameCamera;

    public bool IsStartGame;
    public bool IsPaused;

    /// <summary>
    /// RunningMode.Instance, or FlyForwardMode.Instance while the player flies over the roads.
    /// </summary>
    public object CurrentMode = RunningMode.Instance;

    public PlayerProperty mPlayerProperty
    {
        get
        {
            return mPlayerView.mPlayerProperty;
        }
    }

    void Awake()
    {
        instance = this;
    }
}
