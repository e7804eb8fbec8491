/*
 * What a camera reads from something it follows: position, look-at, forward, depth-of-field point,
 * speed, priority and two distances.
 */
using UnityEngine;

namespace Pelnevia.Downhill.Cameras
{
public interface ICameraTarget
{
	Vector3 position { get; }
	Vector3 lookAt { get; }
	Vector3 forward { get; }
	Vector3 dofPosition { get; }
	float velocity { get; }
	CameraTargetPriority cameraTargetPriority { get; }
	float cameraLockOnDistance { get; }
	float cameraIgnoreDistance { get; }
}
}
