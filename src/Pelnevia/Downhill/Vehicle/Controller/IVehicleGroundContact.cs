using UnityEngine;
using Pelnevia.Downhill.Tracks.Grounds;

namespace Pelnevia.Downhill.Vehicle.Controller
{
/// <summary>
/// Wheel contact, distance and impact values that drive the animations.
/// </summary>
public interface IVehicleGroundContact : IVehicleController
{
	/// <summary>
	/// The values for ground contact are between zero (no ground contact) and one (ground contact).
	/// This float value is directly correlated with the customizable motion event in the animation curve.
	/// It tells the animation systems how much the wheel is in contact with the ground to customize
	/// several animations for the passenger and the vehicle.
	/// </summary>
	float WheelContactFront { get; }

	/// <summary>
	/// Similarly to the front wheel, a float is representing the ground contact of the rear.
	/// </summary>
	float WheelContactRear { get; }

	/// <summary>
	/// The parameter for the front distance describes the displayed distance between the ground and the front wheel.
	/// </summary>
	float WheelDistFront { get; }

	/// <summary>
	/// Similarly to the front wheel, a float is representing the distance to the ground of the rear.
	/// </summary>
	float WheelDistRear { get; }

	/// <summary>
	/// We have a float value for the Impact from the front, that is called when the vehicle is hitting a ground collision.
	/// It is currently called FallImpact, but might be its own animation.
	/// </summary>
	float ImpactFront { get; }

	/// <summary>
	/// Similarly to the front wheel, a float is representing the Impact of the rear.
	/// </summary>
	float ImpactRear { get; } 

	/// <summary>
	/// Holds all informations of the currently under us specified by the track (e.g. pavement/ ground).
	/// </summary>
	GroundInfo GroundInfo { get; }
}
}
