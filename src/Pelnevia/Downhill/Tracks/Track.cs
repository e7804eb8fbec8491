using UnityEngine;

namespace Pelnevia.Downhill.Tracks
{
    /// <summary>
    /// A track's terrain: its material with the ground map, the grounds the map stands for and
    /// its size. The track's position is the terrain's corner.
    /// </summary>
    public class Track : MonoBehaviour
    {
        public Material terrainMaterial;
        public string[] grounds;
        public TerrainSize terrainSize = TerrainSize.Tiny_50m_1x1;
    }
}
