/*
 * Holds a fixed table of six character records and exposes them two ways: the datas array by
 * position, and the map dictionary keyed by ElfId through GetByKey. The static constructor builds
 * the records once. Every write to a numeric property goes through
 * DataLock.Instance.getintLockedValue or getfloatLockedValue, and every read goes through the
 * matching unlock call, so the private fields hold the converted form. Strings and arrays are
 * stored as given. Nothing in the class changes a record after the static constructor finishes.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Patterns;

public class ConfigElfInitData : IBaseDataObject
{
	/// <summary>
	/// Sized for exactly the six records filled below. Adding a record means raising this length
	/// too, or the assignment throws IndexOutOfRangeException inside the static constructor and the
	/// type fails to initialise.
	/// </summary>
	public static ConfigElfInitData []datas= new ConfigElfInitData[6];
	/// <summary>
	/// Each key is read back through the ElfId getter when its record is added, so keys are the
	/// plain ids such as 33001, not the locked field values.
	/// </summary>
	public static Dictionary<int, ConfigElfInitData> map = new Dictionary<int,ConfigElfInitData>();

	/// <summary>
	/// Each backing field below stores only what the DataLock locking call returned. Code inside
	/// the class that reads or assigns such a field directly skips the conversion the property
	/// adds.
	/// </summary>
	private int _elfid;
	public int ElfId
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
	public string ElfName
	{ get; set; }
	private int _form;
	public int Form
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _form );
		}
		set
		{
			_form = DataLock.Instance.getintLockedValue( value );
		}
	}
	private int _baseform;
	public int BaseForm
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _baseform );
		}
		set
		{
			_baseform = DataLock.Instance.getintLockedValue( value );
		}
	}
	private int _checkid;
	public int CheckID
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _checkid );
		}
		set
		{
			_checkid = DataLock.Instance.getintLockedValue( value );
		}
	}
	private int _checkvalue;
	public int CheckValue
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _checkvalue );
		}
		set
		{
			_checkvalue = DataLock.Instance.getintLockedValue( value );
		}
	}
	private int _unlockid;
	public int UnlockID
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _unlockid );
		}
		set
		{
			_unlockid = DataLock.Instance.getintLockedValue( value );
		}
	}
	private int _unlockvalue;
	public int UnlockValue
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _unlockvalue );
		}
		set
		{
			_unlockvalue = DataLock.Instance.getintLockedValue( value );
		}
	}
	private int _levellimit;
	public int LevelLimit
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _levellimit );
		}
		set
		{
			_levellimit = DataLock.Instance.getintLockedValue( value );
		}
	}
	private int _basiclive;
	public int BasicLive
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _basiclive );
		}
		set
		{
			_basiclive = DataLock.Instance.getintLockedValue( value );
		}
	}
	private int _basicattack;
	public int BasicAttack
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _basicattack );
		}
		set
		{
			_basicattack = DataLock.Instance.getintLockedValue( value );
		}
	}
	private float _basicbean;
	public float BasicBean
	{
		get
		{
			return DataLock.Instance.getfloatUnLockedValue( _basicbean );
		}
		set
		{
			_basicbean = DataLock.Instance.getfloatLockedValue( value );
		}
	}
	private float _basicpoint;
	public float BasicPoint
	{
		get
		{
			return DataLock.Instance.getfloatUnLockedValue( _basicpoint );
		}
		set
		{
			_basicpoint = DataLock.Instance.getfloatLockedValue( value );
		}
	}
	private int _specialskillid;
	public int SpecialSkillId
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _specialskillid );
		}
		set
		{
			_specialskillid = DataLock.Instance.getintLockedValue( value );
		}
	}
	public string Model
	{ get; set; }
	/// <summary>
	/// Each record gets a one-element array whose value is ElfId * 10 + 1, e.g. 33001 gives 330011,
	/// which matches a SkinID key in ConfigElfSkin.map. The array is handed out by reference, so a
	/// caller writing into it changes the shared table.
	/// </summary>
	public int[] Skin
	{ get; set; }
	private int _soundid;
	public int SoundId
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _soundid );
		}
		set
		{
			_soundid = DataLock.Instance.getintLockedValue( value );
		}
	}
	public string Letters
	{ get; set; }

    /// <summary>
    /// Returns null rather than throwing when the id is absent, e.g. GetByKey(33007), so callers
    /// must check the result before using it.
    /// </summary>
    public static ConfigElfInitData GetByKey(int key)
    {
		ConfigElfInitData data;
		if ( map.TryGetValue ( key, out data ) )
        {
			return data;
		}
        
		return null;
	}
	/// <summary>
	/// Runs once, before the first use of any static member or instance, and after the field
	/// initialisers have created datas and map. Each block sets every property and then adds the
	/// record to map. map.Add throws ArgumentException on a repeated ElfId, which would leave the
	/// type unusable.
	/// </summary>
	static ConfigElfInitData(){
	datas[0] = new ConfigElfInitData();
	datas[0].ElfId = 33001;
	datas[0].ElfName = @"雷伊";
	datas[0].Form = 2;
	// BaseForm equals the record's own ElfId in all six records, and Form is 2 throughout.
	datas[0].BaseForm = 33001;
	datas[0].CheckID = 0;
	datas[0].CheckValue = 0;
	// Only this first record has UnlockID and UnlockValue of zero; the other five each name an id
	// and a value.
	datas[0].UnlockID = 0;
	datas[0].UnlockValue = 0;
	datas[0].LevelLimit = 30;
	datas[0].BasicLive = 200;
	datas[0].BasicAttack = 23;
	// In every record exactly one of BasicBean and BasicPoint is nonzero; here BasicPoint carries
	// 1.0.
	datas[0].BasicBean = 0.0f;
	datas[0].BasicPoint = 1.0f;
	datas[0].SpecialSkillId = 1000004;
	datas[0].Model = @"Prefabs/Characters/LeiYi/LeiYi_prefab";
	datas[0].Skin = new int[1];
	datas[0].Skin[0] = 330011;
	datas[0].SoundId = 12;
	datas[0].Letters = @"LEIYI";
	map.Add( datas[0].ElfId, datas[0]);

	datas[1] = new ConfigElfInitData();
	datas[1].ElfId = 33002;
	datas[1].ElfName = @"盖亚";
	datas[1].Form = 2;
	datas[1].BaseForm = 33002;
	datas[1].CheckID = 0;
	datas[1].CheckValue = 0;
	datas[1].UnlockID = 12001;
	datas[1].UnlockValue = 580;
	datas[1].LevelLimit = 30;
	datas[1].BasicLive = 400;
	datas[1].BasicAttack = 24;
	datas[1].BasicBean = 1.0f;
	datas[1].BasicPoint = 0.0f;
	datas[1].SpecialSkillId = 1000003;
	datas[1].Model = @"Prefabs/Characters/GaiYa/GaiYa_prefab";
	datas[1].Skin = new int[1];
	datas[1].Skin[0] = 330021;
	datas[1].SoundId = 13;
	datas[1].Letters = @"GAIYA";
	map.Add( datas[1].ElfId, datas[1]);

	datas[2] = new ConfigElfInitData();
	datas[2].ElfId = 33003;
	datas[2].ElfName = @"卡修斯";
	datas[2].Form = 2;
	datas[2].BaseForm = 33003;
	datas[2].CheckID = 0;
	datas[2].CheckValue = 0;
	datas[2].UnlockID = 13001;
	datas[2].UnlockValue = 29;
	datas[2].LevelLimit = 30;
	datas[2].BasicLive = 300;
	datas[2].BasicAttack = 30;
	datas[2].BasicBean = 2.0f;
	datas[2].BasicPoint = 0.0f;
	datas[2].SpecialSkillId = 1000002;
	datas[2].Model = @"Prefabs/Characters/KaXiuSi/KaXiuSi_prefab";
	datas[2].Skin = new int[1];
	datas[2].Skin[0] = 330031;
	datas[2].SoundId = 14;
	datas[2].Letters = @"KAXIUSI";
	map.Add( datas[2].ElfId, datas[2]);

	datas[3] = new ConfigElfInitData();
	datas[3].ElfId = 33004;
	datas[3].ElfName = @"布莱克";
	datas[3].Form = 2;
	datas[3].BaseForm = 33004;
	datas[3].CheckID = 0;
	datas[3].CheckValue = 0;
	datas[3].UnlockID = 13001;
	datas[3].UnlockValue = 29;
	datas[3].LevelLimit = 30;
	datas[3].BasicLive = 280;
	datas[3].BasicAttack = 30;
	datas[3].BasicBean = 0.0f;
	datas[3].BasicPoint = 2.0f;
	datas[3].SpecialSkillId = 1000005;
	datas[3].Model = @"Prefabs/Characters/Black/Black_prefab";
	datas[3].Skin = new int[1];
	datas[3].Skin[0] = 330041;
	datas[3].SoundId = 15;
	datas[3].Letters = @"BULAIKE";
	map.Add( datas[3].ElfId, datas[3]);

	datas[4] = new ConfigElfInitData();
	datas[4].ElfId = 33005;
	datas[4].ElfName = @"缪斯";
	datas[4].Form = 2;
	datas[4].BaseForm = 33005;
	datas[4].CheckID = 0;
	datas[4].CheckValue = 0;
	datas[4].UnlockID = 13001;
	datas[4].UnlockValue = 29;
	datas[4].LevelLimit = 30;
	datas[4].BasicLive = 280;
	datas[4].BasicAttack = 32;
	datas[4].BasicBean = 0.0f;
	datas[4].BasicPoint = 2.0f;
	datas[4].SpecialSkillId = 1000006;
	datas[4].Model = @"Prefabs/Characters/MiuSi/MiuSi_prefab";
	datas[4].Skin = new int[1];
	datas[4].Skin[0] = 330051;
	datas[4].SoundId = 16;
	datas[4].Letters = @"MIUSI";
	map.Add( datas[4].ElfId, datas[4]);

	datas[5] = new ConfigElfInitData();
	datas[5].ElfId = 33006;
	datas[5].ElfName = @"米瑞斯";
	datas[5].Form = 2;
	datas[5].BaseForm = 33006;
	datas[5].CheckID = 0;
	datas[5].CheckValue = 0;
	datas[5].UnlockID = 13001;
	datas[5].UnlockValue = 29;
	datas[5].LevelLimit = 30;
	datas[5].BasicLive = 280;
	datas[5].BasicAttack = 32;
	datas[5].BasicBean = 2.0f;
	datas[5].BasicPoint = 0.0f;
	datas[5].SpecialSkillId = 1000008;
	datas[5].Model = @"Prefabs/Characters/MiRuiSi/MiRuiSi_prefab";
	datas[5].Skin = new int[1];
	datas[5].Skin[0] = 330061;
	datas[5].SoundId = 17;
	datas[5].Letters = @"MIRUISI";
	map.Add( datas[5].ElfId, datas[5]);

	}
}
