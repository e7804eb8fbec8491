using UnityEngine;

namespace Pelnevia.Downhill.Vehicle.Controller
{
/// <summary>
/// Statistics for the current run.
/// </summary>
public interface IVehicleStatistics : IVehicleController
{
	/// <summary>
	/// The traveled distance of the vehicle in a run.
	/// </summary>
	float TravelDistance { get; }

	/// <summary>
	/// The fallen distance of the vehicle in a run.
	/// </summary>
	float FallDistance { get; }

	/// <summary>
	/// The ratio between boosted distance and travel distance which is basically your boost efficiency.
	/// </summary>
	float BoostPercentage { get; }
}
}
