using System;
using System.Collections.Generic;

/// <summary>
/// The player's items: how many of each item id, kept in GDM.GameData.ItemNums. A skin item also
/// unlocks its skin (ItemValue), a handbook item (42001) activates that many cards. An id with no
/// ConfigItem row is not an item and is not granted.
/// </summary>
public class PlayerItemManager
{
	public static int getItemNumById(int itemId)
	{
		int count;
		GDM.GameData.ItemNums.TryGetValue(itemId, out count);
		return count;
	}

	public static ConfigItem getItemDataById(int itemId)
	{
		return ConfigItem.GetByKey(itemId);
	}

	public static PLAYER_ITEM_TYPE GetItemType(int itemId)
	{
		ConfigItem data = getItemDataById(itemId);
		return data == null ? 0 : (PLAYER_ITEM_TYPE)data.ItemType;
	}

	/// <summary>
	/// Adds to the counts in memory; the callers save. done runs after the grant.
	/// </summary>
	public static void AddItem(int itemId, int num, FlowReason reason, Action done = null)
	{
		ConfigItem data = getItemDataById(itemId);
		if (data == null)
		{
			GlobalConfig.MyDebugLog("PlayerItemManager.AddItem: no item " + itemId, Log_Type.Error);
		}
		else
		{
			int after = getItemNumById(itemId) + num;
			GDM.GameData.ItemNums[itemId] = after;
			if (data.ItemType == (int)PLAYER_ITEM_TYPE.ELF_SKIN && !GDM.GameData.UnLockedSkinId.Contains(data.ItemValue))
			{
				GDM.GameData.UnLockedSkinId.Add(data.ItemValue);
			}
			if (itemId == PokedexMgr.POKEX_ITEM_ID)
			{
				PokedexMgr.AddElfhandbook(num);
			}
			DsTrack.MyItemFlow(data.ItemType, itemId, after, num, (int)reason);
		}
		if (done != null)
		{
			done();
		}
	}

	/// <summary>
	/// Spends num of the item and calls done(true); with fewer than num nothing is spent and
	/// done(false) is called. bSave saves at once; bSilent leaves the spending untracked. buyScene
	/// names where a shortage came from; no purchase is offered here.
	/// </summary>
	public static void MinusItem(int itemId, int num, bool bSave, bool bSilent, FlowReason reason, Action<bool> done, COMMERCIAL_BUY_SCENE buyScene = COMMERCIAL_BUY_SCENE.None)
	{
		int have = getItemNumById(itemId);
		if (have < num)
		{
			if (done != null)
			{
				done(false);
			}
			return;
		}
		GDM.GameData.ItemNums[itemId] = have - num;
		if (bSave)
		{
			GDM.SaveGameData();
		}
		if (!bSilent)
		{
			DsTrack.MyItemFlow((int)GetItemType(itemId), itemId, have - num, -num, (int)reason);
		}
		if (done != null)
		{
			done(true);
		}
	}

	/// <summary>
	/// One roll of 1 to 10000 takes every good of the reward whose GetPro range holds it; goods of
	/// the same id add up. Empty for an unknown reward.
	/// </summary>
	public static Dictionary<int, int> GetItemsListByPrizeId(int prizeId)
	{
		Dictionary<int, int> items = new Dictionary<int, int>();
		ConfigReward reward = ConfigReward.GetByKey(prizeId);
		if (reward == null)
		{
			GlobalConfig.MyDebugLog("PlayerItemManager.GetItemsListByPrizeId: no reward " + prizeId, Log_Type.Error);
			return items;
		}
		string[] ids = reward.GoodsId.Split(';');
		string[] nums = reward.GoodsNum.Split(';');
		string[] pros = reward.GetPro.Split(';');
		int roll = UnityEngine.Random.Range(1, 10001);
		for (int i = 0; i < ids.Length; i++)
		{
			string[] bounds = pros[i].Split('-');
			if (roll < int.Parse(bounds[0]) || roll > int.Parse(bounds[1]))
			{
				continue;
			}
			int id = int.Parse(ids[i]);
			int count;
			items.TryGetValue(id, out count);
			items[id] = count + int.Parse(nums[i]);
		}
		return items;
	}
}
