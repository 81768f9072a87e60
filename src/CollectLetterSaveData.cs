/// <summary>
/// The letter collection: the letters of the elves' names (ConfigElfInitData.Letters, elf by elf in
/// table order) are collected one at a time, and what is collected is saved. In a run a letter box
/// may take a bean's place once the run has gone m_dFrequence since the last one.
/// </summary>
public class CollectLetterSaveData
{
    public static int m_dFrequence = 500;

    private static float m_dAddiveRunDistance;
    public static float AddiveRunDistance
    {
        set
        {
            m_dAddiveRunDistance = value;
            if (m_dAddiveRunDistance > m_dFrequence)
            {
                m_dAddiveRunDistance = 0;
                m_dEnoughDistance = true;
            }
        }
        get { return m_dAddiveRunDistance; }
    }
    public static bool m_dEnoughDistance;

    /// <summary>
    /// No letters in the first, guided run.
    /// </summary>
    public static bool ShouldGenerateLetter
    {
        get { return !GDM.GameData.mIsNewGame; }
    }

    /// <summary>
    /// The next letter to collect, or empty once every name is whole.
    /// </summary>
    public static string CaculateNextLetter()
    {
        ConfigElfInitData elf = CurrentElf();
        if (elf == null)
        {
            return string.Empty;
        }
        return elf.Letters[Collected(elf).Length].ToString();
    }

    public static void CollectLetter()
    {
        ConfigElfInitData elf = CurrentElf();
        if (elf == null)
        {
            return;
        }
        ActivitySaveData data = Data;
        data.m_arrActivityData[elf.ElfId] = Collected(elf) + elf.Letters[Collected(elf).Length];
        data.Save();
    }

    private static ActivitySaveData s_Data;
    private static ActivitySaveData Data
    {
        get
        {
            if (s_Data == null)
            {
                s_Data = SaveAble.Load<ActivitySaveData>() ?? new ActivitySaveData();
            }
            return s_Data;
        }
    }

    private static string Collected(ConfigElfInitData elf)
    {
        string collected;
        Data.m_arrActivityData.TryGetValue(elf.ElfId, out collected);
        return collected ?? string.Empty;
    }

    private static ConfigElfInitData CurrentElf()
    {
        foreach (ConfigElfInitData elf in ConfigElfInitData.datas)
        {
            if (Collected(elf).Length < elf.Letters.Length)
            {
                return elf;
            }
        }
        return null;
    }
}
