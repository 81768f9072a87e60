/*
 * Offers up to two pre-war items during a run. Awake collects every config item of pre-war type
 * and builds two hidden item views under the grid. It also scales the grid's cell size and x
 * position by 0.75 to match the smaller item views. Open picks the items the player owns none of
 * but can afford, randomly drops extras until two remain, and fills the views. Close hides the
 * views.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GamePlayPreWarMgr : MonoBehaviour
{
    const int MAX_SHOW_ITEMS = 2 ;
    const float PRE_WAR_ITEM_SCALE = 0.75f;
    const float PRE_WAR_ITEM_ALPHA = 0.35f;
    List<ConfigItem> mPreWarItemDataList ;
    List<ConfigItem> mCanShowPreWarItem ;
    List<PreWarItem> mPreWarPrefabItems ;
    [SerializeField]
    UIGrid mGrid ;
    bool m_bOpend ;

    void Awake()
    {
        mPreWarItemDataList  = new List<ConfigItem>() ;
        mPreWarPrefabItems = new List<PreWarItem>() ;
        mCanShowPreWarItem = new List<ConfigItem>() ;
        for (int i = 0; i < ConfigItem.datas.Length; i++)
        {
            ConfigItem item = ConfigItem.datas[i];
            if (item.ItemType == (int)PLAYER_ITEM_TYPE.PREWAR_ITEM) {
                this.mPreWarItemDataList.Add(item);
            }
        }

        PreWarItem prefab = Resources.Load<PreWarItem>("Prefabs/UI/PreWar/PreWarItem");
        for (int i = 0; i < MAX_SHOW_ITEMS; i++)
        {
            PreWarItem newitem = NGUITools.AddChild(mGrid.gameObject, prefab.gameObject).GetComponent<PreWarItem>();
            mPreWarPrefabItems.Add(newitem);
            NGUITools.SetActive(newitem.gameObject, false);
        }
        // Cell spacing shrinks by the same factor as the items passed to Init, so the scaled views
        // sit without gaps.
        mGrid.cellHeight *= (PRE_WAR_ITEM_SCALE);
        mGrid.cellWidth *= (PRE_WAR_ITEM_SCALE);
        Vector3 gridpos = mGrid.transform.localPosition;
        gridpos.x *= PRE_WAR_ITEM_SCALE;
        mGrid.transform.localPosition = gridpos;
    }

    public void Open()
    {
        this.mCanShowPreWarItem.Clear();
        for (int i = 0; i < this.mPreWarItemDataList.Count; i++)
        {
            ConfigItem itemdata = this.mPreWarItemDataList[i];
            // An item is a candidate only if the player has none of it and holds at least its
            // price count of the price item.
            if (PlayerItemManager.getItemNumById(itemdata.ItemId) <= 0) {
                int priceID = 0;
                int priceNum = 0;
                PreWarPropManager.GetPrewarItemPriceInfo(itemdata.ItemId, ref priceID, ref priceNum);
                if (PlayerItemManager.getItemNumById(priceID) >= priceNum) {
                    mCanShowPreWarItem.Add(itemdata);
                }
            }
        }
        // Removes random entries until two remain. For example, four candidates lose two at
        // random, and the survivors keep their list order.
        while (mCanShowPreWarItem.Count > MAX_SHOW_ITEMS)
        {
            int index = UnityEngine.Random.Range(0, this.mCanShowPreWarItem.Count);
            mCanShowPreWarItem.RemoveAt(index);
        }

        for (int i = 0; i < MAX_SHOW_ITEMS; i++)
        {
            PreWarItem newitem = mPreWarPrefabItems[i];
            if (i >= this.mCanShowPreWarItem.Count) {
                NGUITools.SetActive(newitem.gameObject, false);
            } else {
                NGUITools.SetActive(newitem.gameObject, true);
                newitem.Init(this.mCanShowPreWarItem[i], true, PRE_WAR_ITEM_SCALE, PRE_WAR_ITEM_ALPHA);
                newitem.UpdateRestPropCount();
                // m_bOpend is set only when at least one view is shown, so Close after an empty
                // Open does nothing.
                m_bOpend = true;
            }
        }
        mGrid.Reposition();

    }
    
    public void Close()
    {
        if (m_bOpend)
        {
            for (int i = 0; i < MAX_SHOW_ITEMS; i++)
            {
                PreWarItem newitem = mPreWarPrefabItems[i];
                NGUITools.SetActive(newitem.gameObject, false);
            }

            m_bOpend = false;
        }
    }
}
