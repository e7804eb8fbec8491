/*
 * Contract for camera motion: register targets and soft limits, blend overrides in and out over a
 * blend time, and advance with UpdateCamera. Initialize takes a callback that is handed a float
 * target distance.
 */
using UnityEngine;
using System;
using Pelnevia.Downhill.Cameras.Modifier;

namespace Pelnevia.Downhill.Cameras
{
public interface ICameraMovement
{
	float ViewDirection { get; set; }

	void Initialize(Action<float> targetDistanceUpdateCallback);

    void AddTarget(ICameraTarget value);
    void RemoveTarget(ICameraTarget value);

	void AddSoftLimit(SoftLimit limit);
	void RemoveSoftLimit(SoftLimit limit);

	void Override(CameraModifierParameters parameter, float blendTime);
    void Override(Transform replacementCamera, float maxInfluence, float blendTime);
	void ResetOverride(float blendTime, int resetFlags);

	void UpdateCamera();
}
}
