namespace Pelnevia.Downhill
{
    public static class LayerCollection
    {
        /// <summary>
        /// Collides with track region triggers only.
        /// </summary>
        public const int TrackRegionCheckerLayer = 8;
    }
}
