/*
 * Sends the mail-related HTTP posts and turns their responses into updates of EmailDataMgr: the
 * mail count, the mail list, receiving a mail's prizes, marking a notice as read, and redeeming an
 * activation code. Each request stores its caller's callback in a field and hands a private
 * handler to DatacontrollerMgr. The handler parses error_code and data from the response table and
 * then calls that stored field, so a second request of the same kind made before the first
 * response replaces the callback for both. A null response table is treated as no network.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EmailNetwork {

	public static readonly EmailNetwork s_Instance = new EmailNetwork();
	
    const string REQ_EMAIL_LIST = "message/list";
    const string REQ_EMAIL_NUM = "message/number";
    const string RECV_ONE_EMAIL = "message/recv";
    const string CDKey = "common/cdkey";//激活码CDKEY
	
	private System.Action mEmailUICallBack;
	private System.Action mEmailNumberCallBack;
	private System.Action mReceiveMailCallBack;
    private System.Action<int> mOnCheckNotice;

	/// <summary>
	/// Builds a new table on every read, so callers can add mail_id to it without affecting other
	/// requests.
	/// </summary>
	private Hashtable getHashTable
    {
		get{
            Hashtable postData = new Hashtable();
			string userUID = UserInfoManager.s_Instance.UserUID;
		
			postData.Add("plat_id", GlobalConfig.GetPlatformId);
			postData.Add("channel_id", GlobalConfig.ChannelId);
			postData.Add("version", GlobalConfig.GetVersion);
			postData.Add("uid", userUID);
			return postData;
		}
	}

    /// <summary>
    /// 获取邮件数量
    /// </summary>
    /// <param name="act">Act.</param>
    public void RequestEmailNumber(System.Action act)
    {
		mEmailNumberCallBack = act;
        DatacontrollerMgr.shareInstance().PostMessage(REQ_EMAIL_NUM, new DelegatePesponse(EmailNumberBack), getHashTable, false);
	}

	private void EmailNumberBack(Hashtable ht)
    {
		if(ht != null)
        {
			int error_code = int.Parse (ht ["error_code"].ToString ());
			if(error_code == 0)
            {
				Hashtable data = (Hashtable)ht ["data"];
				int mail_count = int.Parse (data ["mail_count"].ToString ());
				EmailDataMgr.s_Instance.UpdateEmailNumber(mail_count);
            } else {
				GlobalConfig.MyDebugLog ("error code : " + error_code, Log_Type.Normal);
			}
			// Runs whether or not error_code is 0. When the server time has passed the stored
			// next-day stamp, the stamp moves to one second after 23:59:59 of the server time's
			// date and the local notification stats are cleared, so this reset happens at most
			// once per stored day.
			long server_time = long.Parse(ht["server_time"].ToString());
            if (server_time > GDM.GameData.NextDayTimeStamp)
            {
                System.DateTime serverTime = Utils.GetTime(server_time.ToString());
				System.DateTime date = new System.DateTime(serverTime.Year, serverTime.Month, serverTime.Day, 23, 59, 59);
				GDM.GameData.NextDayTimeStamp = (uint)(Utils.ConvertDateTimeInt(date) + 1);
				GDM.SaveGameData();
				GDM.LocalFriendData.ClearLocalNotificationStats();
				GDM.LocalFriendData.Save();
			}
        }
        else
        {
			GlobalConfig.MyDebugLog ("no network !", Log_Type.Normal);
			// With no response the count falls back to 0; the callback below runs in both cases.
			EmailDataMgr.s_Instance.UpdateEmailNumber(0);
		}
	
		if(mEmailNumberCallBack != null)
        {
			mEmailNumberCallBack ();
		}
	}

	public void RequestEmailList(System.Action act)
    {
		mEmailUICallBack = act;

        DatacontrollerMgr.shareInstance().PostMessage(REQ_EMAIL_LIST, new DelegatePesponse(EmailListBack), getHashTable, true);
    }

	private void EmailListBack(Hashtable ht)
    {
		if(ht != null)
        {
			
			int error_code = int.Parse (ht ["error_code"].ToString ());
			if(error_code == 0)
            {		
				JSONReader jReader = new JSONReader ();
				ArrayList data = (ArrayList)ht ["data"];
				ArrayList list  = jReader.GetArrayFromRawArrayWithType (data, typeof(EmailData));
				EmailDataMgr.s_Instance.UpdateEmailDataList(list);
			}
			// The callback runs for any response, including one with a nonzero error_code that
			// leaves the list unchanged, but not when there is no response.
			if(mEmailUICallBack != null)
            {
				mEmailUICallBack();
			}
		}
        else
        {
			GlobalConfig.MyDebugLog ("request email list error. no network !!", Log_Type.Error);
		}
	}

    /// <summary>
    /// Posts to the same endpoint as ReceiveOneEmail; the callback receives the server's
    /// error_code, or 16001 when no response arrives.
    /// </summary>
    public void CheckOneNotice(int noticeId,System.Action<int>act)
    {
        mOnCheckNotice = act;
        Hashtable postData = getHashTable;
        postData.Add("mail_id", noticeId);

        DatacontrollerMgr.shareInstance().PostMessage(RECV_ONE_EMAIL, new DelegatePesponse(OnCheckNoticeBack), postData, false);
    }
    private void OnCheckNoticeBack(Hashtable ht)
    {
        if (ht == null)
        {
            if (mOnCheckNotice != null)
                mOnCheckNotice(16001);
            return;
        }

        int errorCode = int.Parse(ht["error_code"].ToString());
       
        if (mOnCheckNotice != null)
            mOnCheckNotice(errorCode);
    }

	public void ReceiveOneEmail(int emailId,System.Action act)
    {
		mReceiveMailCallBack = act;
        Hashtable postData = getHashTable;
		postData.Add ("mail_id", emailId);

        DatacontrollerMgr.shareInstance().PostMessage(RECV_ONE_EMAIL, new DelegatePesponse(ReceiveOneEmailBack), postData, false);
    }

	private void ReceiveOneEmailBack(Hashtable ht)
    {
        if(ht != null)
        {
			int error_code = int.Parse (ht ["error_code"].ToString ());
			if(error_code == 0)
            {
				JSONReader jReader = new JSONReader ();
				ArrayList data = (ArrayList)ht ["data"];
				ArrayList list  = jReader.GetArrayFromRawArrayWithType (data, typeof(RecvEmailData));
				EmailDataMgr.s_Instance.UpdateRecvEmailDataList(list);
				// The callback runs only after a successful receive, once the prize list has been
				// stored.
				if(mReceiveMailCallBack != null)
                {
					mReceiveMailCallBack();
				}
			}
            else
            {
				GlobalConfig.MyDebugLog ("error code = " + error_code, Log_Type.Error);
			}

        }
        else
        {
			GlobalConfig.MyDebugLog("no network !",Log_Type.Error);
		}
    }
	
	public void RequestCDKeyAward(string cdkey)
    {
		// Unlike the other requests, this table carries only the uid and the code, without the
		// platform, channel and version fields.
		Hashtable postData = new Hashtable();
		string userUID = UserInfoManager.s_Instance.UserUID;
		postData.Add("uid",userUID);
		postData.Add("cdkey",cdkey);
        DatacontrollerMgr.shareInstance().PostMessage(CDKey, new DelegatePesponse(CDKeyAwardBack), postData, false);
    }

	private void CDKeyAwardBack(Hashtable ht)
    {
        if(ht != null)
        {
			int error_code= int.Parse (ht ["error_code"].ToString ());
			
			if(error_code == 0)
            {
				Hashtable data = (Hashtable)ht ["data"];
				JSONReader jReader = new JSONReader ();
				ArrayList list  = jReader.GetArrayFromRawArrayWithType ((ArrayList)data["list"], typeof(CDKeyData));
				List<GainItemData> gainitems = new List<GainItemData>();
				// Each decoded entry becomes one gained item of goodsid with count goodsnum. The
				// dialog opens only when at least one entry exists, and with its defaults it
				// grants the items as it opens.
				for(int i =0;i< list.Count;i++)
                {
					var cdKeyData = list[i] as CDKeyData;
					if(cdKeyData != null)
                    {
                    }

					GainItemData gainItem = new GainItemData(cdKeyData.goodsid,cdKeyData.goodsnum);
					gainitems.Add(gainItem);

					GDM.SaveGameData();

				}
				if(gainitems.Count > 0 ){
				
				UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).
					OpenGainItemDialog(gainitems,FlowReason.CDKeyGainItem);

				}

			} else if(error_code == 14001){
                // Codes 14001, 14002 and 14003 report that the key does not exist, is already
                // used, or has expired; any other nonzero code shows nothing.
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("CDKey不存在！", Strings.GetString(StringID.TIPS), "确定", null);
            } else if(error_code == 14002){
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("CDKey已被使用！", Strings.GetString(StringID.TIPS), "确定", null);
            } else if(error_code == 14003){
                UIMgr.Get<DialogPage>(UIPage.DialogPage).OpenOK("CDKey已过期！", Strings.GetString(StringID.TIPS), "确定", null);
            }

		}

    }

}

/// <summary>
/// Shape of one reward entry in an activation-code response, filled by JSONReader from the
/// data.list array.
/// </summary>
class CDKeyData:IBaseDataObject{
	public int goodsid {get;set;}
	
	public int goodsnum{get;set;}
	public string rewardname{get;set;}
}
