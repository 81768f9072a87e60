/*
 * Per-road component with the road's index and a map from child transforms to integers; Clear
 * empties the map.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrackPoolData : MonoBehaviour {

    //道路自身的编号.
    public int roadIndex = 0;
    public Dictionary<Transform, int> mDicPoolChildData = new Dictionary<Transform,int>();

    public void Clear()
    {
        mDicPoolChildData.Clear();
    }
}
