/*
 * Stores an object reference, position and rotation, and is hidden from the Add Component menu.
 */
using UnityEngine;

[AddComponentMenu(""), DisallowMultipleComponent, ExecuteInEditMode]
public class ItemInfo : MonoBehaviour
{
	public Object module;

	public Vector3 position;

	public Quaternion rotation;
}
