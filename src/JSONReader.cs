using System;
using System.Collections;

/// <summary>
/// Decoded JSON tables (MiniJSON2) onto the beans the server's answers carry.
/// </summary>
public class JSONReader
{
	public ArrayList GetArrayFromRawArrayWithType(ArrayList rawArray, Type type)
	{
		ArrayList list = new ArrayList();
		foreach (object item in rawArray)
			list.Add(GetObjectFromHashtableWithType((Hashtable)item, type));
		return list;
	}

	public object GetObjectFromHashtableWithType(Hashtable table, Type type)
	{
		return Hashtable2Bean.toBean(table, type);
	}
}
