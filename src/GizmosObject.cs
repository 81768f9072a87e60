/*
 * Draws this object's BoxCollider world bounds as a filled cube gizmo in color, or nothing without
 * one.
 */
using UnityEngine;

public class GizmosObject : MonoBehaviour
{
	public Color color;

	private void OnDrawGizmos()
	{
		BoxCollider collider_box = GetComponent<BoxCollider>();
		if ( null == collider_box )
		{
			return;
		}

		Bounds bounds = collider_box.bounds;

		Gizmos.color = color;
		Gizmos.DrawCube(bounds.center , bounds.size);
	}
}
