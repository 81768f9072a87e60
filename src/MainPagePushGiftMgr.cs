/*
 * Keeps a weighted list of shop ids and picks one to offer, or 0 for none. InitPushData turns the
 * config string into (id, weight) pairs, and InitData stores them with the percent chance.
 * GetNeedPushShopId rolls that chance and then calls GetRandomId. GetRandomId drops ids already
 * bought, or already unlocked elves, and draws one of the rest in proportion to its weight.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MainPagePushGiftMgr 
{
	private static int PUSH_RANDOM_VALUE = 100;	
	
	public static List<KeyValuePair<int,int>> m_arrPushList = null;
	
	public static void InitData(Push_Gift_Struct item)
    {   
       m_arrPushList = InitPushData(item); 
       PUSH_RANDOM_VALUE = item.push_prop;
	}

  	/// <summary>
  	/// This is the same percent roll as the end-of-run version but with no distance or revive
  	/// check; it returns 0 on a new game or a failed roll.
  	/// </summary>
  	public static int GetNeedPushShopId()
  	{	
                if (!GDM.GameData.mIsNewGame) 
                {
					int rand = UnityEngine.Random.Range(0,100);
					if(rand >= PUSH_RANDOM_VALUE)
					{
						return 0;
					}

                    return GetRandomId(m_arrPushList);
                }                            
            
            return 0;
  	}
  	
  	/// <summary>
  	/// bElfId switches the filter from shop purchases to elf unlocks, so the Keys must then be elf
  	/// ids; a null or empty list returns 0.
  	/// </summary>
  	public  static int GetRandomId(List<KeyValuePair<int,int>> arrPushGift,bool bElfId = false)
  	{
  		if(arrPushGift == null || arrPushGift.Count <= 0)
  		{
  			return 0;
  		}
  		
  		List<KeyValuePair<int,int>> arrUnBoughtPushGift = new List<KeyValuePair<int,int>> ();
  		
  		for(int i = 0;i < arrPushGift.Count;i++)
  		{
  			if(bElfId == true)
  			{
  				if(ElfMgr.IsUnLock(arrPushGift[i].Key) == false)
  				{
  					arrUnBoughtPushGift.Add(arrPushGift[i]);  					
  				}
  			}
  			else
  			{
  				if(ShopMgr.ShopData.IsGoodIdBoughtOverTime(arrPushGift[i].Key) == false)
  				{
  					arrUnBoughtPushGift.Add(arrPushGift[i]);
  				}	
  			}
  		}
  		
  		int totalProb = 0;
  		for(int j = 0;j < arrUnBoughtPushGift.Count;j++)
  		{
  			totalProb += arrUnBoughtPushGift[j].Value;
  		}
  		
  		// If every remaining weight is 0, Range(0,0) gives 0 and no entry is picked.
  		int sample  = UnityEngine.Random.Range(0,totalProb);
  		
  		int sampleIndex = -1;
  		for(int k = 0;k < arrUnBoughtPushGift.Count;k++)
  		{
  			// Weights 50 and 15: samples 0-49 pick the first. Sample 60 drops to 10 and picks the
  			// second.
  			if(sample >= arrUnBoughtPushGift[k].Value)
  			{
  				sample -= arrUnBoughtPushGift[k].Value;
  			}
  			else
  			{
  				sampleIndex = k;
  				break;
  			}
  		}
  		
  		// -1 when no unbought entry remains or every remaining weight is 0.
  		return sampleIndex >= 0 ? arrUnBoughtPushGift[sampleIndex].Key : 0; 
  	}
  	
  	public  static List<KeyValuePair<int,int>> InitPushData(Push_Gift_Struct item)
  	{
  		List<KeyValuePair<int,int>> arrPushGift = new List<KeyValuePair<int,int>>();							 //10002_50|10012_15
		// Entries are split on ';', so "10002_50;10012_15" gives (10002,50) and (10012,15), and a
		// bare "10002" gets weight 50.
		string[] arrList = item.list.Split(';');
		foreach(var strEntry in arrList){
			if(strEntry.Contains("_"))
			{
				string[] arrIdWeight = strEntry.Split('_');
				// An entry with more than one '_' is logged and skipped; int.Parse throws on
				// non-numeric text, including an empty entry.
				if(arrIdWeight != null && arrIdWeight.Length == 2)
				{
					arrPushGift.Add (new KeyValuePair<int,int>(int.Parse(arrIdWeight[0]),int.Parse(arrIdWeight[1])));					
					
				}else
				{
					GlobalConfig.MyDebugLog("the push gift data of gameResultpushGift is wrong...",Log_Type.Error);
				}
					
			}else{
				//Normal probability is 50%
				arrPushGift.Add (new KeyValuePair<int,int>(int.Parse(strEntry),50));						
			}
		}  		
  		
  		return arrPushGift;
  	}
}
