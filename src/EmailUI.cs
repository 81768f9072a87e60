/*
 * Shows the mail list page. Refreshing it requests the list from the server, and when the response
 * arrives it rebuilds one EmailItem per mail, with a tip shown for an empty list.
 */
using System.Collections.Generic;
using UnityEngine;

public class EmailUI : BaseUI {

	[SerializeField]
	private GameObject mTipsGo;
	[SerializeField]
	private Transform mRoot;
	[SerializeField]
	public UIGrid mGrid;
	[SerializeField]
	private GameObject mSourceItemGo;

	private List<EmailItem> mItemList = new List<EmailItem>();
	
	[SerializeField]
	private Transform mShopTopBarParent;
	string ShopTopTabPrefabPath = "Prefabs/UI/Shop/ShopTopTab";
    
	void Awake()
	{
		// Adds the shop top bar from Resources and routes its return button to closing this page.
		GameObject topBarGo = NGUITools.AddChild (this.mShopTopBarParent.gameObject, Resources.Load (ShopTopTabPrefabPath, typeof(GameObject)) as GameObject);
		topBarGo.transform.localPosition = new Vector3 (46, -55, 0);
		topBarGo.GetComponent<ShopTopUI> ().InitReturnEvent (OnClickCloseBtn);
	}

	public override void UpdateUI()
	{
        EmailNetwork.s_Instance.RequestEmailList(UpdateEmailUI);
	}

	private void UpdateEmailUI()
	{
		List<EmailData> dataList = EmailDataMgr.s_Instance.EmailDataList;
		if(dataList.Count == 0){
			mTipsGo.SetActive (true);
		} else {
			mTipsGo.SetActive (false);
		}
		UIUpdateItemUtility.UpdateItem<EmailData,EmailItem>(dataList,mItemList,mSourceItemGo,mRoot,mGrid);
	}

	public void UpdateItemPosition(int startIndex,int amount)
	{
		int count = mItemList.Count;
		// Lowers every row from position startIndex on by amount; a positive amount moves rows
		// down and a negative one restores them. Because mail indices start at 1, mail 2 of 5
		// moves list entries 2 to 4.
		for (int i = startIndex; i < count; i ++)
        {		
			Vector3 pos = mItemList[i].transform.localPosition;
			pos.y -= amount;
			mItemList[i].transform.localPosition = pos;	
		}
	}
	
    public void OnClickCloseBtn()
    {
		Close ();
	}

    public override void OnEscape()
    {
        OnClickCloseBtn();
    }
}
