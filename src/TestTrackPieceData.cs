/*
 * Instantiates a random object from an inspector list; Start publishes the component as the static
 * Instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class TestTrackPieceData : MonoBehaviour {

    public List<Object> mRoadDatas;
    public static TestTrackPieceData Instance;

    void Start()
    {
        Instance = this;
    }

    public GameObject GetTrackObj()
    {
        // The upper bound is exclusive, so any index 0 to Count-1; a non-GameObject entry returns
        // null.
        int dId = Random.Range(0, mRoadDatas.Count); 
        return GameObject.Instantiate(mRoadDatas[dId]) as GameObject;
    }
}
