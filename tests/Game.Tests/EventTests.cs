/*
 * Exercises the event features end to end on a simulated server: daily quests, the dragon-boat
 * event, the shop banner carousel, gift pushes and the card album. Each test seeds save data
 * through GDM, calls managers and UI handlers directly the way button clicks would, advances
 * frames with Host.Step or Host.StepUntil, and asserts on item counts, stage states and label or
 * sprite text. GDM.Reset is called between steps to check that progress survives a restart. Every
 * test that checks the log ends by asserting that Host.Errors is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

/// <summary>Card album, banner carousel, gift push, dragon-boat event, daily quests.</summary>
public class EventTests : ServerTest
{
    /// <summary>
    /// Resolves a slash-separated child path under the page's transform; a missing path makes
    /// Transform.Find return null, so the test fails with a null reference rather than a false
    /// assert.
    /// </summary>
    static T Find<T>(Component page, string path) where T : Component { return page.transform.Find(path).GetComponent<T>(); }

    static int Num(int itemId) { return PlayerItemManager.getItemNumById(itemId); }

    /// <summary>
    /// Simulates a completed store purchase: the shop entry's CodeIndex selects a product config,
    /// and that product's CostID is reported as the purchased id.
    /// </summary>
    static void ReportPaid(int shopId)
    {
        // Needs a SkyNetSDKController already in the scene, built by the game or added by the
        // test; with none, sdk is null and the call below throws.
        SkyNetSDKController sdk = UnityEngine.Object.FindObjectOfType(typeof(SkyNetSDKController)) as SkyNetSDKController;
        sdk.OnPurchasedSuccess(ConfigProductInfo.GetByKey(ConfigShop.GetByKey(shopId).CodeIndex).CostID.ToString());
    }

    [Fact]
    public void DailyQuests_NewDayGenerates_FinishClaimAndRefresh()
    {
        UnityEngine.Random.InitState(4); // the same draws each run
        // A fetch stamp from one day back makes the DailyQuestData constructor treat this as a new
        // day and generate a fresh list.
        GDM.DailyQuestSaveData.m_uiGetQuestTimeStamp = Utils.ConvertDateTimeInt(DateTime.Now.AddDays(-1));
        // Set to a non-zero value only to prove that the new day resets the refresh count to 0.
        GDM.DailyQuestSaveData.m_uiCurrentRefreshNum = 3;
        new DailyQuestData();
        List<DailyQuestItemSaveData> quests = GDM.DailyQuestSaveData.m_curQuestList;
        // Six quests of six different condition types, each type matching its task config.
        Assert.Equal(6, quests.Select(q => q.questType).Distinct().Count());
        Assert.All(quests, q => Assert.Equal(q.questType, DailyQuestData.Instance.GetConfigTaskById(q.questId).ConditionType));
        Assert.Equal(0, GDM.DailyQuestSaveData.m_uiCurrentRefreshNum);

        DailyQuestUIMgr ui = new GameObject("DailyQuest").AddComponent<DailyQuestUIMgr>();
        ui.Open();
        // This refresh is refused: the same list instance stays, and the label still reads 3. The
        // three paid refreshes later bring it down to 0.
        ui.OnClickRefresh();
        Assert.Same(quests, GDM.DailyQuestSaveData.m_curQuestList);
        Assert.Equal("3", Find<UILabel>(ui, "mDailyQuestRefreshNum").text);

        DailyQuestItemSaveData quest = quests.First(q => q.currentProgress < 1f);
        ConfigTask task = DailyQuestData.Instance.GetConfigTaskById(quest.questId);
        // Reporting the config's ConditionValue as progress is exactly enough to bring progress to
        // 1.
        DailyQuestData.Instance.FinishQuest((DAILY_QUEST_TYPE)quest.questType, int.Parse(task.ConditionValue));
        Assert.Equal(1f, quest.currentProgress);
        ui.UpdateUI();
        // The grid's children are looked up by list index, so this relies on the UI listing quests
        // in the same order as the save list.
        DailyQuestItem item = Find<Transform>(ui, "mGrid").GetChild(quests.IndexOf(quest)).GetComponent<DailyQuestItem>();
        // A second click must not pay again: the count equals one TaskRewardNum.
        item.OnClickGetPrize();
        item.OnClickGetPrize();
        Assert.Equal(task.TaskRewardNum, Num(task.TaskRewardId));
        Assert.True(quest.hasGotPrize);

        // 30 of item 12001 pays for the three refreshes below, 10 each, leaving 0.
        GDM.GameData.ItemNums[12001] = 30;
        DailyQuestItemSaveData done = quests.First(q => q.currentProgress < 1f);
        // An amount far above any condition value finishes this quest without claiming it.
        DailyQuestData.Instance.FinishQuest((DAILY_QUEST_TYPE)done.questType, 100000000);
        // The finished but unclaimed quest is kept and the claimed one is replaced, so the list
        // still holds six.
        ui.OnClickRefresh();
        Assert.Contains(done, GDM.DailyQuestSaveData.m_curQuestList);
        Assert.DoesNotContain(quest, GDM.DailyQuestSaveData.m_curQuestList);
        Assert.Equal(6, GDM.DailyQuestSaveData.m_curQuestList.Count);
        ui.OnClickRefresh();
        ui.OnClickRefresh();
        Assert.Equal("0", Find<UILabel>(ui, "mDailyQuestRefreshNum").text);
        Assert.Equal(0, Num(12001));
        // No reroll repeats the type of a quest kept, whose progress FinishQuest would take.
        Assert.Equal(6, GDM.DailyQuestSaveData.m_curQuestList.Select(q => q.questType).Distinct().Count());

        // Claimed quests go last, by ascending id among themselves as well.
        List<DailyQuestItemSaveData> list = GDM.DailyQuestSaveData.m_curQuestList;
        // Sorting by descending id lets Take(3) pick the three highest ids. Reversed, they give
        // the ascending order expected at the end of the list.
        list.Sort((a, b) => b.questId - a.questId);
        foreach (DailyQuestItemSaveData q in list.Take(3)) { q.currentProgress = 1f; q.hasGotPrize = true; }
        int[] claimed = list.Take(3).Select(q => q.questId).Reverse().ToArray();
        // UpdateUI reorders the save list in place, since the assert reads the same list object.
        ui.UpdateUI();
        Assert.Equal(claimed, list.Skip(3).Select(q => q.questId));
        // After the reset, a refresh with 10 of item 12001 reports false and takes nothing.
        GDM.Reset();
        GDM.GameData.ItemNums[12001] = 10;
        List<bool> answers = new List<bool>();
        DailyQuestData.Instance.RefreshQuest(answers.Add);
        Assert.Equal(new[] { false }, answers);
        Assert.Equal(10, Num(12001));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void DragonBoat_LoadsFromServer_StagesPrizeAndButton()
    {
        // Cleared so that StepUntil waits for a fresh load, not stale data.
        DragonBoatData.m_arrTaskInfo = null;
        Program.BuildGame();
        Assert.True(Host.StepUntil(() => DragonBoatData.m_arrTaskInfo != null));
        List<TASK_INFO> stages = DragonBoatData.m_arrTaskInfo;
        // Three stages, with collection thresholds of 10, 30 and 60.
        Assert.Equal(new[] { 10, 30, 60 }, stages.Select(s => s.conditionValue));
        Assert.Equal("米咔碎片", DragonBoatData.getCollectItemName());

        // In a run, once the event's 500 is run, a bean of the road turns into a zongzi; picking it collects one.
        GameControl game = new GameObject("GameControl").AddComponent<GameControl>();
        game.IsStartGame = true;
        game.mPlayerProperty.mMoveSpeed.Value = 30f;
        // The distance flag and accumulated distance are reset so the run is measured from zero.
        // 500 frames fall short, and two more frames cross the threshold.
        DragonBoatData.m_dEnoughDistance = false;
        DragonBoatData.AddiveRunDistance = 0f;
        Host.Step(500);
        Assert.False(DragonBoatData.m_dEnoughDistance);
        Assert.True(Host.StepUntil(() => DragonBoatData.m_dEnoughDistance, 2));
        RoadItem bean = (UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Item/Bean")) as GameObject).GetComponent<RoadItem>();
        bean.m_bRoadRoadItem = true; // as the road's art marks its own beans
        bean.transform.position = new Vector3(0, 0, 100);
        Host.Step(10);
        // The road bean placed ahead is deactivated and replaced by a zongzi item.
        Assert.False(bean.gameObject.activeSelf);
        RoadItem zongzi = UnityEngine.Object.FindObjectOfType<RoadItem>();
        Assert.Equal(RoadItemType.ZongZi, zongzi.roadItemType);
        // Moved onto the origin so the next frame's pickup counts toward stage 0.
        zongzi.transform.position = Vector3.zero;
        Host.Step();
        Assert.Equal(1, stages[0].collectValue);
        game.IsStartGame = false;

        // 1 + 9 = 10 reaches stage 0's threshold: that stage becomes claimable, while stage 1 is
        // not yet open.
        for (int i = 0; i < 9; i++) DragonBoatData.CollectSpecialItem();
        Assert.Equal(DAILY_STATE.GET_PRIZE, stages[0].state);
        Assert.Equal(DAILY_STATE.HAS_NOT_OPEN, stages[1].state);

        // The true argument includes inactive children, so the button is found even while hidden.
        DragonBoatButtonController button = UIMgr.Get<MainPage>(UIPage.MainPage).GetComponentsInChildren<DragonBoatButtonController>(true)[0];
        button.OnShow();
        button.OnClickAd();
        DragonBoatPanel panel = UIMgr.Get<DragonBoatPanel>(UIPage.DragonBoatPanel);
        Animation model = panel.GetComponentInChildren<ElfModelController>().animation;
        Host.Step();
        Assert.StartsWith("Idle0", model.playing);
        Assert.Equal("在跑酷中收集10个米咔碎片", Find<UILabel>(panel, "mTaskLabel").text);
        // Claiming pays 10000 of item 11001, marks stage 0 claimed and opens stage 1 for
        // collecting.
        panel.OnClickGetPrize();
        Assert.Equal(10000, Num(11001));
        Assert.Equal(DAILY_STATE.HAS_GOOTED_PRIZE, stages[0].state);
        Assert.Equal(DAILY_STATE.HAS_NOT_FINISH, stages[1].state);
        panel.Close();
        // Closing both hides the panel and stops the elf model's animation.
        Assert.False(panel.gameObject.activeSelf || model.isPlaying);
        // This one item shows up as stage 1's collectValue of 1 after the reload.
        DragonBoatData.CollectSpecialItem();
        // A start time one minute ahead puts the event outside its active window.
        DragonBoatData.m_iStartTimeStamp = ServerTime.Instance.CurrentTimeStamp + 60;
        Assert.False(DragonBoatData.IsActivitying);

        // Progress is kept: a restarted game loads the config again and finds the stages where they were.
        GDM.Reset();
        DragonBoatData.m_arrTaskInfo = null;
        // Loads the event config again, as a restarted game would, with the saved stage states
        // applied.
        new GameObject("PreLoadData").AddComponent<DragonBoatServerMgr>().LoadData();
        Assert.True(Host.StepUntil(() => DragonBoatData.m_arrTaskInfo != null));
        Assert.Equal(DAILY_STATE.HAS_GOOTED_PRIZE, DragonBoatData.m_arrTaskInfo[0].state);
        Assert.Equal(1, DragonBoatData.m_arrTaskInfo[1].collectValue);

        // With the skin owned the button sells the elf instead, and hides once it is bought.
        PlayerItemManager.AddItem(37010, 1, FlowReason.DragonBoat);
        button.OnShow();
        Assert.Equal("Miusi_Discount", Find<UISprite>(button, "mIcon").spriteName);
        button.OnClickAd();
        Assert.False(panel.gameObject.activeSelf);
        // Buying shop entry 30017 unlocks elf 33005, and the button hides.
        ReportPaid(30017);
        Assert.True(ElfMgr.IsUnLock(33005));
        Assert.False(button.gameObject.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Carousel_ShowsBannersInOrder_SkipsBoughtAndOutOfWindow_ClickOpensPackage()
    {
        // One hour from now, so the banner using it is not yet in its display window.
        long later = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;
        // Five banners listed out of displayid order. 30007 is marked bought, 30008 has a one-hour
        // window that started long ago, and 30021 starts later. Only 30006 (id 2) and 30017 (id 4)
        // remain, shown by ascending id and cycling.
        Server.State["circleNotice"] = JsonNode.Parse("[" +
            "{\"displayid\":4,\"goodsid\":30017,\"goodsname\":\"a\",\"displaystarttime\":1527811200,\"displaylasttime\":0,\"carouselpausetime\":1}," +
            "{\"displayid\":1,\"goodsid\":30007,\"goodsname\":\"b\",\"displaystarttime\":1527811200,\"displaylasttime\":0,\"carouselpausetime\":1}," +
            "{\"displayid\":2,\"goodsid\":30006,\"goodsname\":\"c\",\"displaystarttime\":1527811200,\"displaylasttime\":0,\"carouselpausetime\":1}," +
            "{\"displayid\":3,\"goodsid\":30008,\"goodsname\":\"e\",\"displaystarttime\":1527811200,\"displaylasttime\":3600,\"carouselpausetime\":1}," +
            "{\"displayid\":0,\"goodsid\":30021,\"goodsname\":\"d\",\"displaystarttime\":" + later + ",\"displaylasttime\":0,\"carouselpausetime\":1}]");
        GDM.GameData.BoughtGoodsId.Add(30007);
        CarouselDataMgr data = new GameObject("PreLoadData").AddComponent<CarouselDataMgr>();
        data.LoadData();
        Assert.True(Host.StepUntil(() => data.m_CarouselDataList != null));
        // All five entries load; filtering happens only when a banner is shown.
        Assert.Equal(5, data.m_CarouselDataList.Count);

        // Gives ReportPaid an SDK controller to report the purchase through.
        new GameObject("SkyNetSDK").AddComponent<SkyNetSDKController>();
        MainPage main = UIMgr.Get<MainPage>(UIPage.MainPage);
        main.Open();
        CarouselMgr carousel = main.GetComponentInChildren<CarouselMgr>();
        UISprite icon = Find<UISprite>(carousel, "mPackageIcon");
        Assert.Equal("Package30006", icon.spriteName);
        // With a pause of 1 per banner, each switch is expected within 60 frames: 30006, then
        // 30017, then 30006 again.
        Assert.True(Host.StepUntil(() => icon.spriteName == "Package30017", 60));
        Assert.True(Host.StepUntil(() => icon.spriteName == "Package30006", 60));

        carousel.OnClickCarousel();
        // Paying for 30006 unlocks elf 33003 and sets the bean label to 12500. The carousel then
        // skips the now-bought package and shows 30017.
        ReportPaid(30006);
        Assert.True(ElfMgr.IsUnLock(33003));
        Assert.Equal("12500", Find<UILabel>(main, "mBeanLab").text);
        Assert.Equal("Package30017", icon.spriteName);
        Assert.Empty(Host.Errors);
    }

    /// <summary>An SDK that is up and hands over its global config.</summary>
    class SettingsActivity : AndroidJavaObject
    {
        readonly string config;
        public SettingsActivity(string config) : base("activity") { this.config = config; }
        /// <summary>
        /// getGameGlobalConfig returns the supplied JSON; every other call returns true.
        /// </summary>
        public override T Call<T>(string methodName, params object[] args) { return (T)(methodName == "getGameGlobalConfig" ? config : (object)true); }
    }

    [Fact]
    public void PushGift_RespectsPushPropWeightsAndBoughtGifts()
    {
        // Gift pushes are only checked with a game that is not new and no revive character already
        // pushed.
        GDM.GameData.mIsNewGame = false;
        GDM.GameData.BoughtGoodsId.Add(30006);
        RevivePushCharacterMgr.m_dHasPushCharacterId = 0;
        UnityEngine.Random.InitState(7); // the same draws each run
        // The SDK's gift-push settings, read on the first use of PushGiftManager.
        SkyNet.currentActivity = new SettingsActivity("[{\"type\":4,\"push_prop\":100,\"list\":\"30006_1000;30007_1;30017\"},"
            + "{\"type\":3,\"push_prop\":100,\"list\":\"30006;30007\"},{\"type\":9,\"push_prop\":0,\"list\":\"\"}]");
        // The first access to PushGiftManager.Instance reads the settings while the fake activity
        // is set. The activity is cleared right after, so later reads cannot reach it.
        Assert.False(PushGiftManager.Instance.Show_WeChatInvite);
        SkyNet.currentActivity = null;
        Dictionary<int, int> picks = new Dictionary<int, int> { { 0, 0 }, { 30006, 0 }, { 30007, 0 }, { 30017, 0 } };
        // Across 300 draws, 0 (no offer) and the bought 30006 never come up, even though 30006
        // carries the largest weight. Weight 1 keeps 30007 rare next to 30017.
        for (int i = 0; i < 300; i++) picks[MainPagePushGiftMgr.GetNeedPushShopId()]++;
        Assert.Equal(0, picks[0] + picks[30006]);
        Assert.InRange(picks[30007], 1, 40);

        // A push_prop of 29 offers a gift in about 29% of draws, about 290 of 1000, hence the
        // range 220 to 380.
        MainPagePushGiftMgr.InitData(new Push_Gift_Struct { push_prop = 29, list = "30017" });
        int offered = Enumerable.Range(0, 1000).Count(i => MainPagePushGiftMgr.GetNeedPushShopId() != 0);
        Assert.InRange(offered, 220, 380);

        // The game-result push needs at least 1000 as its argument. At 1000 it offers 30007, the
        // only unbought gift in its list.
        Assert.Equal(0, GameResultPushGiftMgr.GetNeedPushShopId(999f));
        Assert.Equal(30007, GameResultPushGiftMgr.GetNeedPushShopId(1000f));
        GameResultPushGiftMgr.InitData(new Push_Gift_Struct { push_prop = 29, list = "30017" });
        Assert.InRange(Enumerable.Range(0, 1000).Count(i => GameResultPushGiftMgr.GetNeedPushShopId(1000f) != 0), 220, 380);
    }

    [Fact]
    public void CardAlbum_PiecesActivateAndUnlock_FillCosts200_MysteryCard()
    {
        // Card 2 stays locked until card 1 is activated.
        Assert.True(PokedexMgr.IsLock(2));
        // Activating fails while card 1 has no pieces. After pieces "1" to "3" are added, it
        // succeeds.
        PokedexMgr.Active(1);
        Assert.False(PokedexMgr.IsActive(1));
        for (int i = 1; i <= 3; i++) PokedexMgr.AddPiece(1, i.ToString());
        PokedexMgr.Active(1);
        GDM.Reset();
        Assert.True(PokedexMgr.IsActive(1) && !PokedexMgr.IsLock(2));
        // Filling a card costs 200 of item 12001.
        Assert.Equal(200, PokedexMgr.Live());

        List<bool> paid = new List<bool>();
        PlayerItemManager.AddItem(12001, 199, FlowReason.UnKnow);
        // 199 is one short, so the callback gets false and no pieces are added. At 200 it gets
        // true, the card fills, and the balance drops to 0.
        PokedexMgr.AddAllPiece(2, paid.Add);
        Assert.Equal(0, PokedexMgr.CountPiece(2));
        PlayerItemManager.AddItem(12001, 1, FlowReason.UnKnow);
        PokedexMgr.AddAllPiece(2, paid.Add);
        Assert.Equal(new[] { false, true }, paid);
        Assert.True(PokedexMgr.IsFull(2));
        Assert.Equal(0, Num(12001));

        // Card 2 is the only unlocked card and it is full: the piece drawn is a duplicate, so 500 beans.
        PokedexMgr.UseMysteryCard(1);
        // The duplicate's 500 beans are item 11001, and the result screen opens showing the same
        // amount.
        Assert.Equal(500, Num(11001));
        NewGameResultUI result = UIMgr.Get<NewGameResultUI>(UIPage.GameResult);
        Assert.True(result.gameObject.activeSelf);
        Assert.Equal("500", result.mBeanLab.text);

        PokedexMgr.Active(2);
        // Activating card 2 unlocks card 3, so the mystery card now yields a new piece of card 3.
        PokedexMgr.UseMysteryCard(1);
        GDM.Reset();
        Assert.Equal(1, PokedexMgr.CountPiece(3));
        Assert.True(PokedexMgr.IsActive(2));

        // A handbook won in the gain dialog is the card it shows, active after a restart.
        GainItemDialog gain = UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog);
        // Granting the handbook item shows card 3's sprite and activates that card.
        gain.OpenGainItemDialog(PokedexMgr.POKEX_ITEM_ID, 1);
        Assert.Equal("Handbook_npc_gxy", gain.mItemList[0].mPokexIcon.spriteName);
        GDM.Reset();
        Assert.True(PokedexMgr.IsActive(3));

        // With every card active there is nothing to draw: a mystery card gives nothing.
        PokedexMgr.AddElfhandbook(ConfigElfhandbook.datas.Length);
        Assert.True(PokedexMgr.OwnAllPokex);
        int beans = Num(11001);
        PokedexMgr.UseMysteryCard(1);
        Assert.Equal(beans, Num(11001));
        Assert.Empty(Host.Errors);
    }
}
