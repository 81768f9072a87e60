/// <summary>
/// Has the same shape as ActivitySaveData: a SaveAble holding one int-to-string serializable
/// dictionary.
/// </summary>
public class DragonBoatSaveData : SaveAble
{
	public SerializableDictionary<int, string> m_arrActivityData = new SerializableDictionary<int, string>();
}
