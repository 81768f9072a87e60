/*
 * Data holder pairing an index and a name with a length.
 */
using UnityEngine;

public class MeshInfo
{
    public int index;
    public string name;
    public int len;
}
