using UnityEngine;

/// <summary>
/// Dresses an elf model in one of its costumes (ConfigElfSkin.SkinPath), in place of the one it
/// wore.
/// </summary>
public class SkinMgr
{
	private const string SKIN_NODE = "Skin";

	public static void SetSkin(GameObject model, int elfId, int skinId)
	{
		ConfigElfSkin skin = ConfigElfSkin.GetByKey(skinId);
		if (skin == null || skin.ElfID != elfId)
		{
			GlobalConfig.MyDebugLog("SkinMgr: " + skinId + " is no costume of elf " + elfId, Log_Type.Error);
			return;
		}
		Transform old = model.transform.Find(SKIN_NODE);
		if (old != null)
		{
			Object.Destroy(old.gameObject);
		}
		GameObject go = Object.Instantiate(Resources.Load(skin.SkinPath)) as GameObject;
		go.name = SKIN_NODE;
		Transform t = go.transform;
		t.parent = model.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
	}
}
