/// <summary>
/// The player's elves. An elf's id is also its item id: holding the item unlocks the elf. The
/// first elf comes with the game. The elf the player runs with is kept in the save.
/// </summary>
public class ElfMgr
{
	public const int FIRST_ELF_ID = 33001;

	public static bool IsUnLock(int elfId)
	{
		return elfId == FIRST_ELF_ID || PlayerItemManager.getItemNumById(elfId) > 0;
	}

	public static void SelectElfByElfId(int elfId)
	{
		GDM.GameData.CurrentElfId = elfId;
		GDM.SaveGameData();
	}
}
