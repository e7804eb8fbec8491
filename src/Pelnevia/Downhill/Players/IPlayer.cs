/*
 * Contract for a player: an ID and active state, driver parameters and a list of vehicle
 * parameters with one active entry, the IPlayerInstance it owns, and calls to initialize, save,
 * create or refresh that instance, and show or hide it.
 */
using UnityEngine;
using System.Collections.Generic;

using Pelnevia.Downhill.SaveGame.Parameter;
using Pelnevia.Downhill.SaveGame;
using Pelnevia.Downhill.Vehicle;
using Pelnevia.Downhill.Vehicle.Controller;

namespace Pelnevia.Downhill.Players
{
public interface IPlayer
{
    int ID {get;}
    bool Active {get; set;}

    DriverParameter driverParams { get; }
    List<VehicleParameter> vehicleParams { get; }
    VehicleParameter activeVehicleParams { get; }

	IPlayerInstance instance { get; }

    void Initialize();
    void Save();
    
    void CreateOrUpdateInstance(bool includeRagdoll);

	void Show();
	void Hide();
}
}
