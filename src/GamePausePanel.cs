/*
 * Pause screen that offers one randomly chosen shop package and tells its caller whether the
 * player chose to go on or return. Every opening rebuilds the offer list from the shop config.
 */
using System.Collections.Generic;
using UnityEngine;


public class GamePausePanel : BaseUI
{

    [SerializeField]
    NewPausePackageDialog m_kPausePackage;
    List<int> m_arrShowList;
    System.Action<bool> m_kCallBack;
    public override void UpdateUI() { }

    public void OpenWithCallBack(System.Action<bool> kCallBack)
    {
        m_kCallBack = kCallBack;
        Open();
    }


	public override void Open() 
    {
        base.Open();

        Show(true);
    }

	public void Show(bool bShow)
	{
		// Show(false) does nothing; only a true argument rebuilds the list and either opens the
		// package offer or hides it.
		if (bShow)
		{
            GenerateShowList();

            // Random.Range with int arguments excludes the upper bound, so any list element can be
            // picked; with nothing left to offer the offer is hidden.
            if (m_arrShowList.Count > 0)
                m_kPausePackage.Open(m_arrShowList[Random.Range(0, m_arrShowList.Count)], Show);
            else
                m_kPausePackage.gameObject.SetActive(false);
		}
	}
	
    public void OnClickReturn()
    {
        // Closes without reopening the previous window, then reports false to the caller;
        // OnClickGo reports true the same way.
        CloseAndNoOpenPreWind();

        if (m_kCallBack != null)
            m_kCallBack(false);
    }

    public void OnClickGo()
    {
        CloseAndNoOpenPreWind();

        if (m_kCallBack != null)
            m_kCallBack(true);
    }

    private void GenerateShowList()
    {
        if (m_arrShowList == null)
        {
            m_arrShowList = new List<int>();
        }
        else
        {
            m_arrShowList.Clear();
        }

        for (int i = 0; i < ConfigShop.datas.Length; i++)
        {
            // Keeps goods flagged ShowInPause = 1 for which IsGoodIdBoughtOverTime is false; the
            // same list object is cleared and reused on each call.
            if (ConfigShop.datas[i].ShowInPause == 1 && !ShopMgr.ShopData.IsGoodIdBoughtOverTime(ConfigShop.datas[i].GoodsId))
            {
                m_arrShowList.Add(ConfigShop.datas[i].GoodsId);
            }
        }
    }

}
