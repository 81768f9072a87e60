/// <summary>
/// A spring on a road that throws the player up; a fly-forward may not come down on a road that has
/// one.
/// </summary>
public class SpringJumpTigger : TriggerBase
{
}
