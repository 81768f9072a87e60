/*
 * Exercises the SDK bridge with no device present: a recording activity is set as the current
 * activity, and it turns each void Java call into "method:args" text. Its typed call reports the
 * SDK as initialized only when the test sets that flag. The tests check that the controller
 * singleton keeps the first instance and that a failed purchase raises only the failure event.
 * They also check that interstitials show only after readiness arrives by block id, that a video
 * reward reaches its callback, and that tracking drops negative counts.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The SDK bridge, ads and tracking, off Android.</summary>
public class SdkBridgeTests : HostTest
{
    class RecordingActivity : AndroidJavaObject
    {
        public readonly List<string> Calls = new List<string>();
        public RecordingActivity() : base("activity") { }
        public bool Initialized;
        public override void Call(string methodName, params object[] args) { Calls.Add(methodName + ":" + string.Join(",", args)); }
        /// <summary>
        /// Answers true only when Initialized is set and the method is IsSdkInitializeCompleted, so
        /// tracking treats the SDK as ready only in tests that set the flag.
        /// </summary>
        public override T Call<T>(string methodName, params object[] args) { return (T)(object)(Initialized && methodName == "IsSdkInitializeCompleted"); }
    }

    public override void Dispose()
    {
        // Clears the shared static activity so a later test cannot record into this test's object.
        SkyNet.currentActivity = null;
        base.Dispose();
    }

    [Fact]
    public void SecondController_IsTheOneDestroyed()
    {
        // Clears the static singleton so the first controller created here claims it.
        SkyNetSDKController.Instance = null;
        SkyNetSDKController first = new GameObject("sdk").AddComponent<SkyNetSDKController>();
        GameObject second = new GameObject("sdk2");
        second.AddComponent<SkyNetSDKController>();
        // One host step lets the second controller find the singleton taken and destroy its own
        // GameObject.
        Host.Step();

        Assert.Same(first, SkyNetSDKController.Instance);
        Assert.True(first != null);
        // Unity's overloaded equality reports a destroyed object as null.
        Assert.True(second == null);
    }

    [Fact]
    public void FailedPurchase_StaysFailed()
    {
        SkyNetSDKController controller = new GameObject("sdk").AddComponent<SkyNetSDKController>();
        List<string> success = new List<string>(), failed = new List<string>();
        System.Action<string> onSuccess = success.Add, onFailed = failed.Add;
        SkyNetSDKController.PurchaseSuccessEvent += onSuccess;
        SkyNetSDKController.PurchaseFailedEvent += onFailed;
        try
        {
            SkyNet.PurchaseProduct("1001");
            // The failure callback follows the purchase request, and only the failed event must
            // fire.
            controller.OnPurchasedFail("1001");
        }
        finally
        {
            // Static events outlive the test, so the handlers are removed even if the calls throw.
            SkyNetSDKController.PurchaseSuccessEvent -= onSuccess;
            SkyNetSDKController.PurchaseFailedEvent -= onFailed;
        }
        Assert.Equal(new[] { "1001" }, failed);
        Assert.Empty(success);
    }

    [Fact]
    public void AdReady_FindsTheTypeByItsBlockId()
    {
        RecordingActivity activity = new RecordingActivity();
        SkyNet.currentActivity = activity;
        string pauseId = AndroidAdManager.GetEnumDes(AndroidInsertAdType.Pause);

        // Before readiness is reported for a type, showing it makes no Java call.
        AndroidAdManager.ShowInterstitalAd(AndroidInsertAdType.Pause);
        Assert.Empty(activity.Calls);

        // Readiness arrives as the block id, which the manager maps back to the Pause type.
        new GameObject("sdk").AddComponent<SkyNetSDKController>().OnGetAndroidInterstitialAdReady(pauseId);
        // GameOver was never reported ready, and the second Pause show makes no call, so the
        // single recorded call shows readiness is used up by one show.
        AndroidAdManager.ShowInterstitalAd(AndroidInsertAdType.GameOver);
        AndroidAdManager.ShowInterstitalAd(AndroidInsertAdType.Pause);
        AndroidAdManager.ShowInterstitalAd(AndroidInsertAdType.Pause);

        Assert.Equal(new[] { "ShowInterstitalAd:" + pauseId }, activity.Calls);
    }

    [Fact]
    public void VideoReward_GoesToTheShowCallback()
    {
        bool? rewarded = null;
        // The callback is held until the controller reports the reward, where the text "true"
        // becomes a true result.
        XiaoMiAdManager.ShowGameVideoAd(ok => rewarded = ok);
        new GameObject("sdk").AddComponent<SkyNetSDKController>().OnGetVideoReward("true");
        Assert.True(rewarded);
    }

    [Fact]
    public void Tracking_DropsANegativeAmount()
    {
        RecordingActivity activity = new RecordingActivity { Initialized = true };
        SkyNet.currentActivity = activity;

        // Each of these has a negative first count or amount, so nothing is sent.
        DsTrack.MyMoneyFlow(-1, 5, FlowReason.ShopBuy, 1);
        DsTrack.MyItemFlow(1, 11001, -3, 2, 0);
        DsTrack.MyItemMoneyFlow(1, 11001, -1, 10, 1);
        Assert.Empty(activity.Calls);

        // Here the negative value sits in another argument and goes out with its sign removed: -5
        // becomes 5 and -2 becomes 2 in the expected calls.
        DsTrack.MyMoneyFlow(95, -5, FlowReason.ShopBuy, 1);
        DsTrack.MyItemFlow(1, 11001, 7, -2, 0);
        Assert.Equal(new[] { "TrackMoneyFlow:29,1,1,95,5,0,0", "TrackItemFlow:1,11001,7,2,0,0,1" }, activity.Calls);
    }
}
