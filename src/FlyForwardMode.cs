/// <summary>
/// The player flies forward over the roads; while GameControl.CurrentMode holds it, beans near the
/// player fly to it without a magnet.
/// </summary>
public class FlyForwardMode
{
    public static readonly FlyForwardMode Instance = new FlyForwardMode();
}
