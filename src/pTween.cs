using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Coroutine tweens: each frame hands the progress to the callback, and the last call is exactly the
/// end value, then onComplete runs.
/// </summary>
public static class pTween
{
	public static IEnumerator To(float duration, Action<float> onUpdate, Action onComplete = null)
	{
		return To(duration, 0f, 1f, onUpdate, onComplete, false);
	}

	public static IEnumerator To(float duration, float from, float to, Action<float> onUpdate, Action onComplete, bool realTime)
	{
		float elapsed = 0f;
		while (elapsed < duration)
		{
			onUpdate(Mathf.Lerp(from, to, elapsed / duration));
			yield return null;
			elapsed += realTime ? Time.unscaledDeltaTime : Time.deltaTime;
		}
		onUpdate(to);
		if (onComplete != null)
		{
			onComplete();
		}
	}
}
