/// <summary>
/// The collecting event of the runs (red packets): m_collectItemId is the item collected, 0 while no
/// event names one.
/// </summary>
public class ChampionshipMgr
{
    public static readonly ChampionshipMgr Instance = new ChampionshipMgr();

    public int m_collectItemId;
}
