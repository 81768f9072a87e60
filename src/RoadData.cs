/*
 * Single-instance component, hidden from the Add Component menu, that holds road settings in
 * public fields: base and skin types, start and end track values, an int difficulty, two flags,
 * the next scene type and a Road list.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu(""), ExecuteInEditMode, DisallowMultipleComponent]
public class RoadData : MonoBehaviour
{
	public Road_Base_Type m_kBaseType;

	public Road_Skin_Type m_kSkinType;

	public Allow_Tracks_Type m_kStartAllowTracks;

	public int m_iDiffcult;

	public Allow_Tracks_Type m_kEndAllowTracks;

	public bool m_bGuideTrack;

	public SceneType m_kNextSceneType;

	public bool m_bCanFlyOver;

	public List<Road> roads;
}
