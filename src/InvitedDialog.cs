/*
 * Popup that lists the players who invited the user, with one InvitedItem per entry in
 * FriendDataManager's invited list. Open shows and fills it, and FriendUI refills it while it is
 * active.
 */
using UnityEngine;
using System.Collections.Generic;

public class InvitedDialog : MonoBehaviour {
	[SerializeField] GameObject mInvitedItemGo;
	[SerializeField] UIGrid mGrid;
	FriendDataManager dataMgr;
	List<InvitedItem> mInvitedItems = new List<InvitedItem>();

	public void Open(){
		gameObject.SetActive (true);
		UpdateThisPanel ();
	}

	public void UpdateThisPanel(){
		dataMgr = FriendDataManager.Instance;
		UIUpdateItemUtility.UpdateItem<FriendData, InvitedItem>(dataMgr.InvitedDataList,
		                                                        mInvitedItems, mInvitedItemGo, mGrid.transform, mGrid);
	}

	public void OnClickClose(){
		gameObject.SetActive (false);
	}
}
