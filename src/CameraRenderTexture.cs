/*
 * Post-processes the camera image with a shader, passing grayScaleAmount to it as
 * _LuminosityAmount, or copies the image unchanged when no shader is set. In play mode Start turns
 * the component off, so nothing renders until EnabledEffect re-enables it. A support check in
 * Start decides whether EnabledEffect and DisabledEffect do anything.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CameraRenderTexture : MonoBehaviour {
    public Shader curShader;
    private Material curMaterial;

    public float grayScaleAmount = 1.0f;

    private bool mIsSupported = true;

    /// <summary>
    /// Created on first use and flagged so it is neither shown nor saved; OnDestroy releases it.
    /// </summary>
    public Material material {
        get {
            if (curMaterial == null) {
                curMaterial = new Material(curShader);
                curMaterial.hideFlags = HideFlags.HideAndDontSave;
            }
            return curMaterial;
        }
    }

    // Use this for initialization
    void Start() {
        if (Application.isPlaying) {
            this.enabled = false;
        }

        // Missing image effect support, or an assigned shader the GPU cannot run, marks the effect
        // unsupported and frees any material.
        if (!SystemInfo.supportsImageEffects || (curShader != null && !curShader.isSupported)) {
            if (curMaterial != null) {
                Object.DestroyImmediate(curMaterial);
                curMaterial = null;
            }
            mIsSupported = false;
            return;
        }
    }

    void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture) {
        if (curShader != null) {
            material.SetFloat("_LuminosityAmount", grayScaleAmount);
            Graphics.Blit(sourceTexture, destTexture, material);
        } else {
            Graphics.Blit(sourceTexture, destTexture);
        }
    }





    public void EnabledEffect() {
        if (!mIsSupported) {
            return;
        }
        this.enabled = true;
        float startingValue = 0.3f;
        // Each value the tween reports goes to grayScaleAmount, which Update clamps to 0..1 before
        // rendering reads it.
        StartCoroutine(pTween.To(startingValue, 0f, 1f, (value) => {
            this.grayScaleAmount = value;
        }, null, false));
    }
    public void DisabledEffect() {
        if (!mIsSupported) {
            return;
        }
        this.enabled = false;
    }

    void OnDestroy() {
        if (curMaterial != null) {
            Object.DestroyImmediate(curMaterial);
        }
    }

    void Update() {
        grayScaleAmount = Mathf.Clamp(grayScaleAmount, 0f, 1f);
    }
}
