using UnityEngine;

/// <summary>
/// The pre-war items (ConfigItem type 34, ids 34000 + PRE_WAR_TYPE): their price, and the
/// head-start ones a run spends and applies at its start.
/// </summary>
public class PreWarPropManager
{
	private const int PRE_WAR_ITEM_ID_BASE = 34000;

	/// <summary>
	/// Set when the run was started from the pre-war page, where the offer was already seen.
	/// </summary>
	public static bool StartGameWithSeeingPrewar;

	/// <summary>
	/// The price from ItemDes, "priceItemId_priceNum".
	/// </summary>
	public static void GetPrewarItemPriceInfo(int itemId, ref int priceID, ref int priceNum)
	{
		string[] price = ConfigItem.GetByKey(itemId).ItemDes.Split('_');
		priceID = int.Parse(price[0]);
		priceNum = int.Parse(price[1]);
	}

	/// <summary>
	/// Spends one of the item if the player owns it and applies it: the sprint and the double coins
	/// last their ItemDistance metres, the score ball raises the ratio to its ItemValue.
	/// </summary>
	public static void UsePreWarItem(PRE_WAR_TYPE type)
	{
		int itemId = PRE_WAR_ITEM_ID_BASE + (int)type;
		PlayerItemManager.MinusItem(itemId, 1, true, false, FlowReason.UseInGameProp, delegate(bool used)
		{
			if (!used)
			{
				return;
			}
			ConfigItem item = ConfigItem.GetByKey(itemId);
			PlayerProperty player = GameControl.Instance.mPlayerProperty;
			switch (type)
			{
				case PRE_WAR_TYPE.HEAD_START:
					player.SuperSpeed.SetLastDistance(itemId, item.ItemDistance, true);
					break;
				case PRE_WAR_TYPE.HEAD_SCORE:
					player.pointRatioMgr.SetLv(item.ItemValue);
					break;
				case PRE_WAR_TYPE.HEAD_DOUBLE_COIN:
					player.BeanMulti.SetLastDistance(itemId, item.ItemDistance, true);
					break;
			}
		});
	}
}
