/*
 * Clears the input and shows the panel; confirming hides it and sends the typed text to
 * EmailNetwork's award request.
 */
using UnityEngine;

public class CDKeyDialog : MonoBehaviour 
{
	[SerializeField] private UIInput mInputBox;

	public void OpenCDKeyPanel()
	{
		mInputBox.value = string.Empty;
		gameObject.SetActive(true);
	}

	public void OnClickSureBtn()
	{
		gameObject.SetActive(false);
		EmailNetwork.s_Instance.RequestCDKeyAward(mInputBox.value);
	}


}
