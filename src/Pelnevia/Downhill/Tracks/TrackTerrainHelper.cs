namespace Pelnevia.Downhill.Tracks
{
    public static class TrackTerrainHelper
    {
        private const int TILE_SIZE = 50;

        /// <summary>
        /// The terrain's width and height in metres: 50 m a tile.
        /// </summary>
        public static void GetTerrainSize(TerrainSize terrainSize, out int width, out int height)
        {
            width = (int)terrainSize * TILE_SIZE;
            height = (int)terrainSize * TILE_SIZE;
        }
    }
}
