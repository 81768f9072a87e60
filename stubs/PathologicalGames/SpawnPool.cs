// Stand-in for PathologicalGames' pooling library: a SpawnPool hands out instances of prefabs and
// takes them back; a despawned instance is handed out again before a new one is made. Scripts on an
// instance get OnSpawned once it is active again and OnDespawned before it is put away.
// SpawnPoolsDict keeps pools by name (the game's own PoolManager holds one for the whole game).
using System.Collections.Generic;
using UnityEngine;

public class SpawnPool : MonoBehaviour
{
    public string poolName = "";
    internal PathologicalGames.SpawnPoolsDict m_Owner;
    readonly Dictionary<Transform, Transform> mPrefabOf = new Dictionary<Transform, Transform>();
    readonly List<Transform> mDespawned = new List<Transform>();

    /// <summary>A despawned instance of the prefab, active again, or else a new one under the pool.</summary>
    public Transform Spawn(Transform prefab)
    {
        mDespawned.RemoveAll(t => t == null);
        Transform inst = mDespawned.Find(t => mPrefabOf[t] == prefab);
        if (inst != null)
        {
            mDespawned.Remove(inst);
            inst.gameObject.SetActive(true);
        }
        else
        {
            inst = Instantiate(prefab, transform);
            mPrefabOf[inst] = prefab;
        }
        Broadcast(inst, "OnSpawned");
        return inst;
    }

    /// <summary>Takes an instance back: its scripts get OnDespawned when sendMessage is set, it is
    /// deactivated when deactivate is set, and moved under parent when one is given.</summary>
    public void Despawn(Transform instance, Transform parent, bool deactivate, bool sendMessage)
    {
        if (!mPrefabOf.ContainsKey(instance) || mDespawned.Contains(instance))
        {
            Debug.LogWarning(poolName + ": " + instance.name + " is not a spawned instance of this pool.");
            return;
        }
        if (sendMessage) Broadcast(instance, "OnDespawned");
        if (deactivate) instance.gameObject.SetActive(false);
        if (parent != null) instance.parent = parent;
        mDespawned.Add(instance);
    }

    static void Broadcast(Transform inst, string message)
    {
        foreach (MonoBehaviour mb in inst.GetComponentsInChildren<MonoBehaviour>()) Runtime.Send(mb, message);
    }

    void OnDestroy()
    {
        if (m_Owner != null && m_Owner.ContainsKey(poolName) && m_Owner[poolName] == this) m_Owner.Remove(poolName);
    }
}

namespace PathologicalGames
{
    public class SpawnPoolsDict : Dictionary<string, SpawnPool>
    {
        /// <summary>A new pool on its own object, kept here under its name until it is destroyed.</summary>
        public SpawnPool Create(string poolName)
        {
            SpawnPool pool = new GameObject(poolName + "Pool").AddComponent<SpawnPool>();
            pool.poolName = poolName;
            pool.m_Owner = this;
            this[poolName] = pool;
            return pool;
        }
    }
}
