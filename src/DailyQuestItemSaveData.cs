/// <summary>
/// One saved daily quest; progress 1.0 or more means complete.
/// </summary>
public class DailyQuestItemSaveData
{
	public int questId;
	public int questType;
	public bool hasGotPrize;
	public float currentProgress;
	public int currentValue;
}
