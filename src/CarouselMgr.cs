/*
 * Rotates a banner through the carousel entries, one package icon at a time. Awake takes the
 * shared list, sorts it by displayid and picks the first showable entry. Update moves on when
 * ShopMgr.ShopData.IsGoodIdBoughtOverTime reports the shown good or its pause time passes, and a
 * successful purchase moves on too. Once no entry qualifies the banner hides for good, since
 * isShowItem is never set back to true.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarouselMgr : MonoBehaviour
{
	public List<CarouselData> carouselDataList;

	[SerializeField] UIGrid mGrid;
	[SerializeField] UISprite mPackageIcon;

	int 			mShopListIndex;
	CarouselData 	nowCarouselItem;
	bool  			isShowItem;

	uint 			currentTime;
	float			itemStartTime;
	bool 			findLock;

	void Awake() {
		// This is CarouselDataMgr's own list, so the sort below reorders it there as well.
		carouselDataList = CarouselDataMgr.Instance.m_CarouselDataList;
		itemStartTime = Time.time;
		// Starts at -1 so the first increment lands on index 0.
		mShopListIndex = -1;
		isShowItem = true;
		findLock = false;

		if (this.carouselDataList == null || carouselDataList.Count == 0) {
			HideCarousel();
		} else if (carouselDataList != null) 
		{
			GlobalConfig.MyDebugLog("carouselDataList is loaded",Log_Type.Normal);
			carouselDataList.Sort(new CarouselComparer());
			FindNextCarousel();
		}
	}


	public void FindNextCarousel () {
		if (!isShowItem) {
			HideCarousel();
			return;
		}

		if (!findLock) {
			findLock = true;
		} else {
			return;
		}

		int findLoop = 0;
		mShopListIndex += 1;
		mShopListIndex = mShopListIndex % carouselDataList.Count;
		nowCarouselItem = carouselDataList[mShopListIndex];
		// Tries each other entry at most once; with three entries all rejected, findLoop reaches 3
		// and the banner hides.
		while ((ShopMgr.ShopData.IsGoodIdBoughtOverTime(nowCarouselItem.goodsid) || !isInTime()) && findLoop < carouselDataList.Count) {

			findLoop += 1;
			mShopListIndex += 1;
			mShopListIndex = mShopListIndex % carouselDataList.Count;
			nowCarouselItem = carouselDataList[mShopListIndex];
		}
		if (findLoop >= carouselDataList.Count) {
			HideCarousel();
		} else {
			ShowNowCarousel();
		}

		findLock = false;
	}

	bool isInTime () {
		currentTime = ServerTime.Instance.CurrentTimeStamp;
		// Shows only strictly after the start and, unless the duration is 0, strictly before start
		// plus duration: start 1000 and duration 600 show from 1001 to 1599.
		if (currentTime > nowCarouselItem.displaystarttime) {
			if (nowCarouselItem.displaylasttime == 0 || currentTime < nowCarouselItem.displaystarttime + nowCarouselItem.displaylasttime) {
				return true;
			}
		}
		return false;
	}

	public void ShowNowCarousel () {
		itemStartTime = Time.time;
		NGUITools.SetActive(this.gameObject,true);

		mPackageIcon.spriteName = "Package" + nowCarouselItem.goodsid;
		mGrid.Reposition();

		int shopId = nowCarouselItem.goodsid;
		ConfigShop shopConfig = ConfigShop.GetByKey(shopId);
		if (shopConfig != null) {
			int productId = shopConfig.CodeIndex;
			ConfigProductInfo productInfo = ConfigProductInfo.GetByKey(productId);
			if (productInfo != null) {
				// Sends a tracking event on every rotation whose shop and product config rows both
				// exist.
				DsTrack.MyCustomEventFlow(117.ToString(), 20.ToString(), productInfo.CostID.ToString(), productInfo.CostPrice.ToString());
			}
		}
	}

	public void HideCarousel () {
		isShowItem = false;
		NGUITools.SetActive(this.gameObject, false);
        this.gameObject.SetActive(false);
		mGrid.Reposition();
	}

	void OnPurchaseShopItem(bool success)
	{
		if (success)
		{
			if(this.nowCarouselItem.goodsid > 0 )
			{
				UIMgr.Get<MainPage>(UIPage.MainPage).UpdateUI();
			}
			FindNextCarousel();
		}
	}

	public void OnClickCarousel()
	{
		int shopId = this.nowCarouselItem.goodsid;
		// Goods with an elf id open by that id, others by shop id; both report to
		// OnPurchaseShopItem.
		int elfId = ShopMgr.GetElfIdByShopId(shopId);
		if(elfId != -1 )
		{
			PackageInterface.OpenByElfId(elfId, OnPurchaseShopItem, CLICK_SOURCE.Carsoul);
		}else
		{
			PackageInterface.OpenByShopId(nowCarouselItem.goodsid, OnPurchaseShopItem, CLICK_SOURCE.Carsoul);
		}
	}

	void Update(){
		if (nowCarouselItem != null) {
			if (isShowItem && ShopMgr.ShopData.IsGoodIdBoughtOverTime (nowCarouselItem.goodsid)) {
				FindNextCarousel ();
			}

			// Pause time is in seconds of scaled game time, counted from the latest
			// ShowNowCarousel.
			if (Time.time - itemStartTime > nowCarouselItem.carouselpausetime) {
				FindNextCarousel ();
			}

		}
	}
}
