/*
 * Holds a fixed five-row table of monster difficulty tiers numbered 0 to 4, each with life, attack
 * and score percentages plus two display strings. The static constructor fills datas and map once,
 * keyed by MonsterLevel, and GetByKey looks rows up in map. The numeric properties go through
 * DataLock.Instance on set and get, while Desc and DiffDesc are plain auto-properties kept as
 * given.
 */
using System.Collections.Generic;

public class ConfigUpLeveMonsterProperty : IBaseDataObject
{

    #region private member variables

    private int         _monsterlevel;
    private float       _livepercent;
    private float       _attackpercent;
    private float       _scorepercent;
    #endregion

#region public properties

    public int MonsterLevel
    {
        get
        {
            return DataLock.Instance.getintUnLockedValue(_monsterlevel);
        }
        set
        {
            _monsterlevel = DataLock.Instance.getintLockedValue(value);
        }
    }

    public float LivePercent
    {
        get
        {
            return DataLock.Instance.getfloatUnLockedValue(_livepercent);
        }
        set
        {
            _livepercent = DataLock.Instance.getfloatLockedValue(value);
        }
    }

    public float AttackPercent
    {
        get
        {
            return DataLock.Instance.getfloatUnLockedValue(_attackpercent);
        }
        set
        {
            _attackpercent = DataLock.Instance.getfloatLockedValue(value);
        }
    }

    public float ScorePercent
    {
        get
        {
            return DataLock.Instance.getfloatUnLockedValue(_scorepercent);
        }
        set
        {
            _scorepercent = DataLock.Instance.getfloatLockedValue(value);
        }
    }

    public string Desc
    {
        get;
        set;
    }

    public string DiffDesc
    {
        get;
        set;
    }


    #endregion
    #region DataTable Definition
/// <summary>
/// Here a row's index equals its MonsterLevel, unlike the hero table, which is offset by one; the
/// array holds exactly five rows.
/// </summary>
public static ConfigUpLeveMonsterProperty[] datas = new ConfigUpLeveMonsterProperty[5];
public static Dictionary<int, ConfigUpLeveMonsterProperty> map = new Dictionary<int,ConfigUpLeveMonsterProperty>();

    static ConfigUpLeveMonsterProperty()
{
        datas[0] = new ConfigUpLeveMonsterProperty();  //0
        datas[0].MonsterLevel = 0;
        // LivePercent and AttackPercent are 100 in every tier, so only ScorePercent changes with
        // MonsterLevel, as 100 + 20 × level.
        datas[0].LivePercent = 100f;
        datas[0].AttackPercent = 100f;
        datas[0].ScorePercent = 100f;
        // The percentage in Desc is ScorePercent minus 100, written by hand: tier 1 stores 120f
        // and its text says 20%, so changing one value means editing the text too.
        datas[0].Desc = "首领战积分增加0%";
        datas[0].DiffDesc = "黑铁挑战";
        
        map.Add(datas[0].MonsterLevel, datas[0]);
        
        datas[1] = new ConfigUpLeveMonsterProperty();  //1
        datas[1].MonsterLevel = 1;
        datas[1].LivePercent = 100f;
        datas[1].AttackPercent = 100f;
        datas[1].ScorePercent = 120f;
        datas[1].Desc = "首领战积分增加20%";
        datas[1].DiffDesc = "青铜挑战";
        
        map.Add(datas[1].MonsterLevel, datas[1]);
        
        datas[2] = new ConfigUpLeveMonsterProperty();  //2
        datas[2].MonsterLevel = 2;
        datas[2].LivePercent = 100f;
        datas[2].AttackPercent = 100f;
        datas[2].ScorePercent = 140f;
        datas[2].Desc = "首领战积分增加40%";
        datas[2].DiffDesc = "白银挑战";
        
        map.Add(datas[2].MonsterLevel, datas[2]);
        
        datas[3] = new ConfigUpLeveMonsterProperty();  //3
        datas[3].MonsterLevel = 3;
        datas[3].LivePercent = 100f;
        datas[3].AttackPercent = 100f;
        datas[3].ScorePercent = 160f;
        datas[3].Desc = "首领战积分增加60%";
        datas[3].DiffDesc = "黄金挑战";
        
        map.Add(datas[3].MonsterLevel, datas[3]);
        
        datas[4] = new ConfigUpLeveMonsterProperty();  //4
        datas[4].MonsterLevel = 4;
        datas[4].LivePercent = 100f;
        datas[4].AttackPercent = 100f;
        datas[4].ScorePercent = 180f;
        datas[4].Desc = "首领战积分增加80%";
        datas[4].DiffDesc = "钻石挑战";
        
        map.Add(datas[4].MonsterLevel, datas[4]);
        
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
/// 查询条件 MonsterLevel
/// </summary>
public static ConfigUpLeveMonsterProperty GetByKey(int key)
{
    ConfigUpLeveMonsterProperty retData;
    // Returns null for any level outside 0 to 4, negatives included, so callers must check the
    // result before use.
    if (map.TryGetValue(key, out retData))
	{
		return retData;
	}
	return null;
}



#endregion
}
