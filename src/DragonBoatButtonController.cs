/*
 * Drives the dragon boat activity entrance button on the main screen, which is also a singleton
 * set in Awake. RefreshButton decides whether the button shows and which icon it uses, from the
 * activity time window and whether a special skin and elf are unlocked, and then re-lays the
 * parent grid. A click either opens a package offer for the elf once that skin is owned, or opens
 * the activity panel. DragonBoatPanel calls OnShow when it closes, so the button's state updates.
 */
using UnityEngine;

public class DragonBoatButtonController : MonoBehaviour 
{
    [SerializeField]
    private UIGrid mGrid;
    [SerializeField]
    private UISprite mIcon;

    private static DragonBoatButtonController _instance;
	public static DragonBoatButtonController Instance
	{
		get { return _instance; }
	}

    void Awake()
    {
        // The last instance to wake becomes Instance. DragonBoatPanel.Close calls it without a
        // null check.
        _instance = this;
    }
    public void OnClickAd()
    {
        // These literals have the same values as DragonBoatPanel.MIUSI_SPECIAL_SKIN_ID and
        // MIUSI_ELF_ID.
        if (GDM.GameData.UnLockedSkinId.Contains(330052)) 
        {
            PackageInterface.OpenByElfId(33005, (bool obj) =>
            {
                if(obj)
                {
                    // The button is refreshed only when the package flow reports success, since
                    // that may have unlocked the elf and so hide the button.
                    RefreshButton();
                }
            },CLICK_SOURCE.DragonBoatActivity);
        } 
        else
        {
            UIMgr.Get<DragonBoatPanel>(UIPage.DragonBoatPanel).Open();
        }
    }

    public void OnShow()
    {
        RefreshButton();
    }

    /// <summary>
    /// 按钮状态有以下几种情况，一是不显示，二是普通状态，三是米希领取后的状态
    /// </summary>
    private void RefreshButton()
    {
        // There are three outcomes while the activity runs. The button is hidden when both the
        // skin and the elf are unlocked. It shows the discount icon when only the skin is owned,
        // and the normal entrance icon when the skin is not owned. Outside the activity window the
        // button is always hidden.
        if (DragonBoatData.IsActivitying)
        {
            if (GDM.GameData.UnLockedSkinId.Contains(DragonBoatPanel.MIUSI_SPECIAL_SKIN_ID) && ElfMgr.IsUnLock(DragonBoatPanel.MIUSI_ELF_ID))
            {
                NGUITools.SetActive(gameObject, false);
            }
            else if (GDM.GameData.UnLockedSkinId.Contains(DragonBoatPanel.MIUSI_SPECIAL_SKIN_ID))
            {
                mIcon.spriteName = "Miusi_Discount";
                NGUITools.SetActive(gameObject, true);

                //activity trace
                DsTrack.MyCustomEventFlow(117.ToString(), 25.ToString(), "1025", 16.ToString());
            }
            else
            {
                mIcon.spriteName = "DragonBoatEntrance";
                NGUITools.SetActive(gameObject, true);
            }
        }
        else
        {
            NGUITools.SetActive(gameObject, false);
        }

        // The grid is re-laid after each visibility change, so the other entrance buttons close up
        // or make room.
        mGrid.Reposition();
    }
}
