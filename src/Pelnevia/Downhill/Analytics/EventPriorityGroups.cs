using UnityEngine;

namespace Pelnevia.Downhill.Analytics {
/// <summary>
/// Higher values stand for more detailed, more frequent tracking.
/// </summary>
public enum EventPriorityGroups
{
	UIPriority 			= 0,	// Minimal tracking with little effect on framerate.
	GameplayModePriority= 1,	// Reset and crashes happening and FPS and other gameplay events
	CrashPriority		= 2,	// Point of crash
	ResetPlayerPriority = 3,	// Reset player/ frequent events
	FinishPriority		= 4,	// Player should really reach the finish line!
	PlayerPathPriority	= 5,	// Track the player's path AND especially accelerations/ braking. Yeah baby!
}
}
