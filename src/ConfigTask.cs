/// <summary>
/// Holds a fixed table of 72 task rows built in code and lets callers look rows up by TaskID. The
/// static constructor runs once, before the type is first used. It fills datas in index order and
/// adds each of those objects to map under its TaskID, so both collections share the same
/// instances. The five int properties go through DataLock.Instance on every set and get and keep
/// the converted value in a private field, while the string and bool properties are plain
/// auto-properties. GetByKey looks up a row in map and returns null for an unknown ID.
/// </summary>
public class ConfigTask : IBaseDataObject
{
	/// <summary>
	/// These five fields hold whatever DataLock.Instance.getintLockedValue returned for the
	/// assigned number, which need not be the number itself. Code in this class that reads or
	/// writes them directly skips the DataLock conversion, so go through the matching property
	/// instead. A new instance leaves them at the int default 0, and reading a property before it
	/// is set passes 0 to getintUnLockedValue.
	/// </summary>
	private int _taskid;
	private int _tasktype;
	private int _conditiontype;
	private int _taskrewardid;
	private int _taskrewardnum;

	/// <summary>
	/// This is the row key. The static constructor reads this getter to get the map key, so it must
	/// be set before the row is added. In the table the values run from 11001 to 92001, and none
	/// repeats.
	/// </summary>
	public int TaskID {
		get {
			// Every read converts the stored field through getintUnLockedValue. The result matches
			// the assigned ID only as far as DataLock reverses its own locking, and both the map
			// keys and GetByKey lookups depend on that.
			return DataLock.Instance.getintUnLockedValue (_taskid);
		}
		set {
			// Setting TaskID after the row is in map does not move the row. The dictionary keeps
			// the old key, so GetByKey still finds the object under that key while TaskID reports
			// the new value.
			_taskid = DataLock.Instance.getintLockedValue(value);
		}
	}

	/// <summary>
	/// Groups the rows. In the table, 1 covers IDs 11001–29001, 2 covers 90001–90012, 3 covers
	/// 90013–90017, 4 covers 91001–91005, and 5 covers only 92001. Nothing here checks the range,
	/// so any int is accepted.
	/// </summary>
	public int TaskType {
		get {
			return DataLock.Instance.getintUnLockedValue (_tasktype);
		}
		set {
			_tasktype = DataLock.Instance.getintLockedValue(value);
		}
	}

	/// <summary>
	/// Plain text with no DataLock conversion. Most names contain one '&amp;' character, which this
	/// class stores as-is and never replaces. 登录奖励, 超越好友奖励, 拥有好友奖励 and 好友活跃福利 contain none. Names
	/// repeat across the three tiers of a family, so use TaskID, not TaskName, to tell rows apart.
	/// </summary>
	public string TaskName {get;set;}

	/// <summary>
	/// In the TaskType 1 rows it equals TaskID / 1000 − 10: for example 17001 gives 17 − 10 = 7,
	/// and 29001 gives 19. The values 5 and 6 never occur. Every TaskType 2 and 3 row uses 1, and
	/// types 4 and 5 use 20 and 21, so ConditionType alone does not identify a group.
	/// </summary>
	public int ConditionType {
		get {
			return DataLock.Instance.getintUnLockedValue (_conditiontype);
		}
		set {
			_conditiontype = DataLock.Instance.getintLockedValue(value);
		}
	}

	/// <summary>
	/// Kept as a string, not converted. Most rows hold a plain integer such as "2000", but the
	/// TaskType 3 rows hold two integers joined by a hyphen, such as "45000-75000". A caller that
	/// reads it as one number must handle both forms.
	/// </summary>
	public string ConditionValue {get;set;}

	/// <summary>
	/// In this table it is always two integers joined by a hyphen. TaskType 1 rows cycle through
	/// "1-3000", "3001-8000" and "8001-10000" by tier: three adjacent ranges that together cover 1
	/// to 10000. 29001 and every row from 90001 on use the single range "1-10000".
	/// </summary>
	public string GetPro {get;set;}

	/// <summary>
	/// Only three values appear in the table: 11001, 12001 and 14001. The same numbers are also the
	/// TaskIDs of datas[0], datas[3] and datas[9], but this class never looks one up from the
	/// other.
	/// </summary>
	public int TaskRewardId {
		get {
			return DataLock.Instance.getintUnLockedValue (_taskrewardid);
		}
		set {
			_taskrewardid = DataLock.Instance.getintLockedValue(value);
		}
	}

	/// <summary>
	/// Amount paired with TaskRewardId, from 1 to 2000 in the table. It does not always grow by
	/// tier within a family: 11003 drops to 5 because the reward ID changes from 11001 to 12001 at
	/// the same step.
	/// </summary>
	public int TaskRewardNum {
		get {
			return DataLock.Instance.getintUnLockedValue (_taskrewardnum);
		}
		set {
			_taskrewardnum = DataLock.Instance.getintLockedValue(value);
		}
	}

	/// <summary>
	/// Plain bool, used by its name as it stands. In the table it is true for the 累计 families
	/// (12xxx, 14xxx, 18xxx, 20xxx), for every TaskType 1 row from 21001 on, and for TaskType 4 and
	/// 5. It is false for the 一次性 and 单局 families and for all TaskType 2 and 3 rows.
	/// </summary>
	public bool Addive {get;set;}


	/// <summary>
	/// Every row in declaration order, index 0 to 71. The array is public and writable, and map is
	/// filled only once, so replacing an element here does not update map and removing a key from
	/// map does not touch datas.
	/// </summary>
	public static ConfigTask[] datas;
	/// <summary>
	/// Maps TaskID to row and holds the same objects as datas, not copies, so a property set
	/// through one is seen through the other. GetByKey reads only this dictionary.
	/// </summary>
	public static System.Collections.Generic.Dictionary<int,ConfigTask> map;
	/// <summary>
	/// Runs once, the first time the type is used, and builds both collections in one pass. Each
	/// row follows the same steps: create the object, set all nine properties, then add it to map.
	/// Every int setter calls DataLock.Instance, so that object must be usable at this point. Any
	/// exception here surfaces as TypeInitializationException, and the type stays unusable for the
	/// rest of the process.
	/// </summary>
	static ConfigTask(){
		// The length must match the number of rows filled below. A 73rd assignment would throw
		// IndexOutOfRangeException, and a shorter table would leave trailing null slots that any
		// loop over datas would reach.
		datas = new ConfigTask[72];
		map = new System.Collections.Generic.Dictionary<int, ConfigTask>();
		//11001	 1	一次性狂奔&米	1	2000	1-3000	11001	1000	0
		datas[0] = new ConfigTask();
		// The comment above each row lists the same nine values in property order, tab-separated,
		// with the last column written as 0 or 1 for Addive. Keep that comment and the assignments
		// in step when editing a row.
		datas[0].TaskID = 11001;
		datas[0].TaskType = 1;
		datas[0].TaskName = "一次性狂奔&米";
		datas[0].ConditionType = 1;
		datas[0].ConditionValue = "2000";
		datas[0].GetPro = "1-3000";
		datas[0].TaskRewardId = 11001;
		datas[0].TaskRewardNum = 1000;
		// The order of the setters within a row does not matter. The only constraint is that
		// TaskID is set before map.Add reads it.
		datas[0].Addive = false;
		
		// The key is read back through the TaskID getter, so it is the unlocked value, not the raw
		// field. Dictionary.Add throws ArgumentException on a duplicate key, so a repeated TaskID
		// anywhere in the table would abort the whole static constructor.
		map.Add(datas[0].TaskID, datas[0]);
		//11002	 1	一次性狂奔&米	1	5000	3001-8000	11001	2000	0
		datas[1] = new ConfigTask();
		datas[1].TaskID = 11002;
		datas[1].TaskType = 1;
		datas[1].TaskName = "一次性狂奔&米";
		datas[1].ConditionType = 1;
		datas[1].ConditionValue = "5000";
		datas[1].GetPro = "3001-8000";
		datas[1].TaskRewardId = 11001;
		datas[1].TaskRewardNum = 2000;
		datas[1].Addive = false;
		
		map.Add(datas[1].TaskID, datas[1]);
		//11003	 1	一次性狂奔&米	1	8000	8001-10000	12001	5	0
		datas[2] = new ConfigTask();
		datas[2].TaskID = 11003;
		datas[2].TaskType = 1;
		datas[2].TaskName = "一次性狂奔&米";
		datas[2].ConditionType = 1;
		datas[2].ConditionValue = "8000";
		datas[2].GetPro = "8001-10000";
		datas[2].TaskRewardId = 12001;
		datas[2].TaskRewardNum = 5;
		datas[2].Addive = false;
		
		map.Add(datas[2].TaskID, datas[2]);
		//12001	 1	累计性狂奔&米	2	10000	1-3000	11001	1000	1
		datas[3] = new ConfigTask();
		// First row with Addive true. It uses the same GetPro tiers and reward pattern as
		// 11001–11003, with ConditionType 2 and larger thresholds. Most TaskType 1 families are
		// three rows with consecutive IDs like this.
		datas[3].TaskID = 12001;
		datas[3].TaskType = 1;
		datas[3].TaskName = "累计性狂奔&米";
		datas[3].ConditionType = 2;
		datas[3].ConditionValue = "10000";
		datas[3].GetPro = "1-3000";
		datas[3].TaskRewardId = 11001;
		datas[3].TaskRewardNum = 1000;
		datas[3].Addive = true;
		
		map.Add(datas[3].TaskID, datas[3]);
		//12002	 1	累计性狂奔&米	2	30000	3001-8000	11001	2000	1
		datas[4] = new ConfigTask();
		datas[4].TaskID = 12002;
		datas[4].TaskType = 1;
		datas[4].TaskName = "累计性狂奔&米";
		datas[4].ConditionType = 2;
		datas[4].ConditionValue = "30000";
		datas[4].GetPro = "3001-8000";
		datas[4].TaskRewardId = 11001;
		datas[4].TaskRewardNum = 2000;
		datas[4].Addive = true;
		
		map.Add(datas[4].TaskID, datas[4]);
		//12003	 1	累计性狂奔&米	2	50000	8001-10000	12001	5	1
		datas[5] = new ConfigTask();
		datas[5].TaskID = 12003;
		datas[5].TaskType = 1;
		datas[5].TaskName = "累计性狂奔&米";
		datas[5].ConditionType = 2;
		datas[5].ConditionValue = "50000";
		datas[5].GetPro = "8001-10000";
		datas[5].TaskRewardId = 12001;
		datas[5].TaskRewardNum = 5;
		datas[5].Addive = true;
		
		map.Add(datas[5].TaskID, datas[5]);
		//13001	 1	单局获取&颗赛尔币	3	800	1-3000	11001	1000	0
		datas[6] = new ConfigTask();
		datas[6].TaskID = 13001;
		datas[6].TaskType = 1;
		datas[6].TaskName = "单局获取&颗赛尔币";
		datas[6].ConditionType = 3;
		datas[6].ConditionValue = "800";
		datas[6].GetPro = "1-3000";
		datas[6].TaskRewardId = 11001;
		datas[6].TaskRewardNum = 1000;
		datas[6].Addive = false;
		
		map.Add(datas[6].TaskID, datas[6]);
		//13002	 1	单局获取&颗赛尔币	3	2000	3001-8000	11001	2000	0
		datas[7] = new ConfigTask();
		datas[7].TaskID = 13002;
		datas[7].TaskType = 1;
		datas[7].TaskName = "单局获取&颗赛尔币";
		datas[7].ConditionType = 3;
		datas[7].ConditionValue = "2000";
		datas[7].GetPro = "3001-8000";
		datas[7].TaskRewardId = 11001;
		datas[7].TaskRewardNum = 2000;
		datas[7].Addive = false;
		
		map.Add(datas[7].TaskID, datas[7]);
		//13003	 1	单局获取&颗赛尔币	3	4000	8001-10000	12001	5	0
		datas[8] = new ConfigTask();
		datas[8].TaskID = 13003;
		datas[8].TaskType = 1;
		datas[8].TaskName = "单局获取&颗赛尔币";
		datas[8].ConditionType = 3;
		datas[8].ConditionValue = "4000";
		datas[8].GetPro = "8001-10000";
		datas[8].TaskRewardId = 12001;
		datas[8].TaskRewardNum = 5;
		datas[8].Addive = false;
		
		map.Add(datas[8].TaskID, datas[8]);
		//14001	 1	累计获取&颗赛尔币	4	5000	1-3000	11001	1000	1
		datas[9] = new ConfigTask();
		datas[9].TaskID = 14001;
		datas[9].TaskType = 1;
		datas[9].TaskName = "累计获取&颗赛尔币";
		datas[9].ConditionType = 4;
		datas[9].ConditionValue = "5000";
		datas[9].GetPro = "1-3000";
		datas[9].TaskRewardId = 11001;
		datas[9].TaskRewardNum = 1000;
		datas[9].Addive = true;
		
		map.Add(datas[9].TaskID, datas[9]);
		//14002	 1	累计获取&颗赛尔币	4	10000	3001-8000	11001	2000	1
		datas[10] = new ConfigTask();
		datas[10].TaskID = 14002;
		datas[10].TaskType = 1;
		datas[10].TaskName = "累计获取&颗赛尔币";
		datas[10].ConditionType = 4;
		datas[10].ConditionValue = "10000";
		datas[10].GetPro = "3001-8000";
		datas[10].TaskRewardId = 11001;
		datas[10].TaskRewardNum = 2000;
		datas[10].Addive = true;
		
		map.Add(datas[10].TaskID, datas[10]);
		//14003	 1	累计获取&颗赛尔币	4	30000	8001-10000	12001	5	1
		datas[11] = new ConfigTask();
		datas[11].TaskID = 14003;
		datas[11].TaskType = 1;
		datas[11].TaskName = "累计获取&颗赛尔币";
		datas[11].ConditionType = 4;
		datas[11].ConditionValue = "30000";
		datas[11].GetPro = "8001-10000";
		datas[11].TaskRewardId = 12001;
		datas[11].TaskRewardNum = 5;
		datas[11].Addive = true;
		
		map.Add(datas[11].TaskID, datas[11]);
		//17001	 1	一次性获取&分	7	100000	1-3000	11001	1000	0
		datas[12] = new ConfigTask();
		datas[12].TaskID = 17001;
		datas[12].TaskType = 1;
		datas[12].TaskName = "一次性获取&分";
		// Family IDs jump from 14xxx to 17xxx, so by the TaskID / 1000 − 10 pattern ConditionType
		// jumps from 4 to 7 here.
		datas[12].ConditionType = 7;
		datas[12].ConditionValue = "100000";
		datas[12].GetPro = "1-3000";
		datas[12].TaskRewardId = 11001;
		datas[12].TaskRewardNum = 1000;
		datas[12].Addive = false;
		
		map.Add(datas[12].TaskID, datas[12]);
		//17002	 1	一次性获取&分	7	200000	3001-8000	11001	2000	0
		datas[13] = new ConfigTask();
		datas[13].TaskID = 17002;
		datas[13].TaskType = 1;
		datas[13].TaskName = "一次性获取&分";
		datas[13].ConditionType = 7;
		datas[13].ConditionValue = "200000";
		datas[13].GetPro = "3001-8000";
		datas[13].TaskRewardId = 11001;
		datas[13].TaskRewardNum = 2000;
		datas[13].Addive = false;
		
		map.Add(datas[13].TaskID, datas[13]);
		//17003	 1	一次性获取&分	7	300000	8001-10000	12001	5	0
		datas[14] = new ConfigTask();
		datas[14].TaskID = 17003;
		datas[14].TaskType = 1;
		datas[14].TaskName = "一次性获取&分";
		datas[14].ConditionType = 7;
		datas[14].ConditionValue = "300000";
		datas[14].GetPro = "8001-10000";
		datas[14].TaskRewardId = 12001;
		datas[14].TaskRewardNum = 5;
		datas[14].Addive = false;
		
		map.Add(datas[14].TaskID, datas[14]);
		//18001	 1	累计性获取&分	8	800000	1-3000	11001	1000	1
		datas[15] = new ConfigTask();
		datas[15].TaskID = 18001;
		datas[15].TaskType = 1;
		datas[15].TaskName = "累计性获取&分";
		datas[15].ConditionType = 8;
		datas[15].ConditionValue = "800000";
		datas[15].GetPro = "1-3000";
		datas[15].TaskRewardId = 11001;
		datas[15].TaskRewardNum = 1000;
		datas[15].Addive = true;
		
		map.Add(datas[15].TaskID, datas[15]);
		//18002	 1	累计性获取&分	8	1000000	3001-8000	11001	2000	1
		datas[16] = new ConfigTask();
		datas[16].TaskID = 18002;
		datas[16].TaskType = 1;
		datas[16].TaskName = "累计性获取&分";
		datas[16].ConditionType = 8;
		datas[16].ConditionValue = "1000000";
		datas[16].GetPro = "3001-8000";
		datas[16].TaskRewardId = 11001;
		datas[16].TaskRewardNum = 2000;
		datas[16].Addive = true;
		
		map.Add(datas[16].TaskID, datas[16]);
		//18003	 1	累计性获取&分	8	3000000	8001-10000	12001	5	1
		datas[17] = new ConfigTask();
		datas[17].TaskID = 18003;
		datas[17].TaskType = 1;
		datas[17].TaskName = "累计性获取&分";
		datas[17].ConditionType = 8;
		datas[17].ConditionValue = "3000000";
		datas[17].GetPro = "8001-10000";
		datas[17].TaskRewardId = 12001;
		datas[17].TaskRewardNum = 5;
		datas[17].Addive = true;
		
		map.Add(datas[17].TaskID, datas[17]);
		//19001	 1	单局撞飞&个障碍	9	5	1-3000	11001	1000	0
		datas[18] = new ConfigTask();
		datas[18].TaskID = 19001;
		datas[18].TaskType = 1;
		datas[18].TaskName = "单局撞飞&个障碍";
		datas[18].ConditionType = 9;
		datas[18].ConditionValue = "5";
		datas[18].GetPro = "1-3000";
		datas[18].TaskRewardId = 11001;
		datas[18].TaskRewardNum = 1000;
		datas[18].Addive = false;
		
		map.Add(datas[18].TaskID, datas[18]);
		//19002	 1	单局撞飞&个障碍	9	7	3001-8000	11001	2000	0
		datas[19] = new ConfigTask();
		datas[19].TaskID = 19002;
		datas[19].TaskType = 1;
		datas[19].TaskName = "单局撞飞&个障碍";
		datas[19].ConditionType = 9;
		datas[19].ConditionValue = "7";
		datas[19].GetPro = "3001-8000";
		datas[19].TaskRewardId = 11001;
		datas[19].TaskRewardNum = 2000;
		datas[19].Addive = false;
		
		map.Add(datas[19].TaskID, datas[19]);
		//19003	 1	单局撞飞&个障碍	9	10	8001-10000	12001	5	0
		datas[20] = new ConfigTask();
		datas[20].TaskID = 19003;
		datas[20].TaskType = 1;
		datas[20].TaskName = "单局撞飞&个障碍";
		datas[20].ConditionType = 9;
		datas[20].ConditionValue = "10";
		datas[20].GetPro = "8001-10000";
		datas[20].TaskRewardId = 12001;
		datas[20].TaskRewardNum = 5;
		datas[20].Addive = false;
		
		map.Add(datas[20].TaskID, datas[20]);
		//20001	 1	累计撞飞&个障碍	10	25	1-3000	11001	1000	1
		datas[21] = new ConfigTask();
		datas[21].TaskID = 20001;
		datas[21].TaskType = 1;
		datas[21].TaskName = "累计撞飞&个障碍";
		datas[21].ConditionType = 10;
		datas[21].ConditionValue = "25";
		datas[21].GetPro = "1-3000";
		datas[21].TaskRewardId = 11001;
		datas[21].TaskRewardNum = 1000;
		datas[21].Addive = true;
		
		map.Add(datas[21].TaskID, datas[21]);
		//20002	 1	累计撞飞&个障碍	10	35	3001-8000	12001	5	1
		datas[22] = new ConfigTask();
		datas[22].TaskID = 20002;
		datas[22].TaskType = 1;
		datas[22].TaskName = "累计撞飞&个障碍";
		datas[22].ConditionType = 10;
		datas[22].ConditionValue = "35";
		datas[22].GetPro = "3001-8000";
		datas[22].TaskRewardId = 12001;
		datas[22].TaskRewardNum = 5;
		datas[22].Addive = true;
		
		map.Add(datas[22].TaskID, datas[22]);
		//20003	 1	累计撞飞&个障碍	10	50	8001-10000	12001	10	1
		datas[23] = new ConfigTask();
		datas[23].TaskID = 20003;
		datas[23].TaskType = 1;
		datas[23].TaskName = "累计撞飞&个障碍";
		datas[23].ConditionType = 10;
		datas[23].ConditionValue = "50";
		datas[23].GetPro = "8001-10000";
		datas[23].TaskRewardId = 12001;
		datas[23].TaskRewardNum = 10;
		datas[23].Addive = true;
		
		map.Add(datas[23].TaskID, datas[23]);
		//21001	 1	升级&次精灵	11	3	1-3000	11001	1000	1
		datas[24] = new ConfigTask();
		datas[24].TaskID = 21001;
		datas[24].TaskType = 1;
		datas[24].TaskName = "升级&次精灵";
		datas[24].ConditionType = 11;
		datas[24].ConditionValue = "3";
		datas[24].GetPro = "1-3000";
		datas[24].TaskRewardId = 11001;
		datas[24].TaskRewardNum = 1000;
		datas[24].Addive = true;
		
		map.Add(datas[24].TaskID, datas[24]);
		//21002	 1	升级&次精灵	11	4	3001-8000	12001	5	1
		datas[25] = new ConfigTask();
		datas[25].TaskID = 21002;
		datas[25].TaskType = 1;
		datas[25].TaskName = "升级&次精灵";
		datas[25].ConditionType = 11;
		datas[25].ConditionValue = "4";
		datas[25].GetPro = "3001-8000";
		// Here, as in 20002, the reward changes to 12001 already at the second tier, where earlier
		// families change only at the third tier.
		datas[25].TaskRewardId = 12001;
		datas[25].TaskRewardNum = 5;
		datas[25].Addive = true;
		
		map.Add(datas[25].TaskID, datas[25]);
		//21003	 1	升级&次精灵	11	5	8001-10000	12001	10	1
		datas[26] = new ConfigTask();
		datas[26].TaskID = 21003;
		datas[26].TaskType = 1;
		datas[26].TaskName = "升级&次精灵";
		datas[26].ConditionType = 11;
		datas[26].ConditionValue = "5";
		datas[26].GetPro = "8001-10000";
		datas[26].TaskRewardId = 12001;
		datas[26].TaskRewardNum = 10;
		datas[26].Addive = true;
		
		map.Add(datas[26].TaskID, datas[26]);
		//22001	 1	累计去商店购物&次	12	1	1-3000	14001	2	1
		datas[27] = new ConfigTask();
		datas[27].TaskID = 22001;
		datas[27].TaskType = 1;
		datas[27].TaskName = "累计去商店购物&次";
		datas[27].ConditionType = 12;
		datas[27].ConditionValue = "1";
		datas[27].GetPro = "1-3000";
		// First row that uses reward ID 14001. The 22xxx, 23xxx and 24xxx families start with it,
		// and 25002 uses it in the middle tier.
		datas[27].TaskRewardId = 14001;
		datas[27].TaskRewardNum = 2;
		datas[27].Addive = true;
		
		map.Add(datas[27].TaskID, datas[27]);
		//22002	 1	累计去商店购物&次	12	2	3001-8000	14001	5	1
		datas[28] = new ConfigTask();
		datas[28].TaskID = 22002;
		datas[28].TaskType = 1;
		datas[28].TaskName = "累计去商店购物&次";
		datas[28].ConditionType = 12;
		datas[28].ConditionValue = "2";
		datas[28].GetPro = "3001-8000";
		datas[28].TaskRewardId = 14001;
		datas[28].TaskRewardNum = 5;
		datas[28].Addive = true;
		
		map.Add(datas[28].TaskID, datas[28]);
		//22003	 1	累计去商店购物&次	12	3	8001-10000	12001	100	1
		datas[29] = new ConfigTask();
		datas[29].TaskID = 22003;
		datas[29].TaskType = 1;
		datas[29].TaskName = "累计去商店购物&次";
		datas[29].ConditionType = 12;
		datas[29].ConditionValue = "3";
		datas[29].GetPro = "8001-10000";
		datas[29].TaskRewardId = 12001;
		// The third tier of this family and of 23003 gives 100 of reward 12001, well above the 5
		// or 10 that most other third tiers give.
		datas[29].TaskRewardNum = 100;
		datas[29].Addive = true;
		
		map.Add(datas[29].TaskID, datas[29]);
		//23001	 1	累计充值购买&钻	13	60	1-3000	14001	2	1
		datas[30] = new ConfigTask();
		datas[30].TaskID = 23001;
		datas[30].TaskType = 1;
		datas[30].TaskName = "累计充值购买&钻";
		datas[30].ConditionType = 13;
		datas[30].ConditionValue = "60";
		datas[30].GetPro = "1-3000";
		datas[30].TaskRewardId = 14001;
		datas[30].TaskRewardNum = 2;
		datas[30].Addive = true;
		
		map.Add(datas[30].TaskID, datas[30]);
		//23002	 1	累计充值购买&钻	13	100	3001-8000	14001	5	1
		datas[31] = new ConfigTask();
		datas[31].TaskID = 23002;
		datas[31].TaskType = 1;
		datas[31].TaskName = "累计充值购买&钻";
		datas[31].ConditionType = 13;
		datas[31].ConditionValue = "100";
		datas[31].GetPro = "3001-8000";
		datas[31].TaskRewardId = 14001;
		datas[31].TaskRewardNum = 5;
		datas[31].Addive = true;
		
		map.Add(datas[31].TaskID, datas[31]);
		//23003	 1	累计充值购买&钻	13	200	8001-10000	12001	100	1
		datas[32] = new ConfigTask();
		datas[32].TaskID = 23003;
		datas[32].TaskType = 1;
		datas[32].TaskName = "累计充值购买&钻";
		datas[32].ConditionType = 13;
		datas[32].ConditionValue = "200";
		datas[32].GetPro = "8001-10000";
		datas[32].TaskRewardId = 12001;
		datas[32].TaskRewardNum = 100;
		datas[32].Addive = true;
		
		map.Add(datas[32].TaskID, datas[32]);
		//24001	 1	累计复活&次	14	3	1-3000	14001	1	1
		datas[33] = new ConfigTask();
		datas[33].TaskID = 24001;
		datas[33].TaskType = 1;
		datas[33].TaskName = "累计复活&次";
		datas[33].ConditionType = 14;
		datas[33].ConditionValue = "3";
		datas[33].GetPro = "1-3000";
		datas[33].TaskRewardId = 14001;
		datas[33].TaskRewardNum = 1;
		datas[33].Addive = true;
		
		map.Add(datas[33].TaskID, datas[33]);
		//24002	 1	累计复活&次	14	10	3001-8000	14001	2	1
		datas[34] = new ConfigTask();
		datas[34].TaskID = 24002;
		datas[34].TaskType = 1;
		datas[34].TaskName = "累计复活&次";
		datas[34].ConditionType = 14;
		datas[34].ConditionValue = "10";
		datas[34].GetPro = "3001-8000";
		datas[34].TaskRewardId = 14001;
		datas[34].TaskRewardNum = 2;
		datas[34].Addive = true;
		
		map.Add(datas[34].TaskID, datas[34]);
		//24003	 1	累计复活&次	14	20	8001-10000	12001	30	1
		datas[35] = new ConfigTask();
		datas[35].TaskID = 24003;
		datas[35].TaskType = 1;
		datas[35].TaskName = "累计复活&次";
		datas[35].ConditionType = 14;
		datas[35].ConditionValue = "20";
		datas[35].GetPro = "8001-10000";
		datas[35].TaskRewardId = 12001;
		datas[35].TaskRewardNum = 30;
		datas[35].Addive = true;
		
		map.Add(datas[35].TaskID, datas[35]);
		//25001	 1	累计奔跑&次	15	5	1-3000	11001	1000	1
		datas[36] = new ConfigTask();
		datas[36].TaskID = 25001;
		datas[36].TaskType = 1;
		datas[36].TaskName = "累计奔跑&次";
		datas[36].ConditionType = 15;
		datas[36].ConditionValue = "5";
		datas[36].GetPro = "1-3000";
		datas[36].TaskRewardId = 11001;
		datas[36].TaskRewardNum = 1000;
		datas[36].Addive = true;
		
		map.Add(datas[36].TaskID, datas[36]);
		//25002	 1	累计奔跑&次	15	10	3001-8000	14001	1	1
		datas[37] = new ConfigTask();
		datas[37].TaskID = 25002;
		datas[37].TaskType = 1;
		datas[37].TaskName = "累计奔跑&次";
		datas[37].ConditionType = 15;
		datas[37].ConditionValue = "10";
		datas[37].GetPro = "3001-8000";
		datas[37].TaskRewardId = 14001;
		datas[37].TaskRewardNum = 1;
		datas[37].Addive = true;
		
		map.Add(datas[37].TaskID, datas[37]);
		//25003	 1	累计奔跑&次	15	20	8001-10000	12001	10	1
		datas[38] = new ConfigTask();
		datas[38].TaskID = 25003;
		datas[38].TaskType = 1;
		datas[38].TaskName = "累计奔跑&次";
		datas[38].ConditionType = 15;
		datas[38].ConditionValue = "20";
		datas[38].GetPro = "8001-10000";
		datas[38].TaskRewardId = 12001;
		datas[38].TaskRewardNum = 10;
		datas[38].Addive = true;
		
		map.Add(datas[38].TaskID, datas[38]);
		//26001	 1	累计拾取&个道具	16	5	1-3000	11001	1000	1
		datas[39] = new ConfigTask();
		datas[39].TaskID = 26001;
		datas[39].TaskType = 1;
		datas[39].TaskName = "累计拾取&个道具";
		datas[39].ConditionType = 16;
		datas[39].ConditionValue = "5";
		datas[39].GetPro = "1-3000";
		datas[39].TaskRewardId = 11001;
		datas[39].TaskRewardNum = 1000;
		datas[39].Addive = true;
		
		map.Add(datas[39].TaskID, datas[39]);
		//26002	 1	累计拾取&个道具	16	10	3001-8000	11001	2000	1
		datas[40] = new ConfigTask();
		datas[40].TaskID = 26002;
		datas[40].TaskType = 1;
		datas[40].TaskName = "累计拾取&个道具";
		datas[40].ConditionType = 16;
		datas[40].ConditionValue = "10";
		datas[40].GetPro = "3001-8000";
		datas[40].TaskRewardId = 11001;
		datas[40].TaskRewardNum = 2000;
		datas[40].Addive = true;
		
		map.Add(datas[40].TaskID, datas[40]);
		//26003	 1	累计拾取&个道具	16	20	8001-10000	12001	5	1
		datas[41] = new ConfigTask();
		datas[41].TaskID = 26003;
		datas[41].TaskType = 1;
		datas[41].TaskName = "累计拾取&个道具";
		datas[41].ConditionType = 16;
		datas[41].ConditionValue = "20";
		datas[41].GetPro = "8001-10000";
		datas[41].TaskRewardId = 12001;
		datas[41].TaskRewardNum = 5;
		datas[41].Addive = true;
		
		map.Add(datas[41].TaskID, datas[41]);
		//27001	 1	累计撞碎&块玻璃	17	10	1-3000	11001	1000	1
		datas[42] = new ConfigTask();
		datas[42].TaskID = 27001;
		datas[42].TaskType = 1;
		datas[42].TaskName = "累计撞碎&块玻璃";
		datas[42].ConditionType = 17;
		datas[42].ConditionValue = "10";
		datas[42].GetPro = "1-3000";
		datas[42].TaskRewardId = 11001;
		datas[42].TaskRewardNum = 1000;
		datas[42].Addive = true;
		
		map.Add(datas[42].TaskID, datas[42]);
		//27002	 1	累计撞碎&块玻璃	17	20	3001-8000	11001	2000	1
		datas[43] = new ConfigTask();
		datas[43].TaskID = 27002;
		datas[43].TaskType = 1;
		datas[43].TaskName = "累计撞碎&块玻璃";
		datas[43].ConditionType = 17;
		datas[43].ConditionValue = "20";
		datas[43].GetPro = "3001-8000";
		datas[43].TaskRewardId = 11001;
		datas[43].TaskRewardNum = 2000;
		datas[43].Addive = true;
		
		map.Add(datas[43].TaskID, datas[43]);
		//27003	 1	累计撞碎&块玻璃	17	50	8001-10000	12001	5	1
		datas[44] = new ConfigTask();
		datas[44].TaskID = 27003;
		datas[44].TaskType = 1;
		datas[44].TaskName = "累计撞碎&块玻璃";
		datas[44].ConditionType = 17;
		datas[44].ConditionValue = "50";
		datas[44].GetPro = "8001-10000";
		datas[44].TaskRewardId = 12001;
		datas[44].TaskRewardNum = 5;
		datas[44].Addive = true;
		
		map.Add(datas[44].TaskID, datas[44]);
		//28001	 1	累计踩&次弹簧	18	5	1-3000	11001	1000	1
		datas[45] = new ConfigTask();
		datas[45].TaskID = 28001;
		datas[45].TaskType = 1;
		datas[45].TaskName = "累计踩&次弹簧";
		datas[45].ConditionType = 18;
		datas[45].ConditionValue = "5";
		datas[45].GetPro = "1-3000";
		datas[45].TaskRewardId = 11001;
		datas[45].TaskRewardNum = 1000;
		datas[45].Addive = true;
		
		map.Add(datas[45].TaskID, datas[45]);
		//28002	 1	累计踩&次弹簧	18	10	3001-8000	11001	2000	1
		datas[46] = new ConfigTask();
		datas[46].TaskID = 28002;
		datas[46].TaskType = 1;
		datas[46].TaskName = "累计踩&次弹簧";
		datas[46].ConditionType = 18;
		datas[46].ConditionValue = "10";
		datas[46].GetPro = "3001-8000";
		datas[46].TaskRewardId = 11001;
		datas[46].TaskRewardNum = 2000;
		datas[46].Addive = true;
		
		map.Add(datas[46].TaskID, datas[46]);
		//28003	 1	累计踩&次弹簧	18	20	8001-10000	12001	5	1
		datas[47] = new ConfigTask();
		datas[47].TaskID = 28003;
		datas[47].TaskType = 1;
		datas[47].TaskName = "累计踩&次弹簧";
		datas[47].ConditionType = 18;
		datas[47].ConditionValue = "20";
		datas[47].GetPro = "8001-10000";
		datas[47].TaskRewardId = 12001;
		datas[47].TaskRewardNum = 5;
		datas[47].Addive = true;
		
		map.Add(datas[47].TaskID, datas[47]);
		//29001	 1	登录奖励	19	1	1-10000	11001	500	1
		datas[48] = new ConfigTask();
		datas[48].TaskID = 29001;
		datas[48].TaskType = 1;
		datas[48].TaskName = "登录奖励";
		datas[48].ConditionType = 19;
		datas[48].ConditionValue = "1";
		// 29001 is the only TaskType 1 row outside a three-row family, and the only TaskType 1 row
		// with the full range "1-10000".
		datas[48].GetPro = "1-10000";
		datas[48].TaskRewardId = 11001;
		datas[48].TaskRewardNum = 500;
		datas[48].Addive = true;
		
		map.Add(datas[48].TaskID, datas[48]);
		//90001	 2	&分奖励	1	3000	1-10000	11001	100	0
		datas[49] = new ConfigTask();
		datas[49].TaskID = 90001;
		// datas[49] starts TaskType 2: twelve rows, 90001–90012, all with ConditionType 1 like
		// 11001–11003. Code that filters by ConditionType alone would mix them with those TaskType
		// 1 rows.
		datas[49].TaskType = 2;
		datas[49].TaskName = "&分奖励";
		datas[49].ConditionType = 1;
		datas[49].ConditionValue = "3000";
		datas[49].GetPro = "1-10000";
		datas[49].TaskRewardId = 11001;
		datas[49].TaskRewardNum = 100;
		datas[49].Addive = false;
		
		map.Add(datas[49].TaskID, datas[49]);
		//90002	 2	&分奖励	1	15000	1-10000	11001	500	0
		datas[50] = new ConfigTask();
		datas[50].TaskID = 90002;
		datas[50].TaskType = 2;
		datas[50].TaskName = "&分奖励";
		datas[50].ConditionType = 1;
		datas[50].ConditionValue = "15000";
		datas[50].GetPro = "1-10000";
		datas[50].TaskRewardId = 11001;
		datas[50].TaskRewardNum = 500;
		datas[50].Addive = false;
		
		map.Add(datas[50].TaskID, datas[50]);
		//90003	 2	&分奖励	1	37000	1-10000	12001	2	0
		datas[51] = new ConfigTask();
		datas[51].TaskID = 90003;
		datas[51].TaskType = 2;
		datas[51].TaskName = "&分奖励";
		datas[51].ConditionType = 1;
		datas[51].ConditionValue = "37000";
		datas[51].GetPro = "1-10000";
		datas[51].TaskRewardId = 12001;
		datas[51].TaskRewardNum = 2;
		datas[51].Addive = false;
		
		map.Add(datas[51].TaskID, datas[51]);
		//90004	 2	&分奖励	1	81000	1-10000	11001	1000	0
		datas[52] = new ConfigTask();
		datas[52].TaskID = 90004;
		datas[52].TaskType = 2;
		datas[52].TaskName = "&分奖励";
		datas[52].ConditionType = 1;
		datas[52].ConditionValue = "81000";
		datas[52].GetPro = "1-10000";
		datas[52].TaskRewardId = 11001;
		datas[52].TaskRewardNum = 1000;
		datas[52].Addive = false;
		
		map.Add(datas[52].TaskID, datas[52]);
		//90005	 2	&分奖励	1	250000	1-10000	12001	5	0
		datas[53] = new ConfigTask();
		datas[53].TaskID = 90005;
		datas[53].TaskType = 2;
		datas[53].TaskName = "&分奖励";
		datas[53].ConditionType = 1;
		datas[53].ConditionValue = "250000";
		datas[53].GetPro = "1-10000";
		datas[53].TaskRewardId = 12001;
		datas[53].TaskRewardNum = 5;
		datas[53].Addive = false;
		
		map.Add(datas[53].TaskID, datas[53]);
		//90006	 2	&分奖励	1	500000	1-10000	14001	1	0
		datas[54] = new ConfigTask();
		datas[54].TaskID = 90006;
		datas[54].TaskType = 2;
		datas[54].TaskName = "&分奖励";
		datas[54].ConditionType = 1;
		datas[54].ConditionValue = "500000";
		datas[54].GetPro = "1-10000";
		datas[54].TaskRewardId = 14001;
		datas[54].TaskRewardNum = 1;
		datas[54].Addive = false;
		
		map.Add(datas[54].TaskID, datas[54]);
		//90007	 2	&分奖励	1	800000	1-10000	11001	2000	0
		datas[55] = new ConfigTask();
		datas[55].TaskID = 90007;
		datas[55].TaskType = 2;
		datas[55].TaskName = "&分奖励";
		datas[55].ConditionType = 1;
		datas[55].ConditionValue = "800000";
		datas[55].GetPro = "1-10000";
		datas[55].TaskRewardId = 11001;
		datas[55].TaskRewardNum = 2000;
		datas[55].Addive = false;
		
		map.Add(datas[55].TaskID, datas[55]);
		//90008	 2	&分奖励	1	1500000	1-10000	12001	10	0
		datas[56] = new ConfigTask();
		datas[56].TaskID = 90008;
		datas[56].TaskType = 2;
		datas[56].TaskName = "&分奖励";
		datas[56].ConditionType = 1;
		datas[56].ConditionValue = "1500000";
		datas[56].GetPro = "1-10000";
		datas[56].TaskRewardId = 12001;
		datas[56].TaskRewardNum = 10;
		datas[56].Addive = false;
		
		map.Add(datas[56].TaskID, datas[56]);
		//90009	 2	&分奖励	1	2500000	1-10000	12001	15	0
		datas[57] = new ConfigTask();
		datas[57].TaskID = 90009;
		datas[57].TaskType = 2;
		datas[57].TaskName = "&分奖励";
		datas[57].ConditionType = 1;
		datas[57].ConditionValue = "2500000";
		datas[57].GetPro = "1-10000";
		datas[57].TaskRewardId = 12001;
		datas[57].TaskRewardNum = 15;
		datas[57].Addive = false;
		
		map.Add(datas[57].TaskID, datas[57]);
		//90010	 2	&分奖励	1	4000000	1-10000	12001	20	0
		datas[58] = new ConfigTask();
		datas[58].TaskID = 90010;
		datas[58].TaskType = 2;
		datas[58].TaskName = "&分奖励";
		datas[58].ConditionType = 1;
		datas[58].ConditionValue = "4000000";
		datas[58].GetPro = "1-10000";
		datas[58].TaskRewardId = 12001;
		datas[58].TaskRewardNum = 20;
		datas[58].Addive = false;
		
		map.Add(datas[58].TaskID, datas[58]);
		//90011	 2	&分奖励	1	7000000	1-10000	12001	25	0
		datas[59] = new ConfigTask();
		datas[59].TaskID = 90011;
		datas[59].TaskType = 2;
		datas[59].TaskName = "&分奖励";
		datas[59].ConditionType = 1;
		datas[59].ConditionValue = "7000000";
		datas[59].GetPro = "1-10000";
		datas[59].TaskRewardId = 12001;
		datas[59].TaskRewardNum = 25;
		datas[59].Addive = false;
		
		map.Add(datas[59].TaskID, datas[59]);
		//90012	 2	&分奖励	1	15000000	1-10000	12001	30	0
		datas[60] = new ConfigTask();
		datas[60].TaskID = 90012;
		datas[60].TaskType = 2;
		datas[60].TaskName = "&分奖励";
		datas[60].ConditionType = 1;
		// Thresholds in the TaskType 2 rows rise strictly from 3000 to 15000000 in index order, so
		// walking datas[49] to datas[60] visits them from lowest to highest.
		datas[60].ConditionValue = "15000000";
		datas[60].GetPro = "1-10000";
		datas[60].TaskRewardId = 12001;
		datas[60].TaskRewardNum = 30;
		datas[60].Addive = false;
		
		map.Add(datas[60].TaskID, datas[60]);
		//90013	 3	超越好友奖励	1	45000-75000	1-10000	14001	1	0
		datas[61] = new ConfigTask();
		datas[61].TaskID = 90013;
		datas[61].TaskType = 3;
		datas[61].TaskName = "超越好友奖励";
		datas[61].ConditionType = 1;
		// Only the TaskType 3 rows store a range here. int.Parse on this string throws
		// FormatException, so split it on the hyphen before parsing.
		datas[61].ConditionValue = "45000-75000";
		datas[61].GetPro = "1-10000";
		datas[61].TaskRewardId = 14001;
		datas[61].TaskRewardNum = 1;
		datas[61].Addive = false;
		
		map.Add(datas[61].TaskID, datas[61]);
		//90014	 3	超越好友奖励	1	90000-225000	1-10000	14001	1	0
		datas[62] = new ConfigTask();
		datas[62].TaskID = 90014;
		datas[62].TaskType = 3;
		datas[62].TaskName = "超越好友奖励";
		datas[62].ConditionType = 1;
		// Each range starts above the previous row's upper bound (75000 < 90000, 225000 < 270000,
		// 470000 < 550000, 750000 < 1600000), so the five ranges do not overlap.
		datas[62].ConditionValue = "90000-225000";
		datas[62].GetPro = "1-10000";
		datas[62].TaskRewardId = 14001;
		datas[62].TaskRewardNum = 1;
		datas[62].Addive = false;
		
		map.Add(datas[62].TaskID, datas[62]);
		//90015	 3	超越好友奖励	1	270000-470000	1-10000	12001	5	0
		datas[63] = new ConfigTask();
		datas[63].TaskID = 90015;
		datas[63].TaskType = 3;
		datas[63].TaskName = "超越好友奖励";
		datas[63].ConditionType = 1;
		datas[63].ConditionValue = "270000-470000";
		datas[63].GetPro = "1-10000";
		datas[63].TaskRewardId = 12001;
		datas[63].TaskRewardNum = 5;
		datas[63].Addive = false;
		
		map.Add(datas[63].TaskID, datas[63]);
		//90016	 3	超越好友奖励	1	550000-750000	1-10000	14001	2	0
		datas[64] = new ConfigTask();
		datas[64].TaskID = 90016;
		datas[64].TaskType = 3;
		datas[64].TaskName = "超越好友奖励";
		datas[64].ConditionType = 1;
		datas[64].ConditionValue = "550000-750000";
		datas[64].GetPro = "1-10000";
		datas[64].TaskRewardId = 14001;
		datas[64].TaskRewardNum = 2;
		datas[64].Addive = false;
		
		map.Add(datas[64].TaskID, datas[64]);
		//90017	 3	超越好友奖励	1	1600000-2300000	1-10000	12001	30	0
		datas[65] = new ConfigTask();
		datas[65].TaskID = 90017;
		datas[65].TaskType = 3;
		datas[65].TaskName = "超越好友奖励";
		datas[65].ConditionType = 1;
		datas[65].ConditionValue = "1600000-2300000";
		datas[65].GetPro = "1-10000";
		datas[65].TaskRewardId = 12001;
		datas[65].TaskRewardNum = 30;
		datas[65].Addive = false;
		
		map.Add(datas[65].TaskID, datas[65]);
		//91001	 4	拥有好友奖励	20	5	1-10000	12001	20	1
		datas[66] = new ConfigTask();
		datas[66].TaskID = 91001;
		// TaskType 4 rows, 91001–91005, all have ConditionType 20 and Addive true, with thresholds
		// 5, 10, 20, 30 and 50 and rewards only of ID 12001.
		datas[66].TaskType = 4;
		datas[66].TaskName = "拥有好友奖励";
		datas[66].ConditionType = 20;
		datas[66].ConditionValue = "5";
		datas[66].GetPro = "1-10000";
		datas[66].TaskRewardId = 12001;
		datas[66].TaskRewardNum = 20;
		datas[66].Addive = true;
		
		map.Add(datas[66].TaskID, datas[66]);
		//91002	 4	拥有好友奖励	20	10	1-10000	12001	50	1
		datas[67] = new ConfigTask();
		datas[67].TaskID = 91002;
		datas[67].TaskType = 4;
		datas[67].TaskName = "拥有好友奖励";
		datas[67].ConditionType = 20;
		datas[67].ConditionValue = "10";
		datas[67].GetPro = "1-10000";
		datas[67].TaskRewardId = 12001;
		datas[67].TaskRewardNum = 50;
		datas[67].Addive = true;
		
		map.Add(datas[67].TaskID, datas[67]);
		//91003	 4	拥有好友奖励	20	20	1-10000	12001	100	1
		datas[68] = new ConfigTask();
		datas[68].TaskID = 91003;
		datas[68].TaskType = 4;
		datas[68].TaskName = "拥有好友奖励";
		datas[68].ConditionType = 20;
		datas[68].ConditionValue = "20";
		datas[68].GetPro = "1-10000";
		datas[68].TaskRewardId = 12001;
		datas[68].TaskRewardNum = 100;
		datas[68].Addive = true;
		
		map.Add(datas[68].TaskID, datas[68]);
		//91004	 4	拥有好友奖励	20	30	1-10000	12001	100	1
		datas[69] = new ConfigTask();
		datas[69].TaskID = 91004;
		datas[69].TaskType = 4;
		datas[69].TaskName = "拥有好友奖励";
		datas[69].ConditionType = 20;
		datas[69].ConditionValue = "30";
		datas[69].GetPro = "1-10000";
		datas[69].TaskRewardId = 12001;
		datas[69].TaskRewardNum = 100;
		datas[69].Addive = true;
		
		map.Add(datas[69].TaskID, datas[69]);
		//91005	 4	拥有好友奖励	20	50	1-10000	12001	200	1
		datas[70] = new ConfigTask();
		datas[70].TaskID = 91005;
		datas[70].TaskType = 4;
		datas[70].TaskName = "拥有好友奖励";
		datas[70].ConditionType = 20;
		datas[70].ConditionValue = "50";
		datas[70].GetPro = "1-10000";
		datas[70].TaskRewardId = 12001;
		datas[70].TaskRewardNum = 200;
		datas[70].Addive = true;
		
		map.Add(datas[70].TaskID, datas[70]);
		//92001	 5	好友活跃福利	21	500	1-10000	11001	10	1
		datas[71] = new ConfigTask();
		// Last row, at index 71, the highest index the 72-slot array allows. Adding a row after it
		// also requires raising the array size.
		datas[71].TaskID = 92001;
		datas[71].TaskType = 5;
		datas[71].TaskName = "好友活跃福利";
		datas[71].ConditionType = 21;
		// 21 is the highest ConditionType in the table and appears only in this row.
		datas[71].ConditionValue = "500";
		datas[71].GetPro = "1-10000";
		datas[71].TaskRewardId = 11001;
		datas[71].TaskRewardNum = 10;
		datas[71].Addive = true;
		
		map.Add(datas[71].TaskID, datas[71]);
	}

	/// <summary>
	/// Looks up a row by TaskID through map, in constant average time. For example, GetByKey(11002)
	/// returns the same object as datas[1], and GetByKey(11004) returns null because no such ID was
	/// added. The result is the shared instance, so setting a property on it changes the row for
	/// every caller.
	/// </summary>
	public static ConfigTask GetByKey (int key)
	{
		ConfigTask data;
		// TryGetValue avoids the KeyNotFoundException that the dictionary indexer would throw for
		// a missing key.
		if (map.TryGetValue (key, out data))
			return data;
		// A missing key returns null, not an exception, and the table has no row for 0, so a
		// default int key also returns null. Callers must check for null before reading
		// properties.
		return null;
	}
}
