/*
 * Contract for a player's scene instance: its vehicle controller, stamina info, and player and
 * ragdoll transforms. CreateOrUpdateInstance takes the parameters, a ragdoll switch and whether
 * the player is local.
 */
using System;
using UnityEngine;
using Pelnevia.Downhill.SaveGame.Parameter;
using Pelnevia.Downhill.Vehicle.Controller;


namespace Pelnevia.Downhill.Players
{
public interface IPlayerInstance
{
    IVehicleController vehicleController { get; }
	IStaminaInfo staminaInfo { get; }

	Transform playerTransform { get; }
	Transform ragDollTransform { get; }

    void CreateOrUpdateInstance(
            Boolean includeRagdoll, 
            DriverParameter driverParams,
            VehicleParameter vehicleParams,
            Boolean isLocalPlayer);

	void Show();
	void Hide();
}
}
