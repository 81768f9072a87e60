using UnityEngine;

/// <summary>
/// A row of the friend page: a friend (with a delete button in edit mode) or a stranger (with an
/// add button). Either change asks the server, then the page refreshes.
/// </summary>
public class FriendItem : MonoBehaviour, IUtilityItem
{
	[SerializeField] UISprite mHeadPic;
	[SerializeField] UILabel mNickNameLabel;
	[SerializeField] UILabel mScoreLabel;
	[SerializeField] GameObject mDeleteBtn;
	[SerializeField] GameObject mAddBtn;
	FriendData mCacheData;

	public void Setup<D>(D data)
	{
		mCacheData = data as FriendData;
		FriendDataManager dataMgr = FriendDataManager.Instance;
		bool isStranger = dataMgr.StrangerDataList.Contains(mCacheData);
		mNickNameLabel.text = mCacheData.nickname;
		mScoreLabel.text = mCacheData.topScore.ToString();
		AtlasManager.s_Instance.SetHeadPic(mCacheData.head, mHeadPic);
		mAddBtn.SetActive(isStranger);
		mDeleteBtn.SetActive(!isStranger && dataMgr.IsEditMode);
		gameObject.SetActive(true);
	}

	public void CloseSelf()
	{
		gameObject.SetActive(false);
	}

	public void OnClickDelete()
	{
		FriendSysNetwork.Instance.DeleteFriend(mCacheData.uid, delegate() {
			UIMgr.Get<FriendUI>(UIPage.Friend).UpdateUI();
		});
	}

	public void OnClickAdd()
	{
		FriendSysNetwork.Instance.Invite(mCacheData.uid, delegate() {
			UIMgr.Get<FriendUI>(UIPage.Friend).UpdateUI();
		});
	}
}
