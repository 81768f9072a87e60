using UnityEngine;

/// <summary>
/// A page that UIMgr loads and keeps. Open shows it above the pages already open and refreshes it
/// (UpdateUI); Close hides it and reopens the page opened before it; CloseAndNoOpenPreWind only
/// hides it. Escape closes it unless the page says otherwise.
/// </summary>
public abstract class BaseUI : MonoBehaviour
{
	[SerializeField]
	private Camera mUICamera;

	public virtual float CameraDepth
	{
		get { return mUICamera.depth; }
		set { mUICamera.depth = value; }
	}

	public virtual void Open()
	{
		gameObject.SetActive(true);
		UIMgr.OnOpen(this);
		UpdateUI();
	}

	public virtual void Close()
	{
		gameObject.SetActive(false);
		UIMgr.OnClose(this, true);
	}

	public virtual void CloseAndNoOpenPreWind()
	{
		gameObject.SetActive(false);
		UIMgr.OnClose(this, false);
	}

	public abstract void UpdateUI();

	public virtual void OnEscape()
	{
		Close();
	}
}
