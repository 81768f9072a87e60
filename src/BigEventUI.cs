using UnityEngine;

/// <summary>
/// Start and Update are empty; this component holds no state or behaviour.
/// </summary>
public class BigEventUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
