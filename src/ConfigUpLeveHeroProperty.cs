/*
 * Holds a fixed ten-row table of per-level hero values: for levels 1 to 10, a power, beans and
 * point percentage plus a cost id and cost count. The static constructor builds every row once and
 * stores it in two places: in datas by position and in map keyed by HeroLevel. GetByKey reads map.
 * Each numeric property routes its value through DataLock.Instance: the setter stores what the
 * locked call returns, and the getter returns what the unlocked call makes of the stored field.
 */
using System.Collections.Generic;

public class ConfigUpLeveHeroProperty : IBaseDataObject
{

    #region private member variables

    /// <summary>
    /// These fields keep whatever the DataLock locked calls return for each setter's value, so
    /// reading them directly skips the unlocked call the getters apply.
    /// </summary>
    private int         _herolevel;
    private float       _powerpercent;
    private float       _beanspercent;
    private float       _pointpercent;
    private int         _costid;
    private int         _costnum;
    #endregion

#region public properties

    public int HeroLevel
    {
        get
        {
            return DataLock.Instance.getintUnLockedValue(_herolevel);
        }
        set
        {
            _herolevel = DataLock.Instance.getintLockedValue(value);
        }
    }

    /// <summary>
    /// Rises by 20 per level as 100 + 20 × level, so level 4 holds 180 and level 10 holds 300.
    /// </summary>
    public float PowerPercent
    {
        get
        {
            return DataLock.Instance.getfloatUnLockedValue(_powerpercent);
        }
        set
        {
            _powerpercent = DataLock.Instance.getfloatLockedValue(value);
        }
    }

    /// <summary>
    /// Equals PointPercent in every row and is 200 × level, so level 3 holds 600.
    /// </summary>
    public float BeansPercent
    {
        get
        {
            return DataLock.Instance.getfloatUnLockedValue(_beanspercent);
        }
        set
        {
            _beanspercent = DataLock.Instance.getfloatLockedValue(value);
        }
    }

    public float PointPercent
    {
        get
        {
            return DataLock.Instance.getfloatUnLockedValue(_pointpercent);
        }
        set
        {
            _pointpercent = DataLock.Instance.getfloatLockedValue(value);
        }
    }

    public int CostId
    {
        get
        {
            return DataLock.Instance.getintUnLockedValue(_costid);
        }
        set
        {
            _costid = DataLock.Instance.getintLockedValue(value);
        }
    }

    /// <summary>
    /// Grows as 500 + 500 × level, from 1000 at level 1 to 5500 at level 10, while CostId is 11001
    /// in every row.
    /// </summary>
    public int CostNum
    {
        get
        {
            return DataLock.Instance.getintUnLockedValue(_costnum);
        }
        set
        {
            _costnum = DataLock.Instance.getintLockedValue(value);
        }
    }


    #endregion
    #region DataTable Definition
/// <summary>
/// Sized to exactly ten rows, so adding a row needs a larger array or writing datas[10] throws
/// IndexOutOfRangeException; a row sits at index HeroLevel − 1, so datas[0] is level 1.
/// </summary>
public static ConfigUpLeveHeroProperty[] datas = new ConfigUpLeveHeroProperty[10];
public static Dictionary<int, ConfigUpLeveHeroProperty> map = new Dictionary<int,ConfigUpLeveHeroProperty>();

    /// <summary>
    /// Runs once before the first use of any static member, so map is filled before GetByKey is
    /// first called. A duplicate HeroLevel would make map.Add throw, which surfaces as a
    /// TypeInitializationException and leaves the type unusable.
    /// </summary>
    static ConfigUpLeveHeroProperty()
{
        datas[0] = new ConfigUpLeveHeroProperty();  //0
        datas[0].HeroLevel = 1;
        datas[0].PowerPercent = 120f;
        datas[0].BeansPercent = 200f;
        datas[0].PointPercent = 200f;
        datas[0].CostId = 11001;
        datas[0].CostNum = 1000;
        
        map.Add(datas[0].HeroLevel, datas[0]);
        
        datas[1] = new ConfigUpLeveHeroProperty();  //1
        datas[1].HeroLevel = 2;
        datas[1].PowerPercent = 140f;
        datas[1].BeansPercent = 400f;
        datas[1].PointPercent = 400f;
        datas[1].CostId = 11001;
        datas[1].CostNum = 1500;
        
        map.Add(datas[1].HeroLevel, datas[1]);
        
        datas[2] = new ConfigUpLeveHeroProperty();  //2
        datas[2].HeroLevel = 3;
        datas[2].PowerPercent = 160f;
        datas[2].BeansPercent = 600f;
        datas[2].PointPercent = 600f;
        datas[2].CostId = 11001;
        datas[2].CostNum = 2000;
        
        map.Add(datas[2].HeroLevel, datas[2]);
        
        datas[3] = new ConfigUpLeveHeroProperty();  //3
        datas[3].HeroLevel = 4;
        datas[3].PowerPercent = 180f;
        datas[3].BeansPercent = 800f;
        datas[3].PointPercent = 800f;
        datas[3].CostId = 11001;
        datas[3].CostNum = 2500;
        
        map.Add(datas[3].HeroLevel, datas[3]);
        
        datas[4] = new ConfigUpLeveHeroProperty();  //4
        datas[4].HeroLevel = 5;
        datas[4].PowerPercent = 200f;
        datas[4].BeansPercent = 1000f;
        datas[4].PointPercent = 1000f;
        datas[4].CostId = 11001;
        datas[4].CostNum = 3000;
        
        map.Add(datas[4].HeroLevel, datas[4]);
        
        datas[5] = new ConfigUpLeveHeroProperty();  //5
        datas[5].HeroLevel = 6;
        datas[5].PowerPercent = 220f;
        datas[5].BeansPercent = 1200f;
        datas[5].PointPercent = 1200f;
        datas[5].CostId = 11001;
        datas[5].CostNum = 3500;
        
        map.Add(datas[5].HeroLevel, datas[5]);
        
        datas[6] = new ConfigUpLeveHeroProperty();  //6
        datas[6].HeroLevel = 7;
        datas[6].PowerPercent = 240f;
        datas[6].BeansPercent = 1400f;
        datas[6].PointPercent = 1400f;
        datas[6].CostId = 11001;
        datas[6].CostNum = 4000;
        
        map.Add(datas[6].HeroLevel, datas[6]);
        
        datas[7] = new ConfigUpLeveHeroProperty();  //7
        datas[7].HeroLevel = 8;
        datas[7].PowerPercent = 260f;
        datas[7].BeansPercent = 1600f;
        datas[7].PointPercent = 1600f;
        datas[7].CostId = 11001;
        datas[7].CostNum = 4500;
        
        map.Add(datas[7].HeroLevel, datas[7]);
        
        datas[8] = new ConfigUpLeveHeroProperty();  //8
        datas[8].HeroLevel = 9;
        datas[8].PowerPercent = 280f;
        datas[8].BeansPercent = 1800f;
        datas[8].PointPercent = 1800f;
        datas[8].CostId = 11001;
        datas[8].CostNum = 5000;
        
        map.Add(datas[8].HeroLevel, datas[8]);
        
        datas[9] = new ConfigUpLeveHeroProperty();  //9
        datas[9].HeroLevel = 10;
        datas[9].PowerPercent = 300f;
        datas[9].BeansPercent = 2000f;
        datas[9].PointPercent = 2000f;
        datas[9].CostId = 11001;
        datas[9].CostNum = 5500;
        
        map.Add(datas[9].HeroLevel, datas[9]);
        
}
#endregion

//===================索引和常用方法===========================
#region IntKeys



#endregion

#region StrKeys




#endregion

#region EnumKeys



#endregion

#region Query Methods


/// <summary>
/// 查询条件 HeroLevel
/// </summary>
public static ConfigUpLeveHeroProperty GetByKey(int key)
{
    ConfigUpLeveHeroProperty retData;
    // TryGetValue avoids the KeyNotFoundException an indexer would throw. Any level outside 1 to
    // 10, such as 0 or 11, reaches the null return, so callers must check for null.
    if (map.TryGetValue(key, out retData))
	{
		return retData;
	}
	return null;
}



#endregion
}
