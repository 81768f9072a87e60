using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Where the boss fight's items go when they are done: each is reset, hidden under the pool and
/// kept with the others of its type.
/// </summary>
public class BossPool : MonoBehaviour
{
    private static BossPool instance;

    public static BossPool Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("BossPool");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<BossPool>();
            }
            return instance;
        }
    }

    private Dictionary<eBossItemType, List<Transform>> mFree = new Dictionary<eBossItemType, List<Transform>>();

    public void RecycleBossItem(Transform item, eBossItemType type)
    {
        item.GetComponent<BossPoolItem>().Reset();
        item.gameObject.SetActive(false);
        item.parent = transform;
        if (!mFree.ContainsKey(type))
        {
            mFree[type] = new List<Transform>();
        }
        mFree[type].Add(item);
    }
}
