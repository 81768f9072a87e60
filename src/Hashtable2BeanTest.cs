/*
 * Builds an Aaa holding one Bbb at startup, turns it into a JSON string, decodes that string into
 * a Hashtable and rebuilds an Aaa from it, then logs the string.
 */
using UnityEngine;
using System.Collections;

public class Hashtable2BeanTest : MonoBehaviour {

	void Start () {

		Aaa aaa = new Aaa ();
		aaa.bbb = new Bbb[1];
		// Only this one element is created; every other array and string on both objects stays
		// null.
		aaa.bbb[0] =new Bbb();
		string jsonStr = Hashtable2Bean.toJsonString (aaa);
		Hashtable jsonHashtable = (Hashtable)MiniJSON2.jsonDecode (jsonStr);
		Aaa bean =(Aaa) Hashtable2Bean.toBean (jsonHashtable, typeof(Aaa));
		GlobalConfig.MyDebugLog (jsonStr, Log_Type.Normal);
	}

}
public class Aaa{
	public float id{ set;get;}
	public string name{set;get;}
	public float[] ids{ set;get;}
	public string[] names{set;get;}
	public Bbb[] bbb{set;get;}
}
public class Bbb{
	public int id2{ set;get;}
	public string name2{set;get;}
	public float[] ids2{ set;get;}
	public string[] names2{set;get;}
}
