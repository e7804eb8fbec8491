namespace Pelnevia.Downhill
{
    /// <summary>
    /// Names of the game's events.
    /// </summary>
    public static class EventCollection
    {
        public const string OnRouteChanged = "OnRouteChanged";
        public const string OnModGroupListUpdated = "OnModGroupListUpdated";
        public const string OnSceneLeft_SceneMenu = "OnSceneLeft_SceneMenu";
        public const string OnQualityLevelChanged = "OnQualityLevelChanged";
        public const string OnSwitchInputType_Gamepad = "OnSwitchInputType_Gamepad";

        public const string UICOMMAND_ON_SHOW_STARTUP = "UICOMMAND_ON_SHOW_STARTUP";
        public const string UICOMMAND_ON_CONFIRM = "UICOMMAND_ON_CONFIRM";
        public const string UICOMMAND_ON_CANCEL = "UICOMMAND_ON_CANCEL";
    }
}
