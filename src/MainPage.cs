using UnityEngine;

/// <summary>
/// The main page: the player's seer beans and diamonds, and the elf the player runs with, idling in
/// its own costume. A page drawn over it stops the idle (StopIdle) and lets it go on when it closes
/// (ContinueIdle).
/// </summary>
public class MainPage : BaseUI
{
	private const int BEAN_ITEM_ID = 11001;
	private const int DIAMOND_ITEM_ID = 12001;

	[SerializeField]
	private Transform mElfContainer;
	[SerializeField]
	private UILabel mBeanLab;
	[SerializeField]
	private UILabel mDiamondLab;

	private ElfModelController m_kElfModel;
	private int m_iElfId;

	public override void UpdateUI()
	{
		mBeanLab.text = PlayerItemManager.getItemNumById(BEAN_ITEM_ID).ToString();
		mDiamondLab.text = PlayerItemManager.getItemNumById(DIAMOND_ITEM_ID).ToString();

		if (m_kElfModel == null || m_iElfId != GDM.GameData.CurrentElfId)
		{
			if (m_kElfModel != null)
			{
				Destroy(m_kElfModel.gameObject);
			}
			m_iElfId = GDM.GameData.CurrentElfId;
			m_kElfModel = ElfModelPool.Instance.CreatElfModel(m_iElfId, mElfContainer, Vector3.zero,
					Quaternion.Euler(new Vector3(0, -180, 0)), Vector3.one);
			SkinMgr.SetSkin(m_kElfModel.gameObject, m_iElfId, ConfigElfInitData.GetByKey(m_iElfId).Skin[0]);
			m_kElfModel.StartIdleRandom();
		}
	}

	public void StopIdle()
	{
		if (m_kElfModel != null)
		{
			m_kElfModel.StopIdle();
		}
	}

	public void ContinueIdle()
	{
		if (m_kElfModel != null)
		{
			m_kElfModel.StartIdleRandom();
		}
	}
}
