/*
 * Moves a third-person camera that trails a follow transform, staying behind it by a set distance
 * and above it by a set height, and turns toward the target's facing a little each frame. Init
 * subscribes to shake, animation and player death/revive events and starts following. Reset
 * removes those subscriptions and restores the camera's starting pose. LateUpdate combines the
 * follow position, shake offset, blend rate, slope offset and roll override every frame.
 * Coroutines started by Shake, RotationSelf, LerpCamera, SlopeCamera and LerpHZDistance write the
 * fields that LateUpdate reads.
 */
using UnityEngine;
using System.Collections;

public class GameCamera : MonoBehaviour
{

    public enum eCameraAnimState
    {
        test,
        walkWallLeft,
        walkWallRight,
        animHeadStand,
    }

    public const float DEFAULT_FIELD_OF_VIEW = 64f;

    public Transform mFollowTrans;
    /// <summary>
    /// GetEndPos places the camera mZDistance behind the flattened facing and mHDistance up along
    /// world up; UpdateCameraToEndPos uses the caller's up instead.
    /// </summary>
    public float mZDistance, mHDistance;
    /// <summary>
    /// Each speed is multiplied by Time.deltaTime to give a per-frame lerp fraction, e.g. 5 at 60
    /// fps gives about 0.083.
    /// </summary>
    public float mRotationSpeed, mHeightSpeed;

    /// <summary>
    /// Added to both the camera position and its look target in LateUpdate; its z is always zeroed.
    /// </summary>
    private Vector3 mVecShake;
    private CameraAnim mCurrentAnim;
    private CameraRenderTexture mCameraImage;

    public Transform mChacheTrans;

    private TweenTransform tween;
    private bool mIsRotationSelf = false;
    private float zAngle;

    private bool mIsLerpCamera;
    private float mLerpRate;

    /// <summary>
    /// Stays true until Init runs; Reset and SmoothSlop set it true again, which halts the follow
    /// step in LateUpdate.
    /// </summary>
    public bool mStopFollowTrans = true;

    private Vector3 mFollowTransDefaultPos;

    [HideInInspector]
    public bool mSlopControl;
    /// <summary>
    /// Offset in the follow transform's local space that the camera approaches while mSlopControl
    /// is set.
    /// </summary>
    private Vector3 mRelativePos = Vector3.zero;

    void Awake()
    {
        mChacheTrans = transform;
        if (mCameraImage == null)
        {
            mCameraImage = GetComponent<CameraRenderTexture>();
        }
        tween = GetComponent<TweenTransform>();
        // mFollowTrans must already be assigned here; its position is kept so Reset can put it
        // back.
        mFollowTransDefaultPos = mFollowTrans.position;
    }

    public void Init()
    {
        camera.fieldOfView = 80f;
        mStopFollowTrans = false;
        mIsLerpCamera = false;
        // Every listener added here is removed in Reset, so the two calls are meant to be paired.
        EventMgr.AddListener(eEventType.cameraShake, Shake);
        EventMgr<string>.AddListener(eEventType.cameraPlayAnim, TriggerAnim);
        EventMgr<float, bool>.AddListener(eEventType.cameraEndAnim, EndAnim);
        EventMgr.AddListener(eEventType.playerDeath, PlayerDeathListener);
        EventMgr.AddListener(eEventType.playerRevive, PlayerReviveListener);
        if (mCameraImage != null)
        {
            mCameraImage.DisabledEffect();
        }
    }

    public void Reset()
    {
        mIsRotationSelf = false;
        mStopFollowTrans = true;
        camera.fieldOfView = DEFAULT_FIELD_OF_VIEW;
        // Reset needs a TweenTransform on the same object, whose from transform gives the starting
        // pose.
        transform.position = tween.from.position;
        transform.rotation = tween.from.rotation;
        mFollowTrans.position = mFollowTransDefaultPos;
        PlayerReviveListener();
        ClearAnimData();
        EventMgr.RemoveListener(eEventType.cameraShake, Shake);
        EventMgr<string>.RemoveListener(eEventType.cameraPlayAnim, TriggerAnim);
        EventMgr<float, bool>.RemoveListener(eEventType.cameraEndAnim, EndAnim);
        EventMgr.RemoveListener(eEventType.playerDeath, PlayerDeathListener);
        EventMgr.RemoveListener(eEventType.playerRevive, PlayerReviveListener);
    }

    public void UpdateFollowTrans(Vector3 pos, Vector3 forward, bool IsLerpHeight = true)
    {
        // While slope control is active, the target's facing is left unchanged.
        if (!mSlopControl)
        {
            mFollowTrans.forward = forward;
        }

        // Only y is smoothed; x and z snap. E.g. preH 0, curH 2, mHeightSpeed 6 at 1/60 s gives a
        // fraction of 0.1, so y becomes 0.2.
        if (IsLerpHeight)
        {
            float preH = mFollowTrans.position.y;
            float curH = pos.y;
            pos.y = Mathf.Lerp(preH, curH, mHeightSpeed * Time.deltaTime);
        }
        mFollowTrans.position = pos;
    }

    public void Shake()
    {
        Shake(30f);
    }

    public void Shake(float amplitude)
    {
        if (GameControl.Instance.CurrentMode == FlyForwardMode.Instance) return;

        Vector3 diff = Vector3.zero;
        // diff gathers a random point each step, so the offset wanders rather than jitters. It
        // fades by (1 - t) and is scaled by deltaTime, e.g. amplitude 30 at 1/60 s gives 0.5 at t
        // = 0.
        StartCoroutine(pTween.To(0.3f, (t) =>
        {
            diff += Random.insideUnitSphere;
            mVecShake = (1 - t) * diff * amplitude * Time.deltaTime;
            mVecShake.z = 0;
        }));
    }

    void TriggerAnim(string name)
    {
        // Any running animation is reset first, so only one animation is ever held.
        ClearAnimData();
        mCurrentAnim = CameraAnimRoot.Instance.getCameraAnimByName(name);
        if (mCurrentAnim != null)
        {
            mCurrentAnim.PlayForward(mFollowTrans.position, 1f);
        }
        else
        {
            GlobalConfig.MyDebugLog("not find anim = " + name, Log_Type.Error);
        }
    }

    public void ClearAnimData()
    {
        if (null != mCurrentAnim)
        {
            mCurrentAnim.Reset();
            mCurrentAnim = null;
        }
    }

    void EndAnim(float dTimeCoefficient, bool isCallBack = true)
    {
        if (mCurrentAnim != null)
        {
            // With isCallBack false, no callback is passed, so mCurrentAnim is not cleared by this
            // call and LateUpdate's follow step stays suspended.
            System.Action callBack = isCallBack ? ClearAnimData : (System.Action)null;
            mCurrentAnim.PlayBack(dTimeCoefficient, callBack);
        }
    }

    void PlayerDeathListener()
    {
        if (mCameraImage != null)
        {
            mCameraImage.EnabledEffect();
        }
        // A running roll is sent back to 0 with isEnd true, so the override flag clears once the
        // roll finishes.
        if (mIsRotationSelf)
        {
            RotationSelf(0, true);
        }
        mIsLerpCamera = false;
    }

    void PlayerReviveListener()
    {
        if (mCameraImage != null)
        {
            mCameraImage.DisabledEffect();
        }
    }

    public Vector3 GetEndPos()
    {
        Vector3 forwardXZ = mChacheTrans.forward;
        Vector3 forwardFromXZ = transform.forward;

        Vector3 newForwardXZ = mFollowTrans.forward;

        // Rotates from the camera's current forward toward the target's forward by only a
        // per-frame fraction. The result is then flattened to the horizontal plane, so the camera
        // swings around the target gradually instead of snapping.
        Quaternion rot = Quaternion.FromToRotation(forwardXZ, newForwardXZ);
        Quaternion lrot = Quaternion.Lerp(Quaternion.identity, rot, mRotationSpeed * Time.deltaTime);
        Vector3 forwardVec = lrot * forwardXZ;
        forwardVec.y = 0f;
        forwardVec.Normalize();
        return mFollowTrans.position + -forwardVec * mZDistance + Vector3.up * mHDistance;
    }

    public void UpdateCameraToEndPos(Vector3 followPos, Vector3 forward, Vector3 up)
    {
        // Snaps at once with no smoothing, then aims at the follow point.
        mChacheTrans.position = followPos + -forward * mZDistance + up * mHDistance;
        mChacheTrans.LookAt(followPos);
    }

    public void RotationSelf(float endAngle, bool isEnd)
    {
        float duration = 0.5f;
        mIsRotationSelf = true;
        // LerpAngle takes the short way, e.g. from 350 to 10 it passes through 0. With isEnd false
        // the flag stays set, and LateUpdate keeps forcing the last angle.
        float startZ = transform.localEulerAngles.z;
        StartCoroutine(pTween.To(duration, (v) =>
        {
            zAngle = Mathf.LerpAngle(startZ, endAngle, v);
            if (v >= 1f && isEnd)
            {
                mIsRotationSelf = false;
            }
        }));
    }

    public void LerpCamera(float time)
    {
        mIsLerpCamera = true;
        // While active, LateUpdate blends position and rotation by mLerpRate; the completion
        // callback turns the blend off.
        StartCoroutine(pTween.To(time, (v) =>
        {
            mLerpRate = v;
        }, () =>
        {
            mIsLerpCamera = false;
        }));
    }

    void LateUpdate()
    {
        // The follow step is skipped while an animation plays or following is stopped.
        if (mCurrentAnim == null && !mStopFollowTrans)
        {
            Vector3 endPos = GetEndPos();
            Vector3 focusPos = mFollowTrans.position;

            if (mIsLerpCamera)
            {
                // The blend starts from the camera's current position each frame, so it closes the
                // gap faster than mLerpRate alone would suggest.
                endPos = Vector3.Lerp(mChacheTrans.position, endPos, mLerpRate);
            }
            mChacheTrans.position = endPos + mVecShake;
            if (mIsLerpCamera)
            {
                Quaternion lookAt = Quaternion.LookRotation((focusPos - mChacheTrans.position).normalized);
                mChacheTrans.rotation = Quaternion.Lerp(mChacheTrans.rotation, lookAt, mLerpRate);
            }
            else
            {
                mChacheTrans.LookAt(focusPos + mVecShake);
            }
        }

        // Runs apart from the follow step and moves a fraction of deltaTime * 5 per frame toward
        // the local offset, about 0.083 at 60 fps.
        if (mSlopControl)
        {
            mChacheTrans.position = Vector3.Lerp(mChacheTrans.position, mFollowTrans.TransformPoint(mRelativePos), Time.deltaTime * 5);
        }

        // Applied last so the roll overrides the z rotation set by LookAt.
        if (mIsRotationSelf)
        {
            Vector3 euler = transform.localEulerAngles;
            euler.z = zAngle;
            transform.localEulerAngles = euler;
        }
    }

    public void SlopeCamera(Vector3 offset, Vector3 localEuler, float duration, bool isTriggerCallBack = true)
    {
        // Starts from the current mRelativePos, so a new call continues from where the last slope
        // ended.
        StartCoroutine(SmoothSlop(duration, mRelativePos, offset, localEuler, Time.time, isTriggerCallBack));
    }

    IEnumerator SmoothSlop(float duration, Vector3 from, Vector3 to, Vector3 toLocalEuler, float startTime, bool isTriggerCallBack)
    {
        float fCurentPercent = 0;
        Vector3 startLoaclEuler = mChacheTrans.localEulerAngles;
        // Only the z component of this target is applied each frame.
        Vector3 endLoaclEuler = mChacheTrans.localEulerAngles + toLocalEuler;
        Vector3 currentLocalEuler = mChacheTrans.localEulerAngles;

        mSlopControl = true;
        mStopFollowTrans = true;
        // The loop runs 0.02 s past duration so the percent reaches 1, since Vector3.Lerp clamps
        // it; for duration 0.5 it ends after 0.52 s.
        while ((Time.time - startTime) < (duration + 0.02f))
        {
            fCurentPercent = (Time.time - startTime) / duration;
            mRelativePos = Vector3.Lerp(from, to, fCurentPercent);
            currentLocalEuler = Vector3.Lerp(startLoaclEuler, endLoaclEuler, fCurentPercent);
            var euler = mChacheTrans.localEulerAngles;
            euler.z = currentLocalEuler.z;
            mChacheTrans.localEulerAngles = euler;

            yield return null;
        }
        // Without the callback flag, slope control stays on and following stays stopped until a
        // later call clears them.
        if (isTriggerCallBack)
        {
            mSlopControl = false;
            mStopFollowTrans = false;
        }
    }

    void OnDrawGizmos()
    {
        Vector3 playerPos = GameControl.Instance.mPlayerView.transform.position;
        Vector3 cameraPos = transform.position;
        Gizmos.DrawLine(cameraPos, playerPos);
    }

    public void DetectObstacleBetweenCameraAndPlayer()
    {
        Vector3 playerPos = GameControl.Instance.mPlayerView.transform.position;
        Vector3 cameraPos = transform.position;
        Vector3 direction = playerPos - cameraPos;
        float dist = direction.magnitude;
        RaycastHit hitInfo;
        // Only the first collider on the "Hit" layer between camera and player is found, and its
        // group is hidden.
        if (Physics.Raycast(cameraPos, direction, out hitInfo, dist, 1 << LayerMask.NameToLayer("Hit")))
        {
            GameObject parent = getParentSameLayer(hitInfo.collider.transform);
            parent.SetActive(false);
        }
    }

    /// <summary>
    /// Climbs parents while they share the item's layer and returns the highest such ancestor.
    /// </summary>
    GameObject getParentSameLayer(Transform item)
    {
        Transform parentItem = item.parent;
        if (parentItem != null && item.gameObject.layer == parentItem.gameObject.layer)
        {
            return getParentSameLayer(parentItem);
        }
        return item.gameObject;
    }

    public void LerpHZDistance(float duration, float destZ, float destH)
    {
        StartCoroutine(lerpHZDistance(duration, destZ, destH));
    }

    IEnumerator lerpHZDistance(float duration, float z, float h)
    {
        float startTime = Time.time;
        float passTime = 0;
        float startZ = this.mZDistance;
        float startH = this.mHDistance;
        float t = 0;
        // t can pass 1 on the last step, so the values after the loop set the exact targets.
        while (passTime <= duration)
        {
            passTime = Time.time - startTime;
            t = passTime / duration;
            mZDistance = Utils.GetSinLerp(startZ, z, t);
            mHDistance = Utils.GetSinLerp(startH, h, t);
            yield return 0;
        }
        mZDistance = z;
        mHDistance = h;
    }
}
