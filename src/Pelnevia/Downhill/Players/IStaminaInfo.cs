/*
 * Read-only stamina view: current stamina and whether a boost is active or possible.
 */
using UnityEngine;

namespace Pelnevia.Downhill.Players {
public interface IStaminaInfo
{
	float CurrentStamina { get; }
	bool IsBoostActive { get; }
	bool IsBoostPossible { get; }
}
}
