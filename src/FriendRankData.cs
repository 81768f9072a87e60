/// <summary>
/// A player in the friend rank, as the friend server sends it: the player and the place.
/// </summary>
public class FriendRankData : FriendData
{
	public int rank { get; set; }
}
