using UnityEngine;

namespace Pelnevia.Downhill.Input.Devices
{
/// <summary>
/// How should the mouse input be translated into controls?
/// </summary>
public enum MouseConfigurations
{
	/// <summary>
	/// The driving direction can be changed by moving your cursor in a dead zone around the middle of your screen.
	/// Hold down the left mouse button to accelerate until the mouse button is released.
	/// If you use the left mouse curser, there is also the possibility to hold down the right mouse button to brake.
	/// </summary>
	DistanceBased,

	/// <summary>
	/// The driving direction can be changed over two buttons - left and right mouse button.
	/// Hold down the middle mouse button to accelerate until the mouse button is released
	/// </summary>
	ButtonBased,

	/// <summary>
	/// The driving directioin can be changes over the left and right mouse button.
	/// Driving happens as in {@link KeyboardConfigurations.Default} mode.
	/// </summary>
	WithKeyboard,
}
}
