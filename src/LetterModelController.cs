/*
 * Switches a letter model's renderer between a normal and a gray material assigned in the
 * Inspector.
 */
using UnityEngine;

public class LetterModelController : MonoBehaviour {
    [SerializeField]
    private Material mNormalMaterial;
    [SerializeField]
    private Material mGrayMaterial;

    [SerializeField]
    private Renderer m_kMeshRender;

    /// <summary>
    /// Passing true selects the gray material and false the normal one.
    /// </summary>
    public void SetMaterial(bool gray)
    {
        m_kMeshRender.material = gray ? mGrayMaterial : mNormalMaterial;
    }
}
