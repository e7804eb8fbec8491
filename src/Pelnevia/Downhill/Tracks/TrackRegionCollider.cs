using UnityEngine;

namespace Pelnevia.Downhill.Tracks
{
    /// <summary>
    /// On a track's region trigger: the track the region belongs to.
    /// </summary>
    public class TrackRegionCollider : MonoBehaviour
    {
        public Track track;
    }
}
