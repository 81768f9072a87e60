/*
 * Row for one incoming invitation. Setup caches the player and shows the nickname and head
 * picture. Accepting or ignoring sends the request, then fetches the friend list again and redraws
 * FriendUI. A rejected accept never calls back, so it leaves the screen unchanged.
 */
using UnityEngine;

public class InvitedItem : MonoBehaviour, IUtilityItem {	
	[SerializeField] UISprite mHeadPic;
	[SerializeField] UILabel mNickNameLabel;
	FriendData mCacheData;
	FriendUI mFriendUI;
	
	public void Setup<D>(D data)
	{
		mCacheData = data as FriendData;
		mFriendUI = UIMgr.Get<FriendUI> (UIPage.Friend);
		mNickNameLabel.text = mCacheData.nickname;
		AtlasManager.s_Instance.SetHeadPic(mCacheData.head, mHeadPic);
		gameObject.SetActive (true);
	}

	public void CloseSelf(){
		gameObject.SetActive (false);
	}

	public void OnClickAddEachOther(){
		FriendSysNetwork.Instance.AcceptInvited (mCacheData.uid, delegate() {
			FriendSysNetwork.Instance.RequestFriendList(delegate() {
				mFriendUI.MyUpdate();
			});
		});
	}

	public void OnClickIgnore(){
		FriendSysNetwork.Instance.IgnoreInvite (mCacheData.uid, delegate() {
			FriendSysNetwork.Instance.RequestFriendList(delegate() {
				mFriendUI.MyUpdate();
			});
		});
	}
}
