/*
 * Empty marker component, hidden from the Add Component menu, allowed once per GameObject.
 */
using UnityEngine;

[AddComponentMenu(""), ExecuteInEditMode, DisallowMultipleComponent]
public class RoadGroup : MonoBehaviour
{
}
