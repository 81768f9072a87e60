using System.Collections.Generic;

/// <summary>
/// Friends kept on the device, for the in-run friend tasks, and the friends the player has been
/// told about today.
/// </summary>
public class LocalFriendData : SaveAble
{
    public List<FriendData> LocalFriendDataList = new List<FriendData>();
    public List<string> TodayNotifiedUids = new List<string>();

    public void ClearLocalNotificationStats()
    {
        TodayNotifiedUids.Clear();
    }
}
