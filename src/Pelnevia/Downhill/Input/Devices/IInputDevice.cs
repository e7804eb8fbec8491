/*
 * Contract for one input device: initialize it with a Rewired player and transform getters, poll
 * with UpdateInput, then read steering, acceleration and buttons.
 */
using System;
using Rewired;

namespace Pelnevia.Downhill.Input.Devices
{
public interface IInputDevice
{
	void UpdateInput();

	bool IsActive { get; }

	bool GetButton(int buttonID);

	float Steering { get; }

	float Acceleration { get; }

	void Initialize(Rewired.Player player, Func<UnityEngine.Transform> getPlayerTransform, Func<UnityEngine.Transform> getCameraTransform);

	void SetMode (bool menuMode, bool textMode);
}
}
