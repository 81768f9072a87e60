/*
 * A UI slot for one in-game prop. Init parses the cost from the config's ItemDes, fills in the
 * price display and subscribes to the player's matching ItemEffect. OnShow puts the slot in one of
 * three states: a running effect with a progress bar, an owned count, or a price. Update moves the
 * bar while the effect runs. OnClickItem pauses the game and then spends an owned item, starts a
 * product purchase or spends the price item. Each path ends in the shared OnUseItem callback,
 * which resumes play and applies the prop.
 */
using UnityEngine;
using System;

public class InGamePropItem : MonoBehaviour
{
    /// <summary>
    /// When the point-charge effect starts, the point-ratio level is raised to this value if it is
    /// lower.
    /// </summary>
    public const int POINT_PROP_LV = 6;
    [SerializeField]
    private UISprite mSpriteIcon;
    [SerializeField]
    private UILabel mOwnNum;
    [SerializeField]
    private GameObject mPriceObject;
    [SerializeField]
    private UISprite mPriceIcon;
    [SerializeField]
    private UILabel mPriceNum;
    [SerializeField]
    private UIProgressBar mProgress;

    /// <summary>
    /// Config row this slot was built from; its ItemId is used for owned counts and for spending.
    /// </summary>
    private ConfigItem m_kInGamePropItem;
    private PlayerProperty mPlayerProperty;
    /// <summary>
    /// Effect matched to this prop in Init; it stays null for props with no case in the switch.
    /// </summary>
    private ItemEffect mEffect;
    /// <summary>
    /// Set only by OnShow's running-effect state; it drives the bar in Update and blocks clicks.
    /// </summary>
    private bool m_bProgressing;

    /// <summary>
    /// Item spent to buy the prop, taken from the part of ItemDes before the underscore; 13001
    /// selects the product-purchase path.
    /// </summary>
    private int m_iPriceItemId;
    /// <summary>
    /// Amount of the price item, or the ConfigProductInfo key when the price item is 13001.
    /// </summary>
    private int m_iPriceNum;

    public void Init(ConfigItem kItem)
    {
        m_kInGamePropItem = kItem;
        mSpriteIcon.spriteName = kItem.ItemIcon;

        string strCost = kItem.ItemDes;
        // For example, "13001_5" gives price item 13001 and value 5; any other number of parts
        // logs an error and leaves both fields unchanged.
        string[] times = strCost.Split('_');
        if (times.Length == 2)
        {
            m_iPriceItemId = int.Parse(times[0]);
            m_iPriceNum = int.Parse(times[1]);
        }
        else
        {
            GlobalConfig.MyDebugLog("In game prop config is wrong..", Log_Type.Error);
        }

        AtlasManager.s_Instance.SetItemIconById(m_iPriceItemId, mPriceIcon, false);

        // Here the number is a product key, and PushGiftManager decides whether CostPrice gets a
        // currency suffix or an "X" prefix.
        if (m_iPriceItemId == 13001)
        {
            ConfigProductInfo productInfo = ConfigProductInfo.GetByKey(m_iPriceNum);
            if (PushGiftManager.Instance.ShouldShowPriceInPackageByProductId(productInfo.CostID))
            {
                mPriceNum.text = productInfo.CostPrice + "元";
                
            }
            else
            {
                mPriceNum.text = "X" + productInfo.CostPrice;
            }
        }
        else
        {
            mPriceNum.text = "X" + m_iPriceNum;
        }

        mPlayerProperty = GameControl.Instance.mPlayerProperty;

        // Only these three item ids get an effect; any other prop is handled by the active-skill
        // branch in OnClickItem.
        switch (kItem.ItemId)
        {
            case (int)Item_Type.MagnetTool:
                mEffect = mPlayerProperty.PropMagnet;
                break;
            case (int)Item_Type.ShieldTool:
                mEffect = mPlayerProperty.PropShield;
                break;
            case (int)Item_Type.PointChargeTool:
                mEffect = mPlayerProperty.PropPointRatio;
                break;
        }

        if (mEffect != null)
        {
            // With this subscription, the slot refreshes itself whenever the effect starts or
            // ends.
            mEffect.OnChange += OnEffectChange;
        }
    }

    void OnEffectChange(bool start)
    {
        OnShow();

        // For example, level 3 becomes 6 when point charge starts, while level 7 stays as it is.
        if (mEffect == mPlayerProperty.PropPointRatio && start && GameControl.Instance.mPlayerProperty.pointRatioMgr.RatioLv < POINT_PROP_LV)
        {
            GameControl.Instance.mPlayerProperty.pointRatioMgr.SetLv(POINT_PROP_LV);
        }
    }

    public void OnShow()
    {
        int ownedItemNum = PlayerItemManager.getItemNumById(m_kInGamePropItem.ItemId);

        // A running effect is shown even when the player also owns copies of the item.
        if (mEffect != null && mEffect.HasEffect) //is own the skill
        {
            NGUITools.SetActive(mProgress.gameObject, true);
            NGUITools.SetActive(mPriceObject, false);
            NGUITools.SetActive(mOwnNum.gameObject, false);
            m_bProgressing = true;
        }
        else if (ownedItemNum > 0) //is own the equipment
        {
            NGUITools.SetActive(mProgress.gameObject, false);
            NGUITools.SetActive(mPriceObject, false);
            NGUITools.SetActive(mOwnNum.gameObject, true);
            mOwnNum.text = ownedItemNum.ToString();
            m_bProgressing = false;
        }
        else
        {
            NGUITools.SetActive(mProgress.gameObject, false);
            NGUITools.SetActive(mPriceObject, true);
            NGUITools.SetActive(mOwnNum.gameObject, false);
            m_bProgressing = false;
            if (m_iPriceItemId == 13001)
            {
                int productID = m_iPriceNum;
                ConfigProductInfo productInfo = ConfigProductInfo.GetByKey(productID);
                if (productInfo != null)
                {
                    // A tracking event is sent each time a product price is shown.
                    DsTrack.MyCustomEventFlow(118.ToString(), 26.ToString(), productInfo.CostID.ToString(), productInfo.CostPrice.ToString());
                }
            }
        }
    }

    void Update()
    {
        if (m_bProgressing && mEffect != null)
        {
            mProgress.value = mEffect.Process;

        }
    }

    public void OnClickItem()
    {
        if (m_bProgressing)
        {
            return;
        }

        // A prop with no effect can be used only in RunningMode.Instance.
        if (mEffect == null && GameControl.Instance.CurrentMode != RunningMode.Instance)
        {
            return;
        }

        //Pause game and make the progress of special item to not move now..
        Time.timeScale = 1e-11f;
        // OnUseItem restores both timeScale and IsPaused before doing anything else, whether the
        // use succeeded or not.
        GameControl.Instance.IsPaused = true;

        // This callback is shared by the owned, purchase and price-item paths. On success it
        // either extends the effect or fires the Whirlwind skill.
        Action<bool> OnUseItem = (bool obj) =>
        {
            Time.timeScale = 1f;
            GameControl.Instance.IsPaused = false;

            if (obj)
            {
                if (mEffect != null)
                {
                    mEffect.SetExpireTime(m_kInGamePropItem.ItemId);

                }
                else
                {
                    ActiveSkillManager.Instance.FireActiveSkillBySkillType(Active_Skill_Type.Whirlwind);


                    // The skill path raises no effect event, so the slot has to be refreshed here.
                    OnShow();


                }

                if (m_iPriceItemId == 13001)
                {
                    int productID = m_iPriceNum;
                    ConfigProductInfo productInfo = ConfigProductInfo.GetByKey(productID);
                    if (productInfo != null)
                    {
                        DsTrack.MyCustomEventFlow(120.ToString(), 26.ToString(), productInfo.CostID.ToString(), productInfo.CostPrice.ToString());
                    }
                }
            }
        };

        // Owned copies are used first, one per click.
        if (PlayerItemManager.getItemNumById(m_kInGamePropItem.ItemId) > 0)
        {
            PlayerItemManager.MinusItem(m_kInGamePropItem.ItemId, 1, true, false, FlowReason.UseInGameProp, OnUseItem);
        }
        else
        {
            if (m_iPriceItemId == 13001)
            {
                int productID = m_iPriceNum;
                ConfigProductInfo productInfo = ConfigProductInfo.GetByKey(productID);
                if (productInfo != null)
                {
                    Action<bool> OnBuyProduct = (bool buy) =>
                    {
                        if (buy)
                        {
                            // The purchase result is passed straight to OnUseItem.
                            ThirdPaymentMgr.PurchaseProduct(productInfo.ProductId, OnUseItem, 100001, 100);
                        }
                        else
                        {
                            OnUseItem(false);
                        }
                    };
                    // The confirmation dialog appears only when PushGiftManager asks for it;
                    // otherwise the purchase starts at once.
                    if (PushGiftManager.Instance.ShouldShowConfirmDialogByProductId(productInfo.CostID))
                    {
                        UIMgr.Get<NotEnoughDialogMgr>(UIPage.NotEnoughDialogPage).OpenDialog(productInfo.CostPrice.ToString(), "购买" + productInfo.CostName + "?", "消费提示", "购买", "取消", OnBuyProduct);

                    }
                    else
                    {
                        OnBuyProduct(true);
                    }

                    DsTrack.MyCustomEventFlow(119.ToString(), 26.ToString(), productInfo.CostID.ToString(), productInfo.CostPrice.ToString());
                }

            }
            else
            {
                // In this case the configured amount of the price item is spent.
                PlayerItemManager.MinusItem(m_iPriceItemId, m_iPriceNum, true, false, FlowReason.UseInGameProp,OnUseItem,COMMERCIAL_BUY_SCENE.InGame_Prop_Not_Enough);
            }
        }
    }



}
