using UnityEngine;

/// <summary>
/// An obstacle that moves along its road at mMoveSpeed (local units a second) while its road is
/// out, until it is stopped.
/// </summary>
public class MovingObstacle : MonoBehaviour
{
    public Vector3 mMoveSpeed;

    private Vector3 mStartPos;
    private bool mIsMoving;

    void OnEnable()
    {
        mStartPos = transform.localPosition;
        mIsMoving = true;
    }

    void Update()
    {
        if (mIsMoving)
        {
            transform.localPosition += mMoveSpeed * Time.deltaTime;
        }
    }

    /// <summary>
    /// With reset, the obstacle goes back to where it started.
    /// </summary>
    public void stop(bool reset)
    {
        mIsMoving = false;
        if (reset)
        {
            transform.localPosition = mStartPos;
        }
    }
}
