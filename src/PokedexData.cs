using System.Collections.Generic;

/// <summary>
/// The card album: pieces held of each unlocked card, the activated cards and the pieces gained.
/// </summary>
public class PokedexData : SaveAble
{
    public SerializableDictionary<int, List<string>> Unlocks = new SerializableDictionary<int, List<string>>();
    public List<int> activeList = new List<int>();
    public VarInt Count = new VarInt();

    /// <summary>
    /// A new album has the cards that need no other card unlocked.
    /// </summary>
    public void Init()
    {
        for (int i = 0; i < ConfigElfhandbook.datas.Length; i++)
        {
            if (ConfigElfhandbook.datas[i].CollectRequire == 0)
            {
                Unlocks.Add(ConfigElfhandbook.datas[i].ElfhandbookID, new List<string>());
            }
        }
    }
}
