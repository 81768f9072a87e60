using UnityEngine;
using System.IO;

/// <summary>
/// It's for the game object that inherit MonoBehaviour load data from local..
/// </summary>
/// <remarks>Date Created : 21/04/2015</remarks>
public class PreLoadBase : MonoBehaviour {
    /// <summary>
    /// load data function called when the object is loaded
    /// </summary>
    public virtual void LoadData() {
    }

    //save files in the different platform
    protected string GetFullSaveFilePath(string strPath) {
        //in the app data sandbox
        string strFullFilePath = Application.persistentDataPath + Path.DirectorySeparatorChar + strPath;

        // strPath is appended as given, so it must be relative; Unity keeps persistentDataPath
        // writable on each platform.
        return strFullFilePath;
    }
}
