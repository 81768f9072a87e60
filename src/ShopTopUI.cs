using System;
using UnityEngine;

/// <summary>
/// The shop's top bar that pages add at run time; its return button runs what the page set.
/// </summary>
public class ShopTopUI : MonoBehaviour
{
	private Action mOnReturn;

	public void InitReturnEvent(Action onReturn)
	{
		mOnReturn = onReturn;
	}

	public void OnClickReturnBtn()
	{
		if (mOnReturn != null)
		{
			mOnReturn();
		}
	}
}
