/*
 * Emits ground particles from ground info, a position and rotation, an emission amount, speed
 * values and an impact strength.
 */
using UnityEngine;
using Pelnevia.Downhill.Tracks.Grounds;
using Pelnevia.Framework;

namespace Pelnevia.Downhill.Effects
{
public interface IGroundParticles
{
	void Emit(GroundInfo groundInfo, 
			  Vector3 position,
			  Quaternion rotation,
			  float emissionAmount, 
			  float velocityMagnitude, 
			  Vector2D velocity2D,
			  float impact);
}
}
