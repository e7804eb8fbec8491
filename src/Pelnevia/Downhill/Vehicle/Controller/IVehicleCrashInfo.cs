using UnityEngine;
using Pelnevia.Downhill.Vehicle;
using Pelnevia.Framework;

namespace Pelnevia.Downhill.Vehicle.Controller
{
/// <summary>
/// IVehicleCrashInfo provides information about when and why the vehicle crashed.
/// </summary>
public interface IVehicleCrashInfo : IVehicleController 
{
	/// <summary>
	/// Returns the last reason why the vehicle crashed.
	/// If IsCrashed is false, the return value may vary.
	/// </summary>
	CrashReason LastCrashReason { get; }

	/// <summary>
	/// Returns the 3d world position of the last crash.
	/// If IsCrashed is false, the return value may vary.
	/// </summary>
	Vector3 LastCrashPosition { get; } 
}
}
