/*
 * Shows the red-packet panel only while the player's red-packet count is above zero. The dialog
 * opens once per OnStartGame and is skipped for new games. Every score update refreshes the count
 * and the grid layout.
 */
using UnityEngine;

public class RedPacketUIMgr : MonoBehaviour {
    [SerializeField]
    private UIGrid mGrid;
    [SerializeField]
    private RedPacketUIDialog mRedPacketUIDialog;

    private bool m_bShowed;

	public void OnStartGame () {
        if (GDM.GameData.mIsNewGame)
        {
            return;
        }
        m_bShowed = false;
        showCurrentTask();
	}

    void showCurrentTask()
    {
        int count = GameControl.Instance.mPlayerProperty.RedPocketItemCount.Value;

        // The panel hides when the count drops to zero.
        NGUITools.SetActive(this.gameObject, count > 0);

        if (count > 0 && !m_bShowed)
        {
            m_bShowed = true;
            mRedPacketUIDialog.show(ChampionshipMgr.Instance.m_collectItemId, count);
        }
        mRedPacketUIDialog.UpdateScore(count);
        mGrid.Reposition();
    }

    public void UpdateScore(int newScore)
    {
        showCurrentTask();
    }
}
