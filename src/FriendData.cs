/// <summary>
/// A player as the friend server sends it.
/// </summary>
public class FriendData : IBaseDataObject
{
    public string uid { get; set; }
    public string nickname { get; set; }
    public int head { get; set; }
    public int topScore { get; set; }
}
