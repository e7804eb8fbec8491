namespace Pelnevia.Downhill
{
    public static class ParameterCollection
    {
        /// <summary>
        /// Distance along x between two route previews in the menu.
        /// </summary>
        public const float MENU_ROUTE_PREVIEW_DISTANCE = 100.0f;
    }
}
