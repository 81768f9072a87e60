/*
 * Holds a fixed table of three hero rows and looks them up by HeroId. The static constructor fills
 * datas once and then indexes each row into map by HeroId, and GetByKey reads that map. Integer
 * fields pass through the getintLockedValue and getintUnLockedValue pair on DataLock.Instance on
 * every set and get, while HeroName, Model and Describe are plain strings.
 */
using System.Xml.XPath;
using System.Collections.Generic;

public class ConfigHeroInitData : IBaseDataObject
{
    /// <summary>
    /// Stores getintLockedValue's result; HeroId is also the map key, so the rows must keep
    /// distinct ids, here 1001, 1002 and 1003.
    /// </summary>
    private int _heroid;
    public int HeroId
    {
        get { return DataLock.Instance.getintUnLockedValue(_heroid); }
        set { _heroid = DataLock.Instance.getintLockedValue(value); }
    }

    public string HeroName
    {
        get;
        set;
    }

    private int _checkid;
    public int CheckID
    {
        get { return DataLock.Instance.getintUnLockedValue(_checkid); }
        set { _checkid = DataLock.Instance.getintLockedValue(value); }
    }

    private int _checknum;
    public int CheckNum
    {
        get { return DataLock.Instance.getintUnLockedValue(_checknum); }
        set { _checknum = DataLock.Instance.getintLockedValue(value); }
    }

    private int _unlockid;
    public int UnlockID
    {
        get { return DataLock.Instance.getintUnLockedValue(_unlockid); }
        set { _unlockid = DataLock.Instance.getintLockedValue(value); }
    }

    private int _unlocknum;
    public int UnlockNum
    {
        get { return DataLock.Instance.getintUnLockedValue(_unlocknum); }
        set { _unlocknum = DataLock.Instance.getintLockedValue(value); }
    }

    private int _levellimit;
    public int LevelLimit
    {
        get { return DataLock.Instance.getintUnLockedValue(_levellimit); }
        set { _levellimit = DataLock.Instance.getintLockedValue(value); }
    }

    private int _basicpower;
    public int BasicPower
    {
        get { return DataLock.Instance.getintUnLockedValue(_basicpower); }
        set { _basicpower = DataLock.Instance.getintLockedValue(value); }
    }

    private int _basicbean;
    public int BasicBean
    {
        get { return DataLock.Instance.getintUnLockedValue(_basicbean); }
        set { _basicbean = DataLock.Instance.getintLockedValue(value); }
    }

    private int _basicpoint;
    public int BasicPoint
    {
        get { return DataLock.Instance.getintUnLockedValue(_basicpoint); }
        set { _basicpoint = DataLock.Instance.getintLockedValue(value); }
    }

    private int _skillid;
    public int SkillId
    {
        get { return DataLock.Instance.getintUnLockedValue(_skillid); }
        set { _skillid = DataLock.Instance.getintLockedValue(value); }
    }

    /// <summary>
    /// A slash-separated path string; all three rows use the same value.
    /// </summary>
    public string Model
    {
        get;
        set;
    }

    public string Describe
    {
        get;
        set;
    }

    private int _soundid;
    public int SoundId
    {
        get { return DataLock.Instance.getintUnLockedValue(_soundid); }
        set { _soundid = DataLock.Instance.getintLockedValue(value); }
    }

    private int _maxlevelcost;
    public int MaxLevelCost
    {
        get { return DataLock.Instance.getintUnLockedValue(_maxlevelcost); }
        set { _maxlevelcost = DataLock.Instance.getintLockedValue(value); }
    }

 	   /// <summary>
 	   /// Shares its row objects with map; reassigning it does not rebuild map.
 	   /// </summary>
 	   public static ConfigHeroInitData[] datas = null;
	   public static Dictionary<int, ConfigHeroInitData> map = new Dictionary<int, ConfigHeroInitData>();
	/// <summary>
	/// Runs once before first static use; a duplicate HeroId makes map.Add throw, which surfaces as
	/// a TypeInitializationException on any later access to the class.
	/// </summary>
	static ConfigHeroInitData () 
	{
		datas = new ConfigHeroInitData[] 
		{ 
		new ConfigHeroInitData() 
		{ 
		// The rows differ only in HeroId, HeroName, Describe and CheckID (1, 1, 2); every other
		// field repeats the same value.
		HeroId=1001,
		HeroName="赛小息",
		CheckID=1,
		CheckNum=10001,
		UnlockID=1,
		UnlockNum=1000,
		LevelLimit=10,
		BasicPower=500,
		BasicBean=1,
		BasicPoint=1,
		SkillId=100101,
		Model="Prefabs/Characters/SaiXiaoXi/SaiXiaoXi",
		Describe="请叫我勇敢的赛小息1",
		SoundId=11,
		MaxLevelCost=16001, 
		}, 
		new ConfigHeroInitData() 
		{ 
		HeroId=1002,
		HeroName="赛小息2",
		CheckID=1,
		CheckNum=10001,
		UnlockID=1,
		UnlockNum=1000,
		LevelLimit=10,
		BasicPower=500,
		BasicBean=1,
		BasicPoint=1,
		SkillId=100101,
		Model="Prefabs/Characters/SaiXiaoXi/SaiXiaoXi",
		Describe="请叫我勇敢的赛小息2",
		SoundId=11,
		MaxLevelCost=16001, 
		}, 
		new ConfigHeroInitData() 
		{ 
		HeroId=1003,
		HeroName="赛小息3",
		CheckID=2,
		CheckNum=10001,
		UnlockID=1,
		UnlockNum=1000,
		LevelLimit=10,
		BasicPower=500,
		BasicBean=1,
		BasicPoint=1,
		SkillId=100101,
		Model="Prefabs/Characters/SaiXiaoXi/SaiXiaoXi",
		Describe="请叫我勇敢的赛小息3",
		SoundId=11,
		MaxLevelCost=16001, 
		} 
		}; 
		// The key is read through the HeroId getter, so it is the value returned by
		// getintUnLockedValue.
		foreach (var e in datas) map.Add(e.HeroId, e);
	}
    /// <summary>
    /// Returns the row with that HeroId or null; for example GetByKey(1003) gives the third row and
    /// GetByKey(1000) gives null, so callers must handle null.
    /// </summary>
    public static ConfigHeroInitData GetByKey(int key)
    {
        ConfigHeroInitData v;
        if (map.TryGetValue(key, out v))
            return v;
        return null;
    }
    }
