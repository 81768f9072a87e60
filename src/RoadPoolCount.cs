/*
 * Holds one inspector-set integer, m_dPoolCount, defaulting to 1.
 */
using UnityEngine;

public class RoadPoolCount : MonoBehaviour 
{
    public int m_dPoolCount = 1;
}
