// Stand-in for NGUI's UIGrid: lays its active children out in cells, left to right and then down.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    /// <summary>Cells per line; 0 keeps every child on one line.</summary>
    public int maxPerLine = 0;
    /// <summary>Set to lay the children out on the next Update.</summary>
    public bool repositionNow = false;

    void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        Reposition();
    }

    /// <summary>The first active child sits at the grid's origin; each next one a cell to the right,
    /// and after maxPerLine cells a new line starts one cell lower.</summary>
    public void Reposition()
    {
        int x = 0, y = 0;
        foreach (Transform t in transform)
        {
            if (!t.gameObject.activeSelf) continue;
            t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
    }
}
