using System.Collections;
using System.Collections.Generic;

/// <summary>
/// What the friend server last answered (me, friends, strangers, invites to me, the friend rank)
/// and the friend-count rewards (ConfigTask rows of type 4, taken in order, one at a time).
/// </summary>
public class FriendDataManager
{
	public static readonly FriendDataManager Instance = new FriendDataManager();

	private const int FRIEND_REWARD_TASK_TYPE = 4;

	private List<FriendData> mFriendDataList = new List<FriendData>();
	private List<FriendData> mStrangerDataList = new List<FriendData>();
	private List<FriendData> mInvitedDataList = new List<FriendData>();
	private List<FriendRankData> mRankDataList = new List<FriendRankData>();
	private List<ConfigTask> mRewardDataList;

	public FriendData MyInfo { get; set; }
	public FriendRankData MyRankData { get; set; }
	public bool IsEditMode { get; set; }

	/// <summary>
	/// The friends also go to the save, for the in-run friend tasks.
	/// </summary>
	public void UpdateFriendList(ArrayList list, FriendType type)
	{
		List<FriendData> dataList = type == FriendType.eFriend ? mFriendDataList
			: type == FriendType.eStranger ? mStrangerDataList : mInvitedDataList;
		dataList.Clear();
		ApplyListArrayUtils.ApplyAllItem<FriendData>(list, dataList.Add);

		if (type == FriendType.eFriend)
		{
			GDM.LocalFriendData.LocalFriendDataList = new List<FriendData>(dataList);
			GDM.LocalFriendData.Save();
		}
	}

	public void UpdateFriendRankData(ArrayList list)
	{
		mRankDataList.Clear();
		ApplyListArrayUtils.ApplyAllItem<FriendRankData>(list, mRankDataList.Add);
	}

	public List<FriendData> FriendDataList
	{
		get { return mFriendDataList; }
	}

	public List<FriendData> StrangerDataList
	{
		get { return mStrangerDataList; }
	}

	public List<FriendData> InvitedDataList
	{
		get { return mInvitedDataList; }
	}

	public int nFriendCount
	{
		get { return mFriendDataList.Count; }
	}

	public int nInvitedCount
	{
		get { return mInvitedDataList.Count; }
	}

	public List<ConfigTask> RewardDataList
	{
		get
		{
			if (mRewardDataList == null)
			{
				mRewardDataList = new List<ConfigTask>();
				for (int i = 0; i < ConfigTask.datas.Length; i++)
				{
					if (ConfigTask.datas[i].TaskType == FRIEND_REWARD_TASK_TYPE)
					{
						mRewardDataList.Add(ConfigTask.datas[i]);
					}
				}
			}
			return mRewardDataList;
		}
	}

	/// <summary>
	/// The reward to claim next; once all are claimed, the last one (shown as done).
	/// </summary>
	public int CurrentRewardIndex
	{
		get { return System.Math.Min(GDM.GameData.CurrentFriendRewardIndex, RewardDataList.Count - 1); }
	}

	public bool IsRewardFinish
	{
		get { return GDM.GameData.CurrentFriendRewardIndex >= RewardDataList.Count; }
	}
}
