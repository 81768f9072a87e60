using UnityEngine;

/// <summary>
/// The page shown when a run is over, with the seer beans the player holds. Open(true) on a page
/// already showing redraws it in place, as when a duplicate card piece has just turned into beans.
/// </summary>
public class NewGameResultUI : BaseUI
{
	private const int BEAN_ITEM_ID = 11001;

	public UILabel mBeanLab;

	public void Open(bool bRefresh)
	{
		if (bRefresh && gameObject.activeSelf)
		{
			UpdateUI();
		}
		else
		{
			base.Open();
		}
	}

	public override void UpdateUI()
	{
		mBeanLab.text = PlayerItemManager.getItemNumById(BEAN_ITEM_ID).ToString();
	}
}
