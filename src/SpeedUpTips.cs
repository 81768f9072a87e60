using UnityEngine;
using System.Collections;

/// <summary>
/// Fades in a speed-up notice and hides the object again after one second.
/// </summary>
public class SpeedUpTips : MonoBehaviour
{
    public TweenAlpha tween;
    public void ShowTips()
    {
        gameObject.SetActive(true);
        tween.ResetToBeginning();
        tween.PlayForward();

        // A hide still pending from an earlier tip would cut this one short.
        StopAllCoroutines();
        StartCoroutine(delayHide());
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so a near-zero timeScale delays the hide.
    /// </summary>
    IEnumerator delayHide()
    {
        yield return new WaitForSeconds(1f);
        gameObject.SetActive(false);
    }
}
