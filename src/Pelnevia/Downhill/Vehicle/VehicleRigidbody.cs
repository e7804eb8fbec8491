/*
 * Sits on a child object and in Awake caches the parent's vehicle instance, state and movement
 * components in public fields for others to read.
 */
using UnityEngine;
using Pelnevia.Downhill.Vehicle.Controller;

namespace Pelnevia.Downhill.Vehicle
{
public class VehicleRigidbody : MonoBehaviour 
{
	public IVehicleInstance vehicleInstance;
	public IVehicleState vehicleState;
	public IVehicleMovement vehicleMovement;

	void Awake()
	{
		Transform parent = transform.parent;
		vehicleInstance = parent.GetComponent<IVehicleInstance>();
		vehicleState = parent.GetComponent<IVehicleState>();
		vehicleMovement = parent.GetComponent<IVehicleMovement>();
	}
}
}
