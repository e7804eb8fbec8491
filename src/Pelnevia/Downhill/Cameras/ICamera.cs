/*
 * Common camera contract: Unity camera, transform, center, initialization and a post-effects
 * switch.
 */
using UnityEngine;
using Pelnevia.Downhill.Cameras.Modifier;

namespace Pelnevia.Downhill.Cameras
{
public interface ICamera
{
	Camera camera { get; }
    Transform transform { get; }
	Vector3 center { get; }

    void Initialize();

    void SetPostFX (bool enable);
}
}
