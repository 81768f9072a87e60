/*
 * Moves the main camera through a list of waypoints and turns it between two look points, with all
 * positions kept relative to a basis transform so the path follows that transform as it moves.
 * PlayForward records the camera's current relative position and every waypoint end on a stack,
 * then starts two coroutines: PlayQueue, which chains one PlayAnim per waypoint, and
 * LerpRoationLookAt, which handles the view direction. PlayBack pops that stack to retrace the
 * same segments in reverse order and invokes its callback when the last one finishes. Both
 * coroutines run until StopAllCoroutines, which PlayForward, PlayBack and Reset each call first.
 * The editor helpers create marker objects, turn their world positions into relative coordinates,
 * and draw gizmos.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

// 功能：1.摄像机动作播放，倒播，设置头和尾部的看向。设置中间相机看向点的静止情况
// 2. 预览摄像机情况
[ExecuteInEditMode]
public class CameraAnim : MonoBehaviour
{
	// 相机动作数据
	public List<CameraAnimData> mCameraAnimDatas = new List<CameraAnimData>();

	#region 显示的属性
	/// <summary>
	/// 下一个看向的点，角色的相对位置
	/// </summary>
	public Vector3 mRelativeLookPos = Vector3.zero;
	//中间画面，看向的时间
	public float mLerpLookTime = 0;
	// 最后时刻，摄像机看向的位置
	public GameObject mLookTrans;
	// 基准点，事实上在这里，表示，角色根节点=初始化的时候加进去，就会自动设置
	public Transform mBasisRoot {
		// The basis only exists in play mode, where it is the player view's transform; in edit
		// mode it is null and assignments are discarded, so the null-checking paths (PlayAnim,
		// ApplyLookObj, ApplyCameraAnim) do nothing.
		get {
			if(Application.isPlaying)
			{
				return GameControl.Instance.mPlayerView.transform;
			}
			return null;
		}
		set {}
	}
	
	// 摄像机的引用，可获得
	private Transform mCameraTrans{
		get { return Camera.main == null ? null : Camera.main.transform;}
	}

	// 保存坐标点的栈
	private Stack<Vector3> mStackVec = new Stack<Vector3>();
	/// <summary>
	/// The relative look point the camera starts from in forward play and returns to in reverse
	/// play.
	/// </summary>
	private Vector3 mReverseLookPos = Vector3.zero;


	/// <summary>
	/// With three waypoints e0, e1 and e2, the stack ends up holding, from bottom to top, the
	/// camera's start position, e0, e1 and e2; PlayBack consumes exactly these four entries.
	/// </summary>
	public void PlayForward(Vector3 currentLookPos = new Vector3(), float dTimeCoefficient = 1)
	{
		mStackVec.Clear ();
		// 摄像机当前的位置,会被存储
		mStackVec.Push (mBasisRoot.InverseTransformPoint(mCameraTrans.position));
		foreach (CameraAnimData data in mCameraAnimDatas)
		{
			mStackVec.Push (data.mRelativekEndPos);
		}
		// 倒播预置，同时考量到，有一个场景，上一个人点击暂停的操作，这个时候位置是不应该正确的
		// 根据这个，来进行设置，当换行点击的时候，会有一定的矫正
		mReverseLookPos = mBasisRoot.InverseTransformPoint(currentLookPos);
		// Stopping first keeps an earlier forward or reverse run from writing the camera's
		// position in the same frames.
		StopAllCoroutines ();
		StartCoroutine (PlayQueue (dTimeCoefficient));
		StartCoroutine (LerpRoationLookAt (false, dTimeCoefficient));
	}
	
	// 倒放动画，时间系数，来调节不同设备的差异。
	public void PlayBack(float dTimeCoefficient, Action endCallBack)
	{
		// After one PlayBack the stack is empty, so a second PlayBack without a new PlayForward
		// only fires the callback.
		if (mStackVec.Count <= 0) 
		{
			if (endCallBack != null) {
				endCallBack (); 
			}
			return;
		}
		// The top entry is the end of the last segment, where the camera already is; discarding it
		// leaves each remaining entry as the target of one reversed segment.
		StopAllCoroutines ();
		// 弹出最后一个坐标值，这个没有意义，实际上，这个倒播的方式，有所区别，由于最后一个是指代0。
		// 播放的原理是，当前位置到上一个指代位置做运动，所以这里仅仅是记录了而已
		mStackVec.Pop ();
		StartCoroutine (PlayQueue (dTimeCoefficient, true, mStackVec, endCallBack));
		StartCoroutine (LerpRoationLookAt (true, dTimeCoefficient));
	}
	
	// 重置设置
	public void Reset()
	{
		StopAllCoroutines ();
		mStackVec.Clear ();
	}
	#endregion
	

	#region 动画播放
	/// <summary>
	/// 按顺序播放所有镜头动作
	/// </summary>
	/// <param name="reverse">倒播.</param>
	/// <param name="startPosStack">用于倒播的位置栈</param>
	IEnumerator PlayQueue(float dTimeCoefficient, bool reverse = false,
	                             Stack<Vector3> startPosStack = null, Action endCallBack = null)
	{
		// In reverse, the segments are queued from last to first, matching the order in which
		// targets come off the stack: data2 goes to e1, data1 to e0, and data0 to the camera's
		// start position.
		Queue<CameraAnimData> qCameraAnimData = new Queue<CameraAnimData>();
		// 设置顺序，正序，或者倒叙的入栈规则
		for (int i = 0; i < mCameraAnimDatas.Count;++i)
		{
			int index = reverse ? mCameraAnimDatas.Count - 1 - i : i;
			qCameraAnimData.Enqueue(mCameraAnimDatas[index]);
		}
		// 逻辑上一开始为空
		CameraAnimData tData = null;
		// 模拟死循环
		while (true) 
		{
			// Once the queue is empty, tData keeps the last segment and isLoop is true. That
			// PlayAnim never ends, so this loop does not run again until the coroutines are
			// stopped.
			if(qCameraAnimData.Count > 0)
			{
				tData = qCameraAnimData.Dequeue();
			}
			// 回退，开始点就是从栈中弹出的点
			Vector3 endPos = reverse ? startPosStack.Pop() : new Vector3();
			// 判断是否是最后一个，使用回调
			bool isLoop = qCameraAnimData.Count > 0 ? false : true;
			// 衔接上，不断地等待
			yield return StartCoroutine (PlayAnim(tData, false, dTimeCoefficient, reverse, endPos, isLoop, endCallBack));
		}
	}

	// 看向点插值
	public IEnumerator	LerpRoationLookAt(bool reverse = false, float dTimeCoefficient = 1)
	{
		float runTime = 0f;
		// The device time coefficient scales the duration; for example, a look time of 2 with a
		// coefficient of 0.5 gives 1 second.
		float totalTime = mLerpLookTime * dTimeCoefficient;
		// 看向位置的设定，动态
		Vector3 endlookPos = !reverse ? mRelativeLookPos : mReverseLookPos;
		Vector3 currentLookPos = !reverse ? mReverseLookPos : mRelativeLookPos;

		while (true)
		{
			// A total time of zero or less gives rate 1, so the camera snaps straight to the end
			// look point.
			float rate = totalTime > 0 ? runTime / totalTime : 1;
			rate = Mathf.Clamp(rate, 0,1);

			// LookPos是相对坐标的插值
			Vector3 lookPos =  Vector3.Lerp(currentLookPos, endlookPos, rate);
			// 会立即取走
			mCameraTrans.LookAt(mBasisRoot.TransformPoint(lookPos));
			runTime += Time.deltaTime;
			// After the rate reaches 1, the loop keeps aiming at the end point every frame,
			// following the basis as it moves, until the coroutines are stopped.
			yield return 0;
		}
	}
	
	//动画播放
	public IEnumerator PlayAnim(CameraAnimData data, bool isPlayOneAnim, float dTimeCoefficient = 1, bool reverse = false,
	                            Vector3 endPos = new Vector3(), bool isLoop = false, Action endCallBack = null)
	{
		// Outside play mode the basis is null, so nothing moves.
		if (mCameraTrans == null || mBasisRoot == null)
		{
			yield break;
		}
		// 重置摄像机
		if (isPlayOneAnim) 
		{
			// When a single animation is previewed, the camera first snaps to the default spot
			// behind the basis.
			ResetCamera();
		}

		// The start is read from the camera's actual position, not from the previous waypoint, so
		// each segment continues from wherever the last one left the camera.
		float runTime = 0f;
		float totalTime = data.mNeedTime * dTimeCoefficient;
		// 开始点，摄像机的世界坐标转换为相对坐标
		Vector3 startRelativePos = mBasisRoot.InverseTransformPoint(mCameraTrans.position);
		// 结束的相对坐标，会替换，倒播的速度
		Vector3 endRelativePos = reverse ? endPos : data.mRelativekEndPos;

		while (true) 
		{
			// 时间比率
			float timeRate = Mathf.Clamp(runTime / totalTime, 0 , 1);
			float rate;
			Vector3 relativekEndPos;
			if (reverse)
			{
				// Running time backwards evaluates the curve from 1 to 0, and the roles of start
				// and end are swapped. With a linear curve, the camera is at its start when t=0
				// and at endPos when the segment is done.
				timeRate = 1 - timeRate;
				// 反向的时候，实际上运动的交替出现的位置
				rate = Mathf.Clamp(data.mAnimCurve.Evaluate(timeRate), -1 ,1);
				relativekEndPos = endRelativePos * (1 - rate) + startRelativePos * rate;
			}
			else
			{
				// 对曲线值进行严格限制
				rate = Mathf.Clamp(data.mAnimCurve.Evaluate(timeRate), -1 ,1);
				// Example: start (0,0,0), end (0,0,10), linear curve, total time 2 s; at 0.5 s the
				// time rate is 0.25 and the relative position is (0,0,2.5). Curve values are
				// clamped to -1..1, so overshoot keys can reach at most a mirror of the path.
				relativekEndPos = startRelativePos * (1 - rate) + endRelativePos * rate;
			}

			mCameraTrans.position = mBasisRoot.TransformPoint(relativekEndPos);
			// The time is advanced after the position is written, so the last frame of a segment
			// uses the rate from before the increment.
			runTime += Time.deltaTime;
			if (runTime >= totalTime)
			{
				// A segment that is not the last one ends here and hands control back to
				// PlayQueue. The last segment keeps rewriting its final position every frame.
				if(!isLoop)
				{
					yield break;
				}else
				{
					// The callback is cleared after its first call, so it fires only once while
					// the last segment keeps looping.
					if(endCallBack != null) 
					{
						endCallBack(); 
						endCallBack = null;
					}
				}
			}
			yield return 0;
		}
	}
	#endregion
	
	#region 编辑器数据
	/// <summary>
	/// The created child object marks the point that ApplyLookObj turns into mRelativeLookPos.
	/// </summary>
	public void CreateSelf()
	{
		mLookTrans = new GameObject("LookObj");
		mLookTrans.transform.parent = transform;
	}
	
	/// <summary>
	/// The look point is stored relative to the basis, so forward play aims at the same spot around
	/// the character wherever the character is.
	/// </summary>
	public void ApplyLookObj()
	{
		if (mLookTrans != null && mBasisRoot != null) 
		{
			// 记录了相对位置方便处理
			mRelativeLookPos = mBasisRoot.InverseTransformPoint(mLookTrans.transform.position);
			mCameraTrans.LookAt(mLookTrans.transform);
		}
	}

	private static float zDistance = 6;
	private static float hHeigth = 4;

	/// <summary>
	/// Puts the camera 6 units behind the basis along its forward axis and 4 units up in world
	/// space, then aims it at the basis.
	/// </summary>
	public void ResetCamera()
	{
		if (mCameraTrans != null)
		{
			mCameraTrans.position = - mBasisRoot.forward * zDistance + mBasisRoot.position + Vector3.up * hHeigth;
			// 点的位置
			mCameraTrans.LookAt (mBasisRoot.transform);
		}
	}
	
	// 添加镜头动作
	public void AddAnim()
	{
		// The new marker is named with the current list count and is placed at this object's
		// origin, ready to be dragged in the editor.
		CameraAnimData data = new CameraAnimData();
		data.CreateSelf (transform, mCameraAnimDatas.Count);
		mCameraAnimDatas.Add (data);
	}
	
	// 移除
	public void Remove(CameraAnimData data)
	{
		if (data != null) 
		{
			// DestroyImmediate is used because the marker is removed outside the normal frame
			// loop, for example in edit mode.
			DestroyImmediate(data.mEndPosObj);
			mCameraAnimDatas.Remove(data);
		}
	}

	/// <summary>
	/// Copies each marker's current world position into its relative end position, the value that
	/// PlayForward and PlayAnim read. It needs the basis, so it only acts in play mode.
	/// </summary>
	private void ApplyCameraAnim()
	{
		if (mBasisRoot == null) {
			return;
		}
		for (int i = 0; i < mCameraAnimDatas.Count; ++i)
		{
			mCameraAnimDatas[i].mRelativekEndPos = mBasisRoot.InverseTransformPoint(mCameraAnimDatas[i].mEndPosObj.transform.position);
		}
	}
	
	// 视觉上的反馈
	private void OnDrawGizmos()
	{
		// The look marker is drawn as a red sphere of radius 0.2, and each waypoint marker as a
		// green sphere of radius 0.3.
		if (mLookTrans != null) {
			Gizmos.color = Color.red;
			Gizmos.DrawSphere(mLookTrans.transform.position, 0.2f);
		}
		
		for (int i = 0; i < mCameraAnimDatas.Count; ++i)
		{
			Gizmos.color = Color.green;
			// 描绘一个落脚点
			GameObject end = mCameraAnimDatas[i].mEndPosObj;
			if(end != null)
			{
				Gizmos.DrawSphere(end.transform.position, 0.3f);
			}
		}
	}
	#endregion
}

// 摄像机运动数据
[Serializable]
public class CameraAnimData
{
	// 终点值的引用
	public Vector3 mRelativekEndPos;
	// 动作曲线
	public AnimationCurve mAnimCurve ;
	// 使用的时长
	public float  mNeedTime;
	// 摄像机运动动作点
	public GameObject mEndPosObj;
	
	/// <summary>
	/// The default linear curve from (0,0) to (1,1) makes the rate equal to the time rate, so a new
	/// segment moves at constant speed.
	/// </summary>
	public CameraAnimData()
	{
		// curve是一个动作曲线
		mAnimCurve = AnimationCurve.Linear(0,0,1,1);
		
	}
	
	/// <summary>
	/// The marker gets a zero local position and rotation, so it starts exactly on the parent.
	/// </summary>
	public void CreateSelf(Transform parent, int index)
	{
		mEndPosObj = new GameObject("endPos" + index);
		mEndPosObj.transform.parent = parent;
		mEndPosObj.transform.localPosition = Vector3.zero;
		mEndPosObj.transform.localRotation = Quaternion.identity;
	}
	private void OnDrawGizmos()
	{
		if (mEndPosObj != null) {
			Gizmos.color = Color.green;
			Gizmos.DrawSphere(mEndPosObj.transform.position, 0.2f);
		}
	}
	
}
