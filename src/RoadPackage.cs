using UnityEngine;

/// <summary>
/// Hands out the roads of a run: the road CreateRoadConfigData names next, from Resources
/// PATH_ROAD + its name, through the road pool, and takes each back into the pool when it is done.
/// </summary>
public class RoadPackage
{
    public const string PATH_ROAD = "Prefabs/Road/";
    public const string POOL_NAME = "Road";

    static RoadPackage instance;
    public static RoadPackage Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new RoadPackage();
            }
            return instance;
        }
    }

    /// <summary>
    /// The data of the road handed out last.
    /// </summary>
    public RoadData mCurrentRoadData;

    /// <summary>
    /// The pool of roads and of the items laid on them; made on first use.
    /// </summary>
    public static SpawnPool GetPool()
    {
        SpawnPool pool;
        if (!PoolManager.Pools.TryGetValue(POOL_NAME, out pool) || pool == null)
        {
            pool = PoolManager.Pools.Create(POOL_NAME);
        }
        return pool;
    }

    public void Reset()
    {
        mCurrentRoadData = null;
    }

    /// <summary>
    /// At the end of a run: the pool goes, with every road and item kept in it.
    /// </summary>
    public void ResetPool()
    {
        SpawnPool pool = GetPool();
        PoolManager.Pools.Remove(POOL_NAME);
        Object.Destroy(pool.gameObject);
    }

    public GameObject GetRoadObj()
    {
        string roadName = CreateRoadConfigData.Instance.GetNextTrackName();
        mCurrentRoadData = Resources.Load<RoadData>(PATH_ROAD + roadName);
        return GetPool().Spawn(mCurrentRoadData.transform).gameObject;
    }

    public void DismantleOneRoad(GameObject road)
    {
        SpawnPool pool = GetPool();
        pool.Despawn(road.transform, pool.transform, true, true);
    }
}
