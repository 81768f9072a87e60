using System;
using System.Collections.Generic;

/// <summary>
/// Sells a shop package for real money through ThirdPaymentMgr. Only when the purchase is reported
/// paid are the package's goods granted and the package kept as bought; the callback gets whether
/// it was bought. A good with no shop row or product is not sold (false).
/// </summary>
public class PackageInterface
{
	private const int PAY_METHOD_ID = 100001;
	private const int FULL_PRICE = 100;

	public static void OpenByElfId(int elfId, Action<bool> callBack, CLICK_SOURCE source)
	{
		OpenByShopId(ShopMgr.GetShopIdByElfId(elfId), callBack, source);
	}

	public static void OpenByShopId(int shopId, Action<bool> callBack, CLICK_SOURCE source)
	{
		ConfigShop shop = ConfigShop.GetByKey(shopId);
		ConfigProductInfo product = shop == null ? null : ConfigProductInfo.GetByKey(shop.CodeIndex);
		if (product == null)
		{
			GlobalConfig.MyDebugLog("PackageInterface: good " + shopId + " is not sold", Log_Type.Error);
			if (callBack != null)
			{
				callBack(false);
			}
			return;
		}

		ThirdPaymentMgr.PurchaseProduct(product.ProductId, (bool bought) =>
		{
			if (bought)
			{
				foreach (KeyValuePair<int, int> item in PlayerItemManager.GetItemsListByPrizeId(shopId))
				{
					PlayerItemManager.AddItem(item.Key, item.Value, FlowReason.RMBBuy);
				}
				GDM.GameData.BoughtGoodsId.Add(shopId);
				GDM.SaveGameData();
			}
			if (callBack != null)
			{
				callBack(bought);
			}
		}, PAY_METHOD_ID, FULL_PRICE);
	}
}
