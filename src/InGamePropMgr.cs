/*
 * In Awake, one InGamePropItem is instantiated for each ConfigItem whose type is InGameProp. Each
 * one is parented under the grid and initialised with its row, and the grid is then laid out.
 * OnShow refreshes every created slot.
 */
using UnityEngine;
using System.Collections.Generic;

public class InGamePropMgr : MonoBehaviour
{
    [SerializeField]
    private UIGrid mGrid;

    [SerializeField]
    private InGamePropItem mInGamePropItemPrefab;

    List<InGamePropItem> mInGamePropItems;

    List<ConfigItem> mInGamePropConfigs;

    void Awake()
    {
        mInGamePropItems = new List<InGamePropItem>();
        mInGamePropConfigs = new List<ConfigItem>();
        for (int i = 0; i < ConfigItem.datas.Length; i++)
        {
            if (ConfigItem.datas[i].ItemType == (int)Item_Type_T.InGameProp)
            {
                mInGamePropConfigs.Add(ConfigItem.datas[i]);

                // The clone is reparented under the grid, and its scale is reset so the parent
                // does not distort it.
                GameObject itemObject = Instantiate(mInGamePropItemPrefab.gameObject) as GameObject;
                itemObject.transform.parent = mGrid.transform;
                itemObject.transform.localScale = Vector3.one;
                InGamePropItem propItem = itemObject.GetComponent<InGamePropItem>();
                // The config list keeps every matching row, but only instances that carry the
                // component are initialised and kept.
                if (propItem != null)
                {
                    propItem.Init(ConfigItem.datas[i]);
                    mInGamePropItems.Add(propItem);
                }
            }


        }

        // Reposition runs once, after all children have been added.
        mGrid.Reposition();
    }

    public void OnShow()
    {
        for (int i = 0; i < mInGamePropItems.Count; ++i)
        {
            mInGamePropItems[i].OnShow();
        }
    }

}
