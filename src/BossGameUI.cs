using UnityEngine;

/// <summary>
/// The boss fight's overlay: the screen flashes red when a boss attack hits the player.
/// </summary>
public class BossGameUI : MonoBehaviour
{
	[SerializeField]
	TweenAlpha mBloodOutTips;

	public void showBloodOutTips()
	{
		NGUITools.SetActive(mBloodOutTips.gameObject, true);
		mBloodOutTips.ResetToBeginning();
		mBloodOutTips.PlayForward();
	}
}
