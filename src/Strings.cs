/*
 * Holds one fixed text per StringID, built once when the class is first used and only read
 * afterwards by GetString.
 */
using System.Collections.Generic;
using UnityEngine;

public class Strings
{
    private static readonly Dictionary<StringID, string> s_Texts = new Dictionary<StringID, string>()
    {
        { StringID.ALREADYSIGN, "今天已经签到过了" },
        { StringID.NOTTOTIMESIGN, "还没到签到时间" },
        { StringID.NICKNAMETOOLONG, "昵称太长了" },
        { StringID.DIRTYWORD, "昵称含有敏感词" },
        { StringID.SURE, "确定" },
        { StringID.NO, "否" },
        { StringID.YES, "是" },
        { StringID.TIPS, "提示" },
        { StringID.NICKNAMECANNOTBENULL, "昵称不能为空" },
    };

    /// <summary>
    /// Empty for an id with no text.
    /// </summary>
    public static string GetString(StringID id)
    {
        string text;
        // TryGetValue avoids the exception that the indexer throws for an id missing from the
        // table.
        return s_Texts.TryGetValue(id, out text) ? text : string.Empty;
    }
}
