/*
 * Holds Resources paths as constants; the icon folder ends in a slash, so a sprite name can be
 * appended directly.
 */
namespace Pelnevia.Downhill
{
    /// <summary>
    /// Paths below Resources.
    /// </summary>
    public static class ResourceCollection
    {
        public static class UI
        {
            public static class Sprites
            {
                public const string LeaderboardIconFolder = "UI/Sprites/LeaderboardIcons/";
            }
        }
    }
}
