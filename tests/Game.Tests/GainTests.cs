/*
 * Checks the gain-item dialog. A dictionary grant is credited as soon as it opens. A single item
 * opened with true is held until Escape closes the dialog, which credits it and runs the callback.
 * A pet item closes the dialog on opening.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GainTests : HostTest
{
    [Fact]
    public void GainDialog_GrantsNowOrOnClose_AndAPetClosesItAtOnce()
    {
        GainItemDialog dialog = UIMgr.Get<GainItemDialog>(UIPage.GainItemDialog);
        int closed = 0;

        dialog.OpenGainItemDialog(new Dictionary<int, int> { { 12001, 30 }, { 11001, 500 } }, FlowReason.EmailReceive);
        Assert.Equal(2, dialog.mItemList.Count);
        Assert.Equal("30", dialog.mItemList[0].mNumgerLab.text);
        dialog.OnClickCloseBtn();
        dialog.OpenGainItemDialog(41002, 2, FlowReason.FriendReward, true, () => closed++);
        // The reset shows what was saved: the first grant is stored, while the held 41002 is not.
        GDM.Reset();
        Assert.Equal(30, PlayerItemManager.getItemNumById(12001));
        Assert.Equal(0, PlayerItemManager.getItemNumById(41002));
        // The second slot from the earlier two-item grant is hidden for a single item.
        Assert.False(dialog.mItemList[1].gameObject.activeSelf);
        dialog.OnEscape();

        Assert.Equal(1, closed);
        Assert.False(dialog.gameObject.activeSelf);
        GDM.Reset();
        Assert.Equal(2, PlayerItemManager.getItemNumById(41002));
        Assert.Equal(500, PlayerItemManager.getItemNumById(11001));

        // A pet closes the dialog at once; with a mystery card the grant runs the callback, once.
        dialog.OpenGainItemDialog(38001, 1, FlowReason.EmailReceive, false, () => closed++);
        Assert.False(dialog.gameObject.activeSelf);
        // 38001 closes the dialog without a user action.
        dialog.OpenGainItemDialog(35001, 1, FlowReason.EmailReceive, false, () => closed++);
        dialog.OnEscape();
        // One close from the held grant plus one from the mystery card, with no callback from the
        // pet, gives 3.
        Assert.Equal(3, closed);
        Assert.Empty(Host.Errors);
    }
}
