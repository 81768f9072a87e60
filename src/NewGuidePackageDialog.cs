/// <summary>
/// The package offered by the guide box on the road: an elf package.
/// </summary>
public class NewGuidePackageDialog
{
	public const int GUIDE_SHOP_ID = 30006;
}
