/*
 * Tracks the collection state of handbook cards in GDM.PokedexData and derives stat bonuses from
 * it. A card is locked when absent from both stores, unlocked when it is a key in Unlocks mapped
 * to the 1-based piece indices it owns (as strings), and active when it is in activeList with its
 * Unlocks entry removed. Pieces arrive through AddPiece, AddAllPiece or UseMysteryCard. A card
 * holding PieceNum pieces is moved to activeList by Active, which also unlocks every card whose
 * CollectRequire names it. Attack, Live, Gold and Point sum the rewards of the active cards.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class PokedexMgr
{
    /// <summary>
    /// 图鉴碎片道具ID
    /// </summary>
    public const int POKEX_ITEM_ID = 42001;

    /// <summary>
    /// Item id and amount charged through PlayerItemManager.MinusItem when AddAllPiece fills a
    /// card.
    /// </summary>
    private const int ADD_ALL_PIECE_PRICE_ID = 12001;
    private const int ADD_ALL_PIECE_PRICE = 200;

    static Action kw;
    /// <summary>
    /// 瓦泥里有可激活的卡片
    /// </summary>
    public static bool ActiveAble()
    {

        // Scans the config in order and stops at the first match; an empty config gives false.
        int dataCount = ConfigElfhandbook.datas.Length;
        for (int i = 0; i < dataCount; i++)
        {
            ConfigElfhandbook itemData = ConfigElfhandbook.datas[i];
            int id = itemData.ElfhandbookID;
            if (IsLock(id))
            {
                continue;
            }
            if (IsActive(id))
            {
                continue;
            }
            // Any unlocked, unactivated card that is full can be activated.
            if (IsFull(id))
            {
                return true;
            }
        }
        return false;
    }

    public static void Active(int ElfhandbookID)
    {
        
        // Active and locked cards are left untouched. A card that is unlocked but short of pieces
        // is not activated, yet its id is still reported below.
        if (IsActive(ElfhandbookID))
        {
            return;
        }
        if (IsLock(ElfhandbookID))
        {
            return;
        }
        if (IsFull(ElfhandbookID))
        {
            RealActiveElfhandBook(ElfhandbookID);
        }
        DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.CardID, ElfhandbookID);
    }
    public static void RealActiveElfhandBook(int elfHandBookId)
    {
        // Works from any state: a locked card first gets an empty Unlocks entry, indices "1" to
        // PieceNum are filled in, then the card moves to activeList and its Unlocks entry is
        // dropped. A missing config skips the filling but still activates.
        ConfigElfhandbook configData = ConfigElfhandbook.GetByKey(elfHandBookId);
        if (!GDM.PokedexData.Unlocks.ContainsKey(elfHandBookId))
        {
            GDM.PokedexData.Unlocks.Add(elfHandBookId, new List<string>());
        }
        List<string> sids = GDM.PokedexData.Unlocks[elfHandBookId];
        if (configData != null)
        {
            for (int i = 0; i < configData.PieceNum; i++)
            {
                if (!sids.Contains((i + 1).ToString()))
                {
                    sids.Add((i + 1).ToString());
                }
            }
        }
        // The id is added without a membership test, so callers check IsActive first, as Active
        // and AddElfhandbook do.
        GDM.PokedexData.activeList.Add(elfHandBookId);
        GDM.PokedexData.Unlocks.Remove(elfHandBookId);
        UnLockSub(elfHandBookId);
        GDM.PokedexData.Save();
    }
    
    /// <summary>
    /// 填满碎片
    /// </summary>
    /// <param name="ElfhandbookID"></param>
    public static void AddAllPiece(int ElfhandbookID, Action<bool> callBack)
    {
        // Active or locked cards and ids without config return without charging and without
        // calling callBack.
        if (IsActive(ElfhandbookID))
        {
            return;
        }
        if (IsLock(ElfhandbookID))
        {
            return;
        }
        ConfigElfhandbook data = ConfigElfhandbook.GetByKey(ElfhandbookID);
        if (data == null)
        {
            return;
        }
        // The cost is charged first. Filling runs in the completion callback only on success, and
        // callBack gets the same flag either way. AddPiece skips owned pieces and saves after each
        // one it adds.
        PlayerItemManager.MinusItem(ADD_ALL_PIECE_PRICE_ID, ADD_ALL_PIECE_PRICE, true, false, FlowReason.FillAllPiece, success =>
        {
            if (success)
            {
                if (!IsFull(ElfhandbookID))
                {
                    for (int i = 0; i < data.PieceNum; i++)
                    {
                        AddPiece(ElfhandbookID, (i + 1).ToString());
                    }
                }
            }

            if (callBack != null)
            {
                callBack(success);
            }
        }, COMMERCIAL_BUY_SCENE.Poked_FillAll_Not_Enough);
    }

    /// <summary>
    /// Gives an empty Unlocks entry to each card whose CollectRequire equals the given id; cards
    /// that already have an entry keep their pieces.
    /// </summary>
    private static void UnLockSub(int ElfhandbookID)
    {
        int dataCount = ConfigElfhandbook.datas.Length;
        for (int i = 0; i < dataCount; i++)
        {
            ConfigElfhandbook itemData = ConfigElfhandbook.datas[i];
            if (itemData.CollectRequire == ElfhandbookID)
            {
                if (!GDM.PokedexData.Unlocks.ContainsKey(itemData.ElfhandbookID))
                {
                    GDM.PokedexData.Unlocks.Add(itemData.ElfhandbookID, new List<string>());
                }
            }
        }
    }

    /// <summary>
    /// 检察图鉴状态，道具直接增加图鉴
    /// </summary>
    public static void CheckPokexData()
    {
        // Any still-locked card whose CollectRequire card is active gets an empty Unlocks entry.
        // The IsLock test means the key is absent, so Add never meets a duplicate key.
        for(int i=0;i<ConfigElfhandbook.datas.Length;i++){
            ConfigElfhandbook data = ConfigElfhandbook.datas[i];
            if (IsActive(data.CollectRequire))
            {
                if (IsLock(data.ElfhandbookID))
                {
                    GDM.PokedexData.Unlocks.Add(data.ElfhandbookID, new List<string>());
                }
            } 
        }
    }

    public static bool IsActive(int ElfhandbookID)
    {
        if (GDM.PokedexData.activeList.Contains(ElfhandbookID))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True only when every config card is active, since IsLock already implies not active. An
    /// empty config gives true.
    /// </summary>
    public static bool OwnAllPokex
    {
        get
        {
            for (int i = 0; i < ConfigElfhandbook.datas.Length; i++)
            {
                ConfigElfhandbook data = ConfigElfhandbook.datas[i];
                if (IsLock(data.ElfhandbookID) || !IsActive(data.ElfhandbookID))
                {
                    return false;
                }
            }
            return true;
        }
    }
    /// <summary>
    /// Ids with no config and no stored state also count as locked.
    /// </summary>
    public static bool IsLock(int ElfhandbookID)
    {
        if (IsActive(ElfhandbookID))
        {
            return false;
        }
        if (GDM.PokedexData.Unlocks.ContainsKey(ElfhandbookID))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Only cards with an Unlocks entry can be full, so an active card returns false. With PieceNum
    /// 6, owning "1" to "6" gives true.
    /// </summary>
    public static bool IsFull(int ElfhandbookID)
    {
        ConfigElfhandbook data = ConfigElfhandbook.GetByKey(ElfhandbookID);
    
        if (data == null)
        {
            return false;
        }
        if (!GDM.PokedexData.Unlocks.ContainsKey(ElfhandbookID))
        {
            return false;
        }
        List<string> sids = GDM.PokedexData.Unlocks[ElfhandbookID];
        if (sids.Count >= data.PieceNum)
        {
            return true;
        }
        return false;
    }

    
    /// <summary>
    /// Activates cards in config order that are neither active nor full, locked ones included,
    /// until count reaches zero; full but inactive cards are skipped. With count 2, the first two
    /// such cards are activated.
    /// </summary>
    public static void AddElfhandbook(int count)
    {
        for (int i = 0; i < ConfigElfhandbook.datas.Length; i++)
        {
            if (count > 0 && !IsActive(ConfigElfhandbook.datas[i].ElfhandbookID) &&!IsFull(ConfigElfhandbook.datas[i].ElfhandbookID))
            {
                RealActiveElfhandBook(ConfigElfhandbook.datas[i].ElfhandbookID);
                count--;
            }
        }
    }

    /// <summary>
    /// 是否包含碎片
    /// </summary>
    /// <param name="ElfhandbookID"></param>
    public static bool IsContainPiece(int ElfhandbookID, string index)
    {
        // An active card counts as holding every index.
        if (IsActive(ElfhandbookID))
        {
            return true;
        }
        if (!GDM.PokedexData.Unlocks.ContainsKey(ElfhandbookID))
        {
            return false;
        }
        List<string> sids = GDM.PokedexData.Unlocks[ElfhandbookID];
        if (sids == null)
        {
            return false;
        }
        return sids.Contains(index);
    }
    /// <summary>
    /// 能否添加碎片
    /// </summary>
    /// <param name="ElfhandbookID"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    public static bool IsRightPiece(int ElfhandbookID, string index)
    {
        ConfigElfhandbook data = ConfigElfhandbook.GetByKey(ElfhandbookID);
        if (data == null)
        {
            return false;
        }
        // With PieceNum 4, "1" to "4" pass while "0" and "5" fail. A non-numeric string makes
        // int.Parse throw.
        int itemIndex = int.Parse(index) - 1;
        if ((itemIndex >= 0) && itemIndex < data.PieceNum)
        {
            return true;
        }
        return false;
    }

    public static void UseMysteryCard(int count)
    {
        // Draws from unlocked cards only. If there are none, nothing is drawn.
        int dicLength = GDM.PokedexData.Unlocks.Keys.Count;
        // The keys are copied once before the loop. The int overload of UnityEngine.Random.Range
        // excludes dicLength, so the index stays in range.
        int[] ElfhandbookIDArray = new int[dicLength];
        GDM.PokedexData.Unlocks.Keys.CopyTo(ElfhandbookIDArray,0);
        for (int i = 0; i < count && dicLength > 0;i++ )
        {
            int randomIndex = UnityEngine.Random.Range(0, dicLength);
            int elfhandbookID = ElfhandbookIDArray[randomIndex];
            ConfigElfhandbook elfhandbook = ConfigElfhandbook.GetByKey(elfhandbookID);
            // Utils.Random picks from PiecePro; adding one matches the 1-based piece naming.
            string pieceIndex = (Utils.Random(elfhandbook.PiecePro) + 1).ToString();
            // A duplicate piece is converted instead: the item for PieceID names another item
            // through its ItemValue, which is granted in the amount of its ItemDistance, and the
            // result screen opens once the grant completes.
            if (IsContainPiece(elfhandbook.ElfhandbookID, pieceIndex))
            {
                ConfigItem correctPiece = ConfigItem.GetByKey(elfhandbook.PieceID);
                ConfigItem pieceResult = ConfigItem.GetByKey(correctPiece.ItemValue);
                PlayerItemManager.AddItem(pieceResult.ItemId, correctPiece.ItemDistance, FlowReason.PokePieceChange, () =>
                {
                    UIMgr.Get<NewGameResultUI>(UIPage.GameResult).Open(true);
                });
            }
            else
            {
                AddPiece(elfhandbookID, pieceIndex);
            }
        }
    }

    /// <summary>
    /// 添加碎片
    /// </summary>
    /// <param name="ElfhandbookID"></param>
    /// <param name="index"></param>
    public static void AddPiece(int ElfhandbookID, string index)
    {
        // Invalid indices and duplicates are ignored. The indexer below needs the card to have an
        // Unlocks entry; active cards have already returned at the duplicate check.
        if (!IsRightPiece(ElfhandbookID, index))
        {
            return;
        }
        if (IsContainPiece(ElfhandbookID, index))
        {
            return;
        }
        List<string> sids = GDM.PokedexData.Unlocks[ElfhandbookID];
        sids.Add(index);
        // Each new piece raises the global piece counter and is reported and saved at once.
        GDM.PokedexData.Count.Value++;
        DataStatisticsMgr.Instance.ReportedData(DataStatisticsType.DebriscID, index);
        GDM.SavePokedexData();
    }
    /// <summary>
    /// 得到所有碎片信息
    /// </summary>
    /// <param name="ElfhandbookID"></param>
    /// <returns></returns>
    public static List<string> GetAllPiece(int ElfhandbookID)
    {
        // The dictionary indexer throws for cards without an Unlocks entry, that is, for locked
        // and active cards.
        return GDM.PokedexData.Unlocks[ElfhandbookID];
    }


    public static int CountPiece(int ElfhandbookID)
    {
        // Active cards report their full PieceNum because their piece lists were removed on
        // activation.
        if (IsLock(ElfhandbookID))
        {
            return 0;
        }
        ConfigElfhandbook data = ConfigElfhandbook.GetByKey(ElfhandbookID);
        if (IsActive(ElfhandbookID))
        {
            return data.PieceNum;
        }
        List<string> sids = GDM.PokedexData.Unlocks[ElfhandbookID];
        return sids.Count;
    }
    /// <summary>
    /// 平均数，激活添加总数
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    private static int countValue(int type)
    {

        // Only the first entries of RewardType and RewardNum are read.
        int count = 0;
        for (int i = 0, imax = GDM.PokedexData.activeList.Count; i < imax; i++)
        {
            int ElfhandbookID = GDM.PokedexData.activeList[i];
            ConfigElfhandbook data = ConfigElfhandbook.GetByKey(ElfhandbookID);
            if (type == data.RewardType[0])
            {
                count += data.RewardNum[0];
            }
        }
        return count;
    }

    /// <summary>
    /// 攻击力
    /// </summary>
    public static int Attack()
    {
        return countValue(1);
    }
    /// <summary>
    /// 生命力
    /// </summary>
    public static int Live()
    {
        return countValue(2);
    }
    /// <summary>
    /// 金币
    /// </summary>
    public static float Gold()
    {
        // The sum is taken as hundredths: type-3 rewards of 5 and 10 give 15 × 0.01 = 0.15.
        return  countValue(3) * 0.01f;
    }
    /// <summary>
    /// 积分
    /// </summary>
    public static float Point()
    {
        return countValue(4) * 0.01f;
    }


}
