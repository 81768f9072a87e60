using UnityEngine;

/// <summary>
/// A stage animation on a road; TrackPiece winds it back to its first frame when the road is reused.
/// </summary>
public class ScenceTriggerAnim : MonoBehaviour
{
    public Animation ani;
}
