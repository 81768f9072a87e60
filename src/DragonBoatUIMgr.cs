/*
 * Shows the dragon boat item count on the in-game HUD. The panel stays active only while the count
 * is above zero. The count dialog slides in at most once per run, and every count change refreshes
 * its label and the grid layout.
 */
using UnityEngine;

public class DragonBoatUIMgr : MonoBehaviour
{
    #region datas
    [SerializeField]
    private UIGrid mGrid;
    [SerializeField]    
    private RedPacketUIDialog mRedPacketUIDialog;
    private bool m_bShowed;
    #endregion

    #region interface
    public void OnStartGame()
    {
        if (GDM.GameData.mIsNewGame)
            return;

        m_bShowed = false;
        showCurrentTask();
    }

    private void showCurrentTask()
    {
        int dNum = GameControl.Instance.mPlayerProperty.DragonBoatItemCount.Value;
        NGUITools.SetActive(gameObject, dNum > 0);
        // m_bShowed is cleared only by OnStartGame, so later count changes in the same run update
        // the label without replaying the slide-in.
        if (dNum > 0 && m_bShowed == false)
        {
            m_bShowed = true;
            mRedPacketUIDialog.show(DragonBoatData.m_iCollectItemId, dNum);
        }

        mRedPacketUIDialog.UpdateScore(dNum);

        mGrid.Reposition();
    }

    public void UpdateScore(int newScore)
    {
        showCurrentTask();
    }
    #endregion
}
