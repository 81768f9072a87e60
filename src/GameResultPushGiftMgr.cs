/*
 * Chooses a shop id to offer when a run ends, or 0 for none. InitData parses the configured
 * id/weight list through MainPagePushGiftMgr.InitPushData and stores the percent chance.
 * GetNeedPushShopId prefers the revive character's shop item while that character is still locked.
 * Otherwise, for runs of at least 1000 meters, it rolls that chance and draws a weighted id.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameResultPushGiftMgr 
{
	/// <summary>
	/// Percent chance of an offer; until InitData runs it stays 100, so every roll passes.
	/// </summary>
	private static int PUSH_RANDOM_VALUE = 100;	
	
	public static List<KeyValuePair<int,int>> m_arrPushList = null;
	
	public static void InitData(Push_Gift_Struct item)
    {   
       m_arrPushList = MainPagePushGiftMgr.InitPushData(item); 
       PUSH_RANDOM_VALUE = item.push_prop;
	}
	
	/// <summary>
    /// order1:push revive character
    /// order2:push low price things
    /// </summary>
    public static int GetNeedPushShopId(float dRunMeters) 
    {
       if (!GDM.GameData.mIsNewGame ) 
       {               	
			if(RevivePushCharacterMgr.m_dHasPushCharacterId != 0 && !SkyNet.IsOperatorVersion() && !ElfMgr.IsUnLock(RevivePushCharacterMgr.m_dHasPushCharacterId))
			{
				return ShopMgr.GetShopIdByElfId(RevivePushCharacterMgr.m_dHasPushCharacterId);						            
			}  
			else if(dRunMeters>=1000)
			{ 			
				// Range gives 0-99; a value of 30 offers for rolls 0..29, so 30 in 100, and 0
				// never offers.
				int rand = UnityEngine.Random.Range(0,100);
				if(rand >= PUSH_RANDOM_VALUE)
				{
					return 0;
				}
						
	            return MainPagePushGiftMgr.GetRandomId (m_arrPushList);
			}     
       }	
       
       return 0;  
	}
}
