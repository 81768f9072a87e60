/*
 * Sends friend-system requests through DatacontrollerMgr and passes each reply on to
 * FriendDataManager and to the caller's callback. Every request stores its callback in a field for
 * that operation before posting, so if two requests of the same kind overlap, the later callback
 * replaces the earlier one. The invite, delete, accept, ignore and search operations share one
 * endpoint and are told apart by the "type" values 1 to 5. A reply is a Hashtable with
 * "error_code" and "data"; ErrorCodeTip shows a dialog for codes 18000 to 18003. The handlers
 * differ in whether the callback still runs after an error.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// 类调用：FriendSysNetwork.Instance.Function();
/// </summary>
public class FriendSysNetwork
{
    /// <summary>
    /// A single shared instance is created eagerly, so callers use Instance rather than
    /// constructing their own.
    /// </summary>
    public static readonly FriendSysNetwork Instance = new FriendSysNetwork();

    #region 参数与变量
    /// <summary>
    /// These are relative request paths handed to DatacontrollerMgr.PostMessage.
    /// </summary>
    private const string GET_FRIENDS = "friend/getFriends";
    private const string FRIEND_OPERATION = "friend/makeFriends";
    private const string FRIEND_RANK = "friend/getFriendsRank";
    private const string UPLOAD_FRIEND_REWARD = "friend/setFriendAward";

    /// <summary>
    /// Each field holds the callback from the most recent request of its kind until the reply
    /// handler invokes it.
    /// </summary>
    private System.Action mOnFriendDataBack;
    private Action mInvitedCallBack;
    private Action mDeleteCallBack;
    private Action mIgnoreCallBack;
    private Action mAcceptCallBack;
    private Action mFriendRankBack;
    private Action<FriendData, int> mSearchCallBack;

    private FriendDataManager mDataManager
    {
        get
        {
            return FriendDataManager.Instance;
        }
    }
    #endregion

    #region 访问接口函数

    /// <summary>
    /// The reward is computed on the client from run distance and then posted. No reply handler is
    /// registered, so no result comes back to the caller.
    /// </summary>
    public void UploadFriendReward(int runMeters)
    {
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ConfigTask ct = null;

        // 获取好友奖励配置
        for (int i = 0; i < ConfigTask.datas.Length; i++)
        {
            ConfigTask cTmp = ConfigTask.datas[i];
            // The first task with TaskType 5 is taken as the friend reward configuration; if none
            // exists, ct stays null and nothing is sent.
            if (cTmp.TaskType == 5)
            {
                ct = cTmp;
                break;
            }
        }

        // 计算奖励数量
        int awardCount = 0;
        int awardId = 0;
        if (ct != null)
        {
            awardId = ct.TaskRewardId;
            // Integer division counts completed distance steps. For example, with ConditionValue
            // "500", TaskRewardNum 10 and 1230 meters, that is 2 steps and 20 items; under 500
            // meters the result is 0 and no request is sent.
            int countTmp = runMeters / int.Parse(ct.ConditionValue);
            awardCount = ct.TaskRewardNum * countTmp;
        }

        // 上传有效数据
        if (awardCount > 0)
        {

            ht.Add("uid", uid);
            ht.Add("awardCount", awardCount);
            ht.Add("awardId", awardId);
            DatacontrollerMgr.shareInstance().PostMessage(UPLOAD_FRIEND_REWARD, null, ht, false, 12);
        }
    }

    /// <summary>
    /// The reply fills FriendDataManager's self, friend, stranger and invited data, then calls
    /// back.
    /// </summary>
    public void RequestFriendList(Action callBack)
    {
        this.mOnFriendDataBack = callBack;
        Hashtable ht = new Hashtable();
        ht.Add("uid", UserInfoManager.s_Instance.UserUID);
        ht.Add("plat_id", GlobalConfig.GetPlatformId);
        ht.Add("channel_id", GlobalConfig.ChannelId);

        DatacontrollerMgr.shareInstance().PostMessage(GET_FRIENDS,
            new DelegatePesponse(FriendListBack), ht, false, 12);
    }

    public void Invite(string strangerId, Action callBack)
    {
        mInvitedCallBack = callBack;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("friendId", strangerId);
        // The type value picks the operation on the shared endpoint: 1 invite, 2 delete, 3 accept,
        // 4 ignore, 5 search.
        ht.Add("type", 1);

        DatacontrollerMgr.shareInstance().PostMessage(FRIEND_OPERATION,
            new DelegatePesponse(InviteBack), ht, false, 12);
    }

    public void DeleteFriend(string friendId, Action callBack)
    {
        mDeleteCallBack = callBack;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("friendId", friendId);
        ht.Add("type", 2);

        DatacontrollerMgr.shareInstance().PostMessage(FRIEND_OPERATION,
            new DelegatePesponse(DeleteBack), ht, false, 12);
    }

    public void AcceptInvited(string friendId, Action callBack)
    {
        mAcceptCallBack = callBack;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("friendId", friendId);
        ht.Add("type", 3);

        DatacontrollerMgr.shareInstance().PostMessage(FRIEND_OPERATION,
            new DelegatePesponse(AcceptInviteBack), ht, false, 12);
    }

    public void IgnoreInvite(string strangerId, Action callBack)
    {
        mIgnoreCallBack = callBack;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("friendId", strangerId);
        ht.Add("type", 4);

        DatacontrollerMgr.shareInstance().PostMessage(FRIEND_OPERATION,
            new DelegatePesponse(IgnoreInviteBack), ht, false, 12);
    }

    /// <summary>
    /// Search reuses the friendship endpoint with type 5, and the matching player comes back in
    /// "data".
    /// </summary>
    public void Search(string friendId, Action<FriendData, int> callBack)
    {
        mSearchCallBack = callBack;
        Hashtable ht = new Hashtable();
        string uid = UserInfoManager.s_Instance.UserUID;
        ht.Add("uid", uid);
        ht.Add("friendId", friendId);
        ht.Add("type", 5);

        DatacontrollerMgr.shareInstance().PostMessage(FRIEND_OPERATION,
            new DelegatePesponse(SearchBack), ht, false, 12);
    }

    /// <summary>
    /// The reply fills FriendDataManager's rank list and the user's own rank entry.
    /// </summary>
    public void RequestFriendRank(Action callBack)
    {
        mFriendRankBack = callBack;
        string uid = UserInfoManager.s_Instance.UserUID;

        Hashtable ht = new Hashtable();
        ht.Add("uid", uid);

        DatacontrollerMgr.shareInstance().PostMessage(FRIEND_RANK,
            new DelegatePesponse(RankDataBack), ht, false, 12);
    }

    #endregion

    #region 回调函数
    /// <summary>
    /// Parses the player's own entry and the friend and stranger arrays into FriendData, and stores
    /// them by FriendType.
    /// </summary>
    private void FriendListBack(Hashtable ht)
    {
        if (ht != null)
        {
            int errorCode = int.Parse(ht["error_code"].ToString());
            if (errorCode == 0)
            {
                JSONReader jr = new JSONReader();
                Hashtable htReceive = (Hashtable)ht["data"];
                FriendData selfData = jr.GetObjectFromHashtableWithType((Hashtable)htReceive["myself"], typeof(FriendData)) as FriendData;
                ArrayList friendList = jr.GetArrayFromRawArrayWithType((ArrayList)htReceive["friends"], typeof(FriendData));
                ArrayList strangerList = jr.GetArrayFromRawArrayWithType((ArrayList)htReceive["stranger"], typeof(FriendData));
                // 数据进行存储
                FriendDataManager.Instance.MyInfo = selfData;
                FriendDataManager.Instance.UpdateFriendList(friendList, FriendType.eFriend);
                FriendDataManager.Instance.UpdateFriendList(strangerList, FriendType.eStranger);

                // The "byFriends" key can be absent, since a missing Hashtable key reads as null;
                // in that case the invited list is not updated by this reply.
                object invitedObj = htReceive["byFriends"];
                if (invitedObj != null)
                {
                    ArrayList byFriends = jr.GetArrayFromRawArrayWithType((ArrayList)invitedObj, typeof(FriendData));
                    FriendDataManager.Instance.UpdateFriendList(byFriends, FriendType.eInvited);

                }
            }
        }

        // The callback runs even on error or with no reply, so callers always refresh from
        // whatever data the manager holds.
        if (mOnFriendDataBack != null)
        {
            mOnFriendDataBack.Invoke();
        }
    }

    /// <summary>
    /// Invite, delete and ignore share this pattern: show a tip for a known error code, then always
    /// call back.
    /// </summary>
    private void InviteBack(Hashtable ht)
    {
        if (ht != null)
        {
            int errorCode = int.Parse(ht["error_code"].ToString());
            ErrorCodeTip(errorCode);
        }

        if (mInvitedCallBack != null)
        {
            mInvitedCallBack.Invoke();
        }
    }

    private void DeleteBack(Hashtable ht)
    {
        if (ht != null)
        {
            int errorCode = int.Parse(ht["error_code"].ToString());
            ErrorCodeTip(errorCode);
        }

        if (mDeleteCallBack != null)
        {
            mDeleteCallBack.Invoke();
        }
    }

    /// <summary>
    /// Unlike the other operations, accepting skips the callback when the server returns a non-zero
    /// code, so callers do not refresh after a rejected accept.
    /// </summary>
    private void AcceptInviteBack(Hashtable ht)
    {
        if (ht != null)
        {
            int errorCode = int.Parse(ht["error_code"].ToString());
            if (errorCode == 0)
            {
                if (mAcceptCallBack != null)
                {
                    mAcceptCallBack.Invoke();
                }
            }
            else
            {
                ErrorCodeTip(errorCode);
            }
        }
        else
        {
            if (mAcceptCallBack != null)
            {
                mAcceptCallBack.Invoke();
            }
        }
    }

    private void IgnoreInviteBack(Hashtable ht)
    {
        if (ht != null)
        {
            int errorCode = int.Parse(ht["error_code"].ToString());
            ErrorCodeTip(errorCode);
        }

        if (mIgnoreCallBack != null)
        {
            mIgnoreCallBack.Invoke();
        }
    }

    /// <summary>
    /// Search reports through its callback in only two cases: success, with the parsed player and
    /// code 0, or no reply at all, with null and code 10000. A non-zero server code only shows the
    /// tip.
    /// </summary>
    private void SearchBack(Hashtable ht)
    {
        if (ht != null)
        {
            int errorCode = int.Parse(ht["error_code"].ToString());
            JSONReader jr = new JSONReader();
            if (errorCode == 0)
            {
                FriendData friendData = jr.GetObjectFromHashtableWithType((Hashtable)ht["data"], typeof(FriendData)) as FriendData;
                if (mSearchCallBack != null)
                {
                    mSearchCallBack.Invoke(friendData, errorCode);
                }
            }
            else
            {
                ErrorCodeTip(errorCode);
            }
        }
        else
        {
            if (mSearchCallBack != null)
            {
                mSearchCallBack.Invoke(null, 10000);
            }
        }
    }

    private void RankDataBack(Hashtable ht)
    {
        if (ht != null)
        {
            int errorCode = int.Parse(ht["error_code"].ToString());
            if (errorCode == 0)
            {
                JSONReader jr = new JSONReader();
                Hashtable htReceive = (Hashtable)ht["data"];
                // The player's own rank entry is read from "myself", and the list from "rankInfo".
                FriendRankData friendRank = jr.GetObjectFromHashtableWithType((Hashtable)htReceive["myself"], typeof(FriendRankData)) as FriendRankData;
                ArrayList rankList = jr.GetArrayFromRawArrayWithType((ArrayList)htReceive["rankInfo"], typeof(FriendRankData));
                FriendDataManager.Instance.UpdateFriendRankData(rankList);
                FriendDataManager.Instance.MyRankData = friendRank;
            }

        }

        // As with the friend list, the callback runs whether or not the data was updated.
        if (mFriendRankBack != null)
        {
            mFriendRankBack.Invoke();
        }
    }
    #endregion

    #region 错误码处理
    /// <summary>
    /// Only codes 18000 to 18003 show a dialog: unknown friend ID, cannot add yourself, friend
    /// limit reached, and already friends. Zero and any other code show nothing.
    /// </summary>
    private void ErrorCodeTip(int errorCode)
    {
        if (errorCode != 0)
        {
            DialogPage dp = UIMgr.Get<DialogPage>(UIPage.DialogPage);
            // Hard code 1800x error code
            switch (errorCode)
            {
                case 18000:
                    dp.OpenOK("好友ID不存在", "提示", "确定", null, DialogMood.Common);
                    break;
                case 18001:
                    dp.OpenOK("不能添加自己为好友", "提示", "确定", null, DialogMood.Common);
                    break;
                case 18002:
                    dp.OpenOK("好友数量已达上限", "提示", "确定", null, DialogMood.Common);
                    break;
                case 18003:
                    dp.OpenOK("已经是好友", "提示", "确定", null, DialogMood.Common);
                    break;
            }
        }
    }
    #endregion
}
