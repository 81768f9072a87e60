using UnityEngine;

/// <summary>
/// The runner: its lane, its point on the middle of the path, the elf model it runs as (whose bones
/// LinkPointsMgr finds) and the animation that model plays.
/// </summary>
[RequireComponent(typeof(PlayerProperty))]
public class PlayerView : MonoBehaviour
{
    public PlayerProperty mPlayerProperty;

    public eTrack_X_State mTrack_X_State = eTrack_X_State.Center;

    /// <summary>
    /// The player's point on the middle lane of the path; the lane offset is added to it.
    /// </summary>
    public Vector3 mCurrentPos;

    /// <summary>
    /// Where picked items fly to.
    /// </summary>
    public Transform pickItemPos;

    private GameObject mModel;
    private Animation mAnimation;
    private string mCurAnimName;
    private bool mCurAnimLoop;

    void Awake()
    {
        mAnimation = GetComponentInChildren<Animation>();
    }

    /// <summary>
    /// Puts the elf's model in place of the old one, dressed in the skin, and finds its bones.
    /// </summary>
    public void InitModel(int elfId, int skinId)
    {
        if (mModel != null)
        {
            Destroy(mModel);
        }
        mModel = AddModel(ConfigElfInitData.GetByKey(elfId).Model, transform);
        AddModel(ConfigElfSkin.GetByKey(skinId).SkinPath, mModel.transform);
        mAnimation = mModel.GetComponent<Animation>();

        if (LinkPointsMgr.Instance != null)
        {
            LinkPointsMgr.Instance.Init(mModel);
        }
    }

    private GameObject AddModel(string path, Transform parent)
    {
        GameObject go = Instantiate(Resources.Load(path)) as GameObject;
        Transform t = go.transform;
        t.parent = parent;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        return go;
    }

    /// <summary>
    /// Puts a new model into the state the old one was in: it plays the current animation.
    /// </summary>
    public void UpdateCharacterstate()
    {
        if (!string.IsNullOrEmpty(mCurAnimName))
        {
            PlayAnim(mCurAnimName, mCurAnimLoop, false, 0f);
        }
    }

    public void PlayAnim(string animName, bool loop, bool crossFade, float fadeLength)
    {
        mCurAnimName = animName;
        mCurAnimLoop = loop;
        if (mAnimation == null)
        {
            return;
        }

        mAnimation[animName].wrapMode = loop ? WrapMode.Loop : WrapMode.Once;
        if (crossFade)
        {
            mAnimation.CrossFade(animName, fadeLength);
        }
        else
        {
            mAnimation.Play(animName);
        }
    }
}
