/*
 * Records where a vehicle hit, its planar speed, and a force equal to speed magnitude times an
 * impact scale; speed 5 with scale 2 gives force 10.
 */
using UnityEngine;
using Pelnevia.Framework;

namespace Pelnevia.Downhill.Vehicle
{
public class Impact
{
	public Vector2D position;
	public Vector2D speed;
	public float force;

	public Impact(Vector3 position, Vector2D speed, float impactScale)
	{
		this.position = position;
		this.speed = speed;
		this.force = speed.magnitude * impactScale;
	}

	public Impact(Collision collision, Vector2D speed)
	{
		// Only the first contact point is used, and the hit collider must carry a VehicleHitZone
		// for its scale.
		position = collision.contacts[0].point;
		this.speed = speed;
        float impactScale = collision.collider.GetComponent<VehicleHitZone>().ImpactScale;
		this.force = speed.magnitude * impactScale;
	}
}
}
