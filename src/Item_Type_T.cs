/// <summary>
/// ConfigItem.ItemType values looked for by kind.
/// </summary>
public enum Item_Type_T
{
    InGameProp = (int)PLAYER_ITEM_TYPE.IN_GAME_PROP,
}
