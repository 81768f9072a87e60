/*
 * Checks that each config table's GetByKey gives back the very row stored in its datas array,
 * finds one known key and gives null for an absent one. A few fields are also read back to confirm
 * their values. A second test saves GDM's fresh data and resets, then puts one value into each
 * save. It saves and resets again and expects every value back, so it relies on SaveAll writing
 * everything that Reset later reloads.
 */
using System;
using System.Collections.Generic;
using Xunit;

/// <summary>The config tables, and the saves GDM keeps.</summary>
public class DataTests : HostTest
{
    /// <summary>
    /// Uses Assert.Same, not Equal, so a lookup that returns a copy fails. So do two rows sharing a
    /// key, because GetByKey can return only one of them and the other row fails the identity
    /// check.
    /// </summary>
    static void AssertTable<T>(T[] datas, Func<int, T> getByKey, Func<T, int> keyOf, int knownKey) where T : class
    {
        Assert.All(datas, row => Assert.Same(row, getByKey(keyOf(row))));
        // For example, ConfigAnim with 27 must find a row whose animId reads back as 27.
        Assert.Equal(knownKey, keyOf(getByKey(knownKey)));
        // Assumes -1 is in no table; a missing key must give null rather than throw.
        Assert.Null(getByKey(-1));
    }

    [Fact]
    public void EveryTable_FindsEachRowByItsKey()
    {
        // Each call names a table, its lookup, the field used as its key and one key expected to
        // exist.
        AssertTable(ConfigAnim.datas, ConfigAnim.GetByKey, r => r.animId, 27);
        AssertTable(ConfigBossAICfg.datas, ConfigBossAICfg.GetByKey, r => r.ShowTime, 1);
        AssertTable(ConfigBossReward.datas, ConfigBossReward.GetByKey, r => r.RewardID, 250001);
        AssertTable(ConfigBossSkillStrategy.datas, ConfigBossSkillStrategy.GetByKey, r => r.StragegyId, 40002);
        AssertTable(ConfigCardPrize.datas, ConfigCardPrize.GetByKey, r => r.PrizeID, 11006);
        AssertTable(ConfigElfInitData.datas, ConfigElfInitData.GetByKey, r => r.ElfId, 33005);
        AssertTable(ConfigElfSkin.datas, ConfigElfSkin.GetByKey, r => r.SkinID, 330052);
        AssertTable(ConfigElfhandbook.datas, ConfigElfhandbook.GetByKey, r => r.ElfhandbookID, 9);
        AssertTable(ConfigEndlessTracak.datas, ConfigEndlessTracak.GetByKey, r => r.ID, 1);
        AssertTable(ConfigHeroInitData.datas, ConfigHeroInitData.GetByKey, r => r.HeroId, 1003);
        AssertTable(ConfigIngameTriggerProperty.datas, ConfigIngameTriggerProperty.GetByKey, r => r.tpID, 1);
        AssertTable(ConfigReward.datas, ConfigReward.GetByKey, r => r.RewardID, 30006);
        AssertTable(ConfigSignAward.datas, ConfigSignAward.GetByKey, r => r.dayIndex, 7);
        AssertTable(ConfigSkill.datas, ConfigSkill.GetByKey, r => r.SkillId, 3300601);
        AssertTable(ConfigTask.datas, ConfigTask.GetByKey, r => r.TaskID, 29001);
        AssertTable(ConfigUpLeveElfProperty.datas, ConfigUpLeveElfProperty.GetByKey, r => r.ElfLevel, 30);
        AssertTable(ConfigUpLeveHeroProperty.datas, ConfigUpLeveHeroProperty.GetByKey, r => r.HeroLevel, 10);
        AssertTable(ConfigUpLeveMonsterProperty.datas, ConfigUpLeveMonsterProperty.GetByKey, r => r.MonsterLevel, 4);
        AssertTable(ConfigItem.datas, ConfigItem.GetByKey, r => r.ItemId, 41002);
        AssertTable(ConfigShop.datas, ConfigShop.GetByKey, r => r.GoodsId, 60001);
        AssertTable(ConfigProductInfo.datas, ConfigProductInfo.GetByKey, r => r.ProductId, 1007);

        // Values come back through DataLock as written.
        Assert.Equal(1.2f, ConfigAnim.GetByKey(27).animSpeedRate);
        // Assert.Equal on floats has no tolerance here, so the stored value must come back exactly
        // as 0.2f.
        Assert.Equal(0.2f, ConfigItem.GetByKey(41002).NoticeTime);
        Assert.Equal("13001_1007", ConfigItem.GetByKey(41002).ItemDes);
    }

    [Fact]
    public void Saves_AreReadBackAfterARestart()
    {
        // No files yet: fresh data.
        Assert.True(GDM.GameData.mIsNewGame);
        // The fresh save starts with no daily quests, and the Pokedex starts with only key 1
        // unlocked.
        Assert.Empty(GDM.DailyQuestSaveData.m_curQuestList);
        Assert.Equal(new[] { 1 }, GDM.PokedexData.Unlocks.Keys);
        GDM.SaveAll();
        // Saving the defaults and reloading them must still leave no items.
        GDM.Reset();
        Assert.Empty(GDM.GameData.ItemNums);

        // Each following line puts one value into a different save, so a save that is not written
        // or not reloaded shows up on its own check below.
        GDM.GameData.mIsNewGame = false;
        GDM.GameData.NextDayTimeStamp = 1700000000;
        GDM.GameData.UnLockedSkinId.Add(330052);
        GDM.GameData.ItemNums[41002] = 3;
        GDM.LocalFriendData.LocalFriendDataList.Add(new FriendData { uid = "100000001", nickname = "a", head = 37001, topScore = 500 });
        GDM.DailyQuestSaveData.m_curQuestList.Add(new DailyQuestItemSaveData { questId = 11001, currentProgress = 0.5f });
        GDM.DragonBoatSaveData.m_arrActivityData.Add(7, "1_0");
        GDM.PokedexData.Unlocks[1].Add("2");
        // Goes from the reloaded fresh count to 1, which the check after the restart expects; so
        // the fresh count must be 0.
        GDM.PokedexData.Count.Value++;
        GDM.SaveAll();

        // Everything below must come from the files written by the SaveAll just above.
        GDM.Reset();

        Assert.False(GDM.GameData.mIsNewGame);
        Assert.Equal(1700000000u, GDM.GameData.NextDayTimeStamp);
        Assert.Equal(new[] { 330052 }, GDM.GameData.UnLockedSkinId);
        Assert.Equal(3, GDM.GameData.ItemNums[41002]);
        // Assert.Single also catches a reload that appends to entries already held instead of
        // replacing them.
        Assert.Equal(500, Assert.Single(GDM.LocalFriendData.LocalFriendDataList).topScore);
        Assert.Equal(0.5f, Assert.Single(GDM.DailyQuestSaveData.m_curQuestList).currentProgress);
        Assert.Equal("1_0", GDM.DragonBoatSaveData.m_arrActivityData[7]);
        // Key 1 must hold exactly the one added entry, so the fresh list for key 1 is empty.
        Assert.Equal(new List<string> { "2" }, GDM.PokedexData.Unlocks[1]);
        Assert.Equal(1, GDM.PokedexData.Count.Value);
    }
}
