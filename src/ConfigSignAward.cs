/*
 * Builds a fixed table of seven daily sign-in reward rows once, in the static constructor, and
 * keeps them two ways: an array in day order and a dictionary keyed by day number. Each row pairs
 * goods ids with counts by index and carries display text for the title, tag and description.
 * Callers either walk datas directly or look up a single day through GetByKey.
 */
using System.Collections.Generic;

//这个文件是自动生成的

public class ConfigSignAward: IBaseDataObject{
	/// <summary>
	/// Holds whatever DataLock's int lock call returned for the assigned day, not necessarily the
	/// plain number, so reads must go through dayIndex, whose getter applies the matching unlock
	/// call.
	/// </summary>
	private int _dayindex;
	public int dayIndex
	{
		get { return DataLock.Instance.getintUnLockedValue(_dayindex); }
		set { _dayindex = DataLock.Instance.getintLockedValue(value); }
	}
	public string Title { get; set; }
	/// <summary>
	/// GoodsId and GoodsNum are parallel arrays matched by position; for example, day 7 gives 100
	/// of 12001, 5 of 35001 and 10 of 14001.
	/// </summary>
	public int[] GoodsId { get; set; }
	public int[] GoodsNum { get; set; }
	public string[] GoodsIcon { get; set; }
	public string Mark { get; set; }
	public string describe { get; set; }
	public static ConfigSignAward[] datas;
	public static Dictionary<int, ConfigSignAward> map;
	
	public ConfigSignAward()
	{
	}
	
	/// <summary>
	/// Runs once, before the class is first used. The array and dictionary are created before any
	/// row is stored, and the array length of 7 must grow with each added row, or the new index
	/// throws.
	/// </summary>
	static ConfigSignAward(){
		datas = new ConfigSignAward[7];
		map = new Dictionary<int, ConfigSignAward>();

		datas[0]=new ConfigSignAward();
		datas[0].dayIndex = (1);
		datas[0].Title = "第一天";
		{
		datas[0].GoodsId=new int[1]{(11001)};
		}
		{
		datas[0].GoodsNum=new int[1]{(5000)};
		}
		{
		datas[0].GoodsIcon=new string[1]{("Bean3")};
		}
		datas[0].Mark = ("");
		datas[0].describe = "赛尔币×5000";
			// The key is read back through the getter, so it is the plain day number;
			// Dictionary.Add throws on a repeated key, so each dayIndex must be unique.
			map.Add(datas[0].dayIndex,datas[0]);

		datas[1]=new ConfigSignAward();
		datas[1].dayIndex = (2);
		datas[1].Title = "第二天";
		{
		datas[1].GoodsId=new int[1]{(35001)};
		}
		{
		datas[1].GoodsNum=new int[1]{(2)};
		}
		{
		datas[1].GoodsIcon=new string[1]{("35001")};
		}
		datas[1].Mark = ("");
		datas[1].describe = "神秘卡×2";
			map.Add(datas[1].dayIndex,datas[1]);

		datas[2]=new ConfigSignAward();
		datas[2].dayIndex = (3);
		datas[2].Title = "第三天";
		{
		datas[2].GoodsId=new int[1]{(11001)};
		}
		{
		datas[2].GoodsNum=new int[1]{(10000)};
		}
		{
		datas[2].GoodsIcon=new string[1]{("Bean4")};
		}
		datas[2].Mark = ("价值5元");
		datas[2].describe = "赛尔币×10000";
			map.Add(datas[2].dayIndex,datas[2]);

		datas[3]=new ConfigSignAward();
		datas[3].dayIndex = (4);
		datas[3].Title = "第四天";
		{
		datas[3].GoodsId=new int[1]{(39001)};
		}
		{
		datas[3].GoodsNum=new int[1]{(1)};
		}
		{
		datas[3].GoodsIcon=new string[1]{("Missile4AttackBoss")};
		}
		datas[3].Mark = ("");
		datas[3].describe = "导弹×1";
			map.Add(datas[3].dayIndex,datas[3]);

		datas[4]=new ConfigSignAward();
		datas[4].dayIndex = (5);
		datas[4].Title = "第五天";
		{
		datas[4].GoodsId=new int[1]{(11001)};
		}
		{
		datas[4].GoodsNum=new int[1]{(30000)};
		}
		{
		datas[4].GoodsIcon=new string[1]{("Bean5")};
		}
		datas[4].Mark = ("价值10元");
		datas[4].describe = "赛尔币×30000";
			map.Add(datas[4].dayIndex,datas[4]);

		datas[5]=new ConfigSignAward();
		datas[5].dayIndex = (6);
		datas[5].Title = "第六天";
		{
		datas[5].GoodsId=new int[1]{(12001)};
		}
		{
		datas[5].GoodsNum=new int[1]{(80)};
		}
		{
		datas[5].GoodsIcon=new string[1]{("Diamonds5")};
		}
		datas[5].Mark = ("");
		datas[5].describe = "钻石×80";
			map.Add(datas[5].dayIndex,datas[5]);

		datas[6]=new ConfigSignAward();
		datas[6].dayIndex = (7);
		datas[6].Title = "七天大礼";
		{
		datas[6].GoodsId=new int[3]{(12001),(35001),(14001)};
		}
		{
		datas[6].GoodsNum=new int[3]{(100),(5),(10)};
		}
		{
		// This row lists one icon for three goods, so GoodsIcon's length need not match GoodsId's.
		datas[6].GoodsIcon=new string[1]{("DiamondsChest")};
		}
		datas[6].Mark = ("价值30元");
		datas[6].describe = "超级大礼包";
			map.Add(datas[6].dayIndex,datas[6]);

	}
	
	public static ConfigSignAward GetByKey(int key){
		ConfigSignAward inst;
		if(map.TryGetValue(key,out inst))
		{
			return inst;
		}
		// A day outside 1 to 7 gives null rather than an exception, so callers must check the
		// result.
		return null;
	}
	
}
