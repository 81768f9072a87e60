/*
 * Drives the mail, CD-key and friend screens through their click handlers against a server whose
 * data the tests read and edit through Server.State. Network calls answer later, so each step
 * waits with Host.StepUntil for a label, a row count or a server field to change before it
 * asserts. The friend tests switch accounts by changing GDM.GameData.UserUID and reopening the
 * friend screen, so both sides of an invite are seen in one test. The last test stops the server
 * and checks each caller copes with no answer.
 */
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

/// <summary>Mail, CD keys and friends: the screens against the stand-in server.</summary>
public class MailFriendTests : ServerTest
{
    public MailFriendTests()
    {
        // Each test starts as user 100001, whose mails, friends and awards sit under that key in
        // Server.State.
        GDM.GameData.UserUID = "100001";
    }

    static T Child<T>(Component c, string path) { return c.transform.Find(path).GetComponent<T>(); }
    static string Text(Component c, string path) { return Child<UILabel>(c, path).text; }
    /// <summary>
    /// GetComponentsInChildren searches the whole subtree, so rows nested anywhere under the path
    /// are found.
    /// </summary>
    static T[] Rows<T>(Component c, string path) where T : Component { return c.transform.Find(path).GetComponentsInChildren<T>(); }
    /// <summary>
    /// Names are sorted so the asserts do not depend on the order of rows in the grid.
    /// </summary>
    static string[] Names(FriendUI ui, string grid) { return Rows<FriendItem>(ui, grid).Select(i => Text(i, "mNickNameLabel")).OrderBy(n => n).ToArray(); }
    /// <summary>
    /// Returns null while the dialog is hidden, so tests can wait for an error text to appear.
    /// </summary>
    static string DialogText() { DialogPage d = UIMgr.Get<DialogPage>(UIPage.DialogPage); return d.gameObject.activeSelf ? d.content.text : null; }

    /// <summary>
    /// Requests the count, waits for the callback, then reads the count EmailDataMgr holds after
    /// the answer.
    /// </summary>
    int MailCount()
    {
        bool back = false;
        EmailNetwork.s_Instance.RequestEmailNumber(() => back = true);
        Assert.True(Host.StepUntil(() => back));
        return EmailDataMgr.s_Instance.EmailNumber;
    }

    [Fact]
    public void Mail_ShowsClaimsAndReads_AndTheCountRollsTheDayOver()
    {
        // A NextDayTimeStamp of 1 is long past, so this request rolls the day over: the stamp
        // moves to a midnight within the next 86400 seconds and the notified uids are cleared.
        GDM.GameData.NextDayTimeStamp = 1;
        GDM.LocalFriendData.TodayNotifiedUids.Add("100002");
        Assert.Equal(3, MailCount());
        GDM.Reset();
        uint now = (uint)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds(), next = GDM.GameData.NextDayTimeStamp;
        // A TimeOfDay of zero means the new stamp falls exactly on midnight.
        Assert.True(next > now && next <= now + 86400 && Utils.GetTime(next.ToString()).TimeOfDay == System.TimeSpan.Zero);
        Assert.Empty(GDM.LocalFriendData.TodayNotifiedUids);

        EmailUI ui = UIMgr.Get<EmailUI>(UIPage.Email);
        ui.Open();
        Assert.True(Host.StepUntil(() => Rows<EmailItem>(ui, "mRoot").Length == 3));
        EmailItem[] rows = Rows<EmailItem>(ui, "mRoot");
        Assert.Equal(new[] { "Welcome", "Sorry for the wait", "Notice" }, rows.Select(r => Text(r, "mTitleLab")));
        Assert.Equal("7天0小时0分", Text(rows[0], "mLimitTimeLab"));

        // Claiming the first mail grants 500 of 11001 and removes its row, so Notice moves from
        // index 2 to index 1.
        rows[0].OnClickGetBtn();
        GainItemDialog gain = UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog);
        Assert.True(Host.StepUntil(() => gain.gameObject.activeSelf));
        Assert.Equal(500, PlayerItemManager.getItemNumById(11001));
        Assert.True(Host.StepUntil(() => Rows<EmailItem>(ui, "mRoot").Length == 2));
        Assert.Equal("Notice", Text(Rows<EmailItem>(ui, "mRoot")[1], "mTitleLab"));

        EmailItem notice = Rows<EmailItem>(ui, "mRoot")[1];
        // The content opens at once, but the read flag reaches the server only after the request
        // returns, hence the wait on Server.State.
        notice.OnClickCheckBtn();
        Assert.True(Child<UILabel>(notice, "mNoticeContentLab").gameObject.activeSelf);
        Assert.True(Host.StepUntil(() => Server.State["users"]["100001"]["mails"].AsArray().Any(m => m["read"] != null)));

        GDM.LocalFriendData.TodayNotifiedUids.Add("100002");
        // The claimed mail and the read notice no longer count, leaving 1 of 3; the stamp is still
        // ahead, so there is no rollover and the added uid stays.
        Assert.Equal(1, MailCount());
        Assert.Equal(next, GDM.GameData.NextDayTimeStamp);
        Assert.Single(GDM.LocalFriendData.TodayNotifiedUids);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void CDKey_GrantsItsItemsOnce_UsedExpiredAndUnknownKeysSaySo()
    {
        CDKeyDialog dialog = new GameObject("CDKeyDialog").AddComponent<CDKeyDialog>();
        UIInput input = Child<UIInput>(dialog, "mInputBox");
        GainItemDialog gain = UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog);

        dialog.OpenCDKeyPanel();
        // This key grants 1000 of 11001 and 10 of 12001; the dialog closes before the server
        // answers.
        input.value = "RUNNER2018";
        dialog.OnClickSureBtn();
        Assert.False(dialog.gameObject.activeSelf);
        Assert.True(Host.StepUntil(() => gain.gameObject.activeSelf));
        Assert.Equal(1000, PlayerItemManager.getItemNumById(11001));
        Assert.Equal(10, PlayerItemManager.getItemNumById(12001));
        gain.OnClickCloseBtn();

        // Refused keys (the same key again, an expired one, an unknown one) each say why.
        foreach (string[] refused in new[] { new[] { "RUNNER2018", "CDKey已被使用！" }, new[] { "SPRING2017", "CDKey已过期！" }, new[] { "NOSUCHKEY", "CDKey不存在！" } })
        {
            // Each refused key reopens the panel; the first is refused because it was just claimed
            // above. The error dialog is answered before the next key so DialogText returns null
            // again.
            dialog.OpenCDKeyPanel();
            input.value = refused[0];
            dialog.OnClickSureBtn();
            Assert.True(Host.StepUntil(() => DialogText() != null));
            Assert.Equal(refused[1], DialogText());
            UIMgr.Get<DialogPage>(UIPage.DialogPage).OnClickYesBtn();
        }
        // None of the refused keys granted anything: the gain dialog is shut and the count is
        // still 1000.
        Assert.False(gain.gameObject.activeSelf);
        Assert.Equal(1000, PlayerItemManager.getItemNumById(11001));
        Assert.Empty(Host.Errors);
    }

    /// <summary>
    /// The ID label is cleared first so the wait matches only once the screen has loaded the new
    /// account, not a label left from the previous one.
    /// </summary>
    FriendUI OpenFriends(string uid)
    {
        GDM.GameData.UserUID = uid;
        FriendUI ui = UIMgr.Get<FriendUI>(UIPage.Friend);
        Child<UILabel>(ui, "mMyIDLabel").text = "";
        ui.Open();
        Assert.True(Host.StepUntil(() => Text(ui, "mMyIDLabel") == uid));
        return ui;
    }

    [Fact]
    public void Friends_ListsAndSearches_InviteAcceptIgnoreDeleteShowOnBothSides()
    {
        // User 100001 starts with one friend, Lanlan (100002), and two strangers, Dabao (100003)
        // and Tiantian (100004).
        FriendUI ui = OpenFriends("100001");
        Assert.Equal(new[] { "Lanlan" }, Names(ui, "mFriendGrid"));
        Assert.Equal(new[] { "Dabao", "Tiantian" }, Names(ui, "mStrangerGrid"));

        SearchFriendDialog search = Child<SearchFriendDialog>(ui, "mSeachFriendPanel");
        ui.OnClickSearchBtn();
        Child<UIInput>(search, "mInput").value = "999999";
        search.OnSubmit();
        Assert.True(Host.StepUntil(() => DialogText() != null));
        Assert.Equal("好友ID不存在", DialogText());
        // An unknown ID leaves the add button disabled.
        Assert.False(Child<UIButton>(search, "mAddButton").isEnabled);
        UIMgr.Get<DialogPage>(UIPage.DialogPage).OnClickYesBtn();

        Child<UIInput>(search, "mInput").value = "100003";
        search.OnSubmit();
        Assert.True(Host.StepUntil(() => Text(search, "mNickNameLable") == "Dabao"));
        Assert.True(Child<UIButton>(search, "mAddButton").isEnabled);
        // Adding closes the panel; the invite from the stranger row is checked on the server,
        // where 100004's byFriends list gains one entry.
        search.OnClickAdd();
        Assert.True(Host.StepUntil(() => !search.gameObject.activeSelf));
        Rows<FriendItem>(ui, "mStrangerGrid").First(i => Text(i, "mNickNameLabel") == "Tiantian").OnClickAdd();
        Assert.True(Host.StepUntil(() => Server.State["users"]["100004"]["byFriends"].AsArray().Count == 1));

        // Dabao accepts, Tiantian ignores.
        ui = OpenFriends("100003");
        Assert.Equal("1", Text(ui, "mInvitedCountLabel"));
        ui.OnClickCheckInvited();
        InvitedItem invite = Rows<InvitedItem>(ui, "mInvitedListPanel").Single();
        Assert.Equal("Xiaoming", Text(invite, "mNickNameLabel"));
        // A full friend list refuses the accept; the invite stays for a later one.
        Server.State["maxFriends"] = 0;
        invite.OnClickAddEachOther();
        Assert.True(Host.StepUntil(() => DialogText() != null));
        Assert.Equal("好友数量已达上限", DialogText());
        Assert.Single(Server.State["users"]["100003"]["byFriends"].AsArray());
        UIMgr.Get<DialogPage>(UIPage.DialogPage).OnClickYesBtn();
        Server.State["maxFriends"] = 20;
        invite.OnClickAddEachOther();
        Assert.True(Host.StepUntil(() => Names(ui, "mFriendGrid").Contains("Xiaoming")));
        Assert.Empty(Rows<InvitedItem>(ui, "mInvitedListPanel"));
        ui = OpenFriends("100004");
        // Ignoring hides the invite count label and adds no friend.
        Rows<InvitedItem>(ui, "mInvitedListPanel").Single().OnClickIgnore();
        Assert.True(Host.StepUntil(() => !Child<UILabel>(ui, "mInvitedCountLabel").gameObject.activeSelf));
        Assert.Empty(Names(ui, "mFriendGrid"));

        ui = OpenFriends("100001");
        Assert.Equal(new[] { "Dabao", "Lanlan" }, Names(ui, "mFriendGrid"));
        // Delete buttons stay hidden until edit mode is turned on.
        Assert.False(Child<Transform>(Rows<FriendItem>(ui, "mFriendGrid")[0], "mDeleteBtn").gameObject.activeSelf);
        ui.OnClickEditBtn();
        FriendItem lanlan = Rows<FriendItem>(ui, "mFriendGrid").First(i => Text(i, "mNickNameLabel") == "Lanlan");
        Assert.True(Child<Transform>(lanlan, "mDeleteBtn").gameObject.activeSelf);
        lanlan.OnClickDelete();
        Assert.True(Host.StepUntil(() => Names(ui, "mFriendGrid").Length == 1));
        // Deleting also removes the link from 100002's side on the server, and after GDM.Reset the
        // saved friend list holds only Dabao.
        Assert.Empty(Server.State["users"]["100002"]["friends"].AsArray());
        GDM.Reset();
        Assert.Equal(new[] { "Dabao" }, GDM.LocalFriendData.LocalFriendDataList.Select(f => f.nickname));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FriendReward_OpensAtEnoughFriends_AndMovesToTheNext()
    {
        FriendUI ui = OpenFriends("100001");
        UIButton reward = Child<UIButton>(ui, "mGetFriendRewardBtn");
        // One friend counts toward the first reward at 5 friends, so the button is disabled.
        Assert.Equal("1/5", Text(ui, "mNumberLabel"));
        Assert.False(reward.isEnabled);

        // Replacing the friend array on the server and reopening the screen makes it 5 of 5.
        Server.State["users"]["100001"]["friends"] = new JsonArray("100002", "100003", "100004", "100005", "100006");
        ui = OpenFriends("100001");
        Assert.Equal("5/5", Text(ui, "mNumberLabel"));
        Assert.True(reward.isEnabled);
        ui.OnClickRewardBtn();
        UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog).OnClickCloseBtn();

        // The reward gives 20 of 12001 and moves CurrentFriendRewardIndex to 1, whose target is 10
        // friends and whose reward label reads 50.
        Assert.Equal(20, PlayerItemManager.getItemNumById(12001));
        Assert.Equal(1, GDM.GameData.CurrentFriendRewardIndex);
        Assert.Equal("5/10", Text(ui, "mNumberLabel"));
        Assert.Equal("50", Text(ui, "mRewardNumber"));
        Assert.False(reward.isEnabled);

        // The rank, and the run's friend-activity reward (10 beans a 500 m) posted to the server.
        bool back = false;
        FriendSysNetwork.Instance.RequestFriendRank(() => back = true);
        Assert.True(Host.StepUntil(() => back));
        Assert.Equal(2, FriendDataManager.Instance.MyRankData.rank);
        // At 10 beans a 500 m, 1200 m holds two whole 500s, so 2 × 10 = 20 beans are posted.
        FriendSysNetwork.Instance.UploadFriendReward(1200);
        // The null-conditional guards the awards entry, which is absent until the upload lands.
        Assert.True(Host.StepUntil(() => Server.State["users"]["100001"]["awards"]?["11001"] != null));
        Assert.Equal(20, (int)Server.State["users"]["100001"]["awards"]["11001"]);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void NoServer_EachCallerHandlesTheNullAnswer()
    {
        // With the server stopped and the game pointed at an unused port, every request fails.
        Server.Stop();
        PointGameAtFreePort();

        Assert.Equal(0, MailCount());
        EmailUI mail = UIMgr.Get<EmailUI>(UIPage.Email);
        mail.Open();
        CDKeyDialog cdkey = new GameObject("CDKeyDialog").AddComponent<CDKeyDialog>();
        cdkey.OpenCDKeyPanel();
        // Submitting an empty key with no answer shows no dialog.
        cdkey.OnClickSureBtn();

        bool back = false;
        FriendSysNetwork.Instance.RequestFriendList(() => back = true);
        Assert.True(Host.StepUntil(() => back));
        FriendUI ui = UIMgr.Get<FriendUI>(UIPage.Friend);
        ui.Open();
        SearchFriendDialog search = Child<SearchFriendDialog>(ui, "mSeachFriendPanel");
        ui.OnClickSearchBtn();
        Child<UIInput>(search, "mInput").value = "100003";
        search.OnSubmit();
        // The search shows its failure in its own tips label, not in the dialog.
        Assert.True(Host.StepUntil(() => Text(search, "mTipsLabel") == "网络错误！"));

        Assert.Empty(Rows<EmailItem>(mail, "mRoot"));
        Assert.Null(DialogText());
        Assert.Empty(Host.Errors);
    }
}
