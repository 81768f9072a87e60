using UnityEngine;

/// <summary>
/// A Catmull-Rom spline through the points; the first and the last point only shape the ends, so
/// Interp(0) is the second point and Interp(1) the one before the last.
/// </summary>
public class CRSpline
{
    private Vector3[] pts;
    private int count;

    public CRSpline(ref Vector3[] pts, int count)
    {
        this.pts = pts;
        this.count = count;
    }

    public Vector3 Interp(float t)
    {
        int numSections = count - 3;
        int currPt = Mathf.Min(Mathf.FloorToInt(t * numSections), numSections - 1);
        float u = t * numSections - currPt;

        Vector3 a = pts[currPt];
        Vector3 b = pts[currPt + 1];
        Vector3 c = pts[currPt + 2];
        Vector3 d = pts[currPt + 3];

        return 0.5f * ((-a + 3f * b - 3f * c + d) * (u * u * u)
            + (2f * a - 5f * b + 4f * c - d) * (u * u)
            + (-a + c) * u
            + 2f * b);
    }
}
