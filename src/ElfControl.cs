/*
 * Makes this object trail the player and manages one elf instance under mElfRoot. While mIsFollow
 * is set, Update moves this object part of the way toward the player's local position each frame
 * and copies the player's rotation. ShowElf creates the elf on its first call and only reactivates
 * it after that. HideElf, playAnim and stopAnim act on that instance and do nothing before it
 * exists.
 */
using UnityEngine;

public class ElfControl : MonoBehaviour {
    public const string PATH_ELF = "Prefabs/Elf/";
    public Transform mPlayer;
    public Transform mElfRoot;
    public GameObject mElfObj;
    public float mFollowSpeed;


    public bool mIsFollow = true;
    Transform currTransform;
    Transform playerTransform;

    // Use this for initialization
    void Start() {
        currTransform = this.transform;
        playerTransform = mPlayer.transform;
    }

    // Update is called once per frame
    void Update() {
        if (!mIsFollow) {
            return;
        }

        Vector3 aim = playerTransform.localPosition ;
        Vector3 cu = currTransform.localPosition;
        // Example: with mFollowSpeed 5 and 0.02 s per frame, this object closes 10% of the
        // remaining gap; a product of 1 or more snaps it to the player.
        cu = Vector3.Lerp(cu, aim, mFollowSpeed * Time.deltaTime);

        currTransform.localPosition = cu;
        currTransform.localRotation = playerTransform.localRotation;
    }



    int currShowElfId = 0;
    public void ShowElf() {
        if (mElfObj == null) {
            currShowElfId = 0;
            mElfObj = getElfObjByID(currShowElfId);
        }
        mElfObj.SetActive(true);
    }

    /// <summary>
    /// Loads the prefab from a fixed path and parents the copy to mElfRoot at zero offset, no
    /// rotation and unit scale.
    /// </summary>
    private GameObject getElfObjByID(int elfID) {
        string path = "Prefabs/Elf/MiRuiSi@Fly";
        GameObject o = GameObject.Instantiate(Resources.Load(path)) as GameObject;
        Transform t = o.transform;
        t.parent = mElfRoot;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;

        return o;
    }


    public void HideElf() {
        if (mElfObj != null) {
            mElfObj.SetActive(false);
        }
    }





    public void stopAnim() {
        if (mElfObj == null) {
            return;
        }

        Animation elfAnim = mElfObj.GetComponent<Animation>();
        elfAnim.Stop();
    }

    public void playAnim() {
        if (mElfObj == null) {
            return;
        }

        Animation elfAnim = mElfObj.GetComponent<Animation>();
        elfAnim.Play();
    }
}
