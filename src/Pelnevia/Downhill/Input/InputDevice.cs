/*
 * Bit flags for input devices; MouseAndKeyboard is the Mouse and Keyboard bits together, value 6.
 */
using System;

namespace Pelnevia.Downhill.Input
{
	[Flags]
	public enum InputDevice
	{
		Gamepad = 1 << 0,
		Keyboard = 1 << 1,
		Mouse = 1 << 2,
		MouseAndKeyboard = Mouse | Keyboard
	}
}
