/*
 * Shows a payment header with a title, a discount label and a rotating shrink sprite, and passes
 * its stored payment id to an optional callback on click.
 */
using UnityEngine;

public class PaymentTopBar : MonoBehaviour 
{
	[SerializeField] private UILabel mPaymentTitle;
	[SerializeField] private UILabel mDiscountLabel;
	
	private System.Action<int> m_kOnClickAct;
	private int m_iPaymentId;
	[SerializeField] private UISprite mShrink;
	[SerializeField] private GameObject mDiscountObj;

	public void OpenMe(int paymentId,string paymentTitle,int discount,bool Shrink,System.Action<int> onClick = null)
	{
		m_iPaymentId = paymentId;
		NGUITools.SetActive(gameObject,true);
		mPaymentTitle.text = paymentTitle;
		// Multiples of ten are divided by ten, so 80 shows "8折" while 85 shows "85折".
		mDiscountLabel.text = discount % 10 == 0 ? discount / 10 + "折" : discount + "折";
		m_kOnClickAct = onClick;
		// The discount badge shows only below 100 and is hidden at 100 or more.
		NGUITools.SetActive(mDiscountObj,discount < 100);
		mShrink.transform.localRotation = Shrink ? Quaternion.identity : Quaternion.Euler(0f,0f,90f);
	}

	public void CloseMe()
	{
		NGUITools.SetActive(gameObject,false);
	}

	public void OnClick()
	{
		if(m_kOnClickAct != null)
			m_kOnClickAct(m_iPaymentId);
	}
}
