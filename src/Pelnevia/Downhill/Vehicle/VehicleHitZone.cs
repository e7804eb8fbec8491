/*
 * Serialized per-collider scale that Impact multiplies speed by to get force.
 */
using UnityEngine;


namespace Pelnevia.Downhill.Vehicle
{
public class VehicleHitZone : MonoBehaviour 
{
    [SerializeField]
    private float m_impactScale;

    public float ImpactScale { get { return m_impactScale; } }
}
}
