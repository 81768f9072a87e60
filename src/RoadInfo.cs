/*
 * Hidden, single-instance component holding one UnityEngine.Object reference and no behaviour.
 */
using UnityEngine;

[AddComponentMenu(""), ExecuteInEditMode, DisallowMultipleComponent]
public class RoadInfo : MonoBehaviour
{
	public Object module;
}
