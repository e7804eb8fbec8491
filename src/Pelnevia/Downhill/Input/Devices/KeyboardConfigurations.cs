using UnityEngine;

namespace Pelnevia.Downhill.Input.Devices
{
/// <summary>
/// How should the input be translated into controls?
/// Keyboard only has a digital signal and is more difficult to be translated - therefore you have predefined keyboard configurations
/// </summary>
public enum KeyboardConfigurations
{
	/// <summary>
	/// a and d are used to activate steering to left and right side, w is used to accelerate.
	/// </summary>
	Default,

	/// <summary>
	/// The driving direction is inverted: a and d are used to activate steering to left and right side, s is used to accelerate.
	/// </summary>
	Inverted,

	/// <summary>
	/// Steering is done with the mouse - while accleration is done with the 'w' key
	/// </summary>
	MouseSteering,
}
}
