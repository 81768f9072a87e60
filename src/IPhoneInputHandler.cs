/*
 * Plain data holders: the start and end of one swipe, and Inspector-tunable swipe thresholds.
 */
using UnityEngine;

public class Swipe
{
	public Vector3 start;
	public Vector3 end;
	public float startTime;
	public float endTime;
}

[System.Serializable]
public class SwipeInfo
{
	public float distanceMin = 0.1f;
	public float doubleTapDuration = 0.3f;
}
