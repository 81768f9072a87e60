using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The in-run HUD, its tasks, counters, props and pre-war offer.</summary>
public class HudTests : HostTest
{
    static UILabel Label(Component ui, string path) { return ui.transform.Find(path).GetComponent<UILabel>(); }

    /// <summary>A run with a player who has played before.</summary>
    static PlayerProperty NewRun()
    {
        GDM.GameData.mIsNewGame = false;
        return new GameObject("GameControl").AddComponent<GameControl>().mPlayerProperty;
    }

    /// <summary>The in-run screen opened at a run's start.</summary>
    static GamePlayPage OpenHud(bool usePreWarItem)
    {
        GamingTaskData.InitGamingTaskData();
        GamingTaskData.CurrentTaskIndex = 0;
        BaseInGameUI ui = UIMgr.Get<BaseInGameUI>(UIPage.BaseInGameUI);
        GamePlayPage page = ui.mGamePlayPage;
        ui.Open();
        page.Open(usePreWarItem, true);
        Host.Step();
        return page;
    }

    [Fact]
    public void Hud_OpenResets_ShowsScoreRatioBars_DistanceEvery500m_AndPowerUpIcons()
    {
        PlayerProperty player = NewRun();
        GDM.GameData.ItemNums[34003] = 1;
        GamePlayPage page = OpenHud(true);
        Assert.False(page.distanceLabel.gameObject.activeSelf);

        // The double-coin head start is spent and runs: its icon takes the first slot.
        Assert.Equal(0, PlayerItemManager.getItemNumById(34003));
        Assert.True(player.BeanMulti.HasEffect);
        ItemProcessIcon icon = page.itemProcessRoot.GetComponentsInChildren<ItemProcessIcon>().Single(i => i.effect == player.BeanMulti);
        Assert.Equal("Item34003", icon.icon.spriteName);
        Assert.Equal(new[] { 1, 0, 0, 0, 0 }, page.isEmptyItemPos);

        player.AddBean(30);
        Assert.Equal("30", page.pointLabel.text);
        Assert.Equal("X1", page.pointRatioLabel.text);
        Assert.Equal(0.3f, page.poolSlider.value, 3);
        player.AddBean(80);
        Assert.Equal("110", page.pointLabel.text);
        Assert.Equal("X2", page.pointRatioLabel.text);
        Assert.Equal(0f, page.poolSlider.value);
        Assert.Equal(1f, page.timeSlider.value);
        player.AddBean(5);
        Assert.Equal("120", page.pointLabel.text);

        // The run moves on at 24 a second, 0.8 a frame: the ratio falls back after 10 s, the label
        // shows at 500, and at 600 the head start has run out and its slot is free again.
        GameControl.Instance.IsStartGame = true;
        player.mMoveSpeed.Value = 24f;
        Host.Step(620);
        Assert.Equal("X1", page.pointRatioLabel.text);
        Assert.False(page.distanceLabel.gameObject.activeSelf);
        Assert.True(Host.StepUntil(() => page.distanceLabel.gameObject.activeSelf, 10));
        Assert.Equal("500M", page.distanceLabel.text);
        Assert.True(player.BeanMulti.HasEffect);
        Assert.True(Host.StepUntil(() => !player.BeanMulti.HasEffect, 130));
        Assert.Equal(new[] { 0, 0, 0, 0, 0 }, page.isEmptyItemPos);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Tasks_CountDownToEachTarget_RewardAndToast_ThenTheNextTask()
    {
        PlayerProperty player = NewRun();
        GDM.LocalFriendData.LocalFriendDataList.Add(new FriendData { uid = "1", nickname = "Ann", topScore = 50000 });
        player.Point.Value = 2999;
        Transform ui = OpenHud(false).transform.Find("mGamingTask");
        UILabel rest = Label(ui, "mGamingTaskUIDialog/m_kRestDistance");
        UILabel toast = Label(ui, "mGamingPrizeDialog/mPrizeTips");
        Assert.Equal("1", rest.text);

        // The 12 score rows and the one friend row whose band (45000-75000) holds Ann, by target.
        List<ConfigGamingTask> tasks = GamingTaskData.mGamingTaskDataList;
        Assert.Equal(13, tasks.Count);
        Assert.Equal(new[] { 3000, 15000, 37000, 50000, 81000 }, tasks.Take(5).Select(t => t.ConditionValue));
        Assert.Equal("Ann", tasks[3].m_kFriendData.nickname);

        // A bean picked in the run reaches the first target.
        GameControl.Instance.IsStartGame = true;
        new GameObject("Bean").AddComponent<RoadItem>();
        Host.Step();
        Assert.Equal(100, PlayerItemManager.getItemNumById(11001));
        Assert.True(Host.StepUntil(() => toast.gameObject.activeInHierarchy, 30));
        Assert.Equal("3000分奖励:", toast.text);
        Assert.True(Host.StepUntil(() => !toast.gameObject.activeInHierarchy && rest.gameObject.activeInHierarchy, 150));
        Assert.Equal("12000", rest.text);

        // The last task is still shown and counts down its own target.
        GamingTaskData.CurrentTaskIndex = tasks.Count - 1;
        Assert.Equal(15000000 - 3000, GamingTaskData.GetCurrentNeedDis2GetPrize);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Counters_ShowOnceARun_AndFollowTheCounts()
    {
        PlayerProperty player = NewRun();
        GamePlayPage page = OpenHud(false);
        foreach (string counter in new[] { "mRedPacket", "mDragonBoat" })
        {
            Transform root = page.transform.Find(counter);
            Transform dialog = root.Find("mRedPacketUIDialog");
            UILabel count = Label(dialog, "m_RedPacketCountLabel");
            dialog.Find("mStayPosTran").localPosition = new Vector3(0, -100, 0);
            dialog.Find("mOutPosTran").localPosition = new Vector3(300, -100, 0);
            VarInt picked = counter == "mRedPacket" ? player.RedPocketItemCount : player.DragonBoatItemCount;
            Assert.False(root.gameObject.activeSelf);

            // The first one picked slides the counter in; later ones only count.
            picked.Value = 1;
            Assert.True(root.gameObject.activeSelf);
            Assert.Equal("1", count.text);
            Assert.True(Host.StepUntil(() => dialog.localPosition.x == 0, 30));
            picked.Value = 2;
            Assert.Equal("2", count.text);
            Host.Step();
            Assert.Equal(0, dialog.localPosition.x);
        }
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Props_OwnedIsSpent_ElseThePrice_ElseNothing_MoneyWaitsForThePurchase()
    {
        PlayerProperty player = NewRun();
        player.mMaxMoveSpeed.Value = 20f;
        GDM.GameData.ItemNums[41001] = 1;
        GDM.GameData.ItemNums[12001] = 10;
        Transform grid = new GameObject("Props").AddComponent<InGamePropMgr>().transform.Find("mGrid");
        InGamePropItem magnet = grid.GetChild(0).GetComponent<InGamePropItem>();
        InGamePropItem shield = grid.GetChild(1).GetComponent<InGamePropItem>();
        InGamePropItem points = grid.GetChild(2).GetComponent<InGamePropItem>();

        // A second click while the magnet runs is ignored: no diamonds go on another.
        magnet.OnClickItem();
        magnet.OnClickItem();
        Assert.Equal(0, PlayerItemManager.getItemNumById(41001));
        Assert.Equal(10, PlayerItemManager.getItemNumById(12001));
        Assert.True(player.PropMagnet.HasEffect);

        // The point charge is bought for 10 diamonds and raises the ratio to 6.
        points.OnClickItem();
        Assert.Equal(0, PlayerItemManager.getItemNumById(12001));
        Assert.True(player.PropPointRatio.HasEffect);
        Assert.Equal(6, player.pointRatioMgr.RatioLv);

        // Once the magnet has run out there is neither the prop nor diamonds: nothing, and the run goes on.
        player.PropMagnet.Update(1000f);
        magnet.OnClickItem();
        Assert.False(player.PropMagnet.HasEffect);
        Assert.False(GameControl.Instance.IsPaused);
        Assert.Equal(1f, Time.timeScale);

        // The shield costs money: the run waits for a purchase that off Android never comes.
        shield.OnClickItem();
        Host.Step(30);
        Assert.True(GameControl.Instance.IsPaused);
        Assert.False(player.PropShield.HasEffect);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void PreWar_OffersAtMostTwoAffordableItemsThePlayerLacks()
    {
        GamePlayPreWarMgr offer = new GameObject("PreWar").AddComponent<GamePlayPreWarMgr>();
        Transform grid = offer.transform.Find("mGrid");
        System.Func<string[]> shown = () => grid.Cast<Transform>().Where(t => t.gameObject.activeSelf)
            .Select(t => t.Find("mIcon").GetComponent<UISprite>().spriteName).ToArray();

        // 1600 beans buy 34003 (1500) but not 34001/34002 (2000); 10 diamonds buy 34004.
        GDM.GameData.ItemNums[11001] = 1600;
        GDM.GameData.ItemNums[12001] = 10;
        offer.Open();
        Assert.Equal(new[] { "Item34003", "Item34004" }, shown());

        GDM.GameData.ItemNums[34004] = 1;
        offer.Open();
        Assert.Equal(new[] { "Item34003" }, shown());

        GDM.GameData.ItemNums[11001] = 5000;
        offer.Open();
        string[] two = shown();
        Assert.Equal(2, two.Distinct().Count());
        Assert.Subset(new HashSet<string> { "Item34001", "Item34002", "Item34003" }, new HashSet<string>(two));

        offer.Close();
        Assert.Empty(shown());
        Assert.Empty(Host.Errors);
    }
}
