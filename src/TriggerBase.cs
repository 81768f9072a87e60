/*
 * Base for string-data triggers; defaults return empty and ignore input.
 */
using UnityEngine;

public class TriggerBase : MonoBehaviour {

    public virtual string GetStringData() { return string.Empty; }
    public virtual void SetStringData(string args) { }
}
