using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Runs the coroutines of picked items that fly to the player's panel before they count: a point
/// multiplier sets the score ratio, and a mystery card adds to the run's cards, FLY_TIME seconds
/// after the pick.
/// </summary>
public class IEnumeratorTool : MonoBehaviour
{
    public const float FLY_TIME = 0.5f;

    private static IEnumeratorTool instance;

    public static IEnumeratorTool Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("IEnumeratorTool");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<IEnumeratorTool>();
            }
            return instance;
        }
    }

    public void FlyItem(GameObject item, int multi)
    {
        StartCoroutine(Fly(() => GameControl.Instance.mPlayerProperty.pointRatioMgr.SetLv(multi)));
    }

    public void FlyCard(GameObject card)
    {
        StartCoroutine(Fly(() => GameControl.Instance.mPlayerProperty.MysteryCard.Value++));
    }

    IEnumerator Fly(Action onArrive)
    {
        yield return new WaitForSeconds(FLY_TIME);
        onArrive();
    }
}
