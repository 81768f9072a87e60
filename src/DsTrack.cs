/*
 * Defines reason and payment codes and forwards analytics events and local push requests to the
 * Android activity through SkyNet.currentActivity.Call. Each tracking method first checks some of
 * its numeric inputs and drops the event with a debug log when one is negative. It then calls Java
 * only when SkyNet.IsEnabled() reports the SDK ready. Signed changes are split into a direction
 * flag and an absolute amount before sending. Only the notification methods catch exceptions
 * thrown by the Java call.
 */
using UnityEngine;

/// <summary>
/// Values are sent as ints in tracking calls, so existing members must keep their numbers; 0 to 99
/// hold general gains and spends, and 100 to 199 hold game-screen actions.
/// </summary>
public enum FlowReason
{
    /*0~99 为通用类型，游戏相关获取或消费类型*/
     UnKnow = 0 ,
     EndlessGetSeerBean = 1 ,
     SignAward = 2 ,
     PokePieceChange = 3 ,//合成
     FriendReward = 4 ,
     EmailReceive = 9,//领取邮件
     FinishTask = 10 ,
     FinishAchievement = 11 ,
     BuyProp = 12 ,
     Resurrection = 13 ,
     UpgradeRole = 14 ,
     UpgradeWeapons = 15 ,
     BuyCharacter = 16 ,
     BuyGuns = 17 ,
     RefreshTask = 18 ,
     Revive = 19 ,
     BuyPreWarProp = 20 ,
     CDKeyGainItem = 21 ,
     TryPlayRole = 22 ,
     BossAward = 23 ,
     Championship = 24 ,
     BuyElfSkin = 25 ,
     BuyMissile = 26 ,
     BuyReviveGem = 27 ,
     UpgradePets = 28 ,
     ShopBuy = 29 ,
     RMBBuy = 30 ,
     WatchingMovieAd = 31, //小米视屏广告
     RestoreBoughted = 32 , //恢复已经购买的内容
     UseMysteryCard = 33 , //使用了神秘目击证
     BuyElfFromElfUI = 34 ,//精灵界面刷新购买
     BuyReviveGemFromReviveUI = 35,//从复活界面购买
     BuyGoldWithNotEnough = 36,//金币不足提醒界面购买
     BuyDiamondWithNotEnough = 37,
     BuyElfMaxLevel = 38,
     BuyPet = 39,//购买养育界面
     BuyFromCarsouleNormalPackage = 40,
     BuyFromPushNormalPackage = 41,
     BuyFromShopUI = 42,//商城界面购买赛尔豆、赛尔号钻石包
     BuyElfFromCarsouleCharacterPackage = 43,//通过轮播界面购买角色礼包
     BuyElfFromPushCharacterPackage = 44,//通过弹窗界面购买角色礼包
     BuyElfFromGameResultAbility = 45,//在结算界面通过购买界面购买角色
     BuyMonthCard = 46,//购买月卡
     DailyMonthCardPrize = 47 ,//月卡奖励
     SkipCollectLetter = 48 ,//跳过收集信件
     OpenBox = 49 ,//开启宝箱
     XiaoMiVideoAd = 50, // 小米视频广告
     DragonBoat = 51 , //端午节
     FillAllPiece = 52 ,//领取集齐翠谷龙珠餐厅的奖励
     UseInGameProp = 53 ,//在关卡内使用道具
     BuyElfFromDragonBoatCharacterPackage = 54,//从端午节界面购买角色包
     Lottery = 55,//圣诞幸运奖
     TurnTable = 56,//圣诞大转盘

    /*100~199 为赛尔号游戏相关动作类型获取或消费类型*/
     Sign = 100 ,
     GameResult = 101 ,
     ShopUI = 102 ,
     SpiritUI = 103 ,
     DailyQuest = 104 ,
     RankUI = 105 ,
     InGame = 106 ,//在赛尔界面购买
     PetUI = 107,
}


/// <summary>
/// PaySDKType_SMS takes the implicit value 0, and the other two members are fixed at 31 and 79.
/// </summary>
public enum PaySDKType
{
     PaySDKType_SMS, //短信
     PaySDKType_ZhiFuBao = 31,//手机支付宝
     PaySDKType_WeiXin = 79 , //手机微信
}

public class DsTrack
{

    //记录获得虚拟货币
    //输入: iMoney        后加的金额
    //      AfterMoney    后剩余的金额
    //      Reason        动作的原因类型
    //      iMoneyType    货币类型
    public static void MyMoneyFlow(int AfterMoney, int iMoney, FlowReason Reason, int iMoneyType)
    {
        // Only the balance after the change must be non-negative; iMoney may be negative, because
        // a negative value records a spend.
        if (AfterMoney < 0) { SkyNet.SkyNetDebugLog("error=========DsTrack.MyMoneyFlow"); return; }

        if (SkyNet.IsEnabled() && SkyNet.currentActivity != null)
        {
            // Direction flag is 0 for a gain or zero and 1 for a spend; e.g. iMoney = -50 sends
            // flag 1 with amount 50, while +50 sends flag 0 with amount 50.
            int iAddFlag = iMoney >= 0 ? 0 : 1;
            int abs_Money = System.Math.Abs(iMoney);
            // Arguments go by position: reason, flag, currency type, balance, amount, then two
            // fixed zeros.
            SkyNet.currentActivity.Call("TrackMoneyFlow", (int)Reason, iAddFlag, iMoneyType, AfterMoney, abs_Money, 0, 0);
        }
    }

    //记录物品增加
    public static void MyItemFlow(int iGoodsType, int iGoodsId, int AfterCount, int Count, int Reason)
    {
        // Only the resulting count is checked; Count may be negative to record a loss.
        if (AfterCount < 0) { SkyNet.SkyNetDebugLog("error=========DsTrack.MyItemFlow"); return; }

        if (SkyNet.IsEnabled() && SkyNet.currentActivity != null)
        {
            // Uses the same 0/1 direction flag as the money flow, but here the flag is the last
            // argument, after Reason and a fixed 0.
            int iAddFlag = Count >= 0 ? 0 : 1;
            int abs_Count = System.Math.Abs(Count);
            SkyNet.currentActivity.Call("TrackItemFlow", iGoodsType, iGoodsId, AfterCount, abs_Count, Reason, 0, iAddFlag);
        }
    }

    //记录购买物品
    public static void MyItemMoneyFlow(int iGoodsType, int iGoodsId, int Count, int iMoney, int iMoneyType)
    {
        // A purchase needs a non-negative quantity and price, and no direction flag is sent.
        if (Count < 0 || iMoney < 0) { SkyNet.SkyNetDebugLog("error=========DsTrack.MyItemMoneyFlow"); return; }

        if (SkyNet.IsEnabled() && SkyNet.currentActivity != null)
        {
            // The fixed 0 sits between the price and the currency type.
            SkyNet.currentActivity.Call("TrackItemMoneyFlow", iGoodsType, iGoodsId, Count, iMoney, 0, iMoneyType);
        }
    }

    //记录玩家级别流
    public static void MyPlayerExpFlow(int ExpChange, int BeforeLevel, int AfterLevel, int Time, int Reason, int SubReason)
    {
        // Experience change, both levels and time must all be non-negative, so a negative
        // experience change is dropped; Reason and SubReason pass through unchecked.
        if (ExpChange < 0 || BeforeLevel < 0 || AfterLevel < 0 || Time < 0) { SkyNet.SkyNetDebugLog("error=========DsTrack.MyPlayerExpFlow"); return; }

        if (SkyNet.IsEnabled() && SkyNet.currentActivity != null)
        {
            SkyNet.currentActivity.Call("TrackPlayerExpFlow", ExpChange, BeforeLevel, AfterLevel, Time, Reason, SubReason);
        }
    }


    //SNS流
    public static void MySnsFlow(int RecNum, int Count, int SNSType, int SNSSubType)
    {
        // Only the two counts are checked; both SNS type values are sent as given.
        if (RecNum < 0 || Count < 0) { SkyNet.SkyNetDebugLog("error=========DsTrack.MySnsFlow"); return; }

        if (SkyNet.IsEnabled() && SkyNet.currentActivity != null)
        {
            // The name must match the Java method exactly, including the lowercase "sns".
            SkyNet.currentActivity.Call("TracksnsFlow", RecNum, Count, SNSType, SNSSubType);
        }
    }

    //战局流水
    public static void MyRoundFlow(int battleId, int BattleType, int RoundScore, int RoundTime, int Result, int Rank, int Gold)
    {
        // Score, rank and gold are checked, while battle id, type, round time and result are sent
        // as given, even when negative.
        if (RoundScore < 0 || Rank < 0 || Gold < 0) { SkyNet.SkyNetDebugLog("error=========DsTrack.MyRoundFlow"); return; }

        if (SkyNet.IsEnabled() && SkyNet.currentActivity != null)
        {
            SkyNet.currentActivity.Call("TrackRoundFlow", battleId, BattleType, RoundScore, RoundTime, Result, Rank, Gold);
        }
    }

    //帐户
    public static void MyRoleFlow(string iRoleId, string vRoleName, int vRoleType, string vRoleSex, int vRoleLevel, int vOperationType)
    {
        // Only the level is checked; the three string fields go to Java unchanged.
        if (vRoleLevel < 0) { SkyNet.SkyNetDebugLog("error=========DsTrack.MyRoleFlow"); return; }

        if (SkyNet.IsEnabled() && SkyNet.currentActivity != null)
        {
            SkyNet.currentActivity.Call("TrackRoleFlow", iRoleId, vRoleName, vRoleType, vRoleSex, vRoleLevel, vOperationType);
        }
    }

    public static void MyCustomEventFlow(string EventId, string EventParam, string EventParamValue)
    {
        // The three-argument overload fills the extra field with an empty string.
        MyCustomEventFlow(EventId, EventParam, EventParamValue, string.Empty);
    }

    public static void MyCustomEventFlow(string EventId, string EventParam, string EventParamValue, string extStr1)
    {
        if (SkyNet.IsEnabled() && SkyNet.currentActivity != null)
        {
            SkyNet.currentActivity.Call("TrackCustomEventFlow", EventId, EventParam, EventParamValue, extStr1);
        }
    }

    public static void MyMutableFlowNew(string jsonString)
    {
        // Null or empty JSON is dropped before the SDK check, and non-empty content is forwarded
        // without parsing.
        if (string.IsNullOrEmpty(jsonString))
            return;
        if (SkyNet.IsEnabled() && SkyNet.currentActivity != null)
        {
            SkyNet.currentActivity.Call("TrackMutableFlowNew", jsonString);
        }
    }

    /// <summary>
    /// 添加本地推送
    /// </summary>
    public static void XGAddLocalNotification(string title, string content, string date, string hour, string min)
    {

        // Unlike the tracking calls, the push calls catch exceptions from Java and only log them,
        // and the log appears only in debug mode, so a failure never reaches the caller.
        if (SkyNet.IsEnabled() && SkyNet.currentActivity != null)
        {
            // Date, hour and minute are passed on as strings with no parsing or range check here.
            try
            {
                //调用SDK中添加本地推送的接口函数
                SkyNet.currentActivity.Call("XGAddLocalNotification", title, content, date, hour, min);
            }
            catch (System.Exception e)
            {
                //添加错误
                SkyNet.SkyNetDebugLog("Error at call SkyNet.XGAddLocalNotifycation..." + e);
            }
        }
    }

    /// <summary>
    /// 清除本地推送
    /// </summary>
    public static void XGClearLocalNotification()
    {
        if (SkyNet.IsEnabled() && SkyNet.currentActivity != null)
        {
            // Exceptions are caught and only logged here, the same way as in the add call.
            try
            {
                //调用SDK中这清除本地推送的接口函数
                SkyNet.currentActivity.Call("XGClearLocalNotification");
            }
            catch (System.Exception e)
            {
                //清除错误
                SkyNet.SkyNetDebugLog("Error at call SkyNet.XGClearLocalNotification..." + e);
            }
        }
    }
}
