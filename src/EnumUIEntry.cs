/*
 * Links UI pages and boss items to prefab path strings by attaching a System.ComponentModel
 * DescriptionAttribute to each enum member. The enum value itself is only an integer, so getting
 * the path back means reading the attribute from the member's field through reflection. The number
 * and the path are independent of each other: changing a path string leaves the member's value
 * unchanged.
 */
using System.ComponentModel;

public enum UIPage
{
    /// <summary>
    /// MainPage is explicitly 0 and every later member adds one, ignoring blank lines. So
    /// WinWithModulePage is 1, NguiParticlePage is 3 and TurnTablePage is 45, and inserting a page
    /// shifts the number of every page below it.
    /// </summary>
    [Description("Prefabs/UI/MainPage")] MainPage = 0,
    [Description("Prefabs/UI/Demo/WinWithModulePage")] WinWithModulePage,
    [Description("Prefabs/UI/DialogPage")] DialogPage,

    [Description("Prefabs/UI/Demo/NGUI_Particle_Page")] NguiParticlePage,
    [Description("Prefabs/UI/HeroPage")] HeroUI,
    [Description("Prefabs/UI/ElfPage")] ElfUI,
    [Description("Prefabs/UI/Shop/ShopPage")] ShopPage,
    [Description("Prefabs/UI/Rank/RankUI")] RankUI,
    [Description("Prefabs/UI/GameResult/NewGameResultUI")] GameResult,
    [Description("Prefabs/UI/GamePlay/BaseGamingUI")] BaseInGameUI,
    [Description("Prefabs/UI/Revive/ReviveUI")] ReviveUI,
    [Description("Prefabs/UI/SignAward/SignAwardUI")] SignAwardUI,
    [Description("Prefabs/UI/EmailUI/EmailUI")] Email,
    [Description("Prefabs/UI/GainItemDialog/GainItemDialog")] GainItemDialog,
    [Description("Prefabs/UI/Rename/RenameDialog")] RenameDialog,
    [Description("Prefabs/UI/Setting/Setting")] SettingUI,
    [Description("Prefabs/UI/Waiting/WaitingPage")] WaitingPage,
    [Description("Prefabs/UI/GuidePage")] GuidePage,
    [Description("Prefabs/UI/GuideNotAllow")] GuideNotAllow,
    [Description("Prefabs/UI/NextDay/NextDayPkgPage")] NextDayUI,
    [Description("Prefabs/UI/PackageDialog/PackageDialogPanel")] PackageDialog,
    [Description("Prefabs/UI/PreWar/PrewarDialogPanel")]PrewarUIMgr,
    [Description("Prefabs/UI/Pokedex/PokedexPage")] PokedexPage,
    [Description("Prefabs/UI/Pokedex/PokedexResultPage")] PokedexResultPage,
    [Description("Prefabs/UI/NextDay/Next24PkgPage")] Next24PkgPage,
    [Description("Prefabs/UI/Rank/UploadUserInfo")] UploadUserInfo,
    [Description("Prefabs/UI/Rank/ActivityRuleInfo")] ActivityRuleInfo,
    [Description("Prefabs/UI/Friend/Friend")] Friend,
    [Description("Prefabs/UI/PetPage")] PetUI,
    [Description("Prefabs/UI/ThirdPayment/ThirdPaymentDialog")] ThirdPaymentDialog,
    [Description("Prefabs/UI/Pet/PetGetPage")] PetGetPage,
    [Description("Prefabs/UI/MoJiAd/MoJiAdDialog")] MoJiAdDialog,
    [Description("Prefabs/UI/MonthCard/MonthCardPanel")] MonthCard,
    [Description("Prefabs/UI/Activity/ActivityUI")] Activity,
    [Description("Prefabs/UI/Box/BoxUIPage")] BoxUIPage,
    [Description("Prefabs/UI/DragonBoat/DragonBoatPanel")] DragonBoatPanel,
    [Description("Prefabs/UI/UnLockElf/UnLockElfPage")] UnLockElfPage,
    [Description("Prefabs/UI/PackageDialog/DiscountMiuSiPackage")] DiscountMiuSiPackage,
    [Description("Prefabs/UI/Revive/MoneyReviveUI")] MoneyReviveUI,
    [Description("Prefabs/UI/NewPackageDialog/NewPackageDialogPanel")]NewPackageDialogPanel,
    [Description("Prefabs/UI/TrailElf/TrailElfPanel")]TrailElfPanel,
    [Description("Prefabs/UI/Lottery/LotteryPanel")]Lottery,
    [Description("Prefabs/UI/GamePause/GamePausePanel")]GamePause,
    [Description("Prefabs/UI/MaxLevel/MaxLevelPanel")]MaxLevelPanel,
    [Description("Prefabs/UI/NotEnoughDialogPage")]NotEnoughDialogPage,
    [Description("Prefabs/UI/TurnTable/TurnTablePage")]TurnTablePage,
}


public enum eBossItemType
{
    /// <summary>
    /// The seven items take the values 0 to 6 in listed order.
    /// </summary>
    [Description("Prefabs/Boss/BossScope")] BossScope,
    [Description("Prefabs/Boss/BossWarningItem")] BossWarningItem,
    [Description("Prefabs/Boss/PlayerWeaponItem")] PlayerWeaponItem,
    [Description("Prefabs/Boss/BossFireLightingItem")] BossFireLightingItem,
    [Description("Prefabs/Boss/BossFireMissileItem")] BossFireMissileItem,
    [Description("Prefabs/Boss/BossSkillEFireLightingItem")] BossSkillEFireLightingItem,
    [Description("Prefabs/Boss/PlayerFireMissileItem")] PlayerFireMissileItem,
    /// <summary>
    /// Max has no Description, so a path lookup on it finds no attribute. Its value, 7, equals the
    /// number of items above it.
    /// </summary>
    Max,
}
