using System;
using UnityEngine;

public class Utils
{
    private static readonly DateTime UNIX_ORIGIN = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// Local time of a unix timestamp given in seconds.
    /// </summary>
    public static DateTime GetTime(string timeStamp)
    {
        return UNIX_ORIGIN.AddSeconds(long.Parse(timeStamp)).ToLocalTime();
    }

    /// <summary>
    /// Unix timestamp in seconds of a local time; the inverse of GetTime.
    /// </summary>
    public static uint ConvertDateTimeInt(DateTime time)
    {
        return (uint)(time.ToUniversalTime() - UNIX_ORIGIN).TotalSeconds;
    }

    /// <summary>
    /// Rolls 1 to 10000 and returns the index of the "low-high" range holding the roll, or -1 when
    /// none does.
    /// </summary>
    public static int Random(string[] ranges)
    {
        int roll = UnityEngine.Random.Range(1, 10001);
        for (int i = 0; i < ranges.Length; i++)
        {
            string[] bounds = ranges[i].Split('-');
            if (roll >= int.Parse(bounds[0]) && roll <= int.Parse(bounds[1]))
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Eases from a to b, fast at first and slowing to a stop at t = 1.
    /// </summary>
    public static float GetSinLerp(float a, float b, float t)
    {
        return Mathf.Lerp(a, b, Mathf.Sin(Mathf.Clamp01(t) * Mathf.PI * 0.5f));
    }

    /// <summary>
    /// The first transform named name anywhere below go, or null.
    /// </summary>
    public static Transform GetChildByName(string name, GameObject go)
    {
        return FindChild(go.transform, name);
    }

    private static Transform FindChild(Transform parent, string name)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.name == name)
            {
                return child;
            }
            Transform found = FindChild(child, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>
    /// The path of names from the root down to trans, as "root/child/trans".
    /// </summary>
    public static string GetLongName(Transform trans)
    {
        string name = trans.name;
        for (Transform parent = trans.parent; parent != null; parent = parent.parent)
        {
            name = parent.name + "/" + name;
        }
        return name;
    }
}
