/*
 * A single prize slot in the dragon boat panel. Open shows it with the item's icon and count, and
 * Close hides it.
 */
using UnityEngine;

public class DragonBoatPrizeItem : MonoBehaviour 
{
    [SerializeField]
    private UISprite mPrizeIcon;
    [SerializeField]
    private UILabel mPrizeNum;

    public void Open(int iPrizeId, int iPrizeNum)
    {
        NGUITools.SetActive(this.gameObject, true);
        AtlasManager.s_Instance.SetItemIconById(iPrizeId, mPrizeIcon,false);
        mPrizeNum.text = iPrizeNum.ToString();
    }

    public void Close()
    {
        NGUITools.SetActive(this.gameObject, false);
    }
}
