/*
 * Holds a static reference to the most recently awoken instance and fills a table of attachment
 * transforms found by bone name under a model. Awake must run before GetLinkPoint returns anything
 * but null, and Init must run before the slots hold looked-up bones.
 */
using UnityEngine;

public class LinkPointsMgr : MonoBehaviour {

    private static LinkPointsMgr instance;

    /// <summary>
    /// Eight slots indexed by casting a LinkPoints value to int; Init writes seven of them.
    /// </summary>
    public Transform[] linkPoints = new Transform[8];

    public static LinkPointsMgr Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Use this for initialization. Initializes singleton instance
    /// </summary>
    void Awake()
    {
        // Each Awake overwrites this, so with several instances the last one to wake is used.
        instance = this;
    }

    public void Init(GameObject go = null)
    {
        if(null == go)
        {
            // With no argument, bones are searched under this component's own object.
            go = gameObject;
        }
        
        linkPoints[(int)LinkPoints.top] = Utils.GetChildByName("Bip001 HeadNub", go);
        linkPoints[(int)LinkPoints.bottom] = Utils.GetChildByName("Bip001 Footsteps", go);
        linkPoints[(int)LinkPoints.center] = Utils.GetChildByName("Bip001 Spine1", go);
        linkPoints[(int)LinkPoints.leftHand] = Utils.GetChildByName("Bip001 L Finger11", go);
        linkPoints[(int)LinkPoints.rightHand] = Utils.GetChildByName("Bip001 R Finger11", go);
        linkPoints[(int)LinkPoints.leftFoot] = Utils.GetChildByName("Bip001 L Toe0", go);
        linkPoints[(int)LinkPoints.rightFoot] = Utils.GetChildByName("Bip001 R Toe0", go);
    }

    /// <summary>
    /// Returns a link point transform of the specified point.
    /// </summary>
    public static Transform GetLinkPoint (LinkPoints point = LinkPoints.center)
    {
        // Returns null rather than throwing when no instance has woken yet.
        if(null == instance)
        {
            return null;
        }

        return instance.linkPoints[(int)point];
    }
	
}
