using UnityEngine;

/// <summary>
/// One road module of a segment; RoadData lists the roads its segment is built from.
/// </summary>
[AddComponentMenu(""), DisallowMultipleComponent]
public class Road : MonoBehaviour
{
}
