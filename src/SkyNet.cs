using UnityEngine;

public class SkyNet
{
    public const string api_key = "YOUR_SKYNET_API_KEY";
    public const string api_secret = "YOUR_SKYNET_API_SECRET";
    static bool isInitialize = false;

    public static bool isDebugMode = false;
    static bool isSocialSDKDebugMode = false;
    public static bool isOperatorVersion = false;

    public static AndroidJavaObject currentActivity = null;
    public static string screen_shot_path = Application.persistentDataPath + "/ScreenShot.png";
    private const string gameName = "seer";

    static public bool IsOperatorVersion()
    {
        if (isOperatorVersion)
            return true;
#if UNITY_ANDROID
        if (IsEnabled())
        {
            try
            {
                return currentActivity.Call<bool>("isOperaterVersion");
            }
            catch (System.Exception e)
            {
                Debug.LogError("SkyNet.IsOperatorVersion() called Exception = " + e);
                return false;
            }
        }
#endif
        return false;
    }

    static public void Init()
    {
        isInitialize = false;

#if UNITY_ANDROID
        if (Application.platform != RuntimePlatform.Android)
            return;

        AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("initSkyNetSDK", api_key, api_secret,gameName, isDebugMode);
        StartXinGe();
#else
        return;
#endif

        isInitialize = true;
    }

    /// <summary>
    /// used for android platform, IsEnabled() should be called after initialized
    /// </summary>
    /// <returns></returns>
    public static bool IsEnabled()
    {
        return (currentActivity != null && currentActivity.Call<bool>("IsSdkInitializeCompleted"));
    }

    public static void SkyNetDebugLog(string debugInfo)
    {
        if (isDebugMode)
        {
            debugInfo = "SkyNetDebugLog : " + debugInfo;
#if UNITY_ANDROID
            if (currentActivity != null)
            {
                currentActivity.Call("skyNetLog", debugInfo);
            }
#endif
        }
    }

    public static void CheckPurchasedItems()
    {
        SkyNetDebugLog("SkyNet CheckPurchasedItems");
    }

    public static void PurchaseProduct(string productID)
    {
        SkyNetDebugLog("SkyNet purchase product : " + productID + " with normal pay"); 

        if (IsEnabled())
            currentActivity.Call("purchaseProduct", productID);
    }

    public static void PurchaseProduct(string productID,int methodId,float discount)
    {
        SkyNetDebugLog("SkyNet purchase product : " + productID + " with methodId " + methodId + " discount " + discount);

        if (IsEnabled())
            currentActivity.Call("purchaseProduct", productID, methodId, discount);
    }

    public static string GetChannelId()
    {
        string cid = "0";
        if (IsEnabled())
        {
            cid = currentActivity.Call<string>("getChannelId");
        }
        return cid;
    }

    public static string GetGameGlobalConfig()
    {
        string config = string.Empty;
        if (IsEnabled())
        {
            config = currentActivity.Call<string>("getGameGlobalConfig");
        }
        return config;
    }

    public static void onGamePause()
    {
        if (GetSDKType() == 1 && IsEnabled())//MM支付，一定要加
        {
            currentActivity.Call("onGamePause");
        }
    }

    //======================Only Used for Androids===========================
    public static int  GetSimCardType()
    {
        int simCardType = -1;

        if (IsEnabled())
           simCardType = currentActivity.Call<int>("getSimCardType");

        return simCardType;
    }

    public static void ShowExit()
    {
        if (IsEnabled())
        {
            currentActivity.Call("showExit");
        }
    }
    /// <summary>
    /// About 游戏支付
    /// ============
    /// 判断支付类型
    /// </summary>
    public static bool getAboutPayTag(AboutPayTag payTag)
    {
        bool canCallTag = false;
        if (IsEnabled())
        {
            canCallTag = currentActivity.Call<bool>("getAboutPayTag", (int)payTag);
        }
        return canCallTag; 
    }
    /// <summary>
    /// [获取当前SDK类型]:
    /// [时间]:20130716
    ///  = 0 | 外部SDK状态 / 不需要出现[短信计费]
    ///  = 1 | 硬SDK状态 / [短信计费]出现
    /// </summary>
    public static int GetSDKType()
    {
        int sdkType = 0;
        if (IsEnabled())
        {
            sdkType = currentActivity.Call<int>("GetSDKType");
        }
        return sdkType;
    }
    /// <summary>
    /// [记录支付宝快捷支付状态]
    /// [时间]:20130716
    ///  = 2 | 快捷支付宝 / 支付宝选项出现[标识是快捷支付宝]
    ///  = 1 | 普通支付宝
    /// [输入]:isSpeedy
    /// </summary>
    public static void setZhiFuBaoSpeedyState(int isSpeedy)
    {
        if (IsEnabled())
        {
            currentActivity.Call("setZhiFuBaoSpeedyState", isSpeedy);
        }
    }
    /// <summary>
    /// 拨打电话功能
    /// </summary>
    public static void CallPhoneNum(string num)
    {
        if (IsEnabled()&& num.Trim().Length >0)
        {
            currentActivity.Call("CallPhoneNum", num);
        }
    }

    public static void GetPredictPayment()
    {
        if (IsEnabled())
        {
            currentActivity.Call("getPredictPayment");
        }
    }

    static public void showLoginView()
    {
        if (IsEnabled())
        {
            currentActivity.Call("showLoginView");
        }
    }

    public static bool IsMusicEnable()
    {
        if (IsEnabled())
        {
            try
            {
                return currentActivity.Call<bool>("isSoundEnable");
            }
            catch (System.Exception e)
            {
                Debug.LogError("SkyNet.IsMusicEnable Exception: " + e);
                return true;
            }
        }
        SkyNetDebugLog("SkyNet.IsMusicEnable called: method will be ignored in simulator");
        return true;
    }
    static public bool hasCheatedSoftware()
    {
        if (IsEnabled())
        {
            try
            {
                return currentActivity.Call<bool>("hasCheatedSoftware");
            }
            catch (System.Exception e)
            {
                Debug.LogError("SkyNet.hasCheatedSoftware Exception: " + e);
                return false;
            }
        }
        SkyNetDebugLog("SkyNet.hasCheatedSoftware called: method will be ignored in simulator");
        return false;
    }
    /// <summary>
    /// skynet平台加入全局开关“是否开启信鸽推送强制关闭”功能，默认为打开
    /// 以后上线游戏需要开通信鸽的功能时，skynet平台修改相关开关的值为打开
    /// </summary>
    static public void StartXinGe()
    {
        string s = GetGameGlobalConfig();
        string[] strs = s.Split(',');
        int len = strs.Length;
        for (int i = 0; i < len; i++)
        {
            string str = strs[i].Trim();
            if (str.Length > 0)
            {
                string[] res = str.Split(':');
                string key = res[0].Trim();
                string value = res[1].Trim();
                if (key.Contains("IsXinGe") && value.Contains("false"))
                    return;
            }
        }

        if (IsEnabled())
        {
            try
            {
                currentActivity.Call("StartXinGe");
            }
            catch (System.Exception e)
            {
                Debug.LogError("SkyNet.StartXinGe Exception: " + e);
            }
        } 
    }

    static public void ShowToast(string toastInfo)
    {
        if (IsEnabled())
        {
            currentActivity.Call("showToast",toastInfo);
        }
    }

    static public void ShowSkyNetRedeemView()
    {
        if (IsEnabled())
        {
            currentActivity.Call("showRedeemView");
        }
    }
    static public  bool isWeixinTimelineSupported()
    {
        bool sup = false;
        if (IsEnabled())
        {
            sup = currentActivity.Call<bool>("isWeixinTimelineSupported");
        }
        return sup;
    }

    public static bool isSocialSDKSupported()
    {
        bool sup = false;
        try
        {
            if (IsEnabled())
            {
                sup = currentActivity.Call<bool>("CanShowSocialSDK");
            }
        }
        catch (System.Exception e)
        {
            SkyNetDebugLog("SkyNet.isSocialSDKSupported Exception: " + e);
        }
        return sup;
    }

    public static void CallSocialSDK()
    {
        try
        {
            if (IsEnabled())
            {
                currentActivity.Call("startSocialSDK", isSocialSDKDebugMode ? 1 : 0);
            }
        }
        catch (System.Exception e)
        {
            SkyNetDebugLog("SkyNet.CallSocialSDK Exception: " + e);
        }
    }

    static public void sendWeixinText( string fieldText , string msgDescription , string msgTitle , int msgShareType )
    {
        if (IsEnabled())
        {
            currentActivity.Call("sendWeixinText", fieldText, msgDescription, msgTitle, msgShareType);
        }
    }

    static public void sendWeixinTemplete()
    {
        if (IsEnabled())
        {
            currentActivity.Call("sendWeixinWithTemplete");
        }
    }

    public static void wechat_Invite_SkyNet(string playerId)
    {
        try
        {
            if (IsEnabled())
            {
                currentActivity.Call("wechat_Invite_SkyNet",playerId);
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError("SkyNet.wechat_Invite_SkyNet Exception: " + e);
        }
    }

    static public void sendWeixinImage( byte[] buffers , string msgDescription , string msgTitle , int msgShareType )
    {
        if (IsEnabled())
        {
            currentActivity.Call("sendWeixinImage", buffers, msgDescription, msgTitle, msgShareType);
        }
    }

    static public void sendQQImage(byte[] buffers, string msgDescription, string msgTitle)
    {
        if (IsEnabled())
        {
            currentActivity.Call("sendQQImage", buffers, msgDescription, msgTitle);
        }
    }

    static public void PostSnSMessageBytes( int snsType , string snsMessage , byte[] buffers )
    {
        if (IsEnabled())
        {
            currentActivity.Call("postSnSMessageBytes", snsType, snsMessage, buffers);
        }
    }

    static public void PostSnSMessageTemplete( string[] key , string[] values , byte[] buffers )
    {
        if (IsEnabled())
        {
            currentActivity.Call("postSnSMessageWithTemplete", key, values, buffers);
        }
    }

    static public void ShowAboutUs()
    {
        if (IsEnabled())
        {
            currentActivity.Call("showAboutUs");
        }
    }

    static public void showAGSDKNotice( int noticeShowType )
    {
    }
    static public void hideAGSDKScrollNotice()
    {
    }
    static public string getVersion()
    {
        if (IsEnabled())
        {
            try
            {
                return currentActivity.Call<string>("getGameVersion");
            }
            catch (System.Exception e)
            {
                Debug.LogError("SkyNet.getGameVersion Exception: " + e);
                return "1.0.0";
            }
        }
        SkyNetDebugLog("SkyNet.getGameVersion called: method will be ignored in simulator");
        return "1.0.0";
    }

    public static bool CanShowWeChatInvite()
    {
        if (IsEnabled())
        {
            try
            {
                return currentActivity.Call<bool>("CanShowWeChatInvite");
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        SkyNetDebugLog("SkyNet.CanShowWeChatInvite called: method will be ignored in simulator");
        return false;
    }

    static public string getAvailablePayment(int payment)
    {
        if (IsEnabled())
        {
            try
            {
                return currentActivity.Call<string>("getAvailablePayment", payment);
            }
            catch (System.Exception e)
            {
                SkyNetDebugLog(e.ToString());
                return string.Empty;
            }
        }
        SkyNetDebugLog("SkyNet.getAvailablePayment called: method will be ignored in simulator");
        return string.Empty;
    }

    //判断是否有SIM卡
    static public bool HasSimCard()
    {
        if (IsEnabled())
        {
            try
            {
                bool hasSimCard = currentActivity.Call<bool>("HasSimCard");
                return hasSimCard;
            }
            catch (System.Exception)
            {
                return true;
            }
        }
        SkyNetDebugLog("SkyNet.HasSimCard called: method will be ignored in simulator");
		return true;
    }
}
