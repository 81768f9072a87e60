/*
 * Holds eleven skin records built once in the static constructor, stored in the datas array and in
 * map keyed by SkinID. GetByKey returns null for unknown ids. Each skin points back to a character
 * through ElfID, which matches ElfId in ConfigElfInitData, and one character can own several
 * skins. Numeric fields pass through DataLock.Instance on every set and get, as in
 * ConfigElfInitData, while paths and text are stored plainly.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Patterns;

public class ConfigElfSkin : IBaseDataObject
{
	/// <summary>
	/// The length must match the eleven records filled below; writing a record at index 11 would
	/// throw IndexOutOfRangeException during type initialisation.
	/// </summary>
	public static ConfigElfSkin []datas= new ConfigElfSkin[11];
	/// <summary>
	/// Array order is not SkinID order (330042 sits before 330032), so look skins up by id through
	/// this dictionary, not by position.
	/// </summary>
	public static Dictionary<int, ConfigElfSkin> map = new Dictionary<int,ConfigElfSkin>();

	/// <summary>
	/// SkinID is ElfID * 10 plus a skin number, and number 1 is the character's default skin. For
	/// example, 330041 is the default for 33004 and 330042 is its second skin.
	/// </summary>
	private int _skinid;
	public int SkinID
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _skinid );
		}
		set
		{
			_skinid = DataLock.Instance.getintLockedValue( value );
		}
	}
	public string SkinName
	{ get; set; }
	private int _elfid;
	public int ElfID
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _elfid );
		}
		set
		{
			_elfid = DataLock.Instance.getintLockedValue( value );
		}
	}
	public string SkinPath
	{ get; set; }
	public string SkinExpressionPath
	{ get; set; }
	/// <summary>
	/// ItemID values run from 37001 to 37011 without repeats, but not in SkinID order: 330042 has
	/// 37007 while 330032 has 37006.
	/// </summary>
	private int _itemid;
	public int ItemID
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _itemid );
		}
		set
		{
			_itemid = DataLock.Instance.getintLockedValue( value );
		}
	}
	/// <summary>
	/// Describe is the empty string, not null, for skins without text.
	/// </summary>
	public string Describe
	{ get; set; }
	/// <summary>
	/// ScoreEx, Coin, HPEx and AttackEx are all zero on every default skin ending in 1. Only the
	/// extra skins carry bonuses, e.g. 330022 gives ScoreEx 0.2 and HPEx 500.
	/// </summary>
	private float _scoreex;
	public float ScoreEx
	{
		get
		{
			return DataLock.Instance.getfloatUnLockedValue( _scoreex );
		}
		set
		{
			_scoreex = DataLock.Instance.getfloatLockedValue( value );
		}
	}
	private float _coin;
	public float Coin
	{
		get
		{
			return DataLock.Instance.getfloatUnLockedValue( _coin );
		}
		set
		{
			_coin = DataLock.Instance.getfloatLockedValue( value );
		}
	}
	private int _hpex;
	public int HPEx
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _hpex );
		}
		set
		{
			_hpex = DataLock.Instance.getintLockedValue( value );
		}
	}
	private int _attackex;
	public int AttackEx
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _attackex );
		}
		set
		{
			_attackex = DataLock.Instance.getintLockedValue( value );
		}
	}
	/// <summary>
	/// In every record this equals ElfID * 100 plus the last digit of SkinID. For example, ElfID
	/// 33004 with SkinID 330042 gives 3300402.
	/// </summary>
	private int _activeskillid;
	public int ActiveSkillId
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _activeskillid );
		}
		set
		{
			_activeskillid = DataLock.Instance.getintLockedValue( value );
		}
	}
	/// <summary>
	/// This is the empty string when the skin has no effect prefab; only 330012 and 330042 set a
	/// path.
	/// </summary>
	public string SkinEffectsPath
	{ get; set; }
	/// <summary>
	/// Zero on every default skin and one on every other skin, including 330022, whose Describe is
	/// empty.
	/// </summary>
	private int _introductionornot;
	public int IntroductionOrNot
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _introductionornot );
		}
		set
		{
			_introductionornot = DataLock.Instance.getintLockedValue( value );
		}
	}

    /// <summary>
    /// Returns null on a miss such as 330013 instead of throwing.
    /// </summary>
    public static ConfigElfSkin GetByKey(int key)
    {
		ConfigElfSkin data;
		if ( map.TryGetValue ( key, out data ) )
        {
			return data;
		}
        
		return null;
	}
	/// <summary>
	/// Runs once before the type's first use. map.Add throws ArgumentException on a duplicate
	/// SkinID, so ids must stay unique when records are added here.
	/// </summary>
	static ConfigElfSkin(){
	datas[0] = new ConfigElfSkin();
	datas[0].SkinID = 330011;
	datas[0].SkinName = @"雷伊";
	datas[0].ElfID = 33001;
	datas[0].SkinPath = @"Prefabs/Characters/LeiYi/LeiYi";
	datas[0].SkinExpressionPath = @"Prefabs/Characters/LeiYi/LeiYI_Normal";
	datas[0].ItemID = 37001;
	datas[0].Describe = @"";
	datas[0].ScoreEx = 0.0f;
	datas[0].Coin = 0.0f;
	datas[0].HPEx = 0;
	datas[0].AttackEx = 0;
	datas[0].ActiveSkillId = 3300101;
	datas[0].SkinEffectsPath = @"";
	datas[0].IntroductionOrNot = 0;
	map.Add( datas[0].SkinID, datas[0]);

	datas[1] = new ConfigElfSkin();
	datas[1].SkinID = 330012;
	datas[1].SkinName = @"黑暗雷伊";
	datas[1].ElfID = 33001;
	datas[1].SkinPath = @"Prefabs/Characters/LeiYi/LeiYi_Black_Clothes";
	// Both 330011 and 330012 use this same expression path; only the body prefab differs.
	datas[1].SkinExpressionPath = @"Prefabs/Characters/LeiYi/LeiYI_Normal";
	datas[1].ItemID = 37002;
	datas[1].Describe = @"黑暗雷伊所特有的负电子力量和暗雷战斗服能引导出他可怕的雷电之力。";
	datas[1].ScoreEx = 0.05f;
	datas[1].Coin = 0.0f;
	datas[1].HPEx = 0;
	datas[1].AttackEx = 10;
	datas[1].ActiveSkillId = 3300102;
	datas[1].SkinEffectsPath = @"Prefabs/Effect/Leiyi_PiFuDian_EF";
	datas[1].IntroductionOrNot = 1;
	map.Add( datas[1].SkinID, datas[1]);

	datas[2] = new ConfigElfSkin();
	datas[2].SkinID = 330021;
	datas[2].SkinName = @"盖亚";
	datas[2].ElfID = 33002;
	datas[2].SkinPath = @"Prefabs/Characters/GaiYa/GaiYa";
	datas[2].SkinExpressionPath = @"Prefabs/Characters/GaiYa/GaiYa_Normal";
	datas[2].ItemID = 37003;
	datas[2].Describe = @"";
	datas[2].ScoreEx = 0.0f;
	datas[2].Coin = 0.0f;
	datas[2].HPEx = 0;
	datas[2].AttackEx = 0;
	datas[2].ActiveSkillId = 3300201;
	datas[2].SkinEffectsPath = @"";
	datas[2].IntroductionOrNot = 0;
	map.Add( datas[2].SkinID, datas[2]);

	datas[3] = new ConfigElfSkin();
	datas[3].SkinID = 330031;
	datas[3].SkinName = @"卡修斯";
	datas[3].ElfID = 33003;
	datas[3].SkinPath = @"Prefabs/Characters/KaXiuSi/KaXiuSi";
	datas[3].SkinExpressionPath = @"Prefabs/Characters/KaXiuSi/KaXiuSi_Normal";
	datas[3].ItemID = 37004;
	datas[3].Describe = @"";
	datas[3].ScoreEx = 0.0f;
	datas[3].Coin = 0.0f;
	datas[3].HPEx = 0;
	datas[3].AttackEx = 0;
	datas[3].ActiveSkillId = 3300301;
	datas[3].SkinEffectsPath = @"";
	datas[3].IntroductionOrNot = 0;
	map.Add( datas[3].SkinID, datas[3]);

	datas[4] = new ConfigElfSkin();
	datas[4].SkinID = 330041;
	datas[4].SkinName = @"布莱克";
	datas[4].ElfID = 33004;
	datas[4].SkinPath = @"Prefabs/Characters/Black/Black";
	datas[4].SkinExpressionPath = @"Prefabs/Characters/Black/Black_Normal";
	datas[4].ItemID = 37005;
	datas[4].Describe = @"";
	datas[4].ScoreEx = 0.0f;
	datas[4].Coin = 0.0f;
	datas[4].HPEx = 0;
	datas[4].AttackEx = 0;
	datas[4].ActiveSkillId = 3300401;
	datas[4].SkinEffectsPath = @"";
	datas[4].IntroductionOrNot = 0;
	map.Add( datas[4].SkinID, datas[4]);

	datas[5] = new ConfigElfSkin();
	datas[5].SkinID = 330042;
	datas[5].SkinName = @"洛基";
	datas[5].ElfID = 33004;
	datas[5].SkinPath = @"Prefabs/Characters/Black/Black_Loki";
	datas[5].SkinExpressionPath = @"Prefabs/Characters/Black/Black_Loki_Normal";
	datas[5].ItemID = 37007;
	datas[5].Describe = @"布莱克化身洛基，使用邪神之力击溃一切阻挡在面前的敌人。";
	datas[5].ScoreEx = 0.0f;
	datas[5].Coin = 0.0f;
	datas[5].HPEx = 300;
	datas[5].AttackEx = 40;
	datas[5].ActiveSkillId = 3300402;
	datas[5].SkinEffectsPath = @"Prefabs/Effect/BuLaiKe_PiFu_EF";
	datas[5].IntroductionOrNot = 1;
	map.Add( datas[5].SkinID, datas[5]);

	datas[6] = new ConfigElfSkin();
	datas[6].SkinID = 330032;
	datas[6].SkinName = @"急速之影";
	datas[6].ElfID = 33003;
	datas[6].SkinPath = @"Prefabs/Characters/KaXiuSi/KaXiuSi_New";
	datas[6].SkinExpressionPath = @"Prefabs/Characters/KaXiuSi/KaXiuSi_Face_New";
	datas[6].ItemID = 37006;
	datas[6].Describe = @"急速奔跑在黑夜的神秘之影，猎杀黑暗中的一切罪恶。";
	datas[6].ScoreEx = 0.0f;
	datas[6].Coin = 0.2f;
	datas[6].HPEx = 0;
	datas[6].AttackEx = 30;
	datas[6].ActiveSkillId = 3300302;
	datas[6].SkinEffectsPath = @"";
	datas[6].IntroductionOrNot = 1;
	map.Add( datas[6].SkinID, datas[6]);

	datas[7] = new ConfigElfSkin();
	datas[7].SkinID = 330051;
	datas[7].SkinName = @"缪斯";
	datas[7].ElfID = 33005;
	datas[7].SkinPath = @"Prefabs/Characters/MiuSi/MiuSi";
	datas[7].SkinExpressionPath = @"Prefabs/Characters/MiuSi/MiuSi_Normal";
	datas[7].ItemID = 37008;
	datas[7].Describe = @"";
	datas[7].ScoreEx = 0.0f;
	datas[7].Coin = 0.0f;
	datas[7].HPEx = 0;
	datas[7].AttackEx = 0;
	datas[7].ActiveSkillId = 3300501;
	datas[7].SkinEffectsPath = @"";
	datas[7].IntroductionOrNot = 0;
	map.Add( datas[7].SkinID, datas[7]);

	datas[8] = new ConfigElfSkin();
	datas[8].SkinID = 330022;
	datas[8].SkinName = @"铁甲万能侠";
	datas[8].ElfID = 33002;
	datas[8].SkinPath = @"Prefabs/Characters/GaiYa/GaiYa_New";
	datas[8].SkinExpressionPath = @"Prefabs/Characters/GaiYa/GaiYa_Face_New";
	datas[8].ItemID = 37009;
	datas[8].Describe = @"";
	datas[8].ScoreEx = 0.2f;
	datas[8].Coin = 0.0f;
	datas[8].HPEx = 500;
	datas[8].AttackEx = 0;
	datas[8].ActiveSkillId = 3300202;
	datas[8].SkinEffectsPath = @"";
	datas[8].IntroductionOrNot = 1;
	map.Add( datas[8].SkinID, datas[8]);

	datas[9] = new ConfigElfSkin();
	datas[9].SkinID = 330052;
	datas[9].SkinName = @"卯月缪斯";
	datas[9].ElfID = 33005;
	datas[9].SkinPath = @"Prefabs/Characters/MiuSi/MiuSi_Moon";
	datas[9].SkinExpressionPath = @"Prefabs/Characters/MiuSi/MiuSi_Moon_Normal";
	datas[9].ItemID = 37010;
	datas[9].Describe = @"新时代的缪斯，用科技的力量武装自己，扫除一切邪恶。";
	datas[9].ScoreEx = 0.2f;
	datas[9].Coin = 0.0f;
	datas[9].HPEx = 0;
	datas[9].AttackEx = 50;
	datas[9].ActiveSkillId = 3300502;
	datas[9].SkinEffectsPath = @"";
	datas[9].IntroductionOrNot = 1;
	map.Add( datas[9].SkinID, datas[9]);

	datas[10] = new ConfigElfSkin();
	datas[10].SkinID = 330061;
	datas[10].SkinName = @"米瑞斯";
	datas[10].ElfID = 33006;
	datas[10].SkinPath = @"Prefabs/Characters/MiRuiSi/MiRuiSi";
	datas[10].SkinExpressionPath = @"Prefabs/Characters/MiRuiSi/MiRuiSi_Normal";
	datas[10].ItemID = 37011;
	datas[10].Describe = @"";
	datas[10].ScoreEx = 0.0f;
	datas[10].Coin = 0.0f;
	datas[10].HPEx = 0;
	datas[10].AttackEx = 0;
	datas[10].ActiveSkillId = 3300601;
	datas[10].SkinEffectsPath = @"";
	datas[10].IntroductionOrNot = 0;
	map.Add( datas[10].SkinID, datas[10]);
	}
}
