/*
 * Builds a fixed table of 49 animation records the first time ConfigAnim is used, and lets callers
 * fetch a record by its animId through GetByKey. The static constructor creates each record and
 * fills it through its property setters. It stores the record in datas at position animId − 1 and
 * adds it to map under animId, so both collections point at the same objects. The int and float
 * properties pass through DataLock.Instance on every set and get. Their backing fields hold
 * whatever DataLock's locking call returns, and reads give back what its unlocking call returns
 * for that stored value.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Security;

/// <summary>
/// Records in datas and map are the same objects and their setters are public, so a setter call
/// made anywhere changes what every later GetByKey caller sees for that id.
/// </summary>
public class ConfigAnim : IBaseDataObject
{  
	/// <summary>
	/// _animid holds the result of DataLock's int locking call, not the raw id. Use animId rather
	/// than this field, for example when building a map key, or the stored form would be used in
	/// place of the id.
	/// </summary>
	private int _animid;
	public int animId {
		// Every read calls DataLock.Instance, including the reads made by the static constructor's
		// map.Add calls, so DataLock must be usable before ConfigAnim is first touched.
		get { return DataLock.Instance.getintUnLockedValue(_animid);}
		// The id passes through DataLock before it is stored, so the setter needs
		// DataLock.Instance too.
		set { _animid= DataLock.Instance.getintLockedValue(value);}
	}
	/// <summary>
	/// Like _animid, this field holds DataLock's locked form of the rate, here from the float
	/// variant, and is read back only through animSpeedRate.
	/// </summary>
	private float _animspeedrate;
	/// <summary>
	/// strFbxName is not unique: animIds 17 to 25 share one value, and so do 27 and 28. The table
	/// is keyed by animId instead.
	/// </summary>
	public string strFbxName{get;set;}
	public string strAnimName{get;set;}
	/// <summary>
	/// The rates set in this table are 0, 0.4, 0.5, 1, 1.2 and 2, and many entries use 0. Code that
	/// reads this rate cannot assume it is positive; a float division by it would yield infinity
	/// for those entries.
	/// </summary>
	public float animSpeedRate {
		get { return DataLock.Instance.getfloatUnLockedValue(_animspeedrate);}
		set { _animspeedrate= DataLock.Instance.getfloatLockedValue(value);}
	}
	/// <summary>
	/// animFaceKey and animFaceValue are parallel arrays read pairwise by index. In every entry
	/// here they have equal lengths of 1, 2 or 3, with keys in ascending order. Resizing one
	/// without the other leaves an index with no partner.
	/// </summary>
	public int[] animFaceKey{get;set;}
	public string[] animFaceValue{get;set;}
	/// <summary>
	/// The size 49 must match the number of entries the constructor fills. Writing index 49 would
	/// throw IndexOutOfRangeException, and a slot left unfilled stays null. Index i holds the
	/// record whose animId is i + 1.
	/// </summary>
	public static ConfigAnim[] datas = new ConfigAnim[49]; 

	/// <summary>
	/// Runs once, before the first use of ConfigAnim. If any statement here throws, such as map.Add
	/// meeting an animId already present, every later access to the type throws
	/// TypeInitializationException.
	/// </summary>
	static ConfigAnim()
	{
		// Each entry follows the same order: create the record, set animId, fill the other fields,
		// then add it to map. map.Add reads animId back through the getter, so the id must be set
		// before the Add.
		datas[0] = new ConfigAnim();
		datas[0].animId = 1;
		datas[0].strFbxName = @"下滑";
		datas[0].strAnimName = @"Slide";
		// 2 is the largest rate in the table.
		datas[0].animSpeedRate = 2f;
		// A single pair with key 0 is the shape most entries use: 42 of the 49 have one pair, each
		// with key 0.
		datas[0].animFaceKey = new int[1];
		datas[0].animFaceKey[0] = 0;
		datas[0].animFaceValue = new string[1];
		datas[0].animFaceValue[0] = @"Normal02";
		// Adding under animId 1 makes GetByKey(1) return datas[0]. The same id-minus-one relation
		// holds for every entry below.
		map.Add(datas[0].animId, datas[0]);
		datas[1] = new ConfigAnim();
		datas[1].animId = 2;
		datas[1].strFbxName = @"倒立跑";
		datas[1].strAnimName = @"HandstandRun";
		datas[1].animSpeedRate = 0f;
		datas[1].animFaceKey = new int[1];
		datas[1].animFaceKey[0] = 0;
		datas[1].animFaceValue = new string[1];
		datas[1].animFaceValue[0] = @"";
		map.Add(datas[1].animId, datas[1]);
		datas[2] = new ConfigAnim();
		datas[2].animId = 3;
		datas[2].strFbxName = @"右墙壁跑";
		datas[2].strAnimName = @"RightWallRun";
		datas[2].animSpeedRate = 1f;
		datas[2].animFaceKey = new int[1];
		datas[2].animFaceKey[0] = 0;
		datas[2].animFaceValue = new string[1];
		datas[2].animFaceValue[0] = @"Normal02";
		map.Add(datas[2].animId, datas[2]);
		datas[3] = new ConfigAnim();
		datas[3].animId = 4;
		datas[3].strFbxName = @"右壁跑下落";
		datas[3].strAnimName = @"WallRightRun2Down";
		datas[3].animSpeedRate = 0f;
		datas[3].animFaceKey = new int[1];
		datas[3].animFaceKey[0] = 0;
		datas[3].animFaceValue = new string[1];
		datas[3].animFaceValue[0] = @"Normal02";
		map.Add(datas[3].animId, datas[3]);
		datas[4] = new ConfigAnim();
		datas[4].animId = 5;
		datas[4].strFbxName = @"右移动";
		datas[4].strAnimName = @"RightJump";
		datas[4].animSpeedRate = 1f;
		datas[4].animFaceKey = new int[1];
		datas[4].animFaceKey[0] = 0;
		datas[4].animFaceValue = new string[1];
		datas[4].animFaceValue[0] = @"Normal02";
		map.Add(datas[4].animId, datas[4]);
		datas[5] = new ConfigAnim();
		datas[5].animId = 6;
		datas[5].strFbxName = @"吊索滑行";
		datas[5].strAnimName = @"HangSlide";
		datas[5].animSpeedRate = 0f;
		datas[5].animFaceKey = new int[1];
		datas[5].animFaceKey[0] = 0;
		datas[5].animFaceValue = new string[1];
		datas[5].animFaceValue[0] = @"Normal02";
		map.Add(datas[5].animId, datas[5]);
		datas[6] = new ConfigAnim();
		datas[6].animId = 7;
		datas[6].strFbxName = @"墙壁下滑";
		datas[6].strAnimName = @"WallSlide";
		datas[6].animSpeedRate = 1f;
		datas[6].animFaceKey = new int[1];
		datas[6].animFaceKey[0] = 0;
		datas[6].animFaceValue = new string[1];
		datas[6].animFaceValue[0] = @"Normal02";
		map.Add(datas[6].animId, datas[6]);
		datas[7] = new ConfigAnim();
		datas[7].animId = 8;
		datas[7].strFbxName = @"墙壁向右跳";
		datas[7].strAnimName = @"WallJumpRight";
		datas[7].animSpeedRate = 1f;
		datas[7].animFaceKey = new int[1];
		datas[7].animFaceKey[0] = 0;
		datas[7].animFaceValue = new string[1];
		datas[7].animFaceValue[0] = @"Normal02";
		map.Add(datas[7].animId, datas[7]);
		datas[8] = new ConfigAnim();
		datas[8].animId = 9;
		datas[8].strFbxName = @"墙壁向左跳";
		datas[8].strAnimName = @"WallJumpLeft";
		datas[8].animSpeedRate = 1f;
		datas[8].animFaceKey = new int[1];
		datas[8].animFaceKey[0] = 0;
		datas[8].animFaceValue = new string[1];
		datas[8].animFaceValue[0] = @"Normal02";
		map.Add(datas[8].animId, datas[8]);
		datas[9] = new ConfigAnim();
		datas[9].animId = 10;
		datas[9].strFbxName = @"奔跑回头招手";
		datas[9].strAnimName = @"RunWaveBack";
		datas[9].animSpeedRate = 0f;
		// Three pairs here. Reading animFaceKey[i] with animFaceValue[i] gives 0 with Normal02, 5
		// with Cool and 70 with Normal02, so both arrays are sized 3 together.
		datas[9].animFaceKey = new int[3];
		datas[9].animFaceKey[0] = 0;
		datas[9].animFaceKey[1] = 5;
		datas[9].animFaceKey[2] = 70;
		datas[9].animFaceValue = new string[3];
		datas[9].animFaceValue[0] = @"Normal02";
		datas[9].animFaceValue[1] = @"Cool";
		datas[9].animFaceValue[2] = @"Normal02";
		map.Add(datas[9].animId, datas[9]);
		datas[10] = new ConfigAnim();
		datas[10].animId = 11;
		datas[10].strFbxName = @"奔跑回头看";
		datas[10].strAnimName = @"RunLookBack";
		datas[10].animSpeedRate = 0f;
		// Same shape as animId 10, but the last key is 50 and the middle value is Blink; the keys
		// still ascend.
		datas[10].animFaceKey = new int[3];
		datas[10].animFaceKey[0] = 0;
		datas[10].animFaceKey[1] = 5;
		datas[10].animFaceKey[2] = 50;
		datas[10].animFaceValue = new string[3];
		datas[10].animFaceValue[0] = @"Normal02";
		datas[10].animFaceValue[1] = @"Blink";
		datas[10].animFaceValue[2] = @"Normal02";
		map.Add(datas[10].animId, datas[10]);
		datas[11] = new ConfigAnim();
		datas[11].animId = 12;
		datas[11].strFbxName = @"射击";
		datas[11].strAnimName = @"Shot";
		datas[11].animSpeedRate = 0f;
		datas[11].animFaceKey = new int[1];
		datas[11].animFaceKey[0] = 0;
		datas[11].animFaceValue = new string[1];
		datas[11].animFaceValue[0] = @"";
		map.Add(datas[11].animId, datas[11]);
		datas[12] = new ConfigAnim();
		datas[12].animId = 13;
		datas[12].strFbxName = @"左墙壁跑";
		datas[12].strAnimName = @"LeftWallRun";
		datas[12].animSpeedRate = 1f;
		datas[12].animFaceKey = new int[1];
		datas[12].animFaceKey[0] = 0;
		datas[12].animFaceValue = new string[1];
		datas[12].animFaceValue[0] = @"Normal02";
		map.Add(datas[12].animId, datas[12]);
		datas[13] = new ConfigAnim();
		datas[13].animId = 14;
		datas[13].strFbxName = @"左壁跑下落";
		datas[13].strAnimName = @"WallLeftRun2Down";
		datas[13].animSpeedRate = 0f;
		datas[13].animFaceKey = new int[1];
		datas[13].animFaceKey[0] = 0;
		datas[13].animFaceValue = new string[1];
		datas[13].animFaceValue[0] = @"Normal02";
		map.Add(datas[13].animId, datas[13]);
		datas[14] = new ConfigAnim();
		datas[14].animId = 15;
		datas[14].strFbxName = @"左移动";
		datas[14].strAnimName = @"LeftJump";
		datas[14].animSpeedRate = 1f;
		datas[14].animFaceKey = new int[1];
		datas[14].animFaceKey[0] = 0;
		datas[14].animFaceValue = new string[1];
		datas[14].animFaceValue[0] = @"Normal02";
		map.Add(datas[14].animId, datas[14]);
		datas[15] = new ConfigAnim();
		datas[15].animId = 16;
		datas[15].strFbxName = @"弹簧跳起空中翻滚";
		datas[15].strAnimName = @"BounceToSky";
		datas[15].animSpeedRate = 1f;
		datas[15].animFaceKey = new int[1];
		datas[15].animFaceKey[0] = 0;
		datas[15].animFaceValue = new string[1];
		datas[15].animFaceValue[0] = @"";
		map.Add(datas[15].animId, datas[15]);
		datas[16] = new ConfigAnim();
		datas[16].animId = 17;
		datas[16].strFbxName = @"待机";
		// strAnimName, not strFbxName, tells apart animIds 17 to 25, whose strFbxName values are
		// all equal.
		datas[16].strAnimName = @"BuLaiKe_Idle01";
		datas[16].animSpeedRate = 0f;
		datas[16].animFaceKey = new int[1];
		datas[16].animFaceKey[0] = 0;
		datas[16].animFaceValue = new string[1];
		datas[16].animFaceValue[0] = @"";
		map.Add(datas[16].animId, datas[16]);
		datas[17] = new ConfigAnim();
		datas[17].animId = 18;
		datas[17].strFbxName = @"待机";
		datas[17].strAnimName = @"BuLaiKe_Idle02";
		datas[17].animSpeedRate = 0f;
		datas[17].animFaceKey = new int[1];
		datas[17].animFaceKey[0] = 0;
		datas[17].animFaceValue = new string[1];
		datas[17].animFaceValue[0] = @"";
		map.Add(datas[17].animId, datas[17]);
		datas[18] = new ConfigAnim();
		datas[18].animId = 19;
		datas[18].strFbxName = @"待机";
		datas[18].strAnimName = @"BuLaiKe_Idle03";
		datas[18].animSpeedRate = 0f;
		datas[18].animFaceKey = new int[1];
		datas[18].animFaceKey[0] = 0;
		datas[18].animFaceValue = new string[1];
		datas[18].animFaceValue[0] = @"";
		map.Add(datas[18].animId, datas[18]);
		datas[19] = new ConfigAnim();
		datas[19].animId = 20;
		datas[19].strFbxName = @"待机";
		datas[19].strAnimName = @"GaiYa_Idle01";
		datas[19].animSpeedRate = 0f;
		datas[19].animFaceKey = new int[1];
		datas[19].animFaceKey[0] = 0;
		datas[19].animFaceValue = new string[1];
		datas[19].animFaceValue[0] = @"";
		map.Add(datas[19].animId, datas[19]);
		datas[20] = new ConfigAnim();
		datas[20].animId = 21;
		datas[20].strFbxName = @"待机";
		datas[20].strAnimName = @"GaiYa_Idle02";
		datas[20].animSpeedRate = 0f;
		datas[20].animFaceKey = new int[1];
		datas[20].animFaceKey[0] = 0;
		datas[20].animFaceValue = new string[1];
		datas[20].animFaceValue[0] = @"";
		map.Add(datas[20].animId, datas[20]);
		datas[21] = new ConfigAnim();
		datas[21].animId = 22;
		datas[21].strFbxName = @"待机";
		datas[21].strAnimName = @"GaiYa_Idle03";
		datas[21].animSpeedRate = 0f;
		datas[21].animFaceKey = new int[1];
		datas[21].animFaceKey[0] = 0;
		datas[21].animFaceValue = new string[1];
		datas[21].animFaceValue[0] = @"";
		map.Add(datas[21].animId, datas[21]);
		datas[22] = new ConfigAnim();
		datas[22].animId = 23;
		datas[22].strFbxName = @"待机";
		datas[22].strAnimName = @"LeiYi_Idle01";
		datas[22].animSpeedRate = 0f;
		datas[22].animFaceKey = new int[1];
		datas[22].animFaceKey[0] = 0;
		datas[22].animFaceValue = new string[1];
		datas[22].animFaceValue[0] = @"";
		map.Add(datas[22].animId, datas[22]);
		datas[23] = new ConfigAnim();
		datas[23].animId = 24;
		datas[23].strFbxName = @"待机";
		datas[23].strAnimName = @"LeiYi_Idle02";
		datas[23].animSpeedRate = 0f;
		datas[23].animFaceKey = new int[1];
		datas[23].animFaceKey[0] = 0;
		datas[23].animFaceValue = new string[1];
		datas[23].animFaceValue[0] = @"";
		map.Add(datas[23].animId, datas[23]);
		datas[24] = new ConfigAnim();
		datas[24].animId = 25;
		datas[24].strFbxName = @"待机";
		datas[24].strAnimName = @"LeiYi_Idle03";
		datas[24].animSpeedRate = 0f;
		datas[24].animFaceKey = new int[1];
		datas[24].animFaceKey[0] = 0;
		datas[24].animFaceValue = new string[1];
		datas[24].animFaceValue[0] = @"";
		map.Add(datas[24].animId, datas[24]);
		datas[25] = new ConfigAnim();
		datas[25].animId = 26;
		datas[25].strFbxName = @"撞破障碍物";
		datas[25].strAnimName = @"BumpObstacle";
		datas[25].animSpeedRate = 1f;
		datas[25].animFaceKey = new int[1];
		datas[25].animFaceKey[0] = 0;
		datas[25].animFaceValue = new string[1];
		datas[25].animFaceValue[0] = @"Normal02";
		map.Add(datas[25].animId, datas[25]);
		datas[26] = new ConfigAnim();
		datas[26].animId = 27;
		datas[26].strFbxName = @"独木滑行";
		datas[26].strAnimName = @"CanoeSlideLeft";
		// animIds 27 and 28 differ only in animId and strAnimName; rate, keys and face values
		// match.
		datas[26].animSpeedRate = 1.2f;
		// Every two-pair entry in the table starts at key 1 rather than 0. Here the pairs are 1
		// with Scare and 24 with Normal02.
		datas[26].animFaceKey = new int[2];
		datas[26].animFaceKey[0] = 1;
		datas[26].animFaceKey[1] = 24;
		datas[26].animFaceValue = new string[2];
		datas[26].animFaceValue[0] = @"Scare";
		datas[26].animFaceValue[1] = @"Normal02";
		map.Add(datas[26].animId, datas[26]);
		datas[27] = new ConfigAnim();
		datas[27].animId = 28;
		datas[27].strFbxName = @"独木滑行";
		datas[27].strAnimName = @"CanoeSlideRight";
		datas[27].animSpeedRate = 1.2f;
		datas[27].animFaceKey = new int[2];
		datas[27].animFaceKey[0] = 1;
		datas[27].animFaceKey[1] = 24;
		datas[27].animFaceValue = new string[2];
		datas[27].animFaceValue[0] = @"Scare";
		datas[27].animFaceValue[1] = @"Normal02";
		map.Add(datas[27].animId, datas[27]);
		datas[28] = new ConfigAnim();
		datas[28].animId = 29;
		datas[28].strFbxName = @"空中翻滚";
		datas[28].strAnimName = @"QuickDown";
		datas[28].animSpeedRate = 0f;
		datas[28].animFaceKey = new int[1];
		datas[28].animFaceKey[0] = 0;
		datas[28].animFaceValue = new string[1];
		datas[28].animFaceValue[0] = @"";
		map.Add(datas[28].animId, datas[28]);
		datas[29] = new ConfigAnim();
		datas[29].animId = 30;
		datas[29].strFbxName = @"站立转身跑";
		datas[29].strAnimName = @"Stand2Run";
		datas[29].animSpeedRate = 0f;
		// Pairs 1 with Serious and 20 with Normal02, with the keys ascending like every other
		// multi-pair entry.
		datas[29].animFaceKey = new int[2];
		datas[29].animFaceKey[0] = 1;
		datas[29].animFaceKey[1] = 20;
		datas[29].animFaceValue = new string[2];
		datas[29].animFaceValue[0] = @"Serious";
		datas[29].animFaceValue[1] = @"Normal02";
		map.Add(datas[29].animId, datas[29]);
		datas[30] = new ConfigAnim();
		datas[30].animId = 31;
		datas[30].strFbxName = @"荡绳子";
		datas[30].strAnimName = @"CordSwing";
		datas[30].animSpeedRate = 0f;
		datas[30].animFaceKey = new int[1];
		datas[30].animFaceKey[0] = 0;
		datas[30].animFaceValue = new string[1];
		datas[30].animFaceValue[0] = @"Normal02";
		map.Add(datas[30].animId, datas[30]);
		datas[31] = new ConfigAnim();
		datas[31].animId = 32;
		datas[31].strFbxName = @"落地死亡";
		datas[31].strAnimName = @"FallDeath";
		datas[31].animSpeedRate = 0f;
		datas[31].animFaceKey = new int[1];
		datas[31].animFaceKey[0] = 0;
		datas[31].animFaceValue = new string[1];
		datas[31].animFaceValue[0] = @"";
		map.Add(datas[31].animId, datas[31]);
		datas[32] = new ConfigAnim();
		datas[32].animId = 33;
		datas[32].strFbxName = @"落地死亡过程";
		datas[32].strAnimName = @"FallDeath01";
		datas[32].animSpeedRate = 0f;
		datas[32].animFaceKey = new int[1];
		datas[32].animFaceKey[0] = 0;
		datas[32].animFaceValue = new string[1];
		datas[32].animFaceValue[0] = @"";
		map.Add(datas[32].animId, datas[32]);
		datas[33] = new ConfigAnim();
		datas[33].animId = 34;
		datas[33].strFbxName = @"落地翻滚";
		datas[33].strAnimName = @"FallRoll";
		datas[33].animSpeedRate = 0f;
		datas[33].animFaceKey = new int[1];
		datas[33].animFaceKey[0] = 0;
		datas[33].animFaceValue = new string[1];
		datas[33].animFaceValue[0] = @"Normal02";
		map.Add(datas[33].animId, datas[33]);
		datas[34] = new ConfigAnim();
		datas[34].animId = 35;
		datas[34].strFbxName = @"被喷火死亡";
		datas[34].strAnimName = @"BurnDeath";
		datas[34].animSpeedRate = 1f;
		datas[34].animFaceKey = new int[1];
		datas[34].animFaceKey[0] = 0;
		datas[34].animFaceValue = new string[1];
		datas[34].animFaceValue[0] = @"Normal02";
		map.Add(datas[34].animId, datas[34]);
		datas[35] = new ConfigAnim();
		datas[35].animId = 36;
		datas[35].strFbxName = @"被撞死亡";
		datas[35].strAnimName = @"DeathBump";
		datas[35].animSpeedRate = 0f;
		// Pairs 1 with Scare and 42 with Normal02. The second key differs between the two-pair
		// entries: 24, 20, 42 and 60.
		datas[35].animFaceKey = new int[2];
		datas[35].animFaceKey[0] = 1;
		datas[35].animFaceKey[1] = 42;
		datas[35].animFaceValue = new string[2];
		datas[35].animFaceValue[0] = @"Scare";
		datas[35].animFaceValue[1] = @"Normal02";
		map.Add(datas[35].animId, datas[35]);
		datas[36] = new ConfigAnim();
		datas[36].animId = 37;
		datas[36].strFbxName = @"被炸飞贴屏幕死亡";
		datas[36].strAnimName = @"Death2Screen";
		datas[36].animSpeedRate = 1f;
		// Same face values as animId 36 but with rate 1 and a second key of 60.
		datas[36].animFaceKey = new int[2];
		datas[36].animFaceKey[0] = 1;
		datas[36].animFaceKey[1] = 60;
		datas[36].animFaceValue = new string[2];
		datas[36].animFaceValue[0] = @"Scare";
		datas[36].animFaceValue[1] = @"Normal02";
		map.Add(datas[36].animId, datas[36]);
		datas[37] = new ConfigAnim();
		datas[37].animId = 38;
		datas[37].strFbxName = @"被电击死亡";
		datas[37].strAnimName = @"DeathElectric";
		datas[37].animSpeedRate = 0f;
		datas[37].animFaceKey = new int[1];
		datas[37].animFaceKey[0] = 0;
		datas[37].animFaceValue = new string[1];
		datas[37].animFaceValue[0] = @"Normal02";
		map.Add(datas[37].animId, datas[37]);
		datas[38] = new ConfigAnim();
		datas[38].animId = 39;
		datas[38].strFbxName = @"起跳倒立";
		datas[38].strAnimName = @"Jump2Handstand";
		datas[38].animSpeedRate = 1f;
		datas[38].animFaceKey = new int[1];
		datas[38].animFaceKey[0] = 0;
		datas[38].animFaceValue = new string[1];
		datas[38].animFaceValue[0] = @"Normal02";
		map.Add(datas[38].animId, datas[38]);
		datas[39] = new ConfigAnim();
		datas[39].animId = 40;
		datas[39].strFbxName = @"跑";
		datas[39].strAnimName = @"Run";
		datas[39].animSpeedRate = 1.2f;
		datas[39].animFaceKey = new int[1];
		datas[39].animFaceKey[0] = 0;
		datas[39].animFaceValue = new string[1];
		datas[39].animFaceValue[0] = @"Normal02";
		map.Add(datas[39].animId, datas[39]);
		datas[40] = new ConfigAnim();
		datas[40].animId = 41;
		datas[40].strFbxName = @"跳跃";
		datas[40].strAnimName = @"Jump";
		// 0.4 is the smallest nonzero rate in the table.
		datas[40].animSpeedRate = 0.4f;
		datas[40].animFaceKey = new int[1];
		datas[40].animFaceKey[0] = 0;
		datas[40].animFaceValue = new string[1];
		datas[40].animFaceValue[0] = @"Normal02";
		map.Add(datas[40].animId, datas[40]);
		datas[41] = new ConfigAnim();
		datas[41].animId = 42;
		datas[41].strFbxName = @"踉跄";
		datas[41].strAnimName = @"Stagger";
		datas[41].animSpeedRate = 0f;
		datas[41].animFaceKey = new int[1];
		datas[41].animFaceKey[0] = 0;
		datas[41].animFaceValue = new string[1];
		datas[41].animFaceValue[0] = @"";
		map.Add(datas[41].animId, datas[41]);
		datas[42] = new ConfigAnim();
		datas[42].animId = 43;
		datas[42].strFbxName = @"高空挥舞手脚";
		datas[42].strAnimName = @"Falling";
		datas[42].animSpeedRate = 0f;
		datas[42].animFaceKey = new int[1];
		datas[42].animFaceKey[0] = 0;
		datas[42].animFaceValue = new string[1];
		datas[42].animFaceValue[0] = @"";
		map.Add(datas[42].animId, datas[42]);
		datas[43] = new ConfigAnim();
		datas[43].animId = 44;
		datas[43].strFbxName = @"挥鞭";
		datas[43].strAnimName = @"SkillAtk";
		datas[43].animSpeedRate = 0f;
		datas[43].animFaceKey = new int[1];
		datas[43].animFaceKey[0] = 0;
		datas[43].animFaceValue = new string[1];
		datas[43].animFaceValue[0] = @"";
		map.Add(datas[43].animId, datas[43]);
		datas[44] = new ConfigAnim();
		datas[44].animId = 45;
		datas[44].strFbxName = @"无敌飞行起飞";
		datas[44].strAnimName = @"FlyForwardUp";
		datas[44].animSpeedRate = 1f;
		datas[44].animFaceKey = new int[1];
		datas[44].animFaceKey[0] = 0;
		datas[44].animFaceValue = new string[1];
		datas[44].animFaceValue[0] = @"";
		map.Add(datas[44].animId, datas[44]);
		datas[45] = new ConfigAnim();
		datas[45].animId = 46;
		datas[45].strFbxName = @"无敌飞行飞行中";
		datas[45].strAnimName = @"FlyForwardFly";
		datas[45].animSpeedRate = 1f;
		datas[45].animFaceKey = new int[1];
		datas[45].animFaceKey[0] = 0;
		datas[45].animFaceValue = new string[1];
		datas[45].animFaceValue[0] = @"";
		map.Add(datas[45].animId, datas[45]);
		datas[46] = new ConfigAnim();
		datas[46].animId = 47;
		datas[46].strFbxName = @"无敌飞行下落";
		datas[46].strAnimName = @"FlyForwardDown";
		// The only 0.5 rate in the table. The other flight entries, animIds 45, 46, 48 and 49, use
		// 1.
		datas[46].animSpeedRate = 0.5f;
		datas[46].animFaceKey = new int[1];
		datas[46].animFaceKey[0] = 0;
		datas[46].animFaceValue = new string[1];
		datas[46].animFaceValue[0] = @"";
		map.Add(datas[46].animId, datas[46]);
		datas[47] = new ConfigAnim();
		datas[47].animId = 48;
		datas[47].strFbxName = @"无敌飞行左滑";
		datas[47].strAnimName = @"FlyForwardTurnLeft";
		datas[47].animSpeedRate = 1f;
		datas[47].animFaceKey = new int[1];
		datas[47].animFaceKey[0] = 0;
		datas[47].animFaceValue = new string[1];
		datas[47].animFaceValue[0] = @"";
		map.Add(datas[47].animId, datas[47]);
		datas[48] = new ConfigAnim();
		// Last entry: animId 49 at index 48, the final slot of datas. A 50th entry would need the
		// array size raised to 50 first.
		datas[48].animId = 49;
		datas[48].strFbxName = @"无敌飞行右滑";
		datas[48].strAnimName = @"FlyForwardTurnRight";
		datas[48].animSpeedRate = 1f;
		datas[48].animFaceKey = new int[1];
		datas[48].animFaceKey[0] = 0;
		datas[48].animFaceValue = new string[1];
		datas[48].animFaceValue[0] = @"";
		// After this Add, map holds 49 keys, 1 through 49, each once.
		map.Add(datas[48].animId, datas[48]);
	}
	/// <summary>
	/// map is declared after the constructor but is still ready when the constructor runs, because
	/// every static field initializer executes before the static constructor body. Moving this
	/// initialization into the constructor after the Add calls would raise NullReferenceException
	/// on the first Add.
	/// </summary>
	public static Dictionary<int, ConfigAnim> map = new Dictionary<int, ConfigAnim>();
	/// <summary>
	/// Returns null, rather than throwing, for an id that was never added, such as 0 or 50 in the
	/// table as built, so callers must check the result. It searches map, not datas, and for ids 1
	/// to 49 returns the same object held at datas[key - 1].
	/// </summary>
	public static ConfigAnim GetByKey(int key)
	{
		ConfigAnim value;
		if (map.TryGetValue(key, out value))
			return value;
		return null;
	}
}
