// Stand-in for NGUI's helpers: NGUITools (SetActive, AddChild, FindInParents), NGUIMath
// (CalculateRelativeWidgetBounds) and RealTime (time that runs on while Time.timeScale is 0).
using UnityEngine;

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        if (go != null) go.SetActive(state);
    }

    /// <summary>A copy of the prefab as a child of parent, at its origin, unrotated, unscaled, on its layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab);
        Transform t = go.transform;
        t.parent = parent.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        go.layer = parent.layer;
        return go;
    }

    /// <summary>The first T on the transform's object or one of its ancestors.</summary>
    public static T FindInParents<T>(Transform trans) where T : Component
    {
        return trans.GetComponentInParent<T>();
    }
}

public static class NGUIMath
{
    /// <summary>
    /// The box, in the local space of trans, that holds every active, enabled widget on it and below
    /// it; a zero box when there is none.
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform trans)
    {
        bool any = false;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        foreach (UIWidget w in trans.GetComponentsInChildren<UIWidget>())
        {
            if (!w.enabled) continue;
            for (int i = 0; i < 4; i++)
            {
                Vector3 corner = new Vector3((i % 2 == 0 ? -0.5f : 0.5f) * w.width, (i < 2 ? -0.5f : 0.5f) * w.height, 0f);
                Vector3 p = trans.InverseTransformPoint(w.transform.TransformPoint(corner));
                if (any) b.Encapsulate(p);
                else { b = new Bounds(p, Vector3.zero); any = true; }
            }
        }
        return b;
    }
}

public static class RealTime
{
    public static float time { get { return Time.unscaledTime; } }
    public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
