using UnityEngine;

using Pelnevia.Downhill.Vehicle;
using Pelnevia.Framework;
using Pelnevia.Framework.Constants;

namespace Pelnevia.Downhill.Vehicle.Controller
{
/// <summary>
/// Provides process information about body parameters.
/// Body parameters are those which are directly rendered.
/// </summary>
public interface IVehicleMovement : IVehicleController
{
	/// <summary>
	/// Current global space position of the vehicle.
	/// Setting this position overrides internal position information,
	/// use with care!
	/// </summary>
	Vector3 CurrentPosition { get; set; }

    /// <summary>
    /// Current 3d forward vector of the vehicle.
    /// </summary>
    Vector3 Forward {get;}

	/// <summary>
	/// Adds a constant offset to movement position
	/// </summary>
	/// <param name="offset">Offset.</param>
	void OffsetPosition(Vector3 offset);

	/// <summary>
	/// Gets the global space position of the center of the vehicle's camera - equivalent of focal point.
	/// </summary>
	Vector3 CameraPosition { get; }
    
	/// <summary>
	/// Get the current velocity of the vehicle.
	/// </summary>
	Vector2D CurrentSpeed2D { get; }

	/// <summary>
	/// Get the vertical speed of the vehicle.
	/// </summary>
	float CurrentSpeedY { get; }

    /// <summary>
    /// Get the calculated 2d magnitude of the vehicle.
    /// </summary>
    float CurrentSpeedMagnitude2D { get; }

	/// <summary>
	/// Speed magnitude that includes the vertical component.
	/// </summary>
	float CurrentSpeedMagnitude3D { get; }

    /// <summary>
    /// Get the current heading of the vehicle.
    /// </summary>
    float CurrentHeading { get; }

    /// <summary>
    /// The current sliding on the rear wheels. Sliding means, that the rear wheel is not driving into the face direction of the wheel.
    /// </summary>
    float CurrentRearSliding { get; }

    /// <summary>
    /// Same as rear, except it returns the front wheel sliding.
    /// </summary>
    float CurrentFrontSliding { get; }

    /// <summary>
    /// Max speed magnitude in 2D plane
    /// </summary>
    float MaxSpeedMagnitude2D {get;}
}
}
