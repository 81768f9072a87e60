/*
 * Checks the item and purchase rules directly through PlayerItemManager and PackageInterface, with
 * no screens. Tests that change counts then call GDM.Reset, so the asserts after it show what
 * survived the reset and not only what stayed in memory.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The item and purchase rules the screens rest on.</summary>
public class ItemTests : HostTest
{
    [Fact]
    public void MinusItem_ShortOfItems_SpendsNothing()
    {
        PlayerItemManager.AddItem(12001, 10, FlowReason.UnKnow);
        // Saving puts 10 on record first, so the 0 read after GDM.Reset shows that the later spend
        // of all 10 was kept too.
        GDM.SaveGameData();
        List<bool> answers = new List<bool>();

        // Asking for 11 with 10 held answers false and spends nothing; the exact 10 then answers
        // true.
        PlayerItemManager.MinusItem(12001, 11, true, false, FlowReason.UnKnow, answers.Add);
        Assert.Equal(10, PlayerItemManager.getItemNumById(12001));
        PlayerItemManager.MinusItem(12001, 10, true, false, FlowReason.UnKnow, answers.Add);

        Assert.Equal(new[] { false, true }, answers);
        GDM.Reset();
        Assert.Equal(0, PlayerItemManager.getItemNumById(12001));
    }

    [Fact]
    public void UnknownItemId_IsNotGranted()
    {
        bool done = false;
        // The callback still runs for an id with no item data, and nothing is stored under that
        // id.
        PlayerItemManager.AddItem(99999, 5, FlowReason.UnKnow, () => done = true);

        Assert.True(done);
        Assert.Null(PlayerItemManager.getItemDataById(99999));
        Assert.Equal(0, PlayerItemManager.getItemNumById(99999));
        Assert.False(GDM.GameData.ItemNums.ContainsKey(99999));
    }

    [Fact]
    public void Package_IsGrantedOnlyWhenTheSdkReportsItPaid()
    {
        SkyNetSDKController sdk = new GameObject("sdk").AddComponent<SkyNetSDKController>();
        List<bool> answers = new List<bool>();
        // The SDK's answers carry the CostID reached through shop good 30017's CodeIndex in the
        // product table, so the test must pass that id back.
        string costId = ConfigProductInfo.GetByKey(ConfigShop.GetByKey(30017).CodeIndex).CostID.ToString();

        PackageInterface.OpenByElfId(33005, answers.Add, CLICK_SOURCE.DragonBoatActivity);
        // No answer comes before the SDK reports a failure or a payment.
        Host.Step(5);
        Assert.Empty(answers);
        sdk.OnPurchasedFail(costId);
        Assert.False(ElfMgr.IsUnLock(33005));

        PackageInterface.OpenByElfId(33005, answers.Add, CLICK_SOURCE.DragonBoatActivity);
        sdk.OnPurchasedSuccess(costId);

        Assert.Equal(new[] { false, true }, answers);
        GDM.Reset();
        Assert.True(ElfMgr.IsUnLock(33005));
        Assert.True(ShopMgr.ShopData.IsGoodIdBoughtOverTime(30017));
    }
}
