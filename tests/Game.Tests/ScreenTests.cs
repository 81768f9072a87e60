/*
 * Opens the prize box, the dialog, the pause panel and the payment bar, through UIMgr or
 * AddComponent, and drives them by their click handlers. Callbacks feed lists, so the order and
 * value of every answer are checked in one assert, along with labels and active state.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The prize box, the dialog, the pause panel and the payment bar.</summary>
public class ScreenTests : HostTest
{
    static UILabel Label(Component page, string path) { return page.transform.Find(path).GetComponent<UILabel>(); }

    [Fact]
    public void Box_ShowsOnePrizePerClick_ThenClosesWithOnClose()
    {
        BoxUIManager box = UIMgr.Get<BoxUIManager>(UIPage.BoxUIPage);
        UILabel num = Label(box, "mPrizeNum"), left = Label(box, "mPrizeTypeCount");
        int closed = 0;

        box.Open(new Dictionary<int, int> { { 12001, 50 }, { 11001, 2000 } }, () => closed++);
        // The count of prizes left shows 2 for the two entries once the box has opened.
        Assert.True(Host.StepUntil(() => left.text == "2", 60));
        box.OnClickAnyWhere();
        box.OnClickAnyWhere(); // at once, before the prize flies in: skips the fly, not the prize
        // The prizes come in the order given, so 50 of 12001 shows first and one remains.
        Assert.True(Host.StepUntil(() => num.text == "X50", 60));
        Assert.Equal("1", left.text);
        box.OnClickAnyWhere();
        // Waits for an in-between count, neither blank nor the final X2000, so the next click
        // lands mid-count.
        Assert.True(Host.StepUntil(() => num.text.Length > 1 && num.text != "X2000", 60));
        box.OnClickAnyWhere();
        Host.Step();
        // The click during the count jumps straight to the final amount.
        Assert.Equal("X2000", num.text);
        Assert.Equal("0", left.text);
        // The close callback has not run after the last prize; the next click runs it once and
        // hides the box.
        Assert.Equal(0, closed);

        box.OnClickAnyWhere();
        Assert.Equal(1, closed);
        Assert.False(box.gameObject.activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Dialog_YesNoEscape_AnswerTrueFalseFalse_EscapeOnOkAnswersTrue()
    {
        DialogPage dialog = UIMgr.Get<DialogPage>(UIPage.DialogPage);
        List<bool> answers = new List<bool>();
        dialog.OpenYesNo("Buy it?", "Shop", "Yes", "No", answers.Add);
        Assert.Equal("Buy it?", dialog.content.text);
        // A yes/no dialog shows the first mood object.
        Assert.True(dialog.gameObject.activeSelf && dialog.moods[0].activeSelf);
        dialog.OnClickYesBtn();
        Assert.False(dialog.gameObject.activeSelf);
        dialog.OpenYesNo("Buy it?", "Shop", "Yes", "No", answers.Add);
        dialog.OnClickNoBtn();
        dialog.OpenYesNo("Buy it?", "Shop", "Yes", "No", answers.Add);
        // Escape on a yes/no dialog answers false, as No does; on the OK dialog below it answers
        // true.
        dialog.OnEscape();
        dialog.OpenOK("Done", "Shop", "OK", answers.Add, DialogMood.Happy);
        // The Happy mood switches the shown object from index 0 to index 1.
        Assert.True(dialog.moods[1].activeSelf && !dialog.moods[0].activeSelf);
        dialog.OnEscape();

        Assert.Equal(new[] { true, false, false, true }, answers);
        Assert.False(dialog.gameObject.activeSelf);
    }

    [Fact]
    public void PausePanel_OffersAnUnboughtPauseGood_AndItsButtonsAnswer()
    {
        // Good 60001 is marked bought, so the panel offers a different pause good.
        GDM.GameData.BoughtGoodsId.Add(60001);
        GamePausePanel panel = UIMgr.Get<GamePausePanel>(UIPage.GamePause);
        List<bool> answers = new List<bool>();

        panel.OpenWithCallBack(answers.Add);
        Assert.Equal("15元福利包", Label(panel, "m_kPausePackage/mNameLabel").text);
        // Return answers false and Go answers true; both close the panel.
        panel.OnClickReturn();
        Assert.False(panel.gameObject.activeSelf);
        panel.OpenWithCallBack(answers.Add);
        panel.OnClickGo();
        Assert.False(panel.gameObject.activeSelf);
        Assert.Equal(new[] { false, true }, answers);

        // With every pause good bought the panel still opens, with no offer.
        foreach (ConfigShop good in ConfigShop.datas)
            if (good.ShowInPause == 1) GDM.GameData.BoughtGoodsId.Add(good.GoodsId);
        // Every good with ShowInPause equal to 1 is now bought, yet the panel still opens, with
        // its offer hidden.
        panel.OpenWithCallBack(answers.Add);
        Assert.True(panel.gameObject.activeSelf);
        Assert.False(panel.transform.Find("m_kPausePackage").gameObject.activeSelf);
    }

    [Fact]
    public void PaymentBar_ClickAnswersItsId()
    {
        PaymentTopBar bar = new GameObject("bar").AddComponent<PaymentTopBar>();
        List<int> clicked = new List<int>();

        // A discount of 80 shows as the label 8折, while 100 hides the discount object.
        bar.OpenMe(31, "Alipay", 80, true, clicked.Add);
        bar.OnClick();

        Assert.Equal(new[] { 31 }, clicked);
        Assert.Equal("8折", Label(bar, "mDiscountLabel").text);
        // Reopening without a callback makes the click add nothing, so the earlier callback is not
        // kept.
        bar.OpenMe(32, "WeChat", 100, true);
        bar.OnClick();
        Assert.Equal(new[] { 31 }, clicked);
        Assert.False(bar.transform.Find("mDiscountObj").gameObject.activeSelf);
        bar.CloseMe();
        Assert.False(bar.gameObject.activeSelf);
    }
}
