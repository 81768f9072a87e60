/*
 * Holds six fixed boss skill combination rows, built once in the static constructor and kept both
 * in datas and in a dictionary keyed by StragegyId for GetByKey. The id passes through DataLock on
 * every write and every read. The map key is read from the getter after the setter has run.
 */
using UnityEngine;
using System.Collections.Generic;

//Boss技能组合表
public class ConfigBossSkillStrategy : IBaseDataObject
{
    private int _stragegyid;
    /// <summary>
    /// The setter stores the result of getintLockedValue, and the getter returns
    /// getintUnLockedValue of the stored field. Read and write the id only through this property,
    /// not through the backing field.
    /// </summary>
    public int StragegyId
    {
        get { return DataLock.Instance.getintUnLockedValue(_stragegyid); }
        set { _stragegyid = DataLock.Instance.getintLockedValue(value); }
    }  //编号

    /// <summary>
    /// Each array here has one or two entries. The getter hands out the stored array itself, so
    /// changing its elements changes the shared row.
    /// </summary>
    public int[] BossSkillIds { get; set; } //Boss技能ID
    public ConfigBossSkillStrategy() { }
    public static ConfigBossSkillStrategy[] datas;
    public static Dictionary<int, ConfigBossSkillStrategy> map = new Dictionary<int, ConfigBossSkillStrategy>();
    static ConfigBossSkillStrategy()
    {
        datas = new ConfigBossSkillStrategy[6];
        datas[0] = new ConfigBossSkillStrategy();
        datas[0].StragegyId = 40001;
        datas[0].BossSkillIds = new int[1];
        datas[0].BossSkillIds[0] = 20001;
        map.Add(datas[0].StragegyId, datas[0]);
        datas[1] = new ConfigBossSkillStrategy();
        datas[1].StragegyId = 40002;
        datas[1].BossSkillIds = new int[2];
        datas[1].BossSkillIds[0] = 20002;
        datas[1].BossSkillIds[1] = 20003;
        map.Add(datas[1].StragegyId, datas[1]);
        datas[2] = new ConfigBossSkillStrategy();
        datas[2].StragegyId = 40003;
        datas[2].BossSkillIds = new int[1];
        datas[2].BossSkillIds[0] = 20003;
        map.Add(datas[2].StragegyId, datas[2]);
        datas[3] = new ConfigBossSkillStrategy();
        datas[3].StragegyId = 40004;
        datas[3].BossSkillIds = new int[2];
        datas[3].BossSkillIds[0] = 20003;
        datas[3].BossSkillIds[1] = 20004;
        map.Add(datas[3].StragegyId, datas[3]);
        datas[4] = new ConfigBossSkillStrategy();
        datas[4].StragegyId = 40005;
        datas[4].BossSkillIds = new int[1];
        datas[4].BossSkillIds[0] = 20005;
        map.Add(datas[4].StragegyId, datas[4]);
        datas[5] = new ConfigBossSkillStrategy();
        // Key 0 is a real entry, so GetByKey(0) returns this row, whose single skill id is 0,
        // instead of null.
        datas[5].StragegyId = 0;
        datas[5].BossSkillIds = new int[1];
        datas[5].BossSkillIds[0] = 0;
        map.Add(datas[5].StragegyId, datas[5]);

    }
    /// <summary>
    /// Uses TryGetValue and returns null for any key missing from map, such as 40006.
    /// </summary>
    public static ConfigBossSkillStrategy GetByKey(int key)
    {
        ConfigBossSkillStrategy val = null;
        if (map.TryGetValue(key, out val))
        {
            return val;
        }
        else
        {
            return null;
        }
    }

}
