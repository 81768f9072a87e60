/// <summary>
/// The player's id, made once and kept in the save data.
/// </summary>
public class UserInfoManager
{
    public static readonly UserInfoManager s_Instance = new UserInfoManager();

    public string UserUID
    {
        get
        {
            if (string.IsNullOrEmpty(GDM.GameData.UserUID))
            {
                GDM.GameData.UserUID = UnityEngine.Random.Range(100000000, 1000000000).ToString();
                GDM.SaveGameData();
            }
            return GDM.GameData.UserUID;
        }
    }
}
