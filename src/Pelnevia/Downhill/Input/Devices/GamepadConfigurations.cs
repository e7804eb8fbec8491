/*
 * Names match ControllerSteerMode, but values are 0, 1, 2 instead of 0, 5, 6, so a plain cast does
 * not map them.
 */
using UnityEngine;
using Pelnevia.Downhill.Input.Devices;

namespace Pelnevia.Downhill.Input.Devices
{
public enum GamepadConfigurations
{
	Absolute,
	Relative,
	RelativeInverted
}
}
