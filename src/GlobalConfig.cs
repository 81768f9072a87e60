using UnityEngine;

public class GlobalConfig
{
    public static void MyDebugLog(string message, Log_Type type = Log_Type.Normal)
    {
        switch (type)
        {
            case Log_Type.Warning:
                Debug.LogWarning(message);
                break;
            case Log_Type.Error:
                Debug.LogError(message);
                break;
            default:
                Debug.Log(message);
                break;
        }
    }

    /// <summary>
    /// 2 on iOS, 1 elsewhere (Android).
    /// </summary>
    public static int GetPlatformId
    {
        get { return Application.platform == RuntimePlatform.IPhonePlayer ? 2 : 1; }
    }

    public static string ChannelId
    {
        get { return SkyNet.GetChannelId(); }
    }

    public static string GetVersion
    {
        get { return SkyNet.getVersion(); }
    }
}
