/*
 * Bakes a track piece's revive lane and path points from a prefab's marker children into local
 * space, then answers position and length queries along that path. CreateData must run first,
 * since LinkSelf, GetVecs, the gizmo drawing and the distance queries read the arrays it fills.
 * Prefabs named with the qux prefix get their points resampled through CRSpline.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrackpieceDefinedData : MonoBehaviour
{
    public bool mHasRevivePos = true;

    /// <summary>
    /// Path points in the prefab root's local space, ordered by child name; CreateSpline may
    /// replace the array with resampled points.
    /// </summary>
    public Vector3[] mLocalPaths;
    public Quaternion[] mLocalRotation;
    /// <summary>
    /// World euler angles of the last path point at bake time; LinkSelf applies them as a rotation
    /// local to this piece.
    /// </summary>
    public Vector3 mVcRotition;

    public eTrack_X_State mReviveTrackXState;
    public string prefabName = string.Empty;

    public bool m_bCanFlyOver = true;

    private int ICompareName(Transform src,Transform des)
    {
        return src.name.CompareTo(des.name);
    }
    public void CreateData(GameObject prefab)
    {
        // Taken from this instance's name, not the prefab's: an instance named Road(Clone) gives
        // Road_prefab.
        prefabName = this.transform.name.Replace("(Clone)", string.Empty) + "_prefab";
        // Markers are checked in the order center, left, right; only the first one found is used
        // and destroyed.
        if (prefab.transform.Find("center") != null)
        {
            mHasRevivePos = true;
            mReviveTrackXState = eTrack_X_State.Center;
            GameObject.DestroyImmediate(prefab.transform.Find("center").gameObject);
        }
        else if (prefab.transform.Find("left") != null)
        {
            mHasRevivePos = true;
            mReviveTrackXState = eTrack_X_State.Left;
            GameObject.DestroyImmediate(prefab.transform.Find("left").gameObject);
        }
        else if (prefab.transform.Find("right") != null)
        {
            mHasRevivePos = true;
            mReviveTrackXState = eTrack_X_State.Right;
            GameObject.DestroyImmediate(prefab.transform.Find("right").gameObject);
        }
        else
        {
            mHasRevivePos = false;
        }

        Transform path = prefab.transform.Find("path_default");
        if (null == path)
        {
            // Without a path marker, the path arrays keep their previous values and the qux
            // resampling is skipped.
            return;
        }

        List<Transform> path_point = new List<Transform>();
        int child_count = path.childCount;
        for (int i = 0; i < child_count; i++)
        {
            path_point.Add(path.GetChild(i));
        }
        // Sorting by name string means child names, not hierarchy order, set the point order; p10
        // sorts before p2.
        path_point.Sort(ICompareName);

        mLocalPaths = new Vector3[child_count];
        mLocalRotation = new Quaternion[child_count];
        for (int i = 0; i < child_count; i++)
        {
            Vector3 path_pos = path_point[i].position;
            mLocalPaths[i] = prefab.transform.InverseTransformPoint(path_pos);

            Quaternion path_rotation = path_point[i].rotation;
            mLocalRotation[i] = Quaternion.Inverse(prefab.transform.rotation) * path_rotation;

            if (i >= child_count - 1)
            {
                mVcRotition = path_point[i].rotation.eulerAngles;
            }
        }

        // A name with no underscore is compared whole.
        int index = prefab.name.IndexOf("_", 0);
        string name_prefix = index < 0 ? prefab.name : prefab.name.Remove(index, prefab.name.Length - index);
        if (name_prefix == "qux")
        {
            CreateSpline();
        }

        GameObject.DestroyImmediate(path.gameObject);
    }

    private void CreateSpline()
    {
        // With exactly 3 points there are no inner spans, so count is 0 and only the first and
        // last points remain.
        if (mLocalPaths.Length > 2)
        {
            int nCount = mLocalPaths.Length;
            CRSpline crSpline = new CRSpline(ref mLocalPaths, nCount);

            // Yields 5 samples per inner span minus one; for 6 points, 3 spans give 15 samples
            // plus 2 end slots.
            int nSpans = nCount - 3;
            int count = nSpans * 5;

            Vector3[] new_paths = new Vector3[count + 2];

            // Starts exactly on the original first point, as the end below ends on the last one.
            new_paths[0] = mLocalPaths[0];
            for (int i = 1; i <= count; i++)
            {
                // t steps from 1/count up to exactly 1, so new_paths[count] holds the spline's end
                // point.
                float t = (float)i / (float)count;
                new_paths[i] = crSpline.Interp(t);
            }

            new_paths[count + 1] = mLocalPaths[nCount - 1];

            mLocalPaths = new_paths;
        }
    }

    public void LinkSelf(Transform trans)
    {
        Transform old_trans = trans.parent;
        // Parenting first makes the local rotation relative to this piece; restoring the old
        // parent afterwards keeps the world pose set here.
        trans.parent = this.transform;
        trans.position = this.transform.TransformPoint(mLocalPaths[mLocalPaths.Length - 1]);
        trans.localRotation = Quaternion.Euler(mVcRotition);
        trans.parent = old_trans;
        trans.localScale = Vector3.one;
    }

    public Vector3 GetVecs( int index )
    {
        return this.transform.TransformPoint(mLocalPaths[index]);
    }


    private void OnDrawGizmos()
    {
        for (int i = 0; i < mLocalPaths.Length - 1; i++)
        {
            Gizmos.color = (i % 2 == 0) ? Color.red : Color.green;
            Gizmos.DrawLine(GetVecs(i) + Vector3.up * 1f, GetVecs(i + 1) + Vector3.up * 1f);

        }
    }
   
    /// <summary>
    /// For points (0,0,0),(0,0,4),(3,0,4) and dis 5, the first span uses 4, leaving 1 on the
    /// second: (1,0,4) with dir (1,0,0).
    /// </summary>
    public Vector3 GetLocalPosByDistance(float dis,out Vector3 dir)
    {
        dir = Vector3.zero;
        Vector3 from = mLocalPaths[0];
        for (int i = 1; i < mLocalPaths.Length; i++)
        {
            Vector3 to = mLocalPaths[i];
            float len = Vector3.Distance(from, to);
            if (dis <= len)
            {
                dir = (to - from).normalized;
                return from + dir * dis;
            }

            dis -= len;
            from = to;
            if ( i >= mLocalPaths.Length - 1 )
            {
                // Past the end, the last point is returned with dir left at zero.
                return to;
            }
        }
        // Reached only when mLocalPaths holds a single point.
        return Vector3.zero;
    }

    public float GetTotalPathLength()
    {
        float totalLength = 0.0f;
        for (int i = 0; i < mLocalPaths.Length; i++)
        {
            // Clamping makes the final iteration measure the last point against itself, adding
            // zero.
            int next = Mathf.Min(mLocalPaths.Length - 1, i + 1);
            totalLength += Vector3.Distance(mLocalPaths[i], mLocalPaths[next]);
        }
        return totalLength;
    }
}
