using System.Collections.Generic;

/// <summary>
/// The player's own save: progress flags, the player's id and the items held.
/// </summary>
public class GameData : SaveAble
{
    /// <summary>
    /// True until the first run is over.
    /// </summary>
    public bool mIsNewGame = true;
    public string UserUID;
    /// <summary>
    /// The first second of the next day; mail requests clear the daily stats once it has passed.
    /// </summary>
    public uint NextDayTimeStamp;
    public int CurrentFriendRewardIndex;
    public List<int> UnLockedSkinId = new List<int>();
    /// <summary>
    /// How many of each item, by item id.
    /// </summary>
    public SerializableDictionary<int, int> ItemNums = new SerializableDictionary<int, int>();
    /// <summary>
    /// Shop goods bought (ShopMgr.ShopData).
    /// </summary>
    public List<int> BoughtGoodsId = new List<int>();
    /// <summary>
    /// The elf the player runs with (ElfMgr.SelectElfByElfId).
    /// </summary>
    public int CurrentElfId = ElfMgr.FIRST_ELF_ID;
}
