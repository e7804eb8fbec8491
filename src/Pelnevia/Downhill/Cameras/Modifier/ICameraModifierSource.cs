/*
 * A camera modifier source: its parameters and an influence computed from a position.
 */
using UnityEngine;

namespace Pelnevia.Downhill.Cameras.Modifier
{
public interface ICameraModifierSource
{
	float UpdateInfluence(Vector3 position);
	CameraModifierParameters Parameter { get; }
}
}
