/// <summary>
/// Shop goods. A good's GoodsId is the ConfigReward id of the package it sells.
/// </summary>
public class ShopMgr
{
	/// <summary>
	/// What has been bought, kept in the save (GameData.BoughtGoodsId). A package is sold once.
	/// </summary>
	public static class ShopData
	{
		public static bool IsGoodIdBoughtOverTime(int goodsId)
		{
			return GDM.GameData.BoughtGoodsId.Contains(goodsId);
		}
	}

	/// <summary>
	/// The elf a package holds, or -1 when it holds none.
	/// </summary>
	public static int GetElfIdByShopId(int shopId)
	{
		ConfigReward reward = ConfigReward.GetByKey(shopId);
		if (reward != null)
		{
			foreach (string id in reward.GoodsId.Split(';'))
			{
				if (PlayerItemManager.GetItemType(int.Parse(id)) == PLAYER_ITEM_TYPE.ELF)
				{
					return int.Parse(id);
				}
			}
		}
		return -1;
	}

	/// <summary>
	/// The first good in the shop whose package holds the elf, or 0 when none does.
	/// </summary>
	public static int GetShopIdByElfId(int elfId)
	{
		foreach (ConfigShop shop in ConfigShop.datas)
		{
			if (GetElfIdByShopId(shop.GoodsId) == elfId)
			{
				return shop.GoodsId;
			}
		}
		return 0;
	}
}
