/*
 * Shows one daily quest row: its reward icon and count, its title, a progress bar and one of three
 * state nodes (claim button, already claimed, in progress). Init must run first, because it loads
 * the quest and reward configs that UpdateProgress and OnClickGetPrize read afterwards. The list
 * manager calls Init and then UpdateProgress for each row it fills. A click on the claim button
 * asks DailyQuestData for the prize and redraws the row as claimed when that call reports success.
 */
using System;
using UnityEngine;

public class DailyQuestItem : MonoBehaviour
{
    [SerializeField]
    private UISprite mPrizeIcon;
    [SerializeField]
    private UILabel mPrizeNum;
    [SerializeField]
    private UILabel mTitle;
    [SerializeField]
    private UISprite mProgress;
    [SerializeField]
    private UILabel mProgressLabel;
    /// <summary>
    /// 领取按钮节点
    /// </summary>
    [SerializeField]
    private GameObject mGetPrizeBtn;
    /// <summary>
    /// 已经领取节点
    /// </summary>
    [SerializeField]
    private GameObject mHasGotPrize;
    /// <summary>
    /// 进行中按钮节点
    /// </summary>
    [SerializeField]
    private GameObject mStillWorking;

    /// <summary>
    /// The condition value from the quest config, parsed as an integer.
    /// </summary>
    private int m_dNeedFinishCount;

    private int m_dQuestId;
    /// <summary>
    /// Set by Init. The quest's condition value is kept as a string and parsed to an int wherever a
    /// number is needed.
    /// </summary>
    private ConfigTask m_kQuestCfg;
    private ConfigItem m_kPrizeItemConfig;

    public void Init(int questId)
    {
        m_dQuestId = questId;
        // The reward item is found through the quest config, so it must be looked up before the
        // reward item.
        m_kQuestCfg = DailyQuestData.Instance.GetConfigTaskById(questId);

        m_kPrizeItemConfig = getItemConfigById(m_kQuestCfg.TaskRewardId);

        mPrizeIcon.spriteName = "" + m_kPrizeItemConfig.ItemIcon;
        mPrizeNum.text = "" + m_kQuestCfg.TaskRewardNum;

        // int.Parse throws when ConditionValue is not a plain integer, so the config must hold a
        // numeric string here.
        m_dNeedFinishCount = int.Parse(m_kQuestCfg.ConditionValue);

        // Each "&" in the task name is replaced by the condition value. With a name "Run & meters"
        // and a value "500", the title becomes "Run 500 meters".
        mTitle.text = m_kQuestCfg.TaskName.Replace("&", m_kQuestCfg.ConditionValue);
    }


    /// <summary>
    /// value is the completion ratio, currentValue is the raw count, and hasGotPrize picks the
    /// state node once the quest is complete.
    /// </summary>
    public void UpdateProgress(float value, bool hasGotPrize, int currentValue)
    {
        float tmpValue = Mathf.Clamp01(value);

        // The shown count is capped at the target. With a target of 10 and currentValue 14, the
        // label reads "10/10".
        currentValue = currentValue > int.Parse(m_kQuestCfg.ConditionValue) ? int.Parse(m_kQuestCfg.ConditionValue) : currentValue;

        // Additive quests show count/target with a partial bar. Other quests are treated as
        // one-shot and show only "0/1" or "1/1", with the bar empty or full.
        if (m_kQuestCfg.Addive)
        {
            mProgressLabel.text = currentValue + "/" + m_kQuestCfg.ConditionValue;
            mProgress.fillAmount = tmpValue;
        }
        else
        {
            mProgressLabel.text = tmpValue >= 1 ? "1/1" : "0/1";
            mProgress.fillAmount = tmpValue >= 1 ? 1 : 0;
        }


        // All three state nodes are hidden first so that exactly one is shown below. For example,
        // a value of 1.2 clamps to 1, and with hasGotPrize false only the claim button is shown.
        NGUITools.SetActive(mHasGotPrize, false);
        NGUITools.SetActive(mGetPrizeBtn, false);
        NGUITools.SetActive(mStillWorking, false);

        if (tmpValue >= 1)
        {
            if (hasGotPrize)
                NGUITools.SetActive(mHasGotPrize, true);
            else
                NGUITools.SetActive(mGetPrizeBtn, true);
        }
        else
        {
            NGUITools.SetActive(mStillWorking, true);
        }
    }

    /// <summary>
    /// Walks ConfigItem.datas in order and returns the first entry whose ItemId matches, or null
    /// when none does.
    /// </summary>
    private ConfigItem getItemConfigById(int itemId)
    {
        for (int i = 0; i < ConfigItem.datas.Length; ++i)
        {
            ConfigItem tmp = ConfigItem.datas[i];
            if (tmp.ItemId == itemId)
                return tmp;
        }
        return null;
    }

    public void OnClickGetPrize()
    {

        // The row is redrawn only when the claim succeeds. It is then shown as full progress,
        // claimed, with the count at its target.
        if (DailyQuestData.Instance.GetQuestPrize(m_dQuestId))
        {
            UpdateProgress(1, true, int.Parse(m_kQuestCfg.ConditionValue));
        }
    }
}
