/*
 * Holds a fixed, compiled-in table of two track configuration rows and makes them reachable by ID.
 * The static constructor builds the datas array once, before any static member is first used, then
 * copies each row into map keyed by its ID, and GetByKey reads from that map. Integer properties
 * store and return their values only through the getintLockedValue and getintUnLockedValue pair on
 * DataLock.Instance, while the string arrays are stored as given. Rows are shared objects: datas
 * and map point at the same instances, so a change made through one shows in the other.
 */
using System.Xml.XPath;
using System.Collections.Generic;

public class ConfigEndlessTracak : IBaseDataObject
{
    /// <summary>
    /// Holds whatever getintLockedValue returned for the assigned number, so reads inside the class
    /// should go through ID, as every outside reader does, to get the value passed back by
    /// getintUnLockedValue.
    /// </summary>
    private int _id;
    /// <summary>
    /// Also the key under which the static constructor files this row in map, so two rows with the
    /// same ID would make map.Add throw.
    /// </summary>
    public int ID
    {
        get { return DataLock.Instance.getintUnLockedValue(_id); }
        set { _id = DataLock.Instance.getintLockedValue(value); }
    }

    private int _trcaktype;
    public int TrcakType
    {
        get { return DataLock.Instance.getintUnLockedValue(_trcaktype); }
        set { _trcaktype = DataLock.Instance.getintLockedValue(value); }
    }

    /// <summary>
    /// Every row gives at least one entry here: row 0 has one, row 1 has six.
    /// </summary>
    public string[] FristTrackPiece
    {
        get;
        set;
    }

    /// <summary>
    /// Diff1 through Diff40 form a numbered series of string arrays. Unused slots hold a
    /// one-element array containing string.Empty rather than an empty array or null, so their
    /// Length is 1 and a caller that only tests Length cannot tell them from a slot with a single
    /// name.
    /// </summary>
    public string[] Diff1
    {
        get;
        set;
    }

    public string[] Diff2
    {
        get;
        set;
    }

    public string[] Diff3
    {
        get;
        set;
    }

    public string[] Diff4
    {
        get;
        set;
    }

    public string[] Diff5
    {
        get;
        set;
    }

    public string[] Diff6
    {
        get;
        set;
    }

    public string[] Diff7
    {
        get;
        set;
    }

    public string[] Diff8
    {
        get;
        set;
    }

    public string[] Diff9
    {
        get;
        set;
    }

    public string[] Diff10
    {
        get;
        set;
    }

    public string[] Diff11
    {
        get;
        set;
    }

    public string[] Diff12
    {
        get;
        set;
    }

    public string[] Diff13
    {
        get;
        set;
    }

    public string[] Diff14
    {
        get;
        set;
    }

    public string[] Diff15
    {
        get;
        set;
    }

    public string[] Diff16
    {
        get;
        set;
    }

    public string[] Diff17
    {
        get;
        set;
    }

    public string[] Diff18
    {
        get;
        set;
    }

    public string[] Diff19
    {
        get;
        set;
    }

    public string[] Diff20
    {
        get;
        set;
    }

    public string[] Diff21
    {
        get;
        set;
    }

    public string[] Diff22
    {
        get;
        set;
    }

    public string[] Diff23
    {
        get;
        set;
    }

    public string[] Diff24
    {
        get;
        set;
    }

    public string[] Diff25
    {
        get;
        set;
    }

    public string[] Diff26
    {
        get;
        set;
    }

    public string[] Diff27
    {
        get;
        set;
    }

    public string[] Diff28
    {
        get;
        set;
    }

    public string[] Diff29
    {
        get;
        set;
    }

    public string[] Diff30
    {
        get;
        set;
    }

    public string[] Diff31
    {
        get;
        set;
    }

    public string[] Diff32
    {
        get;
        set;
    }

    public string[] Diff33
    {
        get;
        set;
    }

    public string[] Diff34
    {
        get;
        set;
    }

    public string[] Diff35
    {
        get;
        set;
    }

    public string[] Diff36
    {
        get;
        set;
    }

    public string[] Diff37
    {
        get;
        set;
    }

    public string[] Diff38
    {
        get;
        set;
    }

    public string[] Diff39
    {
        get;
        set;
    }

    public string[] Diff40
    {
        get;
        set;
    }

    /// <summary>
    /// In both rows this matches the count of leading Diff slots that hold names: row 0 sets 1 and
    /// fills only Diff1, row 1 sets 23 and fills Diff1 through Diff23 while Diff24 onward hold
    /// string.Empty. The class does not check this, so adding or clearing a slot means updating
    /// DiffNum by hand.
    /// </summary>
    private int _diffnum;
    public int DiffNum
    {
        get { return DataLock.Instance.getintUnLockedValue(_diffnum); }
        set { _diffnum = DataLock.Instance.getintLockedValue(value); }
    }

 	   /// <summary>
 	   /// Filled once by the static constructor; as a public mutable field it can be replaced
 	   /// later, which leaves map still holding the old rows.
 	   /// </summary>
 	   public static ConfigEndlessTracak[] datas = null;
	   /// <summary>
	   /// Keyed by ID as read back through its getter and built from datas in array order.
	   /// </summary>
	   public static Dictionary<int, ConfigEndlessTracak> map = new Dictionary<int, ConfigEndlessTracak>();
	/// <summary>
	/// Runs once, before the first access to any static member, so GetByKey never sees an unfilled
	/// map. An exception here, such as a duplicate key, surfaces as a TypeInitializationException
	/// and leaves the class unusable for the rest of the process.
	/// </summary>
	static ConfigEndlessTracak () 
	{
		datas = new ConfigEndlessTracak[] 
		{ 
		new ConfigEndlessTracak() 
		{ 
		// Each assignment in these initializers runs through the property setters, so the int
		// values are converted by getintLockedValue as they are stored.
		ID=0,
		TrcakType=1,
		FristTrackPiece = new string[] { "start000" },
		Diff1 = new string[] { "xinshou_new" },
		Diff2 = new string[] { string.Empty },
		Diff3 = new string[] { string.Empty },
		Diff4 = new string[] { string.Empty },
		Diff5 = new string[] { string.Empty },
		Diff6 = new string[] { string.Empty },
		Diff7 = new string[] { string.Empty },
		Diff8 = new string[] { string.Empty },
		Diff9 = new string[] { string.Empty },
		Diff10 = new string[] { string.Empty },
		Diff11 = new string[] { string.Empty },
		Diff12 = new string[] { string.Empty },
		Diff13 = new string[] { string.Empty },
		Diff14 = new string[] { string.Empty },
		Diff15 = new string[] { string.Empty },
		Diff16 = new string[] { string.Empty },
		Diff17 = new string[] { string.Empty },
		Diff18 = new string[] { string.Empty },
		Diff19 = new string[] { string.Empty },
		Diff20 = new string[] { string.Empty },
		Diff21 = new string[] { string.Empty },
		Diff22 = new string[] { string.Empty },
		Diff23 = new string[] { string.Empty },
		Diff24 = new string[] { string.Empty },
		Diff25 = new string[] { string.Empty },
		Diff26 = new string[] { string.Empty },
		Diff27 = new string[] { string.Empty },
		Diff28 = new string[] { string.Empty },
		Diff29 = new string[] { string.Empty },
		Diff30 = new string[] { string.Empty },
		Diff31 = new string[] { string.Empty },
		Diff32 = new string[] { string.Empty },
		Diff33 = new string[] { string.Empty },
		Diff34 = new string[] { string.Empty },
		Diff35 = new string[] { string.Empty },
		Diff36 = new string[] { string.Empty },
		Diff37 = new string[] { string.Empty },
		Diff38 = new string[] { string.Empty },
		Diff39 = new string[] { string.Empty },
		Diff40 = new string[] { string.Empty },
		DiffNum=1, 
		}, 
		new ConfigEndlessTracak() 
		{ 
		ID=1,
		TrcakType=1,
		FristTrackPiece = new string[] { "start001", "start002", "start003", "start004", "start005", "start006" },
		Diff1 = new string[] { "nengyuan101", "nengyuan101a", "nengyuan101b", "nengyuan102", "nengyuan102a", "nengyuan201", "nengyuan201a", "nengyuan201b", "nengyuan201c", "nengyuan202", "nengyuan202a", "nengyuan202b" },
		Diff2 = new string[] { "nengyuan301a", "nengyuan301c", "nengyuan302", "feixu301" },
		Diff3 = new string[] { "jiangli001", "jiangli002", "jiangli003", "jiangli004" },
		Diff4 = new string[] { "gaojia101", "gaojia101a", "gaojia101b", "gaojia101c", "feixu201", "feixu201a", "feixu501", "feixu501a" },
		Diff5 = new string[] { "nengyuan601", "nengyuan601a", "nengyuan601b", "nengyuan601c", "nengyuan603", "nengyuan603a", "nengyuan603b" },
		Diff6 = new string[] { "BOSS" },
		Diff7 = new string[] { "nengyuan402", "nengyuan402a", "nengyuan402b", "nengyuan403", "nengyuan403a", "nengyuan403b", "nengyuan901", "nengyuan901a", "nengyuan901b", "nengyuan902", "nengyuan902a", "nengyuan902b" },
		Diff8 = new string[] { "nengyuan1501", "nengyuan1503", "nengyuan1505", "nengyuan1505a" },
		Diff9 = new string[] { "nengyuan501", "nengyuan502", "nengyuan503", "nengyuan504", "nengyuan505", "nengyuan506" },
		Diff10 = new string[] { "nengyuan1401", "nengyuan1402", "nengyuan1301", "nengyuan1301a", "nengyuan1101", "nengyuan1102", "nengyuan801", "nengyuan801a", "nengyuan801b", "nengyuan701", "nengyuan701a", "nengyuan701b", "feixu101", "feixu101a" },
		Diff11 = new string[] { "nengyuan1602", "nengyuan1602a" },
		Diff12 = new string[] { "gaojia301", "gaojia301a", "feixu601" },
		Diff13 = new string[] { "jiangli005", "jiangli006" },
		Diff14 = new string[] { "feixu401", "feixu401a" },
		Diff15 = new string[] { "nengyuan1001", "nengyuan1001a", "nengyuan1001b" },
		Diff16 = new string[] { "nengyuan1502", "nengyuan1504" },
		Diff17 = new string[] { "nengyuan1601", "nengyuan1601a" },
		Diff18 = new string[] { "nengyuan1302", "nengyuan1302a" },
		Diff19 = new string[] { "gaojia201", "gaojia201a", "gaojia201b", "feixu301", "feixu502", "feixu502a" },
		Diff20 = new string[] { "nengyuan404" },
		Diff21 = new string[] { "nengyuan1603", "nengyuan1603a" },
		Diff22 = new string[] { "BOSS2" },
		Diff23 = new string[] { "nengyuan103", "nengyuan203", "nengyuan401", "nengyuan404", "nengyuan501", "nengyuan502", "nengyuan503", "nengyuan504", "nengyuan505", "nengyuan506", "nengyuan601", "nengyuan601a", "nengyuan601b", "nengyuan601c", "nengyuan603", "nengyuan603a", "nengyuan603b", "nengyuan602", "nengyuan701", "nengyuan701a", "nengyuan701b", "nengyuan801", "nengyuan801a", "nengyuan801b", "nengyuan901", "nengyuan901a", "nengyuan901b", "nengyuan902", "nengyuan902a", "nengyuan902b", "nengyuan1001", "nengyuan1001a", "nengyuan1001b", "nengyuan1101", "nengyuan1102", "nengyuan1302", "nengyuan1302a", "nengyuan1401", "nengyuan1402", "nengyuan1502", "nengyuan1504", "nengyuan1505", "nengyuan1601", "nengyuan1601a", "jiangli001", "jiangli002", "jiangli003", "jiangli004", "jiangli005", "jiangli006", "nengyuan1602", "nengyuan1602a", "nengyuan1603", "nengyuan1603a", "gaojia201", "gaojia201a", "gaojia201b", "gaojia301", "gaojia301a", "feixu101", "feixu201", "feixu301", "feixu401", "feixu101a", "feixu201a", "feixu401a", "feixu501", "feixu501a", "feixu502", "feixu502a", "feixu601" },
		Diff24 = new string[] { string.Empty },
		Diff25 = new string[] { string.Empty },
		Diff26 = new string[] { string.Empty },
		Diff27 = new string[] { string.Empty },
		Diff28 = new string[] { string.Empty },
		Diff29 = new string[] { string.Empty },
		Diff30 = new string[] { string.Empty },
		Diff31 = new string[] { string.Empty },
		Diff32 = new string[] { string.Empty },
		Diff33 = new string[] { string.Empty },
		Diff34 = new string[] { string.Empty },
		Diff35 = new string[] { string.Empty },
		Diff36 = new string[] { string.Empty },
		Diff37 = new string[] { string.Empty },
		Diff38 = new string[] { string.Empty },
		Diff39 = new string[] { string.Empty },
		Diff40 = new string[] { string.Empty },
		DiffNum=23, 
		} 
		}; 
		// Dictionary.Add throws on a repeated key instead of overwriting, which keeps two rows
		// from silently sharing an ID.
		foreach (var e in datas) map.Add(e.ID, e);
	}
    /// <summary>
    /// Returns the row whose ID equals key, or null when none does; with this table only 0 and 1
    /// succeed, so GetByKey(2) returns null and callers must check before use.
    /// </summary>
    public static ConfigEndlessTracak GetByKey(int key)
    {
        ConfigEndlessTracak v;
        if (map.TryGetValue(key, out v))
            return v;
        return null;
    }
    }
