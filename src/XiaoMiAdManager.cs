using UnityEngine;
using System;

public class XiaoMiAdManager
{
    private const string m_strGameVideoAdPositionId = "YOUR_XIAOMI_VIDEO_POSITION_ID";
    // 上线后的正式positionId

    private const string m_strInterstitialPositionId = "YOUR_XIAOMI_INTERSTITIAL_POSITION_ID";


    private static bool m_bGameVideoReady = false;
    public static bool IsVideoReady
    {
        get
        {
            return m_bGameVideoReady;
        }
    }
    private static bool m_bInterstitialReady = false;
    public static bool IsInterstitialReady
    {
        get
        {
            return m_bInterstitialReady;
        }
    }

    private static Action<bool> m_kOnGetReward;

    public static void requestGameVideoAd()
    {
    }

    public static void OnVideoAdReady()
    {
        m_bGameVideoReady = true;
    }

    public static void requestInterstitialAd()
    {
    }

    public static void OnInterstitialAdReady()
    {
        m_bInterstitialReady = true;
    }

    public static void ShowGameVideoAd(Action<bool> kOnGetReward)
    {
        m_kOnGetReward = kOnGetReward;
#if UNITY_ANDROID
        if (SkyNet.currentActivity != null)
        {

            try
            {
                SkyNet.currentActivity.Call("showGameVideoAd", m_strGameVideoAdPositionId);
            }
            catch (Exception e)
            {
                SkyNet.SkyNetDebugLog("XiaoMiAdManager.showGameVideoAd Exception: " + e);
            }
            // 不管有没有播出广告，只要ShowGameVideoAd被调过都会置为false
            m_bGameVideoReady = false;
        }
#endif
    }

    public static void OnGetVideoReward(bool success)
    {
        if (m_kOnGetReward != null)
        {
            m_kOnGetReward(success);
        }
        requestGameVideoAd();
    }

    public static void OnGetInterstitialReward(bool success)
    {
        requestInterstitialAd();
    }

    public static void ShowInterstitialAd()
    {
#if UNITY_ANDROID
        if (SkyNet.currentActivity != null)
        {

            try
            {
                SkyNet.currentActivity.Call("showInterstitialAd", m_strInterstitialPositionId);
            }
            catch (Exception e)
            {
                SkyNet.SkyNetDebugLog("XiaoMiAdManager.ShowInterstitialAd Exception: " + e);
            }
            // 不管有没有播出广告，只要ShowInterstitialAd被调过都会置为false
            m_bInterstitialReady = false;
        }
#endif
    }
}
