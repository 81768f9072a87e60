/*
 * Renders one row of the mail list, either a prize mail with a receive button or a notice that
 * expands and collapses in place. Setup picks the shape from the mail type. Receiving goes through
 * EmailNetwork, then opens the gain-item dialog with the stored prizes and reloads the list.
 * Expanding a notice reports the read to the server and asks EmailUI to push later rows down by a
 * fixed offset; collapsing undoes that offset.
 */
using UnityEngine;

public class EmailItem : MonoBehaviour,IUtilityItem
{
    const int g_Normal_Background_Height = 137;
    const int g_Adjust_Background_Height = 200;
    const int g_CheckButton_Y = -59;

    [SerializeField]
	private UISprite mBackground;
	[SerializeField]
	private UILabel mTitleLab;
    [SerializeField]
    private UILabel mContentLab;
    [SerializeField]
	private UILabel mNoticeContentLab;
	[SerializeField]
	private UILabel mLimitTimeLab;
	[SerializeField]
	private UILabel mPrizeCountLab;
	[SerializeField]
	private GameObject mGetBtn;
	[SerializeField]
	private GameObject mCheckBtn;

	[SerializeField]
	private GameObject mUp;
	[SerializeField]
	private GameObject mDomn;

	[SerializeField]
	private UISprite mIconSpr;
	[SerializeField]
	private GameObject mLine;
	private int mItemIndex = -1;
	private int mMailId;
    private bool bIsChecking;
    /// <summary>
    /// Stays true until a check response returns code 0, or 16001, which EmailNetwork reports when
    /// no response arrived; after that, expanding no longer contacts the server.
    /// </summary>
    bool IsNeedSendCheckNoticeMessage = true;
	bool IsGetting;

	public void Setup<D>(D data)
	{
		gameObject.SetActive(true);
		EmailData mailData = (EmailData)(object)data;
		mItemIndex = mailData.index;

		mMailId = mailData.id;
	
		// Mail type 2 is shown as a notice with no prize count; every other type is shown as a
		// prize mail.
		if (mailData.mail_type == 2)
		{
			SetNoticeItemShape();
			mNoticeContentLab.text = mailData.content;
			mPrizeCountLab.gameObject.SetActive(false);
		}
        else
		{
			SetEmailItemShape ();
			mContentLab.text = mailData.content;
			mPrizeCountLab.gameObject.SetActive(true);
			mPrizeCountLab.text = mailData.prize_count.ToString();
            AtlasManager.s_Instance.SetItemIconById(mailData.prize_id, mIconSpr, false);
		}
		mTitleLab.text = mailData.title;
		mLimitTimeLab.text = getFormatTimeString(mailData.leave_time);	
		
	}

	private void SetEmailItemShape()
	{
		mLine.SetActive (false);

		mBackground.height = g_Normal_Background_Height;

		mNoticeContentLab.gameObject.SetActive (false);
		mContentLab.gameObject.SetActive (true);
   
		mCheckBtn.SetActive (false);
		mGetBtn.SetActive (true);
	
	}

	private void SetNoticeItemShape()
	{
		mIconSpr.spriteName = "Horn";
		mUp.SetActive (false);
		mDomn.SetActive (true);
		mLine.SetActive (false);

		mBackground.height = g_Normal_Background_Height;

		mNoticeContentLab.gameObject.SetActive (false);
		mContentLab.gameObject.SetActive (false);
		mCheckBtn.SetActive (true);
		mGetBtn.SetActive (false);
		
		bIsChecking = false;
	}

	private string getFormatTimeString(int seconds)
	{
		const int  DAY = 24* 60 * 60;

        // Splits seconds into days, hours and minutes and drops leftover seconds; for example
        // 90061 gives 1 day, 1 hour and 1 minute, rendered as 1天1小时1分.
        int day = seconds / DAY;
		int hour = (seconds - day * DAY) / 3600;
		int minute = (seconds - day * DAY - hour * 3600) / 60;

		return day + "天" + hour + "小时" +minute+"分";
	}

	public void OnClickGetBtn()
    {   
		// Guards against a second receive request while one is still pending.
		if (!IsGetting) {
			IsGetting = true;
			EmailNetwork.s_Instance.ReceiveOneEmail (mMailId,OnNetComplete);
		}
	}

	private void OnNetComplete()
	{
		IsGetting = false;

		UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).
						OpenGainItemDialog(EmailDataMgr.s_Instance.EmailGainItems,FlowReason.EmailReceive);
		
		UIMgr.Get (UIPage.Email).UpdateUI ();


	}
	
	public void OnClickCheckBtn()
	{
		if (!bIsChecking) {
			OnCheckNotice ();
		} else {
			OnUnCheck();
		}

	}

	private void OnCheckNotice()
	{
        if (IsNeedSendCheckNoticeMessage)
        {
            EmailNetwork.s_Instance.CheckOneNotice(mMailId, OnCheckNoticeNetBack);     
        }
        // The expanded background is 337 high while the rows below shift by 200, which is the
        // difference from the collapsed height of 137.
        bIsChecking = true;


        mBackground.height = 337;
		mNoticeContentLab.gameObject.SetActive (true);
		mUp.SetActive (true);
		mDomn.SetActive (false);
		mLine.SetActive (true);
		EmailUI ui = UIMgr.Get (UIPage.Email) as EmailUI;
		ui.UpdateItemPosition (mItemIndex,g_Adjust_Background_Height);
	}
    void OnCheckNoticeNetBack(int errorCode)
    {
        IsNeedSendCheckNoticeMessage = !(errorCode == 16001 || errorCode == 0);
    }
	private void OnUnCheck()
	{
		bIsChecking = false;
		SetNoticeItemShape ();
		EmailUI ui = UIMgr.Get (UIPage.Email) as EmailUI;
		ui.UpdateItemPosition (mItemIndex,-g_Adjust_Background_Height);
	}



	public void CloseSelf()
	{
		gameObject.SetActive (false);
	}

}
