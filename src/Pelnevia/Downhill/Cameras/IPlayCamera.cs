/*
 * Gameplay camera contract extending ICamera with heading get and set, shake and fatigue effects,
 * and target, soft-limit and override methods whose signatures match ICameraMovement, so an
 * implementation can hand them straight through.
 */
using UnityEngine;
using Pelnevia.Downhill.Cameras.Modifier;

namespace Pelnevia.Downhill.Cameras
{
public interface IPlayCamera : ICamera
{
	float GetViewDirection();
	void SetViewDirection(float headingRotation);

	void Shake(float intensity, float duration);
    void FatiqueFX (float strength);

	void AddTarget(ICameraTarget target);
	void RemoveTarget(ICameraTarget target);

	void AddSoftLimit(SoftLimit limit);
	void RemoveSoftLimit(SoftLimit limit);

	void Override(CameraModifierParameters parameter, float blendTime);
    void Override(Transform replacementCamera, float maxInfluence, float blendTime);
	void ResetOverride(float blendTime, int resetFlags);
}
}
