using UnityEngine;

/// <summary>
/// Class BossPoolItem
/// </summary>
public class BossPoolItem : MonoBehaviour
{
    /// <summary>
    /// Clears this instance.
    /// </summary>
    public virtual void Clear()
    {

    }

    /// <summary>
    /// Reset this instance.
    /// </summary>
    public virtual void Reset()
    {

    }
}
