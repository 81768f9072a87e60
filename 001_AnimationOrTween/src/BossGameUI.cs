using UnityEngine;
using System.Collections;

/// <summary>
/// The boss fight's part of the in-run screen: a tip that flashes up for a second when a boss
/// attack hits the player.
/// </summary>
public class BossGameUI : MonoBehaviour
{
    public GameObject mBloodOutTips;

    void Awake()
    {
        mBloodOutTips.SetActive(false);
    }

    public void showBloodOutTips()
    {
        StopAllCoroutines();
        mBloodOutTips.SetActive(true);
        StartCoroutine(delayHide());
    }

    IEnumerator delayHide()
    {
        yield return new WaitForSeconds(1f);
        mBloodOutTips.SetActive(false);
    }
}
