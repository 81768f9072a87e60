using System;

/// <summary>
/// Real-money purchases. The SDK is asked to sell the product's billing code (CostID); the callback
/// gets true only when SkyNetSDKController reports that code paid, and false when it reports it
/// failed. Off Android there is no SDK, so nothing is reported and nothing is bought. A new
/// purchase replaces one still waiting.
/// </summary>
public class ThirdPaymentMgr
{
	private static string m_strCostId;
	private static Action<bool> m_kCallBack;

	/// <summary>
	/// discount is in percent: 100 is the full price.
	/// </summary>
	public static void PurchaseProduct(int productId, Action<bool> callBack, int methodId, int discount)
	{
		ConfigProductInfo product = ConfigProductInfo.GetByKey(productId);
		m_strCostId = product.CostID.ToString();
		m_kCallBack = callBack;
		SkyNetSDKController.PurchaseSuccessEvent -= OnPurchaseSuccess;
		SkyNetSDKController.PurchaseSuccessEvent += OnPurchaseSuccess;
		SkyNetSDKController.PurchaseFailedEvent -= OnPurchaseFailed;
		SkyNetSDKController.PurchaseFailedEvent += OnPurchaseFailed;
		SkyNet.PurchaseProduct(m_strCostId, methodId, discount / 100f);
	}

	private static void OnPurchaseSuccess(string featureId)
	{
		Finish(featureId, true);
	}

	private static void OnPurchaseFailed(string featureId)
	{
		Finish(featureId, false);
	}

	private static void Finish(string featureId, bool bought)
	{
		if (featureId != m_strCostId)
		{
			return;
		}
		Action<bool> callBack = m_kCallBack;
		m_strCostId = null;
		m_kCallBack = null;
		if (callBack != null)
		{
			callBack(bought);
		}
	}
}
