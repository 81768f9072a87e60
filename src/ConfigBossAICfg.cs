/*
 * Builds two boss AI records and keys them in map by ShowTime, 0 and 1, so GetByKey(ShowTime)
 * returns the matching record or null. The two records have the same RoadInterval, Stragegy,
 * DamagePercent and AttackPercent and differ only in ShowTime, BossId and RealBoss. Every int and
 * float property stores what DataLock.Instance's locking call returns and reads it back through
 * the unlocking call.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Security;

public class ConfigBossAICfg : IBaseDataObject
{  
	private int _showtime;
	public int ShowTime {
		get { return DataLock.Instance.getintUnLockedValue(_showtime);}
		set { _showtime= DataLock.Instance.getintLockedValue(value);}
	}
	/// <summary>
	/// Both records set this to 0.2, 0.4, 0.6 and 1, ascending and ending at 1.
	/// </summary>
	public float[] RoadInterval{get;set;}
	public int[] Stragegy{get;set;}
	private float _damagepercent;
	public float DamagePercent {
		get { return DataLock.Instance.getfloatUnLockedValue(_damagepercent);}
		set { _damagepercent= DataLock.Instance.getfloatLockedValue(value);}
	}
	private float _attackpercent;
	public float AttackPercent {
		get { return DataLock.Instance.getfloatUnLockedValue(_attackpercent);}
		set { _attackpercent= DataLock.Instance.getfloatLockedValue(value);}
	}
	private int _bossid;
	public int BossId {
		get { return DataLock.Instance.getintUnLockedValue(_bossid);}
		set { _bossid= DataLock.Instance.getintLockedValue(value);}
	}
	private int _realboss;
	public int RealBoss {
		get { return DataLock.Instance.getintUnLockedValue(_realboss);}
		set { _realboss= DataLock.Instance.getintLockedValue(value);}
	}
	/// <summary>
	/// The size 2 matches the two entries. ShowTime equals the index, so datas[i] is also map[i].
	/// </summary>
	public static ConfigBossAICfg[] datas = new ConfigBossAICfg[2]; 

	static ConfigBossAICfg()
	{
		datas[0] = new ConfigBossAICfg();
		datas[0].ShowTime = 0;
		datas[0].RoadInterval = new float[4];
		datas[0].RoadInterval[0] = 0.2f;
		datas[0].RoadInterval[1] = 0.4f;
		datas[0].RoadInterval[2] = 0.6f;
		datas[0].RoadInterval[3] = 1f;
		datas[0].Stragegy = new int[4];
		datas[0].Stragegy[0] = 40001;
		datas[0].Stragegy[1] = 40002;
		datas[0].Stragegy[2] = 40004;
		datas[0].Stragegy[3] = 40005;
		datas[0].DamagePercent = 1f;
		datas[0].AttackPercent = 1f;
		datas[0].BossId = 50001;
		datas[0].RealBoss = 0;
		// map is keyed by ShowTime, so another record reusing 0 or 1 would make Add throw during
		// type initialization.
		map.Add(datas[0].ShowTime, datas[0]);
		datas[1] = new ConfigBossAICfg();
		datas[1].ShowTime = 1;
		datas[1].RoadInterval = new float[4];
		datas[1].RoadInterval[0] = 0.2f;
		datas[1].RoadInterval[1] = 0.4f;
		datas[1].RoadInterval[2] = 0.6f;
		datas[1].RoadInterval[3] = 1f;
		datas[1].Stragegy = new int[4];
		datas[1].Stragegy[0] = 40001;
		datas[1].Stragegy[1] = 40002;
		datas[1].Stragegy[2] = 40004;
		datas[1].Stragegy[3] = 40005;
		datas[1].DamagePercent = 1f;
		datas[1].AttackPercent = 1f;
		datas[1].BossId = 60001;
		datas[1].RealBoss = 1;
		map.Add(datas[1].ShowTime, datas[1]);
	}
	public static Dictionary<int, ConfigBossAICfg> map = new Dictionary<int, ConfigBossAICfg>();
	/// <summary>
	/// Returns null for any ShowTime other than 0 or 1.
	/// </summary>
	public static ConfigBossAICfg GetByKey(int key)
	{
		ConfigBossAICfg value;
		if (map.TryGetValue(key, out value))
			return value;
		return null;
	}
}
