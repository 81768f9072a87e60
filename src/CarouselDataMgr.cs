/*
 * Fetches the carousel list from the server and keeps it in m_CarouselDataList for CarouselMgr.
 * LoadData posts the request, and DelegateCarouselConfig turns the reply's data.circleNotice array
 * into CarouselData objects, replacing earlier contents.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Filled from JSON by property name; a displaylasttime of 0 means the display window has no end.
/// </summary>
public class CarouselData : IBaseDataObject
{
	public int displayid {get;set;}
	public int goodsid	 {get;set;}
	public string goodsname {get;set;}
	public uint displaystarttime {get;set;}
	public uint displaylasttime {get;set;}
	public int carouselpausetime {get;set;}
}


public class CarouselComparer : IComparer<CarouselData>
{
	/// <summary>
	/// Orders by ascending displayid; a null on either side counts as equal after logging.
	/// </summary>
	public int Compare(CarouselData c1, CarouselData c2) {
		if (c1 == null || c2 == null) {
			GlobalConfig.MyDebugLog("compare object is null.",Log_Type.Normal);
			return 0;
		}

		if (c1.displayid < c2.displayid) {
			return -1;
		} else if (c1.displayid > c2.displayid) {
			return 1;
		}
		return 0;
	}
}

public class CarouselDataMgr : PreLoadBase
{
	private static CarouselDataMgr instance = null;
	public static CarouselDataMgr Instance
	{
		get { 
			if (null == instance) { 
				// Stays null if no object has the component, and each later access searches again.
				return instance ?? (instance = GameObject.FindObjectOfType (typeof(CarouselDataMgr)) as CarouselDataMgr); 
			} 
			return instance;
		}
	}


	private string Carousel_Url = "common/circleNotice";

	public List<CarouselData> m_CarouselDataList;




	public override void LoadData()
	{
		
		// Operator builds send no request and keep the list as it is.
		if(SkyNet.IsOperatorVersion()) return;

		Hashtable ht = new Hashtable();
		DatacontrollerMgr.shareInstance().PostMessage(Carousel_Url,DelegateCarouselConfig,ht,false,12);
	}

	private void DelegateCarouselConfig (Hashtable ht){
		if (ht == null) {
			GlobalConfig.MyDebugLog("got not response from server for carousel config.",Log_Type.Error);
			return;
		}
		int errorCode = int.Parse(ht ["error_code"].ToString());
		// Any non-zero error_code leaves the list unchanged.
		if (errorCode == 0) {
			JSONReader json = new JSONReader();
			
			ServerTime.Instance.checkServerTime(ht["server_time"].ToString());
			if (ht["data"] != null) {
				Hashtable tempData = (Hashtable)ht["data"];
				if (tempData != null) {
					ArrayList arrList = (ArrayList)tempData["circleNotice"];
					if (arrList != null) {
						// The list is cleared only when circleNotice is present, so a reply
						// without it keeps the old entries.
						if(this.m_CarouselDataList==null){
							this.m_CarouselDataList = new List<CarouselData>();
						}else{
							this.m_CarouselDataList.Clear();
						}
						ArrayList tempList = json.GetArrayFromRawArrayWithType(arrList,typeof(CarouselData));
						if(tempList!=null && tempList.Count>0){
							foreach(CarouselData item in tempList){
								// Null entries from the converter are dropped.
								if( item != null ){
									this.m_CarouselDataList.Add (item);
								}
							}
						}
					}
				}
			}
		}
	}
}
