/*
 * Names the commands of an FTUE sequence: activating or deactivating city buildings, city tiles,
 * map tiles and UI elements, pressing buttons and toggles, showing or removing PUDs, animations
 * and rewards, switching gesture monitoring and UI blocking, opening scenes, and waiting. Values
 * are explicit, so adding a member needs its own distinct number.
 */
namespace MileRa
{
    public enum FTUECommandTypes
    {
        ActivateCityBuilding = 1574459739,
        ActivateCityTile = 433245674,
        ActivateMapTile = 354967612,
        ActivateUIElement = 1601157326,
        /// <summary>
        /// The IfAvailable and Fake variants are separate members with their own values, not flags
        /// added to the base command.
        /// </summary>
        ActivateUIElementIfAvailable = 1489477101,
        AnimateBetweenPoints = 1412263727,
        CloseDialogPages = -1834445538,
        CompleteFTUEPhase = 1693634804,
        DeactivateCityBuilding = 352913701,
        DeactivateCityTile = -1967167508,
        DeactivateMapTile = 1904081841,
        DisableGestureMonitor = -491604634,
        DisableUIBlocking = 1995448459,
        EnableGestureMonitor = -1121700620,
        EnableUIBlocking = 1654974163,
        OpenScene = -2037039116,
        OnItemDrop = 485373950,
        PressUIButton = 550222042,
        PressUIButtonFake = 1272454111,
        PressUIButtonIfAvailable = -1966048648,
        PressUIToggle = 1059567980,
        ResetMapState = 1231280716,
        RemoveButtonHighlight = -308901976,
        RemoveStaticPUD = 1924417936,
        SlideUIArea = -242049743,
        ScrollToUIElement = 1106214891,
        ShowAdvancePUD = 1592496933,
        ShowFusionAnimation = 1663719233,
        ShowQuestReward = 1726367966,
        ShowStaticPUD = -2054215500,
        ShowUIElement = -2120027786,
        /// <summary>
        /// Test has the same value as FTUETypes.Test.
        /// </summary>
        Test = 286616647,
        WaitForSeconds = 1632103300,
        WaitForPhaseComplete = 262268658,
    }
}
