using UnityEngine;

/// <summary>
/// Holds no data and does nothing per frame.
/// </summary>
public class TargetFly : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
