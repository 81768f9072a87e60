/// <summary>
/// Item ids of the props a player can use during a run.
/// </summary>
public enum Item_Type
{
    MagnetTool = 41001,
    ShieldTool = 41002,
    PointChargeTool = 41003,
}
