/*
 * Four empty virtual hooks that do nothing unless a subclass overrides them.
 */
using UnityEngine;

public class BaseReviveUI : MonoBehaviour
{
	public virtual void OnShow()
	{
	
	}
	
	public virtual void OnClickRevive()
	{
	
	}
	
	public virtual void OnClickClose()
	{
	
	}
	
	public virtual void OnClose()
	{
	
	}
}
