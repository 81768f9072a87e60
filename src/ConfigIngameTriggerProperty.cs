/*
 * Holds a one-row table of paired integer and float arrays keyed by tpID, filled once by the
 * static constructor and read through GetByKey, which returns null for any key other than 1.
 */
using System.Xml.XPath;
using System.Collections.Generic;

public class ConfigIngameTriggerProperty : IBaseDataObject
{
    private int _tpid;
    public int tpID
    {
        get { return DataLock.Instance.getintUnLockedValue(_tpid); }
        set { _tpid = DataLock.Instance.getintLockedValue(value); }
    }

    /// <summary>
    /// Nothing ties its length to triggerVaule; the only row gives each three entries (200, 1000,
    /// 2000 and 15, 16, 17). Unlike tpID, these arrays skip DataLock.
    /// </summary>
    public int[] triggerCondition
    {
        get;
        set;
    }

    public float[] triggerVaule
    {
        get;
        set;
    }

 	   public static ConfigIngameTriggerProperty[] datas = null;
	   public static Dictionary<int, ConfigIngameTriggerProperty> map = new Dictionary<int, ConfigIngameTriggerProperty>();
	static ConfigIngameTriggerProperty () 
	{
		datas = new ConfigIngameTriggerProperty[] 
		{ 
		new ConfigIngameTriggerProperty() 
		{ 
		tpID=1,
		triggerCondition = new int[] { 200, 1000, 2000 },
		triggerVaule = new float[] { 15, 16, 17 }, 
		} 
		}; 
		foreach (var e in datas) map.Add(e.tpID, e);
	}
    public static ConfigIngameTriggerProperty GetByKey(int key)
    {
        ConfigIngameTriggerProperty v;
        if (map.TryGetValue(key, out v))
            return v;
        return null;
    }
    }
