using UnityEngine;
using System.Collections;
using System;

public class SkyNetSDKController : MonoBehaviour 
{
	public static SkyNetSDKController Instance;
	
    public static bool m_bFreeVersion = false;

	public string pkgName = "com.dalnorex.seer"; // 存储SDK调用的游戏包名，注意此包名需根据游戏的包名设置

	void Awake()
	{
		if (Instance != null)
		{
			Destroy(gameObject);
			return;
		}
		
		Instance = this;
		DontDestroyOnLoad(gameObject);
		SkyNet.Init();
	}

	void Start()
	{
#if UNITY_ANDROID
        if (!SkyNet.IsEnabled())
            return;

        AndroidJNI.AttachCurrentThread();
#endif
	}


	// [SkyNet Demo] Called by skynet sdk when request purchase successfully
	public void OnPurchasedSuccess(string featureID)
	{
        if (PurchaseSuccessEvent != null)
        {
            PurchaseSuccessEvent(featureID);
        }
        if (PurchaseSuccessEventReportToServer != null)
        {
            PurchaseSuccessEventReportToServer(SkyNet.GetChannelId(), featureID);
        }
	}

	/// <summary>
    /// Raises the purchased fail event.
    /// </summary>
    /// <param name="featureID">Feature I.</param>
	public void OnPurchasedFail(string featureID)
	{
        if (!m_bFreeVersion)
        {
            if (PurchaseFailedEvent != null)
            {
                PurchaseFailedEvent(featureID);
            }
        }else{
            if (PurchaseSuccessEvent != null)
            {
                PurchaseSuccessEvent(featureID);
            }
        }
	}

    /// <summary>
    /// Raises the restored fail event.
    /// </summary>
    /// <param name="productId">ProductId.</param>
    public void OnRestoredFail(string productId)
    {
    }

    public void OnRestoreSuccess(string productIds)
    {
    }
    /// <summary>
    /// 兑换码兑换成功回调
    /// </summary>
    /// <param name="featureID"></param>
    public void OnRedeemSuccess(string featureID)
    {
        if (RedeemSuccessEvent != null)
        {
            RedeemSuccessEvent(featureID);
        }
        PlayerPrefs.Save();
    }
    /// <summary>
    /// 兑换码兑换失败回调
    /// </summary>
    /// <param name="featureID"></param>
    public void OnRedeemFail(string featureID)
    {
        if (RedeemFailedEvent != null)
        {
            RedeemFailedEvent(featureID);
        }
    }

    /// <summary>
    /// [获取微信或支付宝推荐的支付列表]
    /// [时间]:20130716
    /// data格式：|type|componentAction|note|sim|zfbk|zfbt|wxt|wxp1s|wxp1c|newUserGuide|
    /// 
    /// field		|	value	| type	|	notes
    /// -------------------------------------------------------------------------------------
    /// type		|	0/1/2   | 	str	|SDK支付方式（0：计费点+外部SDK，1：计费点+硬SDK，2：外部SDK）	
    /// -------------------------------------------------------------------------------------   
    /// componentAction      |     0/1/2/3   | 	str	|SDK计费类型（0：不出现计费点, 1：出现普通计费点, 2: 出现微信支付, 3：出现支付宝支付）
    /// -------------------------------------------------------------------------------------
    /// note		|	0/1		| str	|SDK短信支付是否需要“友情提示”（0：需要，1：不需要）
    /// -------------------------------------------------------------------------------------
    /// sim			|	0/1		| 	str	|SDK短信支付时否需要插入SIM卡（0：需要，1：不需要）	
    /// -------------------------------------------------------------------------------------
    /// zfbk		|	0/1  	| 	str	|是否能支付开通支付宝快捷支付（0：不能，1：能）
    /// -------------------------------------------------------------------------------------
    /// zfbt	    |	0/1/2   | 	str	|标识当前支付宝支付的类型（1：普通支付宝支付，2：支付宝快捷支付）	
    /// -------------------------------------------------------------------------------------
    /// wxt			|	0/1		| 	str	|标识能否进行微信支付（0：能，1：不能）	
    /// -------------------------------------------------------------------------------------
    /// wxp1s	    |	0/1		| 	str	|标识这个用户手机是否安装微信客户端（0：安装，1：没有）	
    /// -------------------------------------------------------------------------------------
    /// wxp1c		|	0/1		| 	str	|标识用户手机安装的微信客户端是否支持支付功能（0：支持，1：不支持）	
    /// -------------------------------------------------------------------------------------
    /// newUserGuide|   0/1       |   str |标识用户手机是否为新手指导，是否适合合作计划（1：是新手，不适合； 0：不是新手，适合）
    /// </summary>
    /// <param name="data"></param>
    public void OnGetPredictPaymentSuccess(string data)
    {
        if (OnGetPredictPaymentSuccessEvent != null)
        {
            OnGetPredictPaymentSuccessEvent(data);
        }
    }


	public void screenShot(int score)
	{
        StartCoroutine(ScreenShot(score));
	}

    private static IEnumerator ScreenShot(int score)
    {
        Texture2D tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);

        yield return new WaitForEndOfFrame();

        tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        tex.Apply();

        byte[] bytes = tex.EncodeToPNG();
        print("screensho");
        SkyNet.PostSnSMessageBytes(1, score.ToString(), bytes);
        Destroy(tex);
   }


    public static event System.Action<string> PurchaseSuccessEvent;

    public static event System.Action<string> PurchaseFailedEvent;

    public static event System.Action<string, string> PurchaseSuccessEventReportToServer;

    public static event System.Action<string> RedeemSuccessEvent;
    
    public static event System.Action<string> RedeemFailedEvent;

    public static event System.Action PurchaseActivationSuccessEvent;

    /// <summary>
    /// 购买激活码事件
    /// 输入：无
    /// 输出：无
    /// 时间：2013-05-23
    /// </summary>
    public static event System.Action PurchaseActivationFailedEvent;

    /// <summary>
    /// 购买续命事件
    /// </summary>
    public static event Action PurchaseReliveSuccessEvent;

    public static event Action PurchaseReliveFailedEvent;

    public static event System.Action<string> UpdateSnsBindStatus;

    public static event System.Action<string> OnGetPredictPaymentSuccessEvent;

    public static event System.Action ThirdPartyLoginSuccessEvent;

    // 小米视频广告
    public void OnGameVideoAdReady(String positionId)
    {
        XiaoMiAdManager.OnVideoAdReady();
    }

    public void OnInterstitialAdReady(String positionId)
    {
        XiaoMiAdManager.OnInterstitialAdReady();
    }

    public void OnGetVideoReward(String success)
    {
        XiaoMiAdManager.OnGetVideoReward(success.Equals("true"));
    }

    public void OnGetInterstitialReward(String success)
    {
        XiaoMiAdManager.OnGetInterstitialReward(success.Equals("true"));
    }

    //////////////////////////////////////// android安智广告

    public void OnGetAndroidInterstitialAdReady(String blockId)
    {
        //android平台显示利随聊天广告
        AndroidAdManager.OnAdReady(blockId);
    }

    public void OnInterstitialAdClose(String blockId)
    {
    }
}
