/*
 * Plays a loading bar. After a 0.15-second wait, a pTween value v feeds a material float and moves
 * a flash marker along the bar. When the tween finishes, the "Game" scene loads asynchronously.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
    public Material mProgressMat;
    public Transform mProgressTrans;
    public Transform mFlashTrans;
    public Transform mFlashRootTrans;

	// Use this for initialization
	void Start () {
        mFlashRootTrans.gameObject.SetActive(false);
        // The bar material starts at zero, so the bar begins empty.
        mProgressMat.SetFloat("_node_4040", 0);
        StartCoroutine(Progress());
	}

    void EndProgress()
    {
        Application.LoadLevelAsync("Game");
    }

    IEnumerator Progress()
    {
        yield return new WaitForSeconds(0.150f);
        StartMoveProgress();
    }

    void StartMoveProgress()
    {
        float size = mProgressTrans.localScale.x;
        float loadX = 0;
        // EndProgress is passed as the completion callback.
        StartCoroutine(pTween.To(3, delegate(float v)
        {
            // The flash is shown once v passes 0.2 and hidden again from 0.95 on.
            if (mFlashRootTrans.gameObject.activeSelf == false && v > 0.2f)
            {
                mFlashRootTrans.gameObject.SetActive(true);
            }
            // The marker x is v times the bar's scale in the root's local space; for example, v
            // 0.5 with scale 4 gives x 2.
            loadX = v * size;
            mFlashTrans.position = mFlashRootTrans.TransformPoint(new Vector3(loadX, 0, 0));
            mProgressMat.SetFloat("_node_4040", v);
            if (v >= 0.95f)
            {
                mFlashRootTrans.gameObject.SetActive(false);
            }
        }, EndProgress));
    }
}
