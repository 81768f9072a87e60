/// <summary>
/// Statistics for the tracking SDK: the event is the statistics type's code, with the value and the
/// player's id.
/// </summary>
public class DataStatisticsMgr
{
	public static readonly DataStatisticsMgr Instance = new DataStatisticsMgr();

	public void ReportedData(DataStatisticsType type, int value)
	{
		ReportedData(type, value.ToString());
	}

	public void ReportedData(DataStatisticsType type, string value)
	{
		DsTrack.MyCustomEventFlow(((int)type).ToString(), value, UserInfoManager.s_Instance.UserUID);
	}
}
