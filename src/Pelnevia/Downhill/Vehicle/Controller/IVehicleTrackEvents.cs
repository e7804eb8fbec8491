/*
 * Vehicle controller part told about finishing, losing control and hitting an obstacle.
 */
using UnityEngine;

namespace Pelnevia.Downhill.Vehicle.Controller
{
public interface IVehicleTrackEvents : IVehicleController 
{
	void OnFinish();
	void OnLoseControl();
	void OnHitObstacle(Impact impact);
}
}
