/*
 * Builds a fixed table of 99 upgrade rows, one per ElfLevel from 1 to 99, once, in the static
 * constructor. Each row is stored twice: in the datas array by position (index = level − 1) and in
 * the map dictionary, keyed by the level. Every one of a row's seven properties passes its value
 * through DataLock when written and again when read. The private fields therefore hold what
 * DataLock's lock step returned, and callers see what its unlock step returns. Inside each row
 * block, ElfLevel must be set before the row is added to map, because the key is read back through
 * that getter. GetByKey is the lookup by level and returns null when the key is absent; the
 * XmlAttribute marks let XmlSerializer read and write the same properties as attributes.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
public class ConfigUpLeveElfProperty : IBaseDataObject
{
	/// <summary>
	/// Backing field for ElfLevel. After a set it holds DataLock's locked form of the level, not
	/// the plain number, so code in this class reads it only through the property getter.
	/// </summary>
	private int _elflevel = 0;
		/// <summary>
		/// LivePercent and the three float fields below follow the same pattern: each holds the
		/// result of DataLock.getfloatLockedValue and is read back through getfloatUnLockedValue in
		/// its property.
		/// </summary>
		private float _livepercent = 0.000000f;
		private float _attackpercent = 0.000000f;
		private float _beanpercent = 0.000000f;
		private float _pointpercent = 0.000000f;
		/// <summary>
		/// CostId and CostValue are stored the way ElfLevel is, through DataLock's int lock and
		/// unlock calls.
		/// </summary>
		private int _costid = 0;
		private int _costvalue = 0;
		
	/// <summary>
	/// All 99 rows in level order, so datas[i] is level i + 1: datas[0] is level 1 and datas[98] is
	/// level 99. The array is public, static and writable, and its elements are the same objects
	/// held in map, so changing a row through one is seen through the other.
	/// </summary>
	public static ConfigUpLeveElfProperty[] datas;
			
	/// <summary>
	/// Index from level to row, filled only by the static constructor. This initializer runs before
	/// the static constructor body, so map is already non-null at the first Add. Dictionary.Add
	/// throws on a repeated key, so two rows with the same ElfLevel would make the static
	/// constructor fail, and later use of the type would throw TypeInitializationException.
	/// </summary>
	public static Dictionary<int,ConfigUpLeveElfProperty> map = new Dictionary<int, ConfigUpLeveElfProperty>();
	
	/// <summary>
	/// Leaves every field at its declared default. The static constructor uses it for each row, and
	/// XmlSerializer needs a public parameterless constructor to create instances when it reads
	/// XML.
	/// </summary>
	public ConfigUpLeveElfProperty()
	{
	}
	
	/// <summary>
	/// Runs once, before the first use of a static member or the first instance, and builds the
	/// whole table. Each block creates a row, sets its seven properties through their setters, then
	/// adds it to map. Across rows, LivePercent and AttackPercent equal 1.0 + 0.1 × level, and
	/// BeanPercent and PointPercent equal 1.5 × level: for level 1 that gives 1.1 and 1.5.
	/// </summary>
	static ConfigUpLeveElfProperty()
	{
		// The length must match the number of rows filled below. Writing datas[99] would throw
		// IndexOutOfRangeException, and filling fewer rows would leave null slots for any caller
		// that walks datas.
		datas= new ConfigUpLeveElfProperty[99];
		datas[0] = new ConfigUpLeveElfProperty();		
		// ElfLevel is set first in each block because the Add at the end of the block reads it as
		// the dictionary key.
		datas[0].ElfLevel = 1;
		datas[0].LivePercent = 1.100000f;
		datas[0].AttackPercent = 1.100000f;
		datas[0].BeanPercent = 1.500000f;
		datas[0].PointPercent = 1.500000f;
		// CostId is 11001 for levels 1 to 15 and 12001 for levels 16 to 99; the other values in a
		// block do not depend on it.
		datas[0].CostId = 11001;
		// For levels 1 to 5, CostValue is 1000 × level, so level 1 costs 1000 and level 5 costs
		// 5000.
		datas[0].CostValue = 1000;
		// The key comes from the ElfLevel getter, which passes the stored field through DataLock's
		// unlock step. GetByKey looks up that same key, so a row is found by the value the getter
		// reports.
		map.Add(datas[0].ElfLevel,datas[0]);	
		
		datas[1] = new ConfigUpLeveElfProperty();		
		datas[1].ElfLevel = 2;
		datas[1].LivePercent = 1.200000f;
		datas[1].AttackPercent = 1.200000f;
		datas[1].BeanPercent = 3.000000f;
		datas[1].PointPercent = 3.000000f;
		datas[1].CostId = 11001;
		datas[1].CostValue = 2000;
		map.Add(datas[1].ElfLevel,datas[1]);	
		
		datas[2] = new ConfigUpLeveElfProperty();		
		datas[2].ElfLevel = 3;
		datas[2].LivePercent = 1.300000f;
		datas[2].AttackPercent = 1.300000f;
		datas[2].BeanPercent = 4.500000f;
		datas[2].PointPercent = 4.500000f;
		datas[2].CostId = 11001;
		datas[2].CostValue = 3000;
		map.Add(datas[2].ElfLevel,datas[2]);	
		
		datas[3] = new ConfigUpLeveElfProperty();		
		datas[3].ElfLevel = 4;
		datas[3].LivePercent = 1.400000f;
		datas[3].AttackPercent = 1.400000f;
		datas[3].BeanPercent = 6.000000f;
		datas[3].PointPercent = 6.000000f;
		datas[3].CostId = 11001;
		datas[3].CostValue = 4000;
		map.Add(datas[3].ElfLevel,datas[3]);	
		
		datas[4] = new ConfigUpLeveElfProperty();		
		datas[4].ElfLevel = 5;
		datas[4].LivePercent = 1.500000f;
		datas[4].AttackPercent = 1.500000f;
		datas[4].BeanPercent = 7.500000f;
		datas[4].PointPercent = 7.500000f;
		datas[4].CostId = 11001;
		datas[4].CostValue = 5000;
		map.Add(datas[4].ElfLevel,datas[4]);	
		
		datas[5] = new ConfigUpLeveElfProperty();		
		datas[5].ElfLevel = 6;
		datas[5].LivePercent = 1.600000f;
		datas[5].AttackPercent = 1.600000f;
		datas[5].BeanPercent = 9.000000f;
		datas[5].PointPercent = 9.000000f;
		datas[5].CostId = 11001;
		// From level 6 the CostValue step grows to 2000 per level: 5000 at level 5 becomes 7000
		// here, then 9000, 11000, and so on.
		datas[5].CostValue = 7000;
		map.Add(datas[5].ElfLevel,datas[5]);	
		
		datas[6] = new ConfigUpLeveElfProperty();		
		datas[6].ElfLevel = 7;
		datas[6].LivePercent = 1.700000f;
		datas[6].AttackPercent = 1.700000f;
		datas[6].BeanPercent = 10.500000f;
		datas[6].PointPercent = 10.500000f;
		datas[6].CostId = 11001;
		datas[6].CostValue = 9000;
		map.Add(datas[6].ElfLevel,datas[6]);	
		
		datas[7] = new ConfigUpLeveElfProperty();		
		datas[7].ElfLevel = 8;
		datas[7].LivePercent = 1.800000f;
		datas[7].AttackPercent = 1.800000f;
		datas[7].BeanPercent = 12.000000f;
		datas[7].PointPercent = 12.000000f;
		datas[7].CostId = 11001;
		datas[7].CostValue = 11000;
		map.Add(datas[7].ElfLevel,datas[7]);	
		
		datas[8] = new ConfigUpLeveElfProperty();		
		datas[8].ElfLevel = 9;
		datas[8].LivePercent = 1.900000f;
		datas[8].AttackPercent = 1.900000f;
		datas[8].BeanPercent = 13.500000f;
		datas[8].PointPercent = 13.500000f;
		datas[8].CostId = 11001;
		datas[8].CostValue = 13000;
		map.Add(datas[8].ElfLevel,datas[8]);	
		
		datas[9] = new ConfigUpLeveElfProperty();		
		datas[9].ElfLevel = 10;
		datas[9].LivePercent = 2.000000f;
		datas[9].AttackPercent = 2.000000f;
		datas[9].BeanPercent = 15.000000f;
		datas[9].PointPercent = 15.000000f;
		datas[9].CostId = 11001;
		datas[9].CostValue = 15000;
		// Level 10 worked through: LivePercent 1.0 + 0.1 × 10 = 2.0, BeanPercent 1.5 × 10 = 15.0,
		// and CostValue 5000 + 2000 × (10 − 5) = 15000.
		map.Add(datas[9].ElfLevel,datas[9]);	
		
		datas[10] = new ConfigUpLeveElfProperty();		
		datas[10].ElfLevel = 11;
		datas[10].LivePercent = 2.100000f;
		datas[10].AttackPercent = 2.100000f;
		datas[10].BeanPercent = 16.500000f;
		datas[10].PointPercent = 16.500000f;
		datas[10].CostId = 11001;
		datas[10].CostValue = 17000;
		map.Add(datas[10].ElfLevel,datas[10]);	
		
		datas[11] = new ConfigUpLeveElfProperty();		
		datas[11].ElfLevel = 12;
		datas[11].LivePercent = 2.200000f;
		datas[11].AttackPercent = 2.200000f;
		datas[11].BeanPercent = 18.000000f;
		datas[11].PointPercent = 18.000000f;
		datas[11].CostId = 11001;
		datas[11].CostValue = 19000;
		map.Add(datas[11].ElfLevel,datas[11]);	
		
		datas[12] = new ConfigUpLeveElfProperty();		
		datas[12].ElfLevel = 13;
		datas[12].LivePercent = 2.300000f;
		datas[12].AttackPercent = 2.300000f;
		datas[12].BeanPercent = 19.500000f;
		datas[12].PointPercent = 19.500000f;
		datas[12].CostId = 11001;
		datas[12].CostValue = 21000;
		map.Add(datas[12].ElfLevel,datas[12]);	
		
		datas[13] = new ConfigUpLeveElfProperty();		
		datas[13].ElfLevel = 14;
		datas[13].LivePercent = 2.400000f;
		datas[13].AttackPercent = 2.400000f;
		datas[13].BeanPercent = 21.000000f;
		datas[13].PointPercent = 21.000000f;
		datas[13].CostId = 11001;
		datas[13].CostValue = 23000;
		map.Add(datas[13].ElfLevel,datas[13]);	
		
		datas[14] = new ConfigUpLeveElfProperty();		
		datas[14].ElfLevel = 15;
		datas[14].LivePercent = 2.500000f;
		datas[14].AttackPercent = 2.500000f;
		datas[14].BeanPercent = 22.500000f;
		datas[14].PointPercent = 22.500000f;
		datas[14].CostId = 11001;
		// Level 15 is the last row with CostId 11001; its CostValue is 5000 + 2000 × 10 = 25000,
		// the highest cost in the table.
		datas[14].CostValue = 25000;
		map.Add(datas[14].ElfLevel,datas[14]);	
		
		datas[15] = new ConfigUpLeveElfProperty();		
		datas[15].ElfLevel = 16;
		datas[15].LivePercent = 2.600000f;
		datas[15].AttackPercent = 2.600000f;
		datas[15].BeanPercent = 24.000000f;
		datas[15].PointPercent = 24.000000f;
		// First row with CostId 12001. CostValue restarts on a smaller scale as 60 + 10 × (level −
		// 16), giving 60 here.
		datas[15].CostId = 12001;
		datas[15].CostValue = 60;
		map.Add(datas[15].ElfLevel,datas[15]);	
		
		datas[16] = new ConfigUpLeveElfProperty();		
		datas[16].ElfLevel = 17;
		datas[16].LivePercent = 2.700000f;
		datas[16].AttackPercent = 2.700000f;
		datas[16].BeanPercent = 25.500000f;
		datas[16].PointPercent = 25.500000f;
		datas[16].CostId = 12001;
		datas[16].CostValue = 70;
		map.Add(datas[16].ElfLevel,datas[16]);	
		
		datas[17] = new ConfigUpLeveElfProperty();		
		datas[17].ElfLevel = 18;
		datas[17].LivePercent = 2.800000f;
		datas[17].AttackPercent = 2.800000f;
		datas[17].BeanPercent = 27.000000f;
		datas[17].PointPercent = 27.000000f;
		datas[17].CostId = 12001;
		datas[17].CostValue = 80;
		map.Add(datas[17].ElfLevel,datas[17]);	
		
		datas[18] = new ConfigUpLeveElfProperty();		
		datas[18].ElfLevel = 19;
		datas[18].LivePercent = 2.900000f;
		datas[18].AttackPercent = 2.900000f;
		datas[18].BeanPercent = 28.500000f;
		datas[18].PointPercent = 28.500000f;
		datas[18].CostId = 12001;
		datas[18].CostValue = 90;
		map.Add(datas[18].ElfLevel,datas[18]);	
		
		datas[19] = new ConfigUpLeveElfProperty();		
		datas[19].ElfLevel = 20;
		datas[19].LivePercent = 3.000000f;
		datas[19].AttackPercent = 3.000000f;
		datas[19].BeanPercent = 30.000000f;
		datas[19].PointPercent = 30.000000f;
		datas[19].CostId = 12001;
		// Level 20 under the same rule: 60 + 10 × (20 − 16) = 100.
		datas[19].CostValue = 100;
		map.Add(datas[19].ElfLevel,datas[19]);	
		
		datas[20] = new ConfigUpLeveElfProperty();		
		datas[20].ElfLevel = 21;
		datas[20].LivePercent = 3.100000f;
		datas[20].AttackPercent = 3.100000f;
		datas[20].BeanPercent = 31.500000f;
		datas[20].PointPercent = 31.500000f;
		datas[20].CostId = 12001;
		datas[20].CostValue = 110;
		map.Add(datas[20].ElfLevel,datas[20]);	
		
		datas[21] = new ConfigUpLeveElfProperty();		
		datas[21].ElfLevel = 22;
		datas[21].LivePercent = 3.200000f;
		datas[21].AttackPercent = 3.200000f;
		datas[21].BeanPercent = 33.000000f;
		datas[21].PointPercent = 33.000000f;
		datas[21].CostId = 12001;
		datas[21].CostValue = 120;
		map.Add(datas[21].ElfLevel,datas[21]);	
		
		datas[22] = new ConfigUpLeveElfProperty();		
		datas[22].ElfLevel = 23;
		datas[22].LivePercent = 3.300000f;
		datas[22].AttackPercent = 3.300000f;
		datas[22].BeanPercent = 34.500000f;
		datas[22].PointPercent = 34.500000f;
		datas[22].CostId = 12001;
		datas[22].CostValue = 130;
		map.Add(datas[22].ElfLevel,datas[22]);	
		
		datas[23] = new ConfigUpLeveElfProperty();		
		datas[23].ElfLevel = 24;
		datas[23].LivePercent = 3.400000f;
		datas[23].AttackPercent = 3.400000f;
		datas[23].BeanPercent = 36.000000f;
		datas[23].PointPercent = 36.000000f;
		datas[23].CostId = 12001;
		datas[23].CostValue = 140;
		map.Add(datas[23].ElfLevel,datas[23]);	
		
		datas[24] = new ConfigUpLeveElfProperty();		
		datas[24].ElfLevel = 25;
		datas[24].LivePercent = 3.500000f;
		datas[24].AttackPercent = 3.500000f;
		datas[24].BeanPercent = 37.500000f;
		datas[24].PointPercent = 37.500000f;
		datas[24].CostId = 12001;
		datas[24].CostValue = 150;
		map.Add(datas[24].ElfLevel,datas[24]);	
		
		datas[25] = new ConfigUpLeveElfProperty();		
		datas[25].ElfLevel = 26;
		datas[25].LivePercent = 3.600000f;
		datas[25].AttackPercent = 3.600000f;
		datas[25].BeanPercent = 39.000000f;
		datas[25].PointPercent = 39.000000f;
		datas[25].CostId = 12001;
		datas[25].CostValue = 160;
		map.Add(datas[25].ElfLevel,datas[25]);	
		
		datas[26] = new ConfigUpLeveElfProperty();		
		datas[26].ElfLevel = 27;
		datas[26].LivePercent = 3.700000f;
		datas[26].AttackPercent = 3.700000f;
		datas[26].BeanPercent = 40.500000f;
		datas[26].PointPercent = 40.500000f;
		datas[26].CostId = 12001;
		datas[26].CostValue = 170;
		map.Add(datas[26].ElfLevel,datas[26]);	
		
		datas[27] = new ConfigUpLeveElfProperty();		
		datas[27].ElfLevel = 28;
		datas[27].LivePercent = 3.800000f;
		datas[27].AttackPercent = 3.800000f;
		datas[27].BeanPercent = 42.000000f;
		datas[27].PointPercent = 42.000000f;
		datas[27].CostId = 12001;
		datas[27].CostValue = 180;
		map.Add(datas[27].ElfLevel,datas[27]);	
		
		datas[28] = new ConfigUpLeveElfProperty();		
		datas[28].ElfLevel = 29;
		datas[28].LivePercent = 3.900000f;
		datas[28].AttackPercent = 3.900000f;
		datas[28].BeanPercent = 43.500000f;
		datas[28].PointPercent = 43.500000f;
		datas[28].CostId = 12001;
		datas[28].CostValue = 190;
		map.Add(datas[28].ElfLevel,datas[28]);	
		
		datas[29] = new ConfigUpLeveElfProperty();		
		datas[29].ElfLevel = 30;
		datas[29].LivePercent = 4.000000f;
		datas[29].AttackPercent = 4.000000f;
		datas[29].BeanPercent = 45.000000f;
		datas[29].PointPercent = 45.000000f;
		datas[29].CostId = 12001;
		// Level 30 closes the step-10 run with CostValue 60 + 10 × 14 = 200.
		datas[29].CostValue = 200;
		map.Add(datas[29].ElfLevel,datas[29]);	
		
		datas[30] = new ConfigUpLeveElfProperty();		
		datas[30].ElfLevel = 31;
		datas[30].LivePercent = 4.100000f;
		datas[30].AttackPercent = 4.100000f;
		datas[30].BeanPercent = 46.500000f;
		datas[30].PointPercent = 46.500000f;
		datas[30].CostId = 12001;
		// CostValue drops from 200 at level 30 to 85 here, then rises by 5 per level as 85 + 5 ×
		// (level − 31). For level 40 that gives 85 + 45 = 130, matching datas[39].
		datas[30].CostValue = 85;
		map.Add(datas[30].ElfLevel,datas[30]);	
		
		datas[31] = new ConfigUpLeveElfProperty();		
		datas[31].ElfLevel = 32;
		datas[31].LivePercent = 4.200000f;
		datas[31].AttackPercent = 4.200000f;
		datas[31].BeanPercent = 48.000000f;
		datas[31].PointPercent = 48.000000f;
		datas[31].CostId = 12001;
		datas[31].CostValue = 90;
		map.Add(datas[31].ElfLevel,datas[31]);	
		
		datas[32] = new ConfigUpLeveElfProperty();		
		datas[32].ElfLevel = 33;
		datas[32].LivePercent = 4.300000f;
		datas[32].AttackPercent = 4.300000f;
		datas[32].BeanPercent = 49.500000f;
		datas[32].PointPercent = 49.500000f;
		datas[32].CostId = 12001;
		datas[32].CostValue = 95;
		map.Add(datas[32].ElfLevel,datas[32]);	
		
		datas[33] = new ConfigUpLeveElfProperty();		
		datas[33].ElfLevel = 34;
		datas[33].LivePercent = 4.400000f;
		datas[33].AttackPercent = 4.400000f;
		datas[33].BeanPercent = 51.000000f;
		datas[33].PointPercent = 51.000000f;
		datas[33].CostId = 12001;
		datas[33].CostValue = 100;
		map.Add(datas[33].ElfLevel,datas[33]);	
		
		datas[34] = new ConfigUpLeveElfProperty();		
		datas[34].ElfLevel = 35;
		datas[34].LivePercent = 4.500000f;
		datas[34].AttackPercent = 4.500000f;
		datas[34].BeanPercent = 52.500000f;
		datas[34].PointPercent = 52.500000f;
		datas[34].CostId = 12001;
		datas[34].CostValue = 105;
		map.Add(datas[34].ElfLevel,datas[34]);	
		
		datas[35] = new ConfigUpLeveElfProperty();		
		datas[35].ElfLevel = 36;
		datas[35].LivePercent = 4.600000f;
		datas[35].AttackPercent = 4.600000f;
		datas[35].BeanPercent = 54.000000f;
		datas[35].PointPercent = 54.000000f;
		datas[35].CostId = 12001;
		datas[35].CostValue = 110;
		map.Add(datas[35].ElfLevel,datas[35]);	
		
		datas[36] = new ConfigUpLeveElfProperty();		
		datas[36].ElfLevel = 37;
		datas[36].LivePercent = 4.700000f;
		datas[36].AttackPercent = 4.700000f;
		datas[36].BeanPercent = 55.500000f;
		datas[36].PointPercent = 55.500000f;
		datas[36].CostId = 12001;
		datas[36].CostValue = 115;
		map.Add(datas[36].ElfLevel,datas[36]);	
		
		datas[37] = new ConfigUpLeveElfProperty();		
		datas[37].ElfLevel = 38;
		datas[37].LivePercent = 4.800000f;
		datas[37].AttackPercent = 4.800000f;
		datas[37].BeanPercent = 57.000000f;
		datas[37].PointPercent = 57.000000f;
		datas[37].CostId = 12001;
		datas[37].CostValue = 120;
		map.Add(datas[37].ElfLevel,datas[37]);	
		
		datas[38] = new ConfigUpLeveElfProperty();		
		datas[38].ElfLevel = 39;
		datas[38].LivePercent = 4.900000f;
		datas[38].AttackPercent = 4.900000f;
		datas[38].BeanPercent = 58.500000f;
		datas[38].PointPercent = 58.500000f;
		datas[38].CostId = 12001;
		datas[38].CostValue = 125;
		map.Add(datas[38].ElfLevel,datas[38]);	
		
		datas[39] = new ConfigUpLeveElfProperty();		
		datas[39].ElfLevel = 40;
		datas[39].LivePercent = 5.000000f;
		datas[39].AttackPercent = 5.000000f;
		datas[39].BeanPercent = 60.000000f;
		datas[39].PointPercent = 60.000000f;
		datas[39].CostId = 12001;
		datas[39].CostValue = 130;
		map.Add(datas[39].ElfLevel,datas[39]);	
		
		datas[40] = new ConfigUpLeveElfProperty();		
		datas[40].ElfLevel = 41;
		datas[40].LivePercent = 5.100000f;
		datas[40].AttackPercent = 5.100000f;
		datas[40].BeanPercent = 61.500000f;
		datas[40].PointPercent = 61.500000f;
		datas[40].CostId = 12001;
		datas[40].CostValue = 135;
		map.Add(datas[40].ElfLevel,datas[40]);	
		
		datas[41] = new ConfigUpLeveElfProperty();		
		datas[41].ElfLevel = 42;
		datas[41].LivePercent = 5.200000f;
		datas[41].AttackPercent = 5.200000f;
		datas[41].BeanPercent = 63.000000f;
		datas[41].PointPercent = 63.000000f;
		datas[41].CostId = 12001;
		datas[41].CostValue = 140;
		map.Add(datas[41].ElfLevel,datas[41]);	
		
		datas[42] = new ConfigUpLeveElfProperty();		
		datas[42].ElfLevel = 43;
		datas[42].LivePercent = 5.300000f;
		datas[42].AttackPercent = 5.300000f;
		datas[42].BeanPercent = 64.500000f;
		datas[42].PointPercent = 64.500000f;
		datas[42].CostId = 12001;
		datas[42].CostValue = 145;
		map.Add(datas[42].ElfLevel,datas[42]);	
		
		datas[43] = new ConfigUpLeveElfProperty();		
		datas[43].ElfLevel = 44;
		datas[43].LivePercent = 5.400000f;
		datas[43].AttackPercent = 5.400000f;
		datas[43].BeanPercent = 66.000000f;
		datas[43].PointPercent = 66.000000f;
		datas[43].CostId = 12001;
		datas[43].CostValue = 150;
		map.Add(datas[43].ElfLevel,datas[43]);	
		
		datas[44] = new ConfigUpLeveElfProperty();		
		datas[44].ElfLevel = 45;
		datas[44].LivePercent = 5.500000f;
		datas[44].AttackPercent = 5.500000f;
		datas[44].BeanPercent = 67.500000f;
		datas[44].PointPercent = 67.500000f;
		datas[44].CostId = 12001;
		datas[44].CostValue = 155;
		map.Add(datas[44].ElfLevel,datas[44]);	
		
		datas[45] = new ConfigUpLeveElfProperty();		
		datas[45].ElfLevel = 46;
		datas[45].LivePercent = 5.600000f;
		datas[45].AttackPercent = 5.600000f;
		datas[45].BeanPercent = 69.000000f;
		datas[45].PointPercent = 69.000000f;
		datas[45].CostId = 12001;
		datas[45].CostValue = 160;
		map.Add(datas[45].ElfLevel,datas[45]);	
		
		datas[46] = new ConfigUpLeveElfProperty();		
		datas[46].ElfLevel = 47;
		datas[46].LivePercent = 5.700000f;
		datas[46].AttackPercent = 5.700000f;
		datas[46].BeanPercent = 70.500000f;
		datas[46].PointPercent = 70.500000f;
		datas[46].CostId = 12001;
		datas[46].CostValue = 165;
		map.Add(datas[46].ElfLevel,datas[46]);	
		
		datas[47] = new ConfigUpLeveElfProperty();		
		datas[47].ElfLevel = 48;
		datas[47].LivePercent = 5.800000f;
		datas[47].AttackPercent = 5.800000f;
		datas[47].BeanPercent = 72.000000f;
		datas[47].PointPercent = 72.000000f;
		datas[47].CostId = 12001;
		datas[47].CostValue = 170;
		map.Add(datas[47].ElfLevel,datas[47]);	
		
		datas[48] = new ConfigUpLeveElfProperty();		
		datas[48].ElfLevel = 49;
		datas[48].LivePercent = 5.900000f;
		datas[48].AttackPercent = 5.900000f;
		datas[48].BeanPercent = 73.500000f;
		datas[48].PointPercent = 73.500000f;
		datas[48].CostId = 12001;
		datas[48].CostValue = 175;
		map.Add(datas[48].ElfLevel,datas[48]);	
		
		datas[49] = new ConfigUpLeveElfProperty();		
		datas[49].ElfLevel = 50;
		datas[49].LivePercent = 6.000000f;
		datas[49].AttackPercent = 6.000000f;
		datas[49].BeanPercent = 75.000000f;
		datas[49].PointPercent = 75.000000f;
		datas[49].CostId = 12001;
		datas[49].CostValue = 180;
		map.Add(datas[49].ElfLevel,datas[49]);	
		
		datas[50] = new ConfigUpLeveElfProperty();		
		datas[50].ElfLevel = 51;
		datas[50].LivePercent = 6.100000f;
		datas[50].AttackPercent = 6.100000f;
		datas[50].BeanPercent = 76.500000f;
		datas[50].PointPercent = 76.500000f;
		datas[50].CostId = 12001;
		datas[50].CostValue = 185;
		map.Add(datas[50].ElfLevel,datas[50]);	
		
		datas[51] = new ConfigUpLeveElfProperty();		
		datas[51].ElfLevel = 52;
		datas[51].LivePercent = 6.200000f;
		datas[51].AttackPercent = 6.200000f;
		datas[51].BeanPercent = 78.000000f;
		datas[51].PointPercent = 78.000000f;
		datas[51].CostId = 12001;
		datas[51].CostValue = 190;
		map.Add(datas[51].ElfLevel,datas[51]);	
		
		datas[52] = new ConfigUpLeveElfProperty();		
		datas[52].ElfLevel = 53;
		datas[52].LivePercent = 6.300000f;
		datas[52].AttackPercent = 6.300000f;
		datas[52].BeanPercent = 79.500000f;
		datas[52].PointPercent = 79.500000f;
		datas[52].CostId = 12001;
		datas[52].CostValue = 195;
		map.Add(datas[52].ElfLevel,datas[52]);	
		
		datas[53] = new ConfigUpLeveElfProperty();		
		datas[53].ElfLevel = 54;
		datas[53].LivePercent = 6.400000f;
		datas[53].AttackPercent = 6.400000f;
		datas[53].BeanPercent = 81.000000f;
		datas[53].PointPercent = 81.000000f;
		datas[53].CostId = 12001;
		// Level 54 reaches CostValue 85 + 5 × 23 = 200, the same cost as level 30, even though
		// CostId is 12001 in both rows.
		datas[53].CostValue = 200;
		map.Add(datas[53].ElfLevel,datas[53]);	
		
		datas[54] = new ConfigUpLeveElfProperty();		
		datas[54].ElfLevel = 55;
		datas[54].LivePercent = 6.500000f;
		datas[54].AttackPercent = 6.500000f;
		datas[54].BeanPercent = 82.500000f;
		datas[54].PointPercent = 82.500000f;
		datas[54].CostId = 12001;
		datas[54].CostValue = 205;
		map.Add(datas[54].ElfLevel,datas[54]);	
		
		datas[55] = new ConfigUpLeveElfProperty();		
		datas[55].ElfLevel = 56;
		datas[55].LivePercent = 6.600000f;
		datas[55].AttackPercent = 6.600000f;
		datas[55].BeanPercent = 84.000000f;
		datas[55].PointPercent = 84.000000f;
		datas[55].CostId = 12001;
		datas[55].CostValue = 210;
		map.Add(datas[55].ElfLevel,datas[55]);	
		
		datas[56] = new ConfigUpLeveElfProperty();		
		datas[56].ElfLevel = 57;
		datas[56].LivePercent = 6.700000f;
		datas[56].AttackPercent = 6.700000f;
		datas[56].BeanPercent = 85.500000f;
		datas[56].PointPercent = 85.500000f;
		datas[56].CostId = 12001;
		datas[56].CostValue = 215;
		map.Add(datas[56].ElfLevel,datas[56]);	
		
		datas[57] = new ConfigUpLeveElfProperty();		
		datas[57].ElfLevel = 58;
		datas[57].LivePercent = 6.800000f;
		datas[57].AttackPercent = 6.800000f;
		datas[57].BeanPercent = 87.000000f;
		datas[57].PointPercent = 87.000000f;
		datas[57].CostId = 12001;
		datas[57].CostValue = 220;
		map.Add(datas[57].ElfLevel,datas[57]);	
		
		datas[58] = new ConfigUpLeveElfProperty();		
		datas[58].ElfLevel = 59;
		datas[58].LivePercent = 6.900000f;
		datas[58].AttackPercent = 6.900000f;
		datas[58].BeanPercent = 88.500000f;
		datas[58].PointPercent = 88.500000f;
		datas[58].CostId = 12001;
		datas[58].CostValue = 225;
		map.Add(datas[58].ElfLevel,datas[58]);	
		
		datas[59] = new ConfigUpLeveElfProperty();		
		datas[59].ElfLevel = 60;
		datas[59].LivePercent = 7.000000f;
		datas[59].AttackPercent = 7.000000f;
		datas[59].BeanPercent = 90.000000f;
		datas[59].PointPercent = 90.000000f;
		datas[59].CostId = 12001;
		datas[59].CostValue = 230;
		map.Add(datas[59].ElfLevel,datas[59]);	
		
		datas[60] = new ConfigUpLeveElfProperty();		
		datas[60].ElfLevel = 61;
		datas[60].LivePercent = 7.100000f;
		datas[60].AttackPercent = 7.100000f;
		datas[60].BeanPercent = 91.500000f;
		datas[60].PointPercent = 91.500000f;
		datas[60].CostId = 12001;
		datas[60].CostValue = 235;
		map.Add(datas[60].ElfLevel,datas[60]);	
		
		datas[61] = new ConfigUpLeveElfProperty();		
		datas[61].ElfLevel = 62;
		datas[61].LivePercent = 7.200000f;
		datas[61].AttackPercent = 7.200000f;
		datas[61].BeanPercent = 93.000000f;
		datas[61].PointPercent = 93.000000f;
		datas[61].CostId = 12001;
		datas[61].CostValue = 240;
		map.Add(datas[61].ElfLevel,datas[61]);	
		
		datas[62] = new ConfigUpLeveElfProperty();		
		datas[62].ElfLevel = 63;
		datas[62].LivePercent = 7.300000f;
		datas[62].AttackPercent = 7.300000f;
		datas[62].BeanPercent = 94.500000f;
		datas[62].PointPercent = 94.500000f;
		datas[62].CostId = 12001;
		datas[62].CostValue = 245;
		map.Add(datas[62].ElfLevel,datas[62]);	
		
		datas[63] = new ConfigUpLeveElfProperty();		
		datas[63].ElfLevel = 64;
		datas[63].LivePercent = 7.400000f;
		datas[63].AttackPercent = 7.400000f;
		datas[63].BeanPercent = 96.000000f;
		datas[63].PointPercent = 96.000000f;
		datas[63].CostId = 12001;
		datas[63].CostValue = 250;
		map.Add(datas[63].ElfLevel,datas[63]);	
		
		datas[64] = new ConfigUpLeveElfProperty();		
		datas[64].ElfLevel = 65;
		datas[64].LivePercent = 7.500000f;
		datas[64].AttackPercent = 7.500000f;
		datas[64].BeanPercent = 97.500000f;
		datas[64].PointPercent = 97.500000f;
		datas[64].CostId = 12001;
		datas[64].CostValue = 255;
		map.Add(datas[64].ElfLevel,datas[64]);	
		
		datas[65] = new ConfigUpLeveElfProperty();		
		datas[65].ElfLevel = 66;
		datas[65].LivePercent = 7.600000f;
		datas[65].AttackPercent = 7.600000f;
		datas[65].BeanPercent = 99.000000f;
		datas[65].PointPercent = 99.000000f;
		datas[65].CostId = 12001;
		datas[65].CostValue = 260;
		map.Add(datas[65].ElfLevel,datas[65]);	
		
		datas[66] = new ConfigUpLeveElfProperty();		
		datas[66].ElfLevel = 67;
		datas[66].LivePercent = 7.700000f;
		datas[66].AttackPercent = 7.700000f;
		// From level 67, BeanPercent and PointPercent exceed 100 (1.5 × 67 = 100.5). The setters
		// store these values as given, with no upper bound.
		datas[66].BeanPercent = 100.500000f;
		datas[66].PointPercent = 100.500000f;
		datas[66].CostId = 12001;
		datas[66].CostValue = 265;
		map.Add(datas[66].ElfLevel,datas[66]);	
		
		datas[67] = new ConfigUpLeveElfProperty();		
		datas[67].ElfLevel = 68;
		datas[67].LivePercent = 7.800000f;
		datas[67].AttackPercent = 7.800000f;
		datas[67].BeanPercent = 102.000000f;
		datas[67].PointPercent = 102.000000f;
		datas[67].CostId = 12001;
		datas[67].CostValue = 270;
		map.Add(datas[67].ElfLevel,datas[67]);	
		
		datas[68] = new ConfigUpLeveElfProperty();		
		datas[68].ElfLevel = 69;
		datas[68].LivePercent = 7.900000f;
		datas[68].AttackPercent = 7.900000f;
		datas[68].BeanPercent = 103.500000f;
		datas[68].PointPercent = 103.500000f;
		datas[68].CostId = 12001;
		datas[68].CostValue = 275;
		map.Add(datas[68].ElfLevel,datas[68]);	
		
		datas[69] = new ConfigUpLeveElfProperty();		
		datas[69].ElfLevel = 70;
		datas[69].LivePercent = 8.000000f;
		datas[69].AttackPercent = 8.000000f;
		datas[69].BeanPercent = 105.000000f;
		datas[69].PointPercent = 105.000000f;
		datas[69].CostId = 12001;
		datas[69].CostValue = 280;
		map.Add(datas[69].ElfLevel,datas[69]);	
		
		datas[70] = new ConfigUpLeveElfProperty();		
		datas[70].ElfLevel = 71;
		datas[70].LivePercent = 8.100000f;
		datas[70].AttackPercent = 8.100000f;
		datas[70].BeanPercent = 106.500000f;
		datas[70].PointPercent = 106.500000f;
		datas[70].CostId = 12001;
		datas[70].CostValue = 285;
		map.Add(datas[70].ElfLevel,datas[70]);	
		
		datas[71] = new ConfigUpLeveElfProperty();		
		datas[71].ElfLevel = 72;
		datas[71].LivePercent = 8.200000f;
		datas[71].AttackPercent = 8.200000f;
		datas[71].BeanPercent = 108.000000f;
		datas[71].PointPercent = 108.000000f;
		datas[71].CostId = 12001;
		datas[71].CostValue = 290;
		map.Add(datas[71].ElfLevel,datas[71]);	
		
		datas[72] = new ConfigUpLeveElfProperty();		
		datas[72].ElfLevel = 73;
		datas[72].LivePercent = 8.300000f;
		datas[72].AttackPercent = 8.300000f;
		datas[72].BeanPercent = 109.500000f;
		datas[72].PointPercent = 109.500000f;
		datas[72].CostId = 12001;
		datas[72].CostValue = 295;
		map.Add(datas[72].ElfLevel,datas[72]);	
		
		datas[73] = new ConfigUpLeveElfProperty();		
		datas[73].ElfLevel = 74;
		datas[73].LivePercent = 8.400000f;
		datas[73].AttackPercent = 8.400000f;
		datas[73].BeanPercent = 111.000000f;
		datas[73].PointPercent = 111.000000f;
		datas[73].CostId = 12001;
		datas[73].CostValue = 300;
		map.Add(datas[73].ElfLevel,datas[73]);	
		
		datas[74] = new ConfigUpLeveElfProperty();		
		datas[74].ElfLevel = 75;
		datas[74].LivePercent = 8.500000f;
		datas[74].AttackPercent = 8.500000f;
		datas[74].BeanPercent = 112.500000f;
		datas[74].PointPercent = 112.500000f;
		datas[74].CostId = 12001;
		datas[74].CostValue = 305;
		map.Add(datas[74].ElfLevel,datas[74]);	
		
		datas[75] = new ConfigUpLeveElfProperty();		
		datas[75].ElfLevel = 76;
		datas[75].LivePercent = 8.600000f;
		datas[75].AttackPercent = 8.600000f;
		datas[75].BeanPercent = 114.000000f;
		datas[75].PointPercent = 114.000000f;
		datas[75].CostId = 12001;
		datas[75].CostValue = 310;
		map.Add(datas[75].ElfLevel,datas[75]);	
		
		datas[76] = new ConfigUpLeveElfProperty();		
		datas[76].ElfLevel = 77;
		datas[76].LivePercent = 8.700000f;
		datas[76].AttackPercent = 8.700000f;
		datas[76].BeanPercent = 115.500000f;
		datas[76].PointPercent = 115.500000f;
		datas[76].CostId = 12001;
		datas[76].CostValue = 315;
		map.Add(datas[76].ElfLevel,datas[76]);	
		
		datas[77] = new ConfigUpLeveElfProperty();		
		datas[77].ElfLevel = 78;
		datas[77].LivePercent = 8.800000f;
		datas[77].AttackPercent = 8.800000f;
		datas[77].BeanPercent = 117.000000f;
		datas[77].PointPercent = 117.000000f;
		datas[77].CostId = 12001;
		datas[77].CostValue = 320;
		map.Add(datas[77].ElfLevel,datas[77]);	
		
		datas[78] = new ConfigUpLeveElfProperty();		
		datas[78].ElfLevel = 79;
		datas[78].LivePercent = 8.900000f;
		datas[78].AttackPercent = 8.900000f;
		datas[78].BeanPercent = 118.500000f;
		datas[78].PointPercent = 118.500000f;
		datas[78].CostId = 12001;
		datas[78].CostValue = 325;
		map.Add(datas[78].ElfLevel,datas[78]);	
		
		datas[79] = new ConfigUpLeveElfProperty();		
		datas[79].ElfLevel = 80;
		datas[79].LivePercent = 9.000000f;
		datas[79].AttackPercent = 9.000000f;
		datas[79].BeanPercent = 120.000000f;
		datas[79].PointPercent = 120.000000f;
		datas[79].CostId = 12001;
		datas[79].CostValue = 330;
		map.Add(datas[79].ElfLevel,datas[79]);	
		
		datas[80] = new ConfigUpLeveElfProperty();		
		datas[80].ElfLevel = 81;
		datas[80].LivePercent = 9.100000f;
		datas[80].AttackPercent = 9.100000f;
		datas[80].BeanPercent = 121.500000f;
		datas[80].PointPercent = 121.500000f;
		datas[80].CostId = 12001;
		datas[80].CostValue = 335;
		map.Add(datas[80].ElfLevel,datas[80]);	
		
		datas[81] = new ConfigUpLeveElfProperty();		
		datas[81].ElfLevel = 82;
		datas[81].LivePercent = 9.200000f;
		datas[81].AttackPercent = 9.200000f;
		datas[81].BeanPercent = 123.000000f;
		datas[81].PointPercent = 123.000000f;
		datas[81].CostId = 12001;
		datas[81].CostValue = 340;
		map.Add(datas[81].ElfLevel,datas[81]);	
		
		datas[82] = new ConfigUpLeveElfProperty();		
		datas[82].ElfLevel = 83;
		datas[82].LivePercent = 9.300000f;
		datas[82].AttackPercent = 9.300000f;
		datas[82].BeanPercent = 124.500000f;
		datas[82].PointPercent = 124.500000f;
		datas[82].CostId = 12001;
		datas[82].CostValue = 345;
		map.Add(datas[82].ElfLevel,datas[82]);	
		
		datas[83] = new ConfigUpLeveElfProperty();		
		datas[83].ElfLevel = 84;
		datas[83].LivePercent = 9.400000f;
		datas[83].AttackPercent = 9.400000f;
		datas[83].BeanPercent = 126.000000f;
		datas[83].PointPercent = 126.000000f;
		datas[83].CostId = 12001;
		datas[83].CostValue = 350;
		map.Add(datas[83].ElfLevel,datas[83]);	
		
		datas[84] = new ConfigUpLeveElfProperty();		
		datas[84].ElfLevel = 85;
		datas[84].LivePercent = 9.500000f;
		datas[84].AttackPercent = 9.500000f;
		datas[84].BeanPercent = 127.500000f;
		datas[84].PointPercent = 127.500000f;
		datas[84].CostId = 12001;
		datas[84].CostValue = 355;
		map.Add(datas[84].ElfLevel,datas[84]);	
		
		datas[85] = new ConfigUpLeveElfProperty();		
		datas[85].ElfLevel = 86;
		datas[85].LivePercent = 9.600000f;
		datas[85].AttackPercent = 9.600000f;
		datas[85].BeanPercent = 129.000000f;
		datas[85].PointPercent = 129.000000f;
		datas[85].CostId = 12001;
		datas[85].CostValue = 360;
		map.Add(datas[85].ElfLevel,datas[85]);	
		
		datas[86] = new ConfigUpLeveElfProperty();		
		datas[86].ElfLevel = 87;
		datas[86].LivePercent = 9.700000f;
		datas[86].AttackPercent = 9.700000f;
		datas[86].BeanPercent = 130.500000f;
		datas[86].PointPercent = 130.500000f;
		datas[86].CostId = 12001;
		datas[86].CostValue = 365;
		map.Add(datas[86].ElfLevel,datas[86]);	
		
		datas[87] = new ConfigUpLeveElfProperty();		
		datas[87].ElfLevel = 88;
		datas[87].LivePercent = 9.800000f;
		datas[87].AttackPercent = 9.800000f;
		datas[87].BeanPercent = 132.000000f;
		datas[87].PointPercent = 132.000000f;
		datas[87].CostId = 12001;
		datas[87].CostValue = 370;
		map.Add(datas[87].ElfLevel,datas[87]);	
		
		datas[88] = new ConfigUpLeveElfProperty();		
		datas[88].ElfLevel = 89;
		datas[88].LivePercent = 9.900000f;
		datas[88].AttackPercent = 9.900000f;
		datas[88].BeanPercent = 133.500000f;
		datas[88].PointPercent = 133.500000f;
		datas[88].CostId = 12001;
		datas[88].CostValue = 375;
		map.Add(datas[88].ElfLevel,datas[88]);	
		
		datas[89] = new ConfigUpLeveElfProperty();		
		datas[89].ElfLevel = 90;
		// LivePercent reaches 10.0 at level 90 under the 1.0 + 0.1 × level rule. Float literals
		// such as 10.1 are held only approximately, so exact equality checks on these values can
		// fail.
		datas[89].LivePercent = 10.000000f;
		datas[89].AttackPercent = 10.000000f;
		datas[89].BeanPercent = 135.000000f;
		datas[89].PointPercent = 135.000000f;
		datas[89].CostId = 12001;
		datas[89].CostValue = 380;
		map.Add(datas[89].ElfLevel,datas[89]);	
		
		datas[90] = new ConfigUpLeveElfProperty();		
		datas[90].ElfLevel = 91;
		datas[90].LivePercent = 10.100000f;
		datas[90].AttackPercent = 10.100000f;
		datas[90].BeanPercent = 136.500000f;
		datas[90].PointPercent = 136.500000f;
		datas[90].CostId = 12001;
		datas[90].CostValue = 385;
		map.Add(datas[90].ElfLevel,datas[90]);	
		
		datas[91] = new ConfigUpLeveElfProperty();		
		datas[91].ElfLevel = 92;
		datas[91].LivePercent = 10.200000f;
		datas[91].AttackPercent = 10.200000f;
		datas[91].BeanPercent = 138.000000f;
		datas[91].PointPercent = 138.000000f;
		datas[91].CostId = 12001;
		datas[91].CostValue = 390;
		map.Add(datas[91].ElfLevel,datas[91]);	
		
		datas[92] = new ConfigUpLeveElfProperty();		
		datas[92].ElfLevel = 93;
		datas[92].LivePercent = 10.300000f;
		datas[92].AttackPercent = 10.300000f;
		datas[92].BeanPercent = 139.500000f;
		datas[92].PointPercent = 139.500000f;
		datas[92].CostId = 12001;
		datas[92].CostValue = 395;
		map.Add(datas[92].ElfLevel,datas[92]);	
		
		datas[93] = new ConfigUpLeveElfProperty();		
		datas[93].ElfLevel = 94;
		datas[93].LivePercent = 10.400000f;
		datas[93].AttackPercent = 10.400000f;
		datas[93].BeanPercent = 141.000000f;
		datas[93].PointPercent = 141.000000f;
		datas[93].CostId = 12001;
		datas[93].CostValue = 400;
		map.Add(datas[93].ElfLevel,datas[93]);	
		
		datas[94] = new ConfigUpLeveElfProperty();		
		datas[94].ElfLevel = 95;
		datas[94].LivePercent = 10.500000f;
		datas[94].AttackPercent = 10.500000f;
		datas[94].BeanPercent = 142.500000f;
		datas[94].PointPercent = 142.500000f;
		datas[94].CostId = 12001;
		datas[94].CostValue = 405;
		map.Add(datas[94].ElfLevel,datas[94]);	
		
		datas[95] = new ConfigUpLeveElfProperty();		
		datas[95].ElfLevel = 96;
		datas[95].LivePercent = 10.600000f;
		datas[95].AttackPercent = 10.600000f;
		datas[95].BeanPercent = 144.000000f;
		datas[95].PointPercent = 144.000000f;
		datas[95].CostId = 12001;
		datas[95].CostValue = 410;
		map.Add(datas[95].ElfLevel,datas[95]);	
		
		datas[96] = new ConfigUpLeveElfProperty();		
		datas[96].ElfLevel = 97;
		datas[96].LivePercent = 10.700000f;
		datas[96].AttackPercent = 10.700000f;
		datas[96].BeanPercent = 145.500000f;
		datas[96].PointPercent = 145.500000f;
		datas[96].CostId = 12001;
		datas[96].CostValue = 415;
		map.Add(datas[96].ElfLevel,datas[96]);	
		
		datas[97] = new ConfigUpLeveElfProperty();		
		datas[97].ElfLevel = 98;
		datas[97].LivePercent = 10.800000f;
		datas[97].AttackPercent = 10.800000f;
		datas[97].BeanPercent = 147.000000f;
		datas[97].PointPercent = 147.000000f;
		datas[97].CostId = 12001;
		datas[97].CostValue = 420;
		map.Add(datas[97].ElfLevel,datas[97]);	
		
		// Last row: level 99 at index 98, which fills the 99-slot array exactly. Its CostValue 425
		// is 85 + 5 × 68.
		datas[98] = new ConfigUpLeveElfProperty();		
		datas[98].ElfLevel = 99;
		datas[98].LivePercent = 10.900000f;
		datas[98].AttackPercent = 10.900000f;
		datas[98].BeanPercent = 148.500000f;
		datas[98].PointPercent = 148.500000f;
		datas[98].CostId = 12001;
		datas[98].CostValue = 425;
		// After this Add, map holds 99 entries, one for each level set above, as read back through
		// the ElfLevel getter.
		map.Add(datas[98].ElfLevel,datas[98]);	
		
	}
		/// <summary>
		/// XmlAttribute maps the property to an attribute named ElfLevel. XmlSerializer reads and
		/// writes through the same getter and setter, so serialized values also pass through
		/// DataLock.
		/// </summary>
		[XmlAttribute("ElfLevel")]
				public int ElfLevel
			{   get { return DataLock.Instance.getintUnLockedValue(_elflevel);}
				// Stores whatever DataLock.getintLockedValue returns. The map key in the static
				// constructor comes from this setter and the getter above working as a pair.
				set { _elflevel = DataLock.Instance.getintLockedValue(value);}
			}
			
				/// <summary>
				/// Serialized as the LivePercent attribute; the value comes from the float unlock
				/// call on the stored field.
				/// </summary>
				[XmlAttribute("LivePercent")]
				public float LivePercent
			{   get { return DataLock.Instance.getfloatUnLockedValue(_livepercent);}
				// Stores DataLock's float locked form; every row sets this with the same number as
				// AttackPercent.
				set { _livepercent = DataLock.Instance.getfloatLockedValue(value);}
			}
			
				/// <summary>
				/// Serialized as the AttackPercent attribute and read through the float unlock
				/// call.
				/// </summary>
				[XmlAttribute("AttackPercent")]
				public float AttackPercent
			{   get { return DataLock.Instance.getfloatUnLockedValue(_attackpercent);}
				// Stores DataLock's float locked form of the given value.
				set { _attackpercent = DataLock.Instance.getfloatLockedValue(value);}
			}
			
				/// <summary>
				/// Serialized as the BeanPercent attribute; in the table it equals PointPercent at
				/// every level.
				/// </summary>
				[XmlAttribute("BeanPercent")]
				public float BeanPercent
			{   get { return DataLock.Instance.getfloatUnLockedValue(_beanpercent);}
				// Stores DataLock's float locked form of the given value.
				set { _beanpercent = DataLock.Instance.getfloatLockedValue(value);}
			}
			
				/// <summary>
				/// Serialized as the PointPercent attribute and read through the float unlock call.
				/// </summary>
				[XmlAttribute("PointPercent")]
				public float PointPercent
			{   get { return DataLock.Instance.getfloatUnLockedValue(_pointpercent);}
				// Stores DataLock's float locked form of the given value.
				set { _pointpercent = DataLock.Instance.getfloatLockedValue(value);}
			}
			
				/// <summary>
				/// Serialized as the CostId attribute. In the table it is 11001 for levels 1 to 15
				/// and 12001 after that.
				/// </summary>
				[XmlAttribute("CostId")]
				public int CostId
			{   get { return DataLock.Instance.getintUnLockedValue(_costid);}
				// Stores DataLock's int locked form of the given value.
				set { _costid = DataLock.Instance.getintLockedValue(value);}
			}
			
				/// <summary>
				/// Serialized as the CostValue attribute; read back through the int unlock call.
				/// </summary>
				[XmlAttribute("CostValue")]
				public int CostValue
			{   get { return DataLock.Instance.getintUnLockedValue(_costvalue);}
				// Stores DataLock's int locked form of the given value.
				set { _costvalue = DataLock.Instance.getintLockedValue(value);}
			}
			
				
				/// <summary>
				/// Looks up a row by level through map, so callers need not turn a level into an
				/// array index (level − 1). It returns the shared row object, not a copy, so
				/// setting its properties changes the table for every later caller.
				/// </summary>
				public static	ConfigUpLeveElfProperty GetByKey( int  key)
	{
		ConfigUpLeveElfProperty data;
		// TryGetValue avoids the KeyNotFoundException that the dictionary indexer throws for a
		// missing key. For a key the static constructor never added, the method returns null, so
		// callers must check the result before using it.
		if( map.TryGetValue(key, out data))
			return data;
		return null;
	}
}
