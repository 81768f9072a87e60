/// <summary>
/// The player runs along the lanes; GameControl.CurrentMode holds it unless the player flies forward.
/// </summary>
public class RunningMode
{
    public static readonly RunningMode Instance = new RunningMode();
}
