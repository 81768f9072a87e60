using UnityEngine;

public class InvitedItem : MonoBehaviour, IUtilityItem {	
	[SerializeField] UISprite mHeadPic;
	[SerializeField] UILabel mNickNameLabel;
	FriendData mChacheData;
	FriendUI mFriendUI;
	
	public void Setup<D>(D data)
	{
		mChacheData = data as FriendData;
		mFriendUI = UIMgr.Get<FriendUI> (UIPage.Friend);
		mNickNameLabel.text = mChacheData.nickname;
		AtlasManager.s_Instance.SetHeadPic(mChacheData.head, mHeadPic);
		gameObject.SetActive (true);
	}

	public void CloseSelf(){
		gameObject.SetActive (false);
	}

	public void OnClickAddEachOther(){
		FriendSysNetwork.Instance.AcceptInvited (mChacheData.uid, delegate() {
			FriendSysNetwork.Instance.RequestFriendList(delegate() {
				mFriendUI.MyUpdate();
			});
		});
	}

	public void OnClickIgnore(){
		FriendSysNetwork.Instance.IgnoreInvite (mChacheData.uid, delegate() {
			FriendSysNetwork.Instance.RequestFriendList(delegate() {
				mFriendUI.MyUpdate();
			});
		});
	}
}
