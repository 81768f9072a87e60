/*
 * Drives the friend screen. UpdateUI asks the server for the friend list, and its callback
 * MyUpdate redraws the friend grid, the stranger grid and, if open, the invited panel, all from
 * FriendDataManager. The friend count is compared with the ConditionValue of the current reward
 * task to fill the progress bar and to decide whether the daily reward button is enabled. Because
 * UpdateUI is what sets dataMgr, it must run before MyUpdate or the button handlers.
 */
using UnityEngine;
using System.Collections.Generic;
using DataStruct;

public class FriendUI :BaseUI 
{
	#region Unity_Editor_Bind_Data
	[SerializeField] GameObject mFriendItemGo;
	[SerializeField] GameObject mStrangerItemGo;
	[SerializeField] UILabel mMyIDLabel;
	[SerializeField] UILabel mInvitedCountLabel;
	[SerializeField] UIGrid mFriendGrid;
	[SerializeField] UISlider mFriendNumberSlider;
	[SerializeField] UILabel mNumberLabel;
	[SerializeField] UIButton mGetFriendRewardBtn;
	[SerializeField] UISprite mRewardIcon;
	[SerializeField] UILabel mRewardNumber;
	[SerializeField] UIGrid mStrangerGrid;
	[SerializeField] SearchFriendDialog mSeachFriendPanel;
	[SerializeField] InvitedDialog mInvitedListPanel;
	[SerializeField] GameObject mNoFriendRoot;
	[SerializeField] GameObject mWeiXinInvite;
	[SerializeField] Transform mShopTopBarParent;
	#endregion

	FriendDataManager dataMgr;
	List<FriendItem> mFriendItemList = new List<FriendItem> ();
	List<FriendItem> mStrangerItemList = new List<FriendItem> ();
	string ShopTopTabPrefabPath = "Prefabs/UI/Shop/ShopTopTab";

	/// <summary>
	/// The reward button stays disabled until the server data has arrived and UpdateFriend has
	/// checked the conditions.
	/// </summary>
	void Awake(){
		//设置这个属性为否，意味着，领取奖励按钮先禁用。
		mGetFriendRewardBtn.isEnabled = false;
	}

	public override void UpdateUI(){
		dataMgr = FriendDataManager.Instance;
		FriendSysNetwork.Instance.RequestFriendList (MyUpdate);

        // The WeChat invite button shows only when this is not the operator build, WeChat invites
        // are allowed, and the push-gift flag is on.
        NGUITools.SetActive(mWeiXinInvite.gameObject, !SkyNet.IsOperatorVersion() && SkyNet.CanShowWeChatInvite() && PushGiftManager.Instance.Show_WeChatInvite);
    }

	/// <summary>
	/// Redraws from the cached manager data without a server request; it is the callback for the
	/// friend-list request.
	/// </summary>
	public void MyUpdate(){
		//三部分数据：玩家朋友表，别人的表 ， 系统陌生表
		UpdateFriend ();
		UpdateStranger ();
		if (mInvitedListPanel.gameObject.activeInHierarchy) {
			mInvitedListPanel.UpdateThisPanel ();
		}
	}

	//更新好友的表
	private void UpdateFriend(){
		List<FriendData> friendDataList = dataMgr.FriendDataList;
		// UIUpdateItemUtility fills one FriendItem row per FriendData under the grid, using the
		// template object.
		UIUpdateItemUtility.UpdateItem<FriendData, FriendItem>(friendDataList, mFriendItemList, mFriendItemGo, mFriendGrid.transform, mFriendGrid);
		//设置当没有好友，会提示
		mNoFriendRoot.SetActive(friendDataList.Count <= 0);
		//配置获取每日奖励
		ConfigTask currentTask = dataMgr.RewardDataList[dataMgr.CurrentRewardIndex];
		//我的数据，预先设置，防止无数据
		FriendData myData = dataMgr.MyInfo;
		// The ID label stays unchanged until the player's own data has loaded.
		if (myData != null)
		{
			mMyIDLabel.text = myData.uid;
		}
		//设置别人请求我的数量。缓存应用
		mInvitedCountLabel.gameObject.SetActive(dataMgr.nInvitedCount > 0); 
		mInvitedCountLabel.text = dataMgr.nInvitedCount + "";
		//设置好友数量
		mNumberLabel.text = dataMgr.nFriendCount + "/" + currentTask.ConditionValue;
		// Example: 3 friends with ConditionValue "5" gives the label "3/5" and the slider value
		// 0.6. The button is enabled only from 5 friends on, and only while the reward is not
		// finished.
		mFriendNumberSlider.value = dataMgr.nFriendCount / float.Parse(currentTask.ConditionValue);
		//领取每日交友奖励？
		mGetFriendRewardBtn.isEnabled = dataMgr.nFriendCount >= int.Parse(currentTask.ConditionValue) && !dataMgr.IsRewardFinish;
		//配置奖励图标
        AtlasManager.s_Instance.SetItemIconById(currentTask.TaskRewardId,mRewardIcon, false);
		mRewardNumber.text = string.Empty + currentTask.TaskRewardNum;
	}

	//陌生表
	private void UpdateStranger(){
		UIUpdateItemUtility.UpdateItem<FriendData, FriendItem>(dataMgr.StrangerDataList, mStrangerItemList, mStrangerItemGo, mStrangerGrid.transform, mStrangerGrid);
	}

	#region Button_Temp_Part
	public void OnClickSearchBtn()
	{
		mSeachFriendPanel.Open ();
	}

	public void OnClickCheckInvited(){
		mInvitedListPanel.Open ();
	}

	public void OnClickSendWeChatInvite()
	{
		if (SkyNet.isWeixinTimelineSupported())
		{
			SkyNet.wechat_Invite_SkyNet(UserInfoManager.s_Instance.UserUID);
		}
		DsTrack.MyCustomEventFlow (EventType.UserFlow.ToString(),
		                           REPROT_BUTTON_CLICK_TYPE.WeChat_Invite_Button.ToString(), string.Empty);
	}
	#endregion

	/// <summary>
	/// Grants the current task's reward through the gain dialog, moves the saved reward index to
	/// the next entry, and redraws the friend section.
	/// </summary>
	public void OnClickRewardBtn()
	{
		ConfigTask ct = dataMgr.RewardDataList[dataMgr.CurrentRewardIndex];
		UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OpenGainItemDialog(ct.TaskRewardId, ct.TaskRewardNum, FlowReason.FriendReward, true, null);
		GDM.GameData.CurrentFriendRewardIndex++;
		UpdateFriend ();
	}

	public void OnClickCloseBtn()
	{
		this.Close ();
	}

	/// <summary>
	/// Toggling edit mode redraws both lists and the invited panel from the cached data.
	/// </summary>
	public void OnClickEditBtn()
	{
		dataMgr.IsEditMode = !dataMgr.IsEditMode;
		MyUpdate ();
	}
}
