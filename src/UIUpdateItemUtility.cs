using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fills a list view: one item per data, reusing the items made before and making the others from
/// the template under parent (adding TItem when the template holds none). Spare items close, and
/// the grid lays the items out again.
/// </summary>
public class UIUpdateItemUtility
{
	public static void UpdateItem<TData, TItem>(List<TData> dataList, List<TItem> itemList, GameObject template, Transform parent, UIGrid grid) where TItem : Component, IUtilityItem
	{
		for (int i = 0; i < dataList.Count; i++)
		{
			if (i >= itemList.Count)
			{
				GameObject go = NGUITools.AddChild(parent.gameObject, template);
				TItem item = go.GetComponent<TItem>();
				if (item == null)
				{
					item = go.AddComponent<TItem>();
				}
				itemList.Add(item);
			}
			itemList[i].Setup(dataList[i]);
		}
		for (int i = dataList.Count; i < itemList.Count; i++)
		{
			itemList[i].CloseSelf();
		}
		grid.Reposition();
	}
}
