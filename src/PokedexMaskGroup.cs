/*
 * Given 3 or 6, activates the matching one of two mask groups, hides the other, and returns it.
 */
using UnityEngine;

public class PokedexMaskGroup : MonoBehaviour {

    public PokedexMask[] groups;

    public PokedexMask GetGroup(int num)
    {
        if (num == 3)
        { 
            groups[0].gameObject.SetActive(true);
            groups[1].gameObject.SetActive(false);
            return groups[0];
        }
        else if(num == 6)
        {
            groups[0].gameObject.SetActive(false);
            groups[1].gameObject.SetActive(true);
            return groups[1];
        }
        else
        {
            // Other values leave both groups as they were and return null.
            return null;
        }
    }

}
