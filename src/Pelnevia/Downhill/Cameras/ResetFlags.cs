/*
 * Bit flags choosing which camera overrides to reset; combine them with bitwise OR.
 */
using System;

namespace Pelnevia.Downhill.Cameras
{
[Flags]
public enum ResetFlags
{
	Distance = 1,
    Pitch = 2,
	VerticalShift = 4,
	Heading = 8,
    ReplacementCamera = 16,
}
}
