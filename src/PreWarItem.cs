using UnityEngine;

/// <summary>
/// One pre-war item on offer: its icon, its price and how many the player holds, drawn at the
/// given scale over a background of the given alpha.
/// </summary>
public class PreWarItem : MonoBehaviour
{
	[SerializeField]
	UISprite mBackground;
	[SerializeField]
	UISprite mIcon;
	[SerializeField]
	GameObject mPriceObject;
	[SerializeField]
	UISprite mPriceIcon;
	[SerializeField]
	UILabel mPriceNum;
	[SerializeField]
	UILabel mRestCount;

	ConfigItem m_kItem;

	public void Init(ConfigItem item, bool bShowPrice, float scale, float alpha)
	{
		m_kItem = item;
		transform.localScale = Vector3.one * scale;
		mBackground.alpha = alpha;
		AtlasManager.s_Instance.SetItemIconById(item.ItemId, mIcon, false);

		NGUITools.SetActive(mPriceObject, bShowPrice);
		int priceID = 0;
		int priceNum = 0;
		PreWarPropManager.GetPrewarItemPriceInfo(item.ItemId, ref priceID, ref priceNum);
		AtlasManager.s_Instance.SetItemIconById(priceID, mPriceIcon, false);
		mPriceNum.text = "X" + priceNum;
	}

	public void UpdateRestPropCount()
	{
		mRestCount.text = PlayerItemManager.getItemNumById(m_kItem.ItemId).ToString();
	}
}
