using UnityEngine;
using System.Collections;

/// <summary>
/// We need to load the game data before we load the scene. so we 'll create an object contain the preload data component,name 'PreLoadData'
/// </summary>
public class PreLoadData : MonoBehaviour{

    void Awake()
    {
        // Kept across scene loads so the child PreLoadBase components and the data they load
        // survive into later scenes.
        DontDestroyOnLoad(gameObject);

        // WaitForSeconds counts scaled time, so with timeScale 0 the wait below would never end.
        Time.timeScale = 1f;
    }

    IEnumerator WaitPreLoad() {
        ServerURLConfig.LoadLocalServerConfig();
        yield return new WaitForSeconds(0.1f);

        PreLoadBase[] arrPreLoadBase = gameObject.GetComponentsInChildren<PreLoadBase>();
               
        int cnt = arrPreLoadBase.Length;
        
        for(int i=0;i<cnt;i++)
        {
            arrPreLoadBase[i].LoadData();
        }
    }

    // Use this for initialization
    void Start () {
        // Started by name, so renaming WaitPreLoad stops preloading.
        StartCoroutine("WaitPreLoad");
    }

}
