/// <summary>
/// Derives from SaveAble and holds one serializable dictionary mapping integer keys to uint values.
/// </summary>
public class DiscountSaveData : SaveAble
{
	public SerializableDictionary<int, uint> m_arrDiscountPackageSaveTime = new SerializableDictionary<int, uint>();
}
