using System;
using UnityEngine;

/// <summary>
/// Asks whether to buy what the player is short of: price, question and title, with a buy and a
/// cancel button. The callback gets true for buy, false for cancel or Escape.
/// </summary>
public class NotEnoughDialogMgr : BaseUI
{
	public UILabel mPriceLabel;
	public UILabel mContentLabel;
	public UILabel mTitleLabel;
	public UILabel mYesLabel;
	public UILabel mNoLabel;

	private Action<bool> m_kCallBack;

	public override void UpdateUI()
	{
	}

	public void OpenDialog(string price, string content, string title, string yesLabel, string noLabel, Action<bool> callBack)
	{
		Open();
		mPriceLabel.text = price;
		mContentLabel.text = content;
		mTitleLabel.text = title;
		mYesLabel.text = yesLabel;
		mNoLabel.text = noLabel;
		m_kCallBack = callBack;
	}

	public void OnClickYesBtn()
	{
		Answer(true);
	}

	public void OnClickNoBtn()
	{
		Answer(false);
	}

	public override void OnEscape()
	{
		Answer(false);
	}

	private void Answer(bool buy)
	{
		CloseAndNoOpenPreWind();
		if (m_kCallBack != null)
		{
			m_kCallBack(buy);
		}
	}
}
