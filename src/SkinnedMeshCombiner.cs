using UnityEngine;

/// <summary>
/// The skinned meshes of a road are combined into children named COMBINED_NAME; they are removed
/// when the road is recycled, so a reused road combines its meshes afresh.
/// </summary>
public static class SkinnedMeshCombiner
{
    public const string COMBINED_NAME = "CombinedMesh";

    public static void RemoveMeshByTrackPice(Transform trackPiece)
    {
        SkinnedMeshRenderer[] renderers = trackPiece.GetComponentsInChildren<SkinnedMeshRenderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            if (renderers[i].name == COMBINED_NAME)
            {
                Object.Destroy(renderers[i].gameObject);
            }
        }
    }
}
