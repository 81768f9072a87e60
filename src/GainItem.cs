/*
 * Shows one gained item in the reward dialog: its icon and count, or a handbook icon for the
 * special item id.
 */
using UnityEngine;

public class GainItem : MonoBehaviour,IUtilityItem {

	private const int POKEX_ITEM_ID = 42001;
	
	public UILabel mNumgerLab;
	public UISprite mIconSpr;
	public UISprite mPokexIcon;
	
	public void Setup<D>(D data)
	{
		
		GainItemData itemData = (GainItemData)(object)data;
		// For this id, GainItemDialog's filtering stores a handbook ID in nNumber, so the count
		// shows 1 and nNumber selects the handbook entry.
		if(itemData.nItemId == POKEX_ITEM_ID)
		{
			mIconSpr.enabled = false;
			mPokexIcon.enabled = true;
			mNumgerLab.text = "1";
			
			ConfigElfhandbook pokexData = ConfigElfhandbook.GetByKey( itemData.nNumber);
			mPokexIcon.spriteName = pokexData.HandbookIcon;
			
		}
		else 
		{
			mIconSpr.enabled = true;
			mPokexIcon.enabled = false;

			mNumgerLab.text = itemData.nNumber.ToString();	
            AtlasManager.s_Instance.SetItemIconById(itemData.nItemId, mIconSpr, false);
		}
		
		gameObject.SetActive(true);
	}

	public void CloseSelf()
	{
		gameObject.SetActive (false);
	}

	
}
