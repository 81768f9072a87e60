/// <summary>
/// The elf the revive screen last offered, 0 when none; the game result then offers its package.
/// </summary>
public class RevivePushCharacterMgr
{
	public static int m_dHasPushCharacterId = 0;
}
