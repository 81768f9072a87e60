using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Base of the save data: each kind is one XML file, named after its class, under
/// Application.persistentDataPath.
/// </summary>
public class SaveAble
{
    public void Save()
    {
        XmlSerializer serializer = new XmlSerializer(GetType());
        using (StreamWriter writer = new StreamWriter(GetPath(GetType())))
        {
            serializer.Serialize(writer, this);
        }
    }

    /// <summary>
    /// Null when nothing of this kind has been saved yet.
    /// </summary>
    public static T Load<T>() where T : SaveAble
    {
        string path = GetPath(typeof(T));
        if (!File.Exists(path))
        {
            return null;
        }
        XmlSerializer serializer = new XmlSerializer(typeof(T));
        using (StreamReader reader = new StreamReader(path))
        {
            return (T)serializer.Deserialize(reader);
        }
    }

    private static string GetPath(Type type)
    {
        return Path.Combine(Application.persistentDataPath, type.Name + ".xml");
    }
}
