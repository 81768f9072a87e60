/// <summary>
/// Puts the game's icons on sprites: an item shows its ConfigItem.ItemIcon, a player's head (a
/// skin id) the icon of the skin's item.
/// </summary>
public class AtlasManager
{
	private const int DEFAULT_HEAD_ITEM_ID = 37001;

	public static readonly AtlasManager s_Instance = new AtlasManager();

	/// <summary>
	/// An unknown item leaves the sprite as it was. bPixelPerfect sizes the sprite to its icon; the
	/// fixed-size list cells turn it off.
	/// </summary>
	public void SetItemIconById(int itemId, UISprite sprite, bool bPixelPerfect = true)
	{
		ConfigItem item = ConfigItem.GetByKey(itemId);
		if (item == null)
		{
			GlobalConfig.MyDebugLog("AtlasManager: no icon for item " + itemId, Log_Type.Error);
			return;
		}
		sprite.spriteName = item.ItemIcon;
		if (bPixelPerfect)
		{
			sprite.MakePixelPerfect();
		}
	}

	public void SetHeadPic(int head, UISprite sprite)
	{
		ConfigElfSkin skin = ConfigElfSkin.GetByKey(head);
		SetItemIconById(skin != null ? skin.ItemID : DEFAULT_HEAD_ITEM_ID, sprite, false);
	}
}
