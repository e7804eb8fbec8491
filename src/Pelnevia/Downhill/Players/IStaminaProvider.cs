/*
 * Changeable stamina state: request boosts, add or remove stamina, advance by a time step, and
 * reset.
 */
using UnityEngine;

namespace Pelnevia.Downhill.Players {
public interface IStaminaProvider
{
	bool IsBoostActive { get; }
	bool RequestStamina { get; }
	void RequestBoost();
	void OnUpdate(float deltaTime);
	void Reset();
	void AddStamina(float staminaValueToAdd);
	void RemoveStamina(float staminaValueToRemove);
}
}
