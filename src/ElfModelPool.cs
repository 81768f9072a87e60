using UnityEngine;

/// <summary>
/// Makes the elf models that the pages show: the elf's model prefab (ConfigElfInitData.Model) under
/// a parent, with an ElfModelController to play it. The caller puts a costume on it (SkinMgr).
/// </summary>
public class ElfModelPool
{
	public static readonly ElfModelPool Instance = new ElfModelPool();

	public ElfModelController CreatElfModel(int elfId, Transform parent, Vector3 localPos, Quaternion localRot, Vector3 localScale)
	{
		GameObject go = Object.Instantiate(Resources.Load(ConfigElfInitData.GetByKey(elfId).Model)) as GameObject;
		Transform t = go.transform;
		t.parent = parent;
		t.localPosition = localPos;
		t.localRotation = localRot;
		t.localScale = localScale;
		return go.AddComponent<ElfModelController>();
	}
}
