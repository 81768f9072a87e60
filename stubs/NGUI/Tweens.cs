// Stand-in for NGUI's tweens: UITweener and TweenAlpha, TweenPosition, TweenScale, TweenTransform.
// A tween runs while it is enabled: each frame its factor moves toward 1 (forward) or 0 (reverse)
// by unscaled delta time / duration, the value between from and to is applied, and at the end it
// disables itself.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    float mFactor = 0f;
    bool mForward = true;

    public void Play(bool forward = true)
    {
        mForward = forward;
        enabled = true;
    }
    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    /// <summary>Back to the start of the current direction, with that value applied.</summary>
    public void ResetToBeginning()
    {
        mFactor = mForward ? 0f : 1f;
        OnUpdate(mFactor);
    }

    void Update()
    {
        float end = mForward ? 1f : 0f;
        mFactor = duration > 0f ? Mathf.Clamp01(mFactor + (mForward ? 1f : -1f) * RealTime.deltaTime / duration) : end;
        OnUpdate(mFactor);
        if (mFactor == end) enabled = false;
    }

    protected abstract void OnUpdate(float factor);
}

/// <summary>Fades the widget on the same object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null) widget.alpha = Mathf.Lerp(from, to, factor);
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(float factor) { transform.localScale = Vector3.Lerp(from, to, factor); }
}

/// <summary>Moves this object between the poses of two other transforms; without both it does nothing.</summary>
public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    protected override void OnUpdate(float factor)
    {
        if (from == null || to == null) return;
        transform.position = Vector3.Lerp(from.position, to.position, factor);
        transform.rotation = Quaternion.Slerp(from.rotation, to.rotation, factor);
        transform.localScale = Vector3.Lerp(from.localScale, to.localScale, factor);
    }
}
