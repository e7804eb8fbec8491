using UnityEngine;
using Pelnevia.Downhill.Tracks;
using Pelnevia.Downhill.Tracks.Grounds;
using Pelnevia.Downhill.SaveGame.Parameter;
using Pelnevia.Framework.Constants;

namespace Pelnevia.Downhill.Vehicle
{
/// <summary>
/// Tracks which track region the object is in and feeds ground map UVs to every sibling that needs
/// ground info.
/// </summary>
public class TrackRegionChecker : MonoBehaviour
{
    GroundInfo m_groundInfo;

    Transform m_transform;
    float m_invDeltaX;
    float m_invDeltaZ;
    float m_minX;
    float m_minZ;
    Vector2 m_uv = Vector2Constant.zero;

    void Start()
    {
        m_transform = transform;
        // Only check for regions, not for other types of collisions
        gameObject.layer = LayerCollection.TrackRegionCheckerLayer;

        // There may be multiple ground entities, that can react independently
        IRequiredGroundInfo[] grounds = transform.parent.GetComponentsInChildren<IRequiredGroundInfo>();
        // All of them share the same ground info instance
        m_groundInfo = new GroundInfo();
        // All receivers share one GroundInfo, so a single update reaches all of them.
        for (int i = 0; i < grounds.Length; ++i)
            grounds[i].groundInfo = m_groundInfo;
    }

    void OnTriggerEnter(Collider other)
    {
        // Every trigger on this layer must have a TrackRegionCollider, otherwise this line throws.
        Track track = other.GetComponent<TrackRegionCollider>().track;
        m_groundInfo.SetNewTrack(track.terrainMaterial, track.grounds);

        // Calculate initial UV position based on terrain size and position
        Vector3 trackPosition = track.transform.position;

        int width, height;
        TrackTerrainHelper.GetTerrainSize(track.terrainSize, out width, out height);

        // The track origin is the UV origin, and UV 1 lies one terrain width or height further
        // along.
        m_minX = trackPosition.x;
        m_minZ = trackPosition.z;
        // A terrain width or height of 0 would make these infinite.
        m_invDeltaX = 1.0f / width;
        m_invDeltaZ = 1.0f / height;
    }

    /// <summary>
    /// UVs outside 0..1 are passed on as they are; before the first trigger the min and inverse
    /// deltas are still 0, so the UV stays 0.
    /// </summary>
    void Update()
    {
        // Sample and set new ground map data sampled at current position
        CalculateUVPosition(m_transform.position);
        m_groundInfo.SetSamplePosition(m_uv);
    }

    void CalculateUVPosition(Vector3 pos)
    {
        m_uv.x = (pos.x - m_minX) * m_invDeltaX;
        m_uv.y = (pos.z - m_minZ) * m_invDeltaZ;
    }
}
}
