using UnityEngine;
using System.Collections;

/// <summary>
/// Posts a request's fields to ServerURLConfig.ServerURL + route and hands the decoded answer
/// (a Hashtable) to the callback; null when no answer came in time.
/// </summary>
public class DatacontrollerMgr : MonoBehaviour
{
	private static DatacontrollerMgr instance;

	public static DatacontrollerMgr shareInstance()
	{
		if (instance == null)
		{
			GameObject go = new GameObject("DatacontrollerMgr");
			DontDestroyOnLoad(go);
			instance = go.AddComponent<DatacontrollerMgr>();
		}
		return instance;
	}

	public void PostMessage(string route, DelegatePesponse callBack, Hashtable data, bool showWaiting, float timeout = 12f)
	{
		StartCoroutine(Post(route, callBack, data, timeout));
	}

	IEnumerator Post(string route, DelegatePesponse callBack, Hashtable data, float timeout)
	{
		WWWForm form = new WWWForm();
		foreach (DictionaryEntry field in data)
		{
			form.AddField(field.Key.ToString(), System.Convert.ToString(field.Value));
		}
		WWW www = new WWW(ServerURLConfig.ServerURL + route, form);
		float startTime = Time.realtimeSinceStartup;
		while (!www.isDone && Time.realtimeSinceStartup - startTime < timeout)
		{
			yield return null;
		}

		Hashtable answer = null;
		if (www.isDone && string.IsNullOrEmpty(www.error))
		{
			answer = MiniJSON2.jsonDecode(www.text) as Hashtable;
		}
		www.Dispose();
		if (callBack != null)
		{
			callBack(answer);
		}
	}
}
