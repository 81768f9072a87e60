/*
 * Builds a fixed table of twenty skill rows once, in the static constructor, and exposes them both
 * as an array in listing order and as a dictionary keyed by SkillId, with GetByKey as the lookup
 * that returns null on a miss. Every numeric property stores its value through DataLock's int or
 * float lock call in the setter and restores it through the matching unlock call in the getter, so
 * all reads and writes must go through the properties rather than the backing fields. Names,
 * descriptions and resource ids are plain string properties with no such step.
 */
using System.Collections.Generic;

//这个文件是自动生成的

public class ConfigSkill: IBaseDataObject{
	/// <summary>
	/// Backing fields like this one hold only what DataLock's lock call returned. Comparing,
	/// copying or saving them raw yields that returned value, which need not equal the configured
	/// number.
	/// </summary>
	private int _skillid;
	/// <summary>
	/// SkillId is the dictionary key. In this table the 1000001 to 1000008 ids all have faction 5,
	/// while the 33xxxxx ids and 5000101 have category 1.
	/// </summary>
	public int SkillId
	{
		get { return DataLock.Instance.getintUnLockedValue(_skillid); }
		set { _skillid = DataLock.Instance.getintLockedValue(value); }
	}
	private int _skillfaction;
	public int SkillFaction
	{
		get { return DataLock.Instance.getintUnLockedValue(_skillfaction); }
		set { _skillfaction = DataLock.Instance.getintLockedValue(value); }
	}
	private int _skillcategories;
	/// <summary>
	/// Categories here take the values 0, 1 and 2. Row 1000008 alone uses 0, the other faction-5
	/// rows use 2, and every remaining row uses 1.
	/// </summary>
	public int SkillCategories
	{
		get { return DataLock.Instance.getintUnLockedValue(_skillcategories); }
		set { _skillcategories = DataLock.Instance.getintLockedValue(value); }
	}
	public string SkillName { get; set; }
	public string SkillDescribe { get; set; }
	/// <summary>
	/// Float backing fields go through the float variants of the DataLock calls, so the getter
	/// returns the configured value, such as 1.15f, only after the unlock step.
	/// </summary>
	private float _skillnum;
	/// <summary>
	/// SkillNum means different things by row. In category 1 rows it is the damage multiplier
	/// matching the percentage in SkillDescribe, for example 1.1f for 110%. Category 2 rows store a
	/// factor, a fraction or a distance instead, such as 2, 0.5f or 500.
	/// </summary>
	public float SkillNum
	{
		get { return DataLock.Instance.getfloatUnLockedValue(_skillnum); }
		set { _skillnum = DataLock.Instance.getfloatLockedValue(value); }
	}
	public string IconId { get; set; }
	private int _skillcd;
	/// <summary>
	/// SkillCD is 0 for every faction-5 row and 1 for every other row in this table.
	/// </summary>
	public int SkillCD
	{
		get { return DataLock.Instance.getintUnLockedValue(_skillcd); }
		set { _skillcd = DataLock.Instance.getintLockedValue(value); }
	}
	private int _incidentaleffect;
	/// <summary>
	/// IncidentalEffect ranges from 1 to 4 here. Rows with 1 leave EffectProbability, EffectTime
	/// and EffectValue at zero, except 3300101 and 3300102, which set the probability to 1.
	/// </summary>
	public int IncidentalEffect
	{
		get { return DataLock.Instance.getintUnLockedValue(_incidentaleffect); }
		set { _incidentaleffect = DataLock.Instance.getintLockedValue(value); }
	}
	private float _effectprobability;
	/// <summary>
	/// In this table EffectProbability is a fraction between 0 and 1, for example 0.05f on 3300201
	/// and 0.1f on 3300301 and 3300302.
	/// </summary>
	public float EffectProbability
	{
		get { return DataLock.Instance.getfloatUnLockedValue(_effectprobability); }
		set { _effectprobability = DataLock.Instance.getfloatLockedValue(value); }
	}
	private float _effecttime;
	public float EffectTime
	{
		get { return DataLock.Instance.getfloatUnLockedValue(_effecttime); }
		set { _effecttime = DataLock.Instance.getfloatLockedValue(value); }
	}
	private float _effectvalue;
	public float EffectValue
	{
		get { return DataLock.Instance.getfloatUnLockedValue(_effectvalue); }
		set { _effectvalue = DataLock.Instance.getfloatLockedValue(value); }
	}
	public string CastEffcetId { get; set; }
	/// <summary>
	/// Every category 1 row except 3300601 sets BallisticEffcetId to Prefabs/Battle/Bullet.
	/// CastEffcetId, HitEffcetId and SoundId hold the same literal in every row.
	/// </summary>
	public string BallisticEffcetId { get; set; }
	public string HitEffcetId { get; set; }
	public string SoundId { get; set; }
	/// <summary>
	/// Rows stay in listing order, which is not sorted by SkillId: 5000101 sits at index 12,
	/// between 3300401 and 3300102. Lookups by id should therefore go through map or GetByKey, not
	/// through array positions.
	/// </summary>
	public static ConfigSkill[] datas;
	public static Dictionary<int, ConfigSkill> map;
	
	public ConfigSkill()
	{
	}
	
	/// <summary>
	/// Runs once, before the class is first used, and allocates datas and map before filling them.
	/// The array length of 20 must be raised for every added row, or that row's index throws
	/// IndexOutOfRangeException.
	/// </summary>
	static ConfigSkill(){
		datas = new ConfigSkill[20];
		map = new Dictionary<int, ConfigSkill>();

		datas[0]=new ConfigSkill();
		datas[0].SkillId = (1000001);
		datas[0].SkillFaction = (5);
		datas[0].SkillCategories = (2);
		datas[0].SkillName = "二段跳";
		datas[0].SkillDescribe = "二段跳";
		datas[0].SkillNum = (0);
		datas[0].IconId = ("");
		datas[0].SkillCD = (0);
		datas[0].IncidentalEffect = (1);
		datas[0].EffectProbability = (0);
		datas[0].EffectTime = (0);
		datas[0].EffectValue = (0);
		datas[0].CastEffcetId = ("");
		datas[0].BallisticEffcetId = ("");
		datas[0].HitEffcetId = ("");
		datas[0].SoundId = ("");
			// The key is read back through the SkillId getter, so the plain id goes into the map.
			// If two rows share an id, Dictionary.Add throws, the static constructor fails, and
			// every later use of the type throws TypeInitializationException.
			map.Add(datas[0].SkillId,datas[0]);

		datas[1]=new ConfigSkill();
		datas[1].SkillId = (1000002);
		datas[1].SkillFaction = (5);
		datas[1].SkillCategories = (2);
		datas[1].SkillName = "强化磁铁";
		datas[1].SkillDescribe = "磁铁生效中赛尔币*2";
		// Here 2 matches the doubling stated in the description, so it acts as a multiplier on
		// coin gain rather than on damage.
		datas[1].SkillNum = (2);
		datas[1].IconId = ("skill_qhct");
		datas[1].SkillCD = (0);
		datas[1].IncidentalEffect = (1);
		datas[1].EffectProbability = (0);
		datas[1].EffectTime = (0);
		datas[1].EffectValue = (0);
		datas[1].CastEffcetId = ("");
		datas[1].BallisticEffcetId = ("");
		datas[1].HitEffcetId = ("");
		datas[1].SoundId = ("");
			map.Add(datas[1].SkillId,datas[1]);

		datas[2]=new ConfigSkill();
		datas[2].SkillId = (1000003);
		datas[2].SkillFaction = (5);
		datas[2].SkillCategories = (2);
		datas[2].SkillName = "强化护盾";
		datas[2].SkillDescribe = "护盾持续+50%";
		// Here 0.5f matches the +50% duration in the description, so this row's SkillNum is an
		// added fraction rather than a whole multiplier.
		datas[2].SkillNum = (0.5f);
		datas[2].IconId = ("skill_qhhd");
		datas[2].SkillCD = (0);
		datas[2].IncidentalEffect = (1);
		datas[2].EffectProbability = (0);
		datas[2].EffectTime = (0);
		datas[2].EffectValue = (0);
		datas[2].CastEffcetId = ("");
		datas[2].BallisticEffcetId = ("");
		datas[2].HitEffcetId = ("");
		datas[2].SoundId = ("");
			map.Add(datas[2].SkillId,datas[2]);

		datas[3]=new ConfigSkill();
		datas[3].SkillId = (1000004);
		datas[3].SkillFaction = (5);
		datas[3].SkillCategories = (2);
		datas[3].SkillName = "积分强化";
		datas[3].SkillDescribe = "结算积分+10%";
		datas[3].SkillNum = (0.1f);
		datas[3].IconId = ("skill_qhjf");
		datas[3].SkillCD = (0);
		datas[3].IncidentalEffect = (1);
		datas[3].EffectProbability = (0);
		datas[3].EffectTime = (0);
		datas[3].EffectValue = (0);
		datas[3].CastEffcetId = ("");
		datas[3].BallisticEffcetId = ("");
		datas[3].HitEffcetId = ("");
		datas[3].SoundId = ("");
			map.Add(datas[3].SkillId,datas[3]);

		datas[4]=new ConfigSkill();
		datas[4].SkillId = (1000005);
		datas[4].SkillFaction = (5);
		datas[4].SkillCategories = (2);
		datas[4].SkillName = "意外惊喜";
		datas[4].SkillDescribe = "每500m产生多倍道具";
		// Here 500 is the 500 m spacing named in SkillDescribe, a distance rather than a
		// percentage or multiplier.
		datas[4].SkillNum = (500);
		datas[4].IconId = ("skill_ywjx");
		datas[4].SkillCD = (0);
		datas[4].IncidentalEffect = (1);
		datas[4].EffectProbability = (0);
		datas[4].EffectTime = (0);
		datas[4].EffectValue = (0);
		datas[4].CastEffcetId = ("");
		datas[4].BallisticEffcetId = ("");
		datas[4].HitEffcetId = ("");
		datas[4].SoundId = ("");
			map.Add(datas[4].SkillId,datas[4]);

		datas[5]=new ConfigSkill();
		datas[5].SkillId = (1000006);
		datas[5].SkillFaction = (5);
		datas[5].SkillCategories = (2);
		datas[5].SkillName = "幻影锁链";
		datas[5].SkillDescribe = "概率消除障碍产生金币";
		datas[5].SkillNum = (300);
		datas[5].IconId = ("skill_hysl");
		datas[5].SkillCD = (0);
		datas[5].IncidentalEffect = (1);
		datas[5].EffectProbability = (0);
		datas[5].EffectTime = (0);
		datas[5].EffectValue = (0);
		datas[5].CastEffcetId = ("");
		datas[5].BallisticEffcetId = ("");
		datas[5].HitEffcetId = ("");
		datas[5].SoundId = ("");
			map.Add(datas[5].SkillId,datas[5]);

		datas[6]=new ConfigSkill();
		datas[6].SkillId = (1000007);
		datas[6].SkillFaction = (5);
		datas[6].SkillCategories = (2);
		datas[6].SkillName = "获取春节红包";
		datas[6].SkillDescribe = "获取春节红包";
		datas[6].SkillNum = (0);
		datas[6].IconId = ("");
		datas[6].SkillCD = (0);
		datas[6].IncidentalEffect = (1);
		datas[6].EffectProbability = (0);
		datas[6].EffectTime = (0);
		datas[6].EffectValue = (0);
		datas[6].CastEffcetId = ("");
		datas[6].BallisticEffcetId = ("");
		datas[6].HitEffcetId = ("");
		datas[6].SoundId = ("");
			map.Add(datas[6].SkillId,datas[6]);

		datas[7]=new ConfigSkill();
		datas[7].SkillId = (1000008);
		datas[7].SkillFaction = (5);
		// This is the only row with SkillCategories 0, even though it shares faction 5 with the
		// category 2 rows around it.
		datas[7].SkillCategories = (0);
		datas[7].SkillName = "无敌飞行";
		datas[7].SkillDescribe = "概率无敌飞行一段时间";
		datas[7].SkillNum = (500);
		datas[7].IconId = ("skill_wdfx");
		datas[7].SkillCD = (0);
		datas[7].IncidentalEffect = (1);
		datas[7].EffectProbability = (0);
		datas[7].EffectTime = (0);
		datas[7].EffectValue = (0);
		datas[7].CastEffcetId = ("");
		datas[7].BallisticEffcetId = ("");
		datas[7].HitEffcetId = ("");
		datas[7].SoundId = ("");
			map.Add(datas[7].SkillId,datas[7]);

		datas[8]=new ConfigSkill();
		datas[8].SkillId = (3300101);
		datas[8].SkillFaction = (3);
		datas[8].SkillCategories = (1);
		datas[8].SkillName = "极电千鸟";
		datas[8].SkillDescribe = "造成110%雷系伤害";
		datas[8].SkillNum = (1.1f);
		datas[8].IconId = ("skill_jdqn");
		datas[8].SkillCD = (1);
		datas[8].IncidentalEffect = (1);
		datas[8].EffectProbability = (1);
		datas[8].EffectTime = (0);
		datas[8].EffectValue = (0);
		datas[8].CastEffcetId = ("");
		datas[8].BallisticEffcetId = ("Prefabs/Battle/Bullet");
		datas[8].HitEffcetId = ("");
		datas[8].SoundId = ("");
			map.Add(datas[8].SkillId,datas[8]);

		datas[9]=new ConfigSkill();
		datas[9].SkillId = (3300201);
		datas[9].SkillFaction = (4);
		datas[9].SkillCategories = (1);
		datas[9].SkillName = "石破天惊";
		datas[9].SkillDescribe = "造成115%物理伤害";
		datas[9].SkillNum = (1.15f);
		datas[9].IconId = ("skill_sptj");
		datas[9].SkillCD = (1);
		// IncidentalEffect 3 appears only on this row, which pairs it with probability 0.05f and
		// EffectTime 1.
		datas[9].IncidentalEffect = (3);
		datas[9].EffectProbability = (0.05f);
		datas[9].EffectTime = (1);
		datas[9].EffectValue = (0);
		datas[9].CastEffcetId = ("");
		datas[9].BallisticEffcetId = ("Prefabs/Battle/Bullet");
		datas[9].HitEffcetId = ("");
		datas[9].SoundId = ("");
			map.Add(datas[9].SkillId,datas[9]);

		datas[10]=new ConfigSkill();
		datas[10].SkillId = (3300301);
		datas[10].SkillFaction = (1);
		datas[10].SkillCategories = (1);
		datas[10].SkillName = "量子绝灭波";
		datas[10].SkillDescribe = "造成120%暗影伤害";
		datas[10].SkillNum = (1.2f);
		datas[10].IconId = ("skill_lzmjb");
		datas[10].SkillCD = (1);
		// Rows 3300301 and 3300302 share effect 2 with probability 0.1f, time 2 and value 0.05f.
		// They differ only in id, name, multiplier (1.2f against 1.3f) and description.
		datas[10].IncidentalEffect = (2);
		datas[10].EffectProbability = (0.1f);
		datas[10].EffectTime = (2);
		datas[10].EffectValue = (0.05f);
		datas[10].CastEffcetId = ("");
		datas[10].BallisticEffcetId = ("Prefabs/Battle/Bullet");
		datas[10].HitEffcetId = ("");
		datas[10].SoundId = ("");
			map.Add(datas[10].SkillId,datas[10]);

		datas[11]=new ConfigSkill();
		datas[11].SkillId = (3300401);
		datas[11].SkillFaction = (1);
		datas[11].SkillCategories = (1);
		datas[11].SkillName = "夜魔之球";
		datas[11].SkillDescribe = "造成115%暗影伤害";
		datas[11].SkillNum = (1.15f);
		datas[11].IconId = ("skill_ymzq");
		datas[11].SkillCD = (1);
		// Both effect 4 rows, 3300401 and 3300402, pair probability 1 with EffectValue 0.2f and
		// EffectTime 0.
		datas[11].IncidentalEffect = (4);
		datas[11].EffectProbability = (1);
		datas[11].EffectTime = (0);
		datas[11].EffectValue = (0.2f);
		datas[11].CastEffcetId = ("");
		datas[11].BallisticEffcetId = ("Prefabs/Battle/Bullet");
		datas[11].HitEffcetId = ("");
		datas[11].SoundId = ("");
			map.Add(datas[11].SkillId,datas[11]);

		datas[12]=new ConfigSkill();
		// 5000101 is the only id outside the 1000000 and 3300000 blocks, and its SkillNum of 1 is
		// the table's only flat 1.0 multiplier, matching 100% in the description.
		datas[12].SkillId = (5000101);
		datas[12].SkillFaction = (4);
		datas[12].SkillCategories = (1);
		datas[12].SkillName = "宠物攻击";
		datas[12].SkillDescribe = "造成100%物理伤害";
		datas[12].SkillNum = (1);
		datas[12].IconId = ("skill_pet_attack");
		datas[12].SkillCD = (1);
		datas[12].IncidentalEffect = (1);
		datas[12].EffectProbability = (0);
		datas[12].EffectTime = (0);
		datas[12].EffectValue = (0);
		datas[12].CastEffcetId = ("");
		datas[12].BallisticEffcetId = ("Prefabs/Battle/Bullet");
		datas[12].HitEffcetId = ("");
		datas[12].SoundId = ("");
			map.Add(datas[12].SkillId,datas[12]);

		datas[13]=new ConfigSkill();
		datas[13].SkillId = (3300102);
		datas[13].SkillFaction = (3);
		datas[13].SkillCategories = (1);
		datas[13].SkillName = "真·瞬雷天闪";
		datas[13].SkillDescribe = "造成120%雷系伤害";
		datas[13].SkillNum = (1.2f);
		// Icon ids repeat across rows; skill_jdqn is used here and on 3300101, and skill_ymzq on
		// five rows, so IconId cannot stand in for SkillId.
		datas[13].IconId = ("skill_jdqn");
		datas[13].SkillCD = (1);
		datas[13].IncidentalEffect = (1);
		datas[13].EffectProbability = (1);
		datas[13].EffectTime = (0);
		datas[13].EffectValue = (0);
		datas[13].CastEffcetId = ("");
		datas[13].BallisticEffcetId = ("Prefabs/Battle/Bullet");
		datas[13].HitEffcetId = ("");
		datas[13].SoundId = ("");
			map.Add(datas[13].SkillId,datas[13]);

		datas[14]=new ConfigSkill();
		datas[14].SkillId = (3300202);
		datas[14].SkillFaction = (4);
		datas[14].SkillCategories = (1);
		datas[14].SkillName = "光子力射线";
		datas[14].SkillDescribe = "造成125%物理伤害";
		datas[14].SkillNum = (1.25f);
		datas[14].IconId = ("skill_sptj");
		datas[14].SkillCD = (1);
		datas[14].IncidentalEffect = (1);
		datas[14].EffectProbability = (0);
		datas[14].EffectTime = (0);
		datas[14].EffectValue = (0);
		datas[14].CastEffcetId = ("");
		datas[14].BallisticEffcetId = ("Prefabs/Battle/Bullet");
		datas[14].HitEffcetId = ("");
		datas[14].SoundId = ("");
			map.Add(datas[14].SkillId,datas[14]);

		datas[15]=new ConfigSkill();
		datas[15].SkillId = (3300302);
		datas[15].SkillFaction = (1);
		datas[15].SkillCategories = (1);
		datas[15].SkillName = "混沌幻化灭影";
		datas[15].SkillDescribe = "造成130%暗影伤害";
		datas[15].SkillNum = (1.3f);
		datas[15].IconId = ("skill_lzmjb");
		datas[15].SkillCD = (1);
		datas[15].IncidentalEffect = (2);
		datas[15].EffectProbability = (0.1f);
		datas[15].EffectTime = (2);
		datas[15].EffectValue = (0.05f);
		datas[15].CastEffcetId = ("");
		datas[15].BallisticEffcetId = ("Prefabs/Battle/Bullet");
		datas[15].HitEffcetId = ("");
		datas[15].SoundId = ("");
			map.Add(datas[15].SkillId,datas[15]);

		datas[16]=new ConfigSkill();
		datas[16].SkillId = (3300402);
		datas[16].SkillFaction = (1);
		datas[16].SkillCategories = (1);
		datas[16].SkillName = "邪神之怒";
		datas[16].SkillDescribe = "造成125%暗影伤害";
		datas[16].SkillNum = (1.25f);
		datas[16].IconId = ("skill_ymzq");
		datas[16].SkillCD = (1);
		datas[16].IncidentalEffect = (4);
		datas[16].EffectProbability = (1);
		datas[16].EffectTime = (0);
		datas[16].EffectValue = (0.2f);
		datas[16].CastEffcetId = ("");
		datas[16].BallisticEffcetId = ("Prefabs/Battle/Bullet");
		datas[16].HitEffcetId = ("");
		datas[16].SoundId = ("");
			map.Add(datas[16].SkillId,datas[16]);

		datas[17]=new ConfigSkill();
		datas[17].SkillId = (3300501);
		datas[17].SkillFaction = (4);
		datas[17].SkillCategories = (1);
		datas[17].SkillName = "红月灭魂击";
		datas[17].SkillDescribe = "造成130%暗影伤害";
		datas[17].SkillNum = (1.3f);
		datas[17].IconId = ("skill_ymzq");
		datas[17].SkillCD = (1);
		datas[17].IncidentalEffect = (1);
		datas[17].EffectProbability = (0);
		datas[17].EffectTime = (0);
		datas[17].EffectValue = (0);
		datas[17].CastEffcetId = ("");
		datas[17].BallisticEffcetId = ("Prefabs/Battle/Bullet");
		datas[17].HitEffcetId = ("");
		datas[17].SoundId = ("");
			map.Add(datas[17].SkillId,datas[17]);

		datas[18]=new ConfigSkill();
		datas[18].SkillId = (3300502);
		datas[18].SkillFaction = (4);
		datas[18].SkillCategories = (1);
		datas[18].SkillName = "真·红月灭魂击";
		datas[18].SkillDescribe = "造成135%暗影伤害";
		datas[18].SkillNum = (1.35f);
		datas[18].IconId = ("skill_ymzq");
		datas[18].SkillCD = (1);
		datas[18].IncidentalEffect = (1);
		datas[18].EffectProbability = (0);
		datas[18].EffectTime = (0);
		datas[18].EffectValue = (0);
		datas[18].CastEffcetId = ("");
		datas[18].BallisticEffcetId = ("Prefabs/Battle/Bullet");
		datas[18].HitEffcetId = ("");
		datas[18].SoundId = ("");
			map.Add(datas[18].SkillId,datas[18]);

		datas[19]=new ConfigSkill();
		// This is the last row, at index 19, which fills the 20-slot array. It is the only
		// faction-2 row and has the highest multiplier in the table: 1.4f, matching 140%.
		datas[19].SkillId = (3300601);
		datas[19].SkillFaction = (2);
		datas[19].SkillCategories = (1);
		datas[19].SkillName = "光线攻击";
		datas[19].SkillDescribe = "造成140%光系伤害";
		datas[19].SkillNum = (1.4f);
		datas[19].IconId = ("skill_ymzq");
		datas[19].SkillCD = (1);
		datas[19].IncidentalEffect = (1);
		datas[19].EffectProbability = (0);
		datas[19].EffectTime = (0);
		datas[19].EffectValue = (0);
		datas[19].CastEffcetId = ("");
		datas[19].BallisticEffcetId = ("");
		datas[19].HitEffcetId = ("");
		datas[19].SoundId = ("");
			map.Add(datas[19].SkillId,datas[19]);

	}
	
	/// <summary>
	/// Looks the id up with TryGetValue, so an unknown id, including 0, returns null instead of
	/// throwing, and callers must null-check before reading properties.
	/// </summary>
	public static ConfigSkill GetByKey(int key){
		ConfigSkill inst;
		if(map.TryGetValue(key,out inst))
		{
			return inst;
		}
		return null;
	}
	
}
