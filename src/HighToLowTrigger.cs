/// <summary>
/// A drop from a high road to a low one: the player lands on the path point of the road that
/// mEndPathPointIndex names, and a HighToLowCoinJumpCurve beside it lays its coins down to there.
/// </summary>
public class HighToLowTrigger : TriggerBase
{
    public int mEndPathPointIndex;

    public int GetEndPathPointIndex()
    {
        return mEndPathPointIndex;
    }
}
