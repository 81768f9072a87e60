/*
 * Drives the chain of in-run score tasks kept in GamingTaskData. showCurrentTask shows the task at
 * CurrentTaskIndex. Each score update either refreshes the points still needed or, once the
 * condition is reached, grants the reward, advances the index and hides the task dialog. The task
 * dialog's callback shows the prize dialog, and the prize dialog's callback shows the next task.
 * bHiding blocks repeated grants while that chain runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewGamingTaskUIMgr : MonoBehaviour
{
    #region datas

    [SerializeField]
    private GamingPrizeDialog mGamingPrizeDialog;
    [SerializeField]
    private NewGamingTaskUIDialog mGamingTaskUIDialog; 
    private bool bHiding = false;

    #endregion

    #region interface
    public void SetActive(bool active)
    {
        NGUITools.SetActive(mGamingPrizeDialog.gameObject, active);
        NGUITools.SetActive(mGamingTaskUIDialog.gameObject, active);
    }

    public void OnStartGame()
    {
        if (GDM.GameData.mIsNewGame)
            return;
        showCurrentTask();
    }

    private void showCurrentTask()
    {
        int dCurIndex = GamingTaskData.CurrentTaskIndex;
        List<ConfigGamingTask> dAllGarmingTask = GamingTaskData.mGamingTaskDataList;
        // Past the last task, the task dialog is hidden and no further tasks are shown.
        if (dCurIndex >= dAllGarmingTask.Count)
        {
            NGUITools.SetActive(mGamingTaskUIDialog.gameObject, false);
            return;
        }
        ConfigGamingTask currentGamingTask = dAllGarmingTask[dCurIndex];
        int dLastConditionVal = 0;
        if (GamingTaskData.CurrentTaskIndex > 0)
        {
            dLastConditionVal = dAllGarmingTask[dCurIndex - 1].ConditionValue;
        }
        mGamingTaskUIDialog.show(dAllGarmingTask[dCurIndex]);//show the current gaming task 
        mGamingPrizeDialog.DisableGamingPrizeDialog();
        // Checks the current score at once, so a score that already meets the new task completes
        // it immediately. For example, with tasks at 100 and 300 and a score of 350, task 0
        // completes, and when the chain returns here task 1 completes as well.
        UpdateScore(GameControl.Instance.mPlayerProperty.Point.Value);
        bHiding = false;
    }


    public void UpdateScore(int dScore)
    {
        if (GamingTaskData.CurrentTaskIndex >= GamingTaskData.mGamingTaskDataList.Count)
            return;

        if (dScore >= GamingTaskData.mGamingTaskDataList[GamingTaskData.CurrentTaskIndex].ConditionValue)//means complete
        {
            if (!bHiding)
            {
                //show gamingprizedialog
                //hide and show next gamingtask
                int dCurrentIndex = GamingTaskData.CurrentTaskIndex;
                List<ConfigGamingTask> dAllGarmingTask = GamingTaskData.mGamingTaskDataList;
                ConfigGamingTask currentTask = dAllGarmingTask[dCurrentIndex];//cur gameing task
                PlayerItemManager.AddItem(currentTask.m_kConfigTask.TaskRewardId, currentTask.m_kConfigTask.TaskRewardNum, FlowReason.FinishTask);
                mGamingTaskUIDialog.hide(delegate ()
                {
                    mGamingPrizeDialog.Show(currentTask, OnHidePrizeDialogFinish);
                });

                // The index advances before the animations finish, so the later showCurrentTask
                // picks the next task.
                GamingTaskData.CurrentTaskIndex++;

                bHiding = true;
            }
        }
        else
        {
            mGamingTaskUIDialog.UpdateScore(dScore);
        }
    }

    private void OnHidePrizeDialogFinish()
    {
        showCurrentTask();
    }
    #endregion
}
