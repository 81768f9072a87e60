using System;
using UnityEngine;

/// <summary>
/// The pause panel's offer: one shop package with its name and price. Buying goes through
/// PackageInterface, and the callback gets whether it was bought.
/// </summary>
public class NewPausePackageDialog : MonoBehaviour
{
	[SerializeField]
	private UILabel mNameLabel;
	[SerializeField]
	private UILabel mPriceLabel;

	private int m_iShopId;
	private Action<bool> m_kCallBack;

	public void Open(int shopId, Action<bool> callBack)
	{
		m_iShopId = shopId;
		m_kCallBack = callBack;
		ConfigProductInfo product = ConfigProductInfo.GetByKey(ConfigShop.GetByKey(shopId).CodeIndex);
		mNameLabel.text = product.CostName;
		mPriceLabel.text = product.CostPrice + "元";
		gameObject.SetActive(true);
	}

	public void OnClickBuy()
	{
		PackageInterface.OpenByShopId(m_iShopId, m_kCallBack, CLICK_SOURCE.None);
	}
}
