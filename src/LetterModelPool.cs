using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The letter models shown in letter boxes, from Resources PATH_LETTER + name; a recycled letter is
/// kept hidden under the pool and handed out again for the same name.
/// </summary>
public class LetterModelPool : MonoBehaviour
{
    public const string PATH_LETTER = "Prefabs/Letter/";

    private static LetterModelPool instance;

    public static LetterModelPool Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("LetterModelPool");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<LetterModelPool>();
            }
            return instance;
        }
    }

    private Dictionary<string, List<Transform>> mFree = new Dictionary<string, List<Transform>>();

    private List<Transform> FreeOf(string letterName)
    {
        if (!mFree.ContainsKey(letterName))
        {
            mFree[letterName] = new List<Transform>();
        }
        return mFree[letterName];
    }

    /// <summary>
    /// Position and rotation are local to the parent, turned further by eulerAngles; an all-zero
    /// rotation is no rotation.
    /// </summary>
    public LetterModelController CreateLetter(string letterName, Transform parent, Vector3 position, Quaternion rotation, Vector3 eulerAngles)
    {
        List<Transform> free = FreeOf(letterName);
        Transform letter;
        if (free.Count > 0)
        {
            letter = free[free.Count - 1];
            free.RemoveAt(free.Count - 1);
        }
        else
        {
            letter = (Instantiate(Resources.Load(PATH_LETTER + letterName)) as GameObject).transform;
        }
        if (rotation.x == 0f && rotation.y == 0f && rotation.z == 0f && rotation.w == 0f)
        {
            rotation = Quaternion.identity;
        }
        letter.parent = parent;
        letter.localPosition = position;
        letter.localRotation = rotation * Quaternion.Euler(eulerAngles);
        letter.gameObject.SetActive(true);
        return letter.GetComponent<LetterModelController>();
    }

    public void RecycleLetter(Transform letter, string letterName)
    {
        letter.gameObject.SetActive(false);
        letter.parent = transform;
        FreeOf(letterName).Add(letter);
    }
}
