using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Creates the effect prefabs whose paths eEffectType's Descriptions hold, and puts them away for
/// reuse when their life is over, or when their type is recycled (a life of 0 or less lasts until
/// then).
/// </summary>
public class EffectControl : MonoBehaviour
{
	private static EffectControl instance;

	public static EffectControl Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject("EffectControl");
				DontDestroyOnLoad(go);
				instance = go.AddComponent<EffectControl>();
			}
			return instance;
		}
	}

	private Dictionary<eEffectType, List<GameObject>> mShowing = new Dictionary<eEffectType, List<GameObject>>();
	private Dictionary<eEffectType, List<GameObject>> mFree = new Dictionary<eEffectType, List<GameObject>>();

	private static List<GameObject> ListOf(Dictionary<eEffectType, List<GameObject>> lists, eEffectType type)
	{
		if (!lists.ContainsKey(type))
		{
			lists[type] = new List<GameObject>();
		}
		return lists[type];
	}

	/// <summary>
	/// Under a parent, position and rotation are local to it; without one they are world values.
	/// </summary>
	public void CreateEffect(eEffectType type, Transform parent = null, float lifeTime = 2f, Vector3 position = default(Vector3), Quaternion rotation = default(Quaternion))
	{
		List<GameObject> free = ListOf(mFree, type);
		GameObject effect;
		if (free.Count > 0)
		{
			effect = free[free.Count - 1];
			free.RemoveAt(free.Count - 1);
		}
		else
		{
			effect = Instantiate(Resources.Load(AndroidAdManager.GetEnumDes(type))) as GameObject;
		}
		if (rotation.x == 0f && rotation.y == 0f && rotation.z == 0f && rotation.w == 0f)
		{
			rotation = Quaternion.identity;
		}
		Transform trans = effect.transform;
		trans.parent = parent;
		trans.localPosition = position;
		trans.localRotation = rotation;
		effect.SetActive(true);
		ListOf(mShowing, type).Add(effect);
		if (lifeTime > 0f)
		{
			StartCoroutine(RecycleLater(type, effect, lifeTime));
		}
	}

	private IEnumerator RecycleLater(eEffectType type, GameObject effect, float lifeTime)
	{
		yield return new WaitForSeconds(lifeTime);
		Recycle(type, effect);
	}

	private void Recycle(eEffectType type, GameObject effect)
	{
		if (effect == null || !ListOf(mShowing, type).Remove(effect))
		{
			return;
		}
		effect.SetActive(false);
		effect.transform.parent = transform;
		ListOf(mFree, type).Add(effect);
	}

	public void RecycleEffect(eEffectType type)
	{
		foreach (GameObject effect in ListOf(mShowing, type).ToArray())
		{
			Recycle(type, effect);
		}
	}
}
