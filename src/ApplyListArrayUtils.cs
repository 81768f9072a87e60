using System;
using System.Collections;

public class ApplyListArrayUtils
{
	/// <summary>Calls action with each item of the list, in order.</summary>
	public static void ApplyAllItem<T>(ArrayList list, Action<T> action)
	{
		foreach (object item in list)
			action((T)item);
	}
}
