namespace Pelnevia.Downhill.Vehicle.Controller
{
/// <summary>
/// State flags for the vehicle.
/// </summary>
public interface IVehicleState : IVehicleController
{
	/// <summary>
	/// Informs if vehicle is controlable by player.
	/// </summary>
	bool PlayerControlled { get;  }
	
	/// <summary>
	/// Informs if vehicle has crashed.
	/// </summary>
	bool IsCrashed { get; }
}
}
