/*
 * Toggles mask sprites: deactivating a mask opens its slot, and activating it closes the slot
 * again.
 */
using UnityEngine;

public class PokedexMask : MonoBehaviour {

    public UISprite[] masks;
    public void OpenAll()
    {
        for (int i = 0; i < masks.Length; ++i)
        {
            masks[i].gameObject.SetActive(false);
        }
    }
    public void CloseAll()
    {
        for (int i = 0; i < masks.Length; ++i)
        {
            masks[i].gameObject.SetActive(true);
        }
    }

    public void OpenIndex(string index)
    {
        // The index arrives as one-based text, so "1" opens masks[0].
        int s = int.Parse(index) - 1;
        masks[s].gameObject.SetActive(false);
    }

}
