using UnityEngine;

namespace Pelnevia.Downhill.Tracks.Grounds
{
    /// <summary>
    /// What lies under a vehicle: the current track's ground map and grounds, and where on the
    /// map (UV) the vehicle is.
    /// </summary>
    public class GroundInfo
    {
        public Material terrainMaterial { get; private set; }
        public string[] grounds { get; private set; }
        public Vector2 samplePosition { get; private set; }

        public void SetNewTrack(Material terrainMaterial, string[] grounds)
        {
            this.terrainMaterial = terrainMaterial;
            this.grounds = grounds;
        }

        public void SetSamplePosition(Vector2 uv)
        {
            samplePosition = uv;
        }
    }
}
