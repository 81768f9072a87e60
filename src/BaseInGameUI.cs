using UnityEngine;

/// <summary>
/// The in-run screen (UIPage.BaseInGameUI): the run's HUD and the boss fight's overlay.
/// </summary>
public class BaseInGameUI : BaseUI
{
	public GamePlayPage mGamePlayPage;

	public BossGameUI mBossGameUI;

	public override void UpdateUI()
	{
		mGamePlayPage.UpdateUI();
	}
}
