/*
 * Tracks which interstitial ad slots are loaded and asks the Android activity to preload or show
 * them. Each enum member's Description string serves as the block id sent to Java. The ready
 * callback comes back through SkyNetSDKController.OnGetAndroidInterstitialAdReady with that id,
 * and OnAdReady maps it to a member and sets it true in a shared dictionary. ShowInterstitalAd
 * calls Java only while that flag is true, then clears it, so each display needs preload, then the
 * ready callback, then show.
 */
using UnityEngine;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Collections.Generic;

public enum AndroidInsertAdType
{
    [Description("MC4zOTE0NzQwMCAxNDUxODk_M0FEQkRG")]
        Start = 0,
    [Description("MC43NTEzNDAwMCAxNDYxNTc-QUQyODNF")]
        Pause = 1,
    [Description("MC4wMzY4MTYwMCAxNDYxNTc-QUQyODNF")]
        GameOver = 2,
}

public class AndroidAdManager
{
    /// <summary>
    /// Maps each slot to whether its ad is loaded; a missing key means no ready callback has
    /// arrived for that slot yet.
    /// </summary>
    static Dictionary<AndroidInsertAdType, bool> mAdList = new Dictionary<AndroidInsertAdType, bool>();

    public static void PreloadPromotionAd(AndroidInsertAdType type)
    {
        SkyNet.SkyNetDebugLog("AndroidAdManager.PreloadPromotionAd" + type);
        // A slot already marked ready needs no new request, so the method returns early.
        if (mAdList != null && mAdList.ContainsKey(type) && mAdList[type])
        {
            // 广告已经load成功，不需要load了
            return;
        }

        // Java is asked only for a slot with no entry at all; a slot reset to false after showing
        // keeps its key, so this branch does not request it again.
        if (SkyNet.currentActivity != null && !mAdList.ContainsKey(type))
        {
            try
            {
                SkyNet.SkyNetDebugLog("Call SkyNet.PreloadPromotionAd" + type);
                SkyNet.currentActivity.Call("PreloadPromotionAd", new object[] { GetEnumDes(type) });
            }
            catch (Exception e)
            {
                SkyNet.SkyNetDebugLog("AndroidAdManager.PreloadPromotionAd Exception: " + e);
            }
        }
    }

    public static void ShowInterstitalAd(AndroidInsertAdType type)
    {
        SkyNet.SkyNetDebugLog("AndroidAdManager.ShowInterstitalAd" + type);
        // A missing key or a false flag means nothing is loaded, so nothing is shown.
        if (mAdList == null || !mAdList.ContainsKey(type) || mAdList[type] == false)
        {
            // 广告还未加载，直接return
            return;
        }

        if (SkyNet.currentActivity != null)
        {
            try
            {
                SkyNet.SkyNetDebugLog("Call SkyNet.ShowInterstitalAd" + type);
                SkyNet.currentActivity.Call("ShowInterstitalAd", new object[] { GetEnumDes(type) });
            }
            catch (Exception e)
            {
                SkyNet.SkyNetDebugLog("AndroidAdManager.ShowInterstitalAd Exception: " + e);
            }

            // The flag is cleared even when the Java call threw, so the slot shows again only
            // after another ready callback.
            if (mAdList != null && mAdList.ContainsKey(type))
            {
                mAdList[type] = false;
            }
        }
    }

    public static void OnAdReady(string blockId)
    {
        if (mAdList == null)
        {
            mAdList = new Dictionary<AndroidInsertAdType, bool>();
        }
        // A block id that matches no member resolves to Start, so Start's flag is the one set.
        AndroidInsertAdType type = getInsertAdTypeByBlockId(blockId);

        if (!mAdList.ContainsKey(type))
        {
            mAdList.Add(type, true);
        }
        else
        {
            mAdList[type] = true;
        }
    }

    /// <summary>
    /// Reads the DescriptionAttribute on the enum member named by en and returns its text; a member
    /// without the attribute returns its own name instead.
    /// </summary>
    public static string GetEnumDes(System.Enum en)
    {
        Type type = en.GetType();
        MemberInfo[] memInfo = type.GetMember(en.ToString());
        if (null != memInfo && memInfo.Length > 0)
        {
            object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (null != attrs && attrs.Length > 0)
            {
                return ((DescriptionAttribute)attrs[0]).Description;
            }
        }
        return en.ToString();
    }

    /// <summary>
    /// Walks the members in order and compares each description to blockId with string.Equals,
    /// which is case-sensitive; a null or unknown id falls through to Start.
    /// </summary>
    private static AndroidInsertAdType getInsertAdTypeByBlockId(string blockId)
    {
        foreach (AndroidInsertAdType type in Enum.GetValues(typeof(AndroidInsertAdType)))
        {
            if (GetEnumDes(type).Equals(blockId))
            {
                return type;
            }
        }
        return AndroidInsertAdType.Start;
    }

}
