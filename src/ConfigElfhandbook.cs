/*
 * Holds nine handbook entries built once in the static constructor, listed in datas and keyed by
 * ElfhandbookID in map. GetByKey returns null when an id is absent. Each entry gives a piece
 * count, one reward type with its amount, a CollectRequire count, an icon name, a piece id and one
 * PiecePro string per piece. Integer fields pass through DataLock.Instance on every set and get;
 * strings and arrays are stored as given and shared by reference.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Patterns;

public class ConfigElfhandbook : IBaseDataObject
{
	/// <summary>
	/// Must equal the nine records filled below, or the static constructor throws and the type
	/// cannot be used.
	/// </summary>
	public static ConfigElfhandbook []datas= new ConfigElfhandbook[9];
	/// <summary>
	/// Keys run from 1 to 9, one above each record's array index, so datas[id - 1] and map[id] give
	/// the same entry for these records.
	/// </summary>
	public static Dictionary<int, ConfigElfhandbook> map = new Dictionary<int,ConfigElfhandbook>();

	private int _elfhandbookid;
	public int ElfhandbookID
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _elfhandbookid );
		}
		set
		{
			_elfhandbookid = DataLock.Instance.getintLockedValue( value );
		}
	}
	public string ElfhandbookName
	{ get; set; }
	/// <summary>
	/// PieceNum equals the length of PiecePro in every record: 3 for entry 1 and 6 for the rest.
	/// </summary>
	private int _piecenum;
	public int PieceNum
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _piecenum );
		}
		set
		{
			_piecenum = DataLock.Instance.getintLockedValue( value );
		}
	}
	/// <summary>
	/// RewardType and RewardNum are parallel arrays read at the same index. Every record gives each
	/// one element, e.g. entry 1 has type 2 with amount 200.
	/// </summary>
	public int[] RewardType
	{ get; set; }
	public int[] RewardNum
	{ get; set; }
	/// <summary>
	/// Rises with the array index, from 0 for entry 1 up to 8 for entry 9, so here it equals
	/// ElfhandbookID - 1.
	/// </summary>
	private int _collectrequire;
	public int CollectRequire
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _collectrequire );
		}
		set
		{
			_collectrequire = DataLock.Instance.getintLockedValue( value );
		}
	}
	public string HandbookIcon
	{ get; set; }
	/// <summary>
	/// Equals 36000 + ElfhandbookID in each record, e.g. 36001 for entry 1.
	/// </summary>
	private int _pieceid;
	public int PieceID
	{
		get
		{
			return DataLock.Instance.getintUnLockedValue( _pieceid );
		}
		set
		{
			_pieceid = DataLock.Instance.getintLockedValue( value );
		}
	}
	/// <summary>
	/// Each string has the form "low-high". Within one record the strings run without gaps from 1
	/// to 10000, each low bound one above the previous high. Counting both ends, entry 1 spans
	/// 3333, 3333 and 3334 values. Entry 3 spans 1800 four times, then 1900 (7201-9100), then 900
	/// (9101-10000).
	/// </summary>
	public string[] PiecePro
	{ get; set; }

    /// <summary>
    /// Returns null for ids outside 1 to 9 instead of throwing.
    /// </summary>
    public static ConfigElfhandbook GetByKey(int key)
    {
		ConfigElfhandbook data;
		if ( map.TryGetValue ( key, out data ) )
        {
			return data;
		}
        
		return null;
	}
	/// <summary>
	/// Runs once before the type's first use. map.Add throws ArgumentException on a repeated
	/// ElfhandbookID.
	/// </summary>
	static ConfigElfhandbook(){
	datas[0] = new ConfigElfhandbook();
	datas[0].ElfhandbookID = 1;
	datas[0].ElfhandbookName = @"米咔";
	datas[0].PieceNum = 3;
	datas[0].RewardType = new int[1];
	datas[0].RewardType[0] = 2;
	datas[0].RewardNum = new int[1];
	datas[0].RewardNum[0] = 200;
	datas[0].CollectRequire = 0;
	datas[0].HandbookIcon = @"Handbook_npc_mk";
	datas[0].PieceID = 36001;
	datas[0].PiecePro = new string[3];
	datas[0].PiecePro[0] = @"1-3333";
	datas[0].PiecePro[1] = @"3334-6666";
	datas[0].PiecePro[2] = @"6667-10000";
	map.Add( datas[0].ElfhandbookID, datas[0]);

	datas[1] = new ConfigElfhandbook();
	datas[1].ElfhandbookID = 2;
	datas[1].ElfhandbookName = @"雷小伊";
	datas[1].PieceNum = 6;
	datas[1].RewardType = new int[1];
	datas[1].RewardType[0] = 1;
	datas[1].RewardNum = new int[1];
	datas[1].RewardNum[0] = 20;
	datas[1].CollectRequire = 1;
	datas[1].HandbookIcon = @"Handbook_npc_lxy";
	datas[1].PieceID = 36002;
	datas[1].PiecePro = new string[6];
	datas[1].PiecePro[0] = @"1-1800";
	datas[1].PiecePro[1] = @"1801-3600";
	datas[1].PiecePro[2] = @"3601-5400";
	datas[1].PiecePro[3] = @"5401-7200";
	datas[1].PiecePro[4] = @"7201-9000";
	datas[1].PiecePro[5] = @"9001-10000";
	map.Add( datas[1].ElfhandbookID, datas[1]);

	datas[2] = new ConfigElfhandbook();
	datas[2].ElfhandbookID = 3;
	datas[2].ElfhandbookName = @"盖小亚";
	datas[2].PieceNum = 6;
	datas[2].RewardType = new int[1];
	datas[2].RewardType[0] = 2;
	datas[2].RewardNum = new int[1];
	datas[2].RewardNum[0] = 220;
	datas[2].CollectRequire = 2;
	datas[2].HandbookIcon = @"Handbook_npc_gxy";
	datas[2].PieceID = 36003;
	datas[2].PiecePro = new string[6];
	datas[2].PiecePro[0] = @"1-1800";
	datas[2].PiecePro[1] = @"1801-3600";
	datas[2].PiecePro[2] = @"3601-5400";
	datas[2].PiecePro[3] = @"5401-7200";
	// Across entries 2 to 6 only the fifth upper bound moves (9000, 9100, 9200, 9300, 9500), and
	// the sixth span shrinks to match. Entries 6 to 9 share identical splits.
	datas[2].PiecePro[4] = @"7201-9100";
	datas[2].PiecePro[5] = @"9101-10000";
	map.Add( datas[2].ElfhandbookID, datas[2]);

	datas[3] = new ConfigElfhandbook();
	datas[3].ElfhandbookID = 4;
	datas[3].ElfhandbookName = @"卡茨";
	datas[3].PieceNum = 6;
	datas[3].RewardType = new int[1];
	datas[3].RewardType[0] = 3;
	datas[3].RewardNum = new int[1];
	datas[3].RewardNum[0] = 15;
	datas[3].CollectRequire = 3;
	datas[3].HandbookIcon = @"Handbook_npc_kc";
	datas[3].PieceID = 36004;
	datas[3].PiecePro = new string[6];
	datas[3].PiecePro[0] = @"1-1800";
	datas[3].PiecePro[1] = @"1801-3600";
	datas[3].PiecePro[2] = @"3601-5400";
	datas[3].PiecePro[3] = @"5401-7200";
	datas[3].PiecePro[4] = @"7201-9200";
	datas[3].PiecePro[5] = @"9201-10000";
	map.Add( datas[3].ElfhandbookID, datas[3]);

	datas[4] = new ConfigElfhandbook();
	datas[4].ElfhandbookID = 5;
	datas[4].ElfhandbookName = @"米奥";
	datas[4].PieceNum = 6;
	datas[4].RewardType = new int[1];
	datas[4].RewardType[0] = 4;
	datas[4].RewardNum = new int[1];
	datas[4].RewardNum[0] = 15;
	datas[4].CollectRequire = 4;
	datas[4].HandbookIcon = @"Handbook_npc_ma";
	datas[4].PieceID = 36005;
	datas[4].PiecePro = new string[6];
	datas[4].PiecePro[0] = @"1-1800";
	datas[4].PiecePro[1] = @"1801-3600";
	datas[4].PiecePro[2] = @"3601-5400";
	datas[4].PiecePro[3] = @"5401-7200";
	datas[4].PiecePro[4] = @"7201-9300";
	datas[4].PiecePro[5] = @"9301-10000";
	map.Add( datas[4].ElfhandbookID, datas[4]);

	datas[5] = new ConfigElfhandbook();
	datas[5].ElfhandbookID = 6;
	datas[5].ElfhandbookName = @"布莱克";
	datas[5].PieceNum = 6;
	datas[5].RewardType = new int[1];
	datas[5].RewardType[0] = 1;
	datas[5].RewardNum = new int[1];
	datas[5].RewardNum[0] = 30;
	datas[5].CollectRequire = 5;
	datas[5].HandbookIcon = @"Handbook_npc_blk";
	datas[5].PieceID = 36006;
	datas[5].PiecePro = new string[6];
	datas[5].PiecePro[0] = @"1-1800";
	datas[5].PiecePro[1] = @"1801-3600";
	datas[5].PiecePro[2] = @"3601-5400";
	datas[5].PiecePro[3] = @"5401-7200";
	datas[5].PiecePro[4] = @"7201-9500";
	datas[5].PiecePro[5] = @"9501-10000";
	map.Add( datas[5].ElfhandbookID, datas[5]);

	datas[6] = new ConfigElfhandbook();
	datas[6].ElfhandbookID = 7;
	datas[6].ElfhandbookName = @"白小虎";
	datas[6].PieceNum = 6;
	datas[6].RewardType = new int[1];
	datas[6].RewardType[0] = 2;
	datas[6].RewardNum = new int[1];
	datas[6].RewardNum[0] = 230;
	datas[6].CollectRequire = 6;
	datas[6].HandbookIcon = @"Handbook_npc_bxh";
	datas[6].PieceID = 36007;
	datas[6].PiecePro = new string[6];
	datas[6].PiecePro[0] = @"1-1800";
	datas[6].PiecePro[1] = @"1801-3600";
	datas[6].PiecePro[2] = @"3601-5400";
	datas[6].PiecePro[3] = @"5401-7200";
	datas[6].PiecePro[4] = @"7201-9500";
	datas[6].PiecePro[5] = @"9501-10000";
	map.Add( datas[6].ElfhandbookID, datas[6]);

	datas[7] = new ConfigElfhandbook();
	datas[7].ElfhandbookID = 8;
	datas[7].ElfhandbookName = @"哈库";
	datas[7].PieceNum = 6;
	datas[7].RewardType = new int[1];
	datas[7].RewardType[0] = 3;
	datas[7].RewardNum = new int[1];
	datas[7].RewardNum[0] = 20;
	datas[7].CollectRequire = 7;
	datas[7].HandbookIcon = @"Handbook_npc_hk";
	datas[7].PieceID = 36008;
	datas[7].PiecePro = new string[6];
	datas[7].PiecePro[0] = @"1-1800";
	datas[7].PiecePro[1] = @"1801-3600";
	datas[7].PiecePro[2] = @"3601-5400";
	datas[7].PiecePro[3] = @"5401-7200";
	datas[7].PiecePro[4] = @"7201-9500";
	datas[7].PiecePro[5] = @"9501-10000";
	map.Add( datas[7].ElfhandbookID, datas[7]);

	datas[8] = new ConfigElfhandbook();
	datas[8].ElfhandbookID = 9;
	datas[8].ElfhandbookName = @"史莱姆";
	datas[8].PieceNum = 6;
	datas[8].RewardType = new int[1];
	datas[8].RewardType[0] = 4;
	datas[8].RewardNum = new int[1];
	datas[8].RewardNum[0] = 20;
	datas[8].CollectRequire = 8;
	datas[8].HandbookIcon = @"Handbook_npc_slm";
	datas[8].PieceID = 36009;
	datas[8].PiecePro = new string[6];
	datas[8].PiecePro[0] = @"1-1800";
	datas[8].PiecePro[1] = @"1801-3600";
	datas[8].PiecePro[2] = @"3601-5400";
	datas[8].PiecePro[3] = @"5401-7200";
	datas[8].PiecePro[4] = @"7201-9500";
	datas[8].PiecePro[5] = @"9501-10000";
	map.Add( datas[8].ElfhandbookID, datas[8]);
	}
}
