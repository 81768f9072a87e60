/*
 * Pops up the list of items a player just gained and grants them to the inventory, either as the
 * dialog opens or only when it closes. Every overload converts its input into GainItemData and
 * ends in the list version. That version lays out a grid of at most three items per row, resizes
 * the backgrounds to fit, and closes the dialog at once when the first item is a pet. If any item
 * is a mystery card, the close callback goes to PlayerItemManager.AddItem instead of running when
 * the dialog closes.
 */
using System;
using System.Collections.Generic;

using UnityEngine;


public class GainItemData
{
	public int nItemId;
	public int nNumber;
	
	public GainItemData(int itemId,int number)
	{
		nItemId = itemId;
		nNumber = number;
	}
}
public class GainItemDialog : BaseUI
{

	private const int g_Offset_Background = 160;
	private const int g_Count_Perline = 3;
	private const int POKEX_ITEM_ID = 42001;


	public Transform mBottomLine;
	public GameObject mSourceItemGo;
	public UISprite mBackground1;
	public UISprite mBackground2;
	public UIGrid mGrid;
    private FlowReason mReson;
	//是否包含神秘卡 如果是神秘卡需要在关闭掷骰子界面后才弹出得道界面
	private bool bContainMysteryCard = false;
	//关闭界面直接得道物品
	private bool mIsGetItemOnClose = false;
	public List<GainItem> mItemList = new List<GainItem>();
    List<GainItemData> mCacheData = new List<GainItemData>();
	private System.Action mCloseCallBack;
	public override void UpdateUI() { }

    public void OpenGainItemDialog(List<KeyValuePair<int, int>> realPrizes, FlowReason reason = FlowReason.UnKnow, bool IsGetItemOnClose = false, Action kCallback = null)
    {
        List<GainItemData> kData = new List<GainItemData>();

        foreach (KeyValuePair<int, int> kKeyValue in realPrizes)
        {
            GainItemData kTemp = new GainItemData(kKeyValue.Key, kKeyValue.Value);
            kData.Add(kTemp);
        }

        OpenGainItemDialog(kData, reason, IsGetItemOnClose, kCallback);
    }

    public void OpenGainItemDialog(Dictionary<int, int> realPrizes, FlowReason reason = FlowReason.UnKnow, bool IsGetItemOnClose = false, Action kCallback = null)
    {
        List<GainItemData> kData = new List<GainItemData>();

        foreach (KeyValuePair<int, int> kKeyValue in realPrizes)
        {
            GainItemData kTemp = new GainItemData(kKeyValue.Key, kKeyValue.Value);
            kData.Add(kTemp);
        }

        OpenGainItemDialog(kData, reason, IsGetItemOnClose, kCallback);
    }

	public void OpenGainItemDialog(int itemid,int num,FlowReason reason = FlowReason.UnKnow, bool IsGetItemOnClose = false, Action kCallback = null)
	{
		GainItemData gainItem = new GainItemData (itemid, num);
		List<GainItemData> dataList = new List<GainItemData> ();
		dataList.Add (gainItem);
		OpenGainItemDialog (dataList,reason,IsGetItemOnClose,kCallback);
	}


	private bool ContainMysteryCard(List<GainItemData> data)
	{
		for(int i = 0; i<data.Count; i++)
		{
			GainItemData itemdata = data[i];
			ConfigItem item = PlayerItemManager.getItemDataById(itemdata.nItemId);
			if(item.ItemType == (int)PLAYER_ITEM_TYPE.MYSTERY_CARD)
			{
				return true;
			}
		}
		return false;
	}
	public void OpenGainItemDialog(List<GainItemData> dataList,FlowReason reason = FlowReason.UnKnow, bool IsGetItemOnClose = false, Action onClose = null)
	{
		base.Open();

        mCloseCallBack = onClose;
        mReson = reason;
		// The unfiltered list is the one kept and granted; only the display list from
		// FilterPokexedItem is turned into rows.
		mCacheData = dataList;
		mIsGetItemOnClose = IsGetItemOnClose;
		bContainMysteryCard = ContainMysteryCard(dataList);
		List<GainItemData> cashlist = FilterPokexedItem (dataList);

		UIUpdateItemUtility.UpdateItem<GainItemData, GainItem>(cashlist, mItemList, mSourceItemGo, mGrid.transform, mGrid);
		
		
		int count = cashlist.Count;
		// Rounds up to whole rows: 7 items give 3 rows, 3 wide, 125 apart; 2 items give one row 2
		// wide.
		int lineCount =  count % g_Count_Perline == 0 ? count / g_Count_Perline : count /g_Count_Perline + 1;
		
		mGrid.enabled = true;
		if(lineCount > 1)
		{
			mGrid.maxPerLine = g_Count_Perline;
			mGrid.cellHeight = 125;
		}
		else
		{
			mGrid.maxPerLine = count;
			mGrid.cellHeight = 0;
		}
		
		
		mGrid.Reposition();
		Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(mGrid.transform);
		Vector3 size = bounds.size;

		// With a grid 250 high, the backgrounds become 510 and 410 high and the bottom line sits
		// at y = -125.
		mBackground1.height = (int)size.y + g_Offset_Background + 100;//由于神秘卡显示有延迟，所以提前设置下长度，不然会出现显示模糊的问题
		

		mBackground2.height = (int)size.y + g_Offset_Background;

		Vector3 linePos = mBottomLine.localPosition ;
		linePos.y = -size.y + g_Offset_Background - 35;

		mBottomLine.localPosition = linePos;


		if(!IsGetItemOnClose)
		{
			RealGetItem(dataList);
		}

		autoClose(dataList);


	}

	/// <summary>
	/// get a full pokex if got one caked pokex
	/// </summary>
	/// <returns>The with pokex.</returns>
	/// <param name="dataList">Data list.</param>
	private List<GainItemData> FilterPokexedItem(List<GainItemData> dataList){
		// Removes every entry with the special item id and sums their counts. It then adds back
		// one entry per unit for each handbook that is neither active nor full, storing the
		// handbook ID in nNumber. With 2 units and one eligible handbook, one entry is shown and
		// the other unit is left out of the display.
		List<GainItemData> cashedlist = new List<GainItemData>();
		int givenPokexCount = 0;
		for(int i= 0;i<dataList.Count; i++){

			if(dataList[i].nItemId == POKEX_ITEM_ID){
				givenPokexCount += dataList[i].nNumber;
			}else{
				cashedlist.Add(dataList[i]);
			}
		}

		if(givenPokexCount > 0){//find a pokex could be turn into item
			for(int i= 0; i<ConfigElfhandbook.datas.Length; i++){
				if(givenPokexCount > 0 &&
				   !PokedexMgr.IsActive(ConfigElfhandbook.datas[i].ElfhandbookID) &&
				   !PokedexMgr.IsFull(ConfigElfhandbook.datas[i].ElfhandbookID))
				{
					cashedlist.Add(new GainItemData(POKEX_ITEM_ID,ConfigElfhandbook.datas [i].ElfhandbookID));
					givenPokexCount--;
				}
			}
		}

		return cashedlist;
	}

	private void autoClose(List<GainItemData> dataList)
	{
		// Only the first item's type is checked; a pet there closes the dialog right after it
		// opens.
		if(dataList != null && dataList.Count > 0){
			int itemid = dataList[0].nItemId;
			var type = PlayerItemManager.GetItemType(itemid);
			if(type == PLAYER_ITEM_TYPE.PET)
			{
				OnClickCloseBtn();
			}
		}
	}
	public void OnClickCloseBtn()
	{
		gameObject.SetActive (false);

		UIMgr.MoveBehind (this);
		if(mIsGetItemOnClose)
		{
			RealGetItem(mCacheData);
		}

		// With a mystery card the callback is not run here; RealGetItem hands it to AddItem
		// instead.
		if(mCloseCallBack != null && !bContainMysteryCard)
		{
			mCloseCallBack ();
			mCloseCallBack = null;
		}
			
		
	}

	

	private void RealGetItem(List<GainItemData> list)
	{
		for(int i =0;i<list.Count ;i++)
		{
			
            PlayerItemManager.AddItem(list[i].nItemId, list[i].nNumber, mReson,bContainMysteryCard ? mCloseCallBack : null);

		}
        // Saves all game data once, after every item has been added.
        GDM.SaveAll();
	}
	
	public override void OnEscape()
	{
		OnClickCloseBtn ();
	}
}
