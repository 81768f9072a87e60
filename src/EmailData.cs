/// <summary>
/// Plain data shapes for a mail message and for the prize a received mail grants. The JSON reader
/// maps these properties to the matching field names.
/// </summary>
public class EmailData : IBaseDataObject
{
    public int id { get; set; }
    public string title { get; set; }
    public string content { get; set; }
    public int leave_time { get; set; }
    public int prize_id { get; set; }
    public int prize_count { get; set; }
    public int send_time { get; set; }
    public int mail_type { get; set; }
    public int index { get; set; }
}

public class RecvEmailData : IBaseDataObject
{
    public int prize_id { get; set; }
    public int prize_count { get; set; }
}
