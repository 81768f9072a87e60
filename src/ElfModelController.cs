using System.Collections;
using UnityEngine;

/// <summary>
/// Plays an elf model shown on a page: while idling, one of its idle clips (Idle01-Idle03) after
/// another, picked at random, until StopIdle.
/// </summary>
[RequireComponent(typeof(Animation))]
public class ElfModelController : MonoBehaviour
{
	public void StartIdleRandom()
	{
		StopIdle();
		StartCoroutine("IdleRandom");
	}

	public void StopIdle()
	{
		StopCoroutine("IdleRandom");
		animation.Stop();
	}

	IEnumerator IdleRandom()
	{
		while (true)
		{
			string clip = ((Pet_Animation_type)Random.Range((int)Pet_Animation_type.Idle01, (int)Pet_Animation_type.Idle03 + 1)).ToString();
			animation.Play(clip);
			yield return new WaitForSeconds(animation[clip].length);
		}
	}
}
