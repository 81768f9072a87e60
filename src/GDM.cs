[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]

/// <summary>
/// The game's saves. Each is read from its file on first use, or made fresh when there is none,
/// and written back by the Save calls.
/// </summary>
public static class GDM
{
    private static GameData s_GameData;
    private static LocalFriendData s_LocalFriendData;
    private static DailyQuestSaveData s_DailyQuestSaveData;
    private static DragonBoatSaveData s_DragonBoatSaveData;
    private static PokedexData s_PokedexData;

    public static GameData GameData
    {
        get
        {
            if (s_GameData == null)
            {
                s_GameData = SaveAble.Load<GameData>() ?? new GameData();
            }
            return s_GameData;
        }
    }

    public static LocalFriendData LocalFriendData
    {
        get
        {
            if (s_LocalFriendData == null)
            {
                s_LocalFriendData = SaveAble.Load<LocalFriendData>() ?? new LocalFriendData();
            }
            return s_LocalFriendData;
        }
    }

    public static DailyQuestSaveData DailyQuestSaveData
    {
        get
        {
            if (s_DailyQuestSaveData == null)
            {
                s_DailyQuestSaveData = SaveAble.Load<DailyQuestSaveData>();
                if (s_DailyQuestSaveData == null)
                {
                    s_DailyQuestSaveData = new DailyQuestSaveData();
                    s_DailyQuestSaveData.Init();
                }
            }
            return s_DailyQuestSaveData;
        }
    }

    public static DragonBoatSaveData DragonBoatSaveData
    {
        get
        {
            if (s_DragonBoatSaveData == null)
            {
                s_DragonBoatSaveData = SaveAble.Load<DragonBoatSaveData>() ?? new DragonBoatSaveData();
            }
            return s_DragonBoatSaveData;
        }
    }

    public static PokedexData PokedexData
    {
        get
        {
            if (s_PokedexData == null)
            {
                s_PokedexData = SaveAble.Load<PokedexData>();
                if (s_PokedexData == null)
                {
                    s_PokedexData = new PokedexData();
                    s_PokedexData.Init();
                }
            }
            return s_PokedexData;
        }
    }

    public static void SaveGameData()
    {
        GameData.Save();
    }

    public static void SaveDailyQuestData()
    {
        DailyQuestSaveData.Save();
    }

    public static void SaveDragonBoatData()
    {
        DragonBoatSaveData.Save();
    }

    public static void SavePokedexData()
    {
        PokedexData.Save();
    }

    public static void SaveAll()
    {
        SaveGameData();
        LocalFriendData.Save();
        SaveDailyQuestData();
        SaveDragonBoatData();
        SavePokedexData();
    }

    /// <summary>
    /// Forgets what has been read, so the next use reads the files again, as a restarted game does.
    /// </summary>
    internal static void Reset()
    {
        s_GameData = null;
        s_LocalFriendData = null;
        s_DailyQuestSaveData = null;
        s_DragonBoatSaveData = null;
        s_PokedexData = null;
    }
}
