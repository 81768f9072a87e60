using UnityEngine;

/// <summary>
/// Holds the scripted camera moves, each a child CameraAnim named after its move.
/// </summary>
public class CameraAnimRoot : MonoBehaviour
{
    private static CameraAnimRoot instance;

    public static CameraAnimRoot Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Null when no move has that name.
    /// </summary>
    public CameraAnim getCameraAnimByName(string animName)
    {
        Transform anim = transform.Find(animName);
        return anim == null ? null : anim.GetComponent<CameraAnim>();
    }
}
