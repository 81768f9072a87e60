/*
 * Search popup for adding a friend by ID. Open clears the input, hides the result and disables
 * Add. OnSubmit shows the found player and enables Add, or shows a tip when nothing came back.
 * OnClickAdd invites the ID left in the result label by the last successful search, then reloads
 * the friend screen and closes.
 */
using UnityEngine;

public class SearchFriendDialog : MonoBehaviour {
	[SerializeField] UIInput mInput;
	[SerializeField] UILabel mFriendIdLabel;
	[SerializeField] UILabel mNickNameLable;
	[SerializeField] UILabel mTipsLabel;
	[SerializeField] UISprite mHeadPic;
	[SerializeField] GameObject mResultRootGo;
	[SerializeField] UIButton mAddButton;
	
	public void Open(){
		// 清空查询内容，重置
		mInput.value = string.Empty;
		mTipsLabel.gameObject.SetActive (false);
		gameObject.SetActive (true);
		mResultRootGo.SetActive (false);
		mAddButton.isEnabled = false;
	}

	public void Close(){
		gameObject.SetActive (false);
	}

	public void OnSubmit(){
		string idStr = mInput.value;
		// This callback runs for a found player (code 0), or with null data when no reply came,
		// which shows "Network error!".
		FriendSysNetwork.Instance.Search (idStr, delegate(FriendData data, int errorCode) {
			if (data != null && errorCode == 0) {
				mResultRootGo.SetActive(true);
				mTipsLabel.gameObject.SetActive (false);
				mAddButton.isEnabled = true;
				// 数据存储,执行赋值操作
				mNickNameLable.text = data.nickname;
				mFriendIdLabel.text = data.uid;
				AtlasManager.s_Instance.SetHeadPic(data.head, mHeadPic);
			}else{
				mAddButton.isEnabled = false;
				mTipsLabel.gameObject.SetActive (true);
				mResultRootGo.SetActive(false);
				if(data == null) mTipsLabel.text = "网络错误！";
				else mTipsLabel.text = "请确认好友ID是否输入正确。";
			}
		});
	}

	public void OnClickAdd()
	{
		// After the invite reply, UpdateUI fetches the friend list again before the popup closes.
		FriendSysNetwork.Instance.Invite (mFriendIdLabel.text, delegate {
			UIMgr.Get<FriendUI>(UIPage.Friend).UpdateUI();
			Close();
		});
	}

	public void OnClickBack()
	{
		Close ();
	}

}
