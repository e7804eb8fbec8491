/*
 * Serializable tracking profile modes, with the high modes numbered apart at 10 and 11.
 */
using System;

namespace Pelnevia.Downhill.Analytics {

[Serializable]
public enum TrackingProfileMode
{
	Normal				= 0,
	Menu				= 1,
	Gameplay			= 2,
	PlayerPaths			= 3,
	High				= 10,
	HighWithPlayerPaths	= 11,
}
}
