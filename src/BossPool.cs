using UnityEngine;

/// <summary>
/// Where the boss fight's items go when they are done: each is reset and hidden under the pool.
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

    public void RecycleBossItem(Transform item, eBossItemType type)
    {
        item.GetComponent<BossPoolItem>().Reset();
        item.gameObject.SetActive(false);
        item.parent = transform;
    }
}
