using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The gift-push settings the SDK hands over as its global config: a JSON list of Push_Gift_Struct,
/// one per PUSH_GIFT_TYPE. A setting is on when its push_prop is above 0; a by-product setting
/// lists, ';'-separated, the billing codes (CostID) it applies to. The main-page and game-result
/// settings go on to their push managers. With no config (off Android) every setting is off.
/// </summary>
public class PushGiftManager
{
	private static PushGiftManager s_Instance;

	public static PushGiftManager Instance
	{
		get
		{
			if (s_Instance == null)
			{
				s_Instance = new PushGiftManager();
				s_Instance.Load(SkyNet.GetGameGlobalConfig());
			}
			return s_Instance;
		}
	}

	private Dictionary<int, Push_Gift_Struct> m_dicConfig = new Dictionary<int, Push_Gift_Struct>();

	private void Load(string config)
	{
		ArrayList list = MiniJSON2.jsonDecode(config) as ArrayList;
		if (list == null)
		{
			return;
		}
		foreach (Push_Gift_Struct item in new JSONReader().GetArrayFromRawArrayWithType(list, typeof(Push_Gift_Struct)))
		{
			m_dicConfig[item.type] = item;
			if (item.type == (int)PUSH_GIFT_TYPE.MAIN_PAGE_PUSH_GIFT)
			{
				MainPagePushGiftMgr.InitData(item);
			}
			if (item.type == (int)PUSH_GIFT_TYPE.GAME_RESULT_PUSH_GIFT)
			{
				GameResultPushGiftMgr.InitData(item);
			}
		}
	}

	private bool IsOn(PUSH_GIFT_TYPE type)
	{
		Push_Gift_Struct item;
		return m_dicConfig.TryGetValue((int)type, out item) && item.push_prop > 0;
	}

	private bool IsOnFor(PUSH_GIFT_TYPE type, int costId)
	{
		return IsOn(type) && System.Array.IndexOf(m_dicConfig[(int)type].list.Split(';'), costId.ToString()) >= 0;
	}

	public bool Show_WeChatInvite
	{
		get { return IsOn(PUSH_GIFT_TYPE.WECHAT_INVITE); }
	}

	public bool ShouldShowPriceInPackageByProductId(int costId)
	{
		return IsOnFor(PUSH_GIFT_TYPE.SHOW_PRICE_IN_PACKAGE, costId);
	}

	public bool ShouldShowConfirmDialogByProductId(int costId)
	{
		return IsOnFor(PUSH_GIFT_TYPE.SHOW_CONFIRM_DIALOG, costId);
	}
}
