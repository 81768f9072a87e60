/// <summary>
/// Data object implementing IBaseDataObject, made of four uint auto-properties with no logic.
/// </summary>
public class RechargeRebateStruct : IBaseDataObject
{
	public uint costid
	{
		get;
		set;
	}

	public uint rewardnum
	{
		get;
		set;
	}

	public uint starttime
	{
		get;
		set;
	}

	public uint endtime
	{
		get;
		set;
	}
}
