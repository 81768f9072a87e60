using UnityEngine;

/// <summary>
/// Holds no logic; both Unity callbacks are empty.
/// </summary>
public class RaodUIBlendRate : MonoBehaviour {

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
