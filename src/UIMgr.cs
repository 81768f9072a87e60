using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pages. Each is instantiated once from the prefab at its UIPage Description path and kept; it
/// starts hidden and shows when opened. Open pages are kept in the order they opened, each drawn
/// above the ones before it. A page closed with Close reopens the page opened before it.
/// </summary>
public class UIMgr
{
	// Two apart, so a page can draw its own 3D camera one below itself.
	private const float DEPTH_STEP = 2f;

	private static Dictionary<UIPage, GameObject> m_dicPages = new Dictionary<UIPage, GameObject>();
	private static List<BaseUI> m_arrOpened = new List<BaseUI>();

	private static GameObject Load(UIPage page)
	{
		GameObject go;
		if (!m_dicPages.TryGetValue(page, out go) || go == null)
		{
			go = Object.Instantiate(Resources.Load(AndroidAdManager.GetEnumDes(page))) as GameObject;
			go.SetActive(false);
			m_dicPages[page] = go;
		}
		return go;
	}

	/// <summary>
	/// The page's T; added to the page when its prefab holds none.
	/// </summary>
	public static T Get<T>(UIPage page) where T : Component
	{
		GameObject go = Load(page);
		T ui = go.GetComponent<T>();
		if (ui == null)
		{
			ui = go.AddComponent<T>();
		}
		return ui;
	}

	public static BaseUI Get(UIPage page)
	{
		return Load(page).GetComponent<BaseUI>();
	}

	/// <summary>
	/// Takes a page out of the open pages and draws it behind them all.
	/// </summary>
	public static void MoveBehind(BaseUI ui)
	{
		m_arrOpened.Remove(ui);
		ui.CameraDepth = 0f;
	}

	public static void OnOpen(BaseUI ui)
	{
		m_arrOpened.RemoveAll(p => p == null || p == ui);
		m_arrOpened.Add(ui);
		ui.CameraDepth = m_arrOpened.Count * DEPTH_STEP;
	}

	public static void OnClose(BaseUI ui, bool bOpenPreWind)
	{
		m_arrOpened.RemoveAll(p => p == null);
		int index = m_arrOpened.IndexOf(ui);
		if (index < 0)
		{
			return;
		}
		m_arrOpened.RemoveAt(index);
		if (bOpenPreWind && index > 0)
		{
			m_arrOpened[index - 1].Open();
		}
	}
}
