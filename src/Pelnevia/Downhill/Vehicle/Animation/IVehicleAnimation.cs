/*
 * Internal vehicle animation contract: update, reset, pause and play.
 */
using UnityEngine;
using Pelnevia.Downhill.SaveGame.Parameter;
using Pelnevia.Downhill.Vehicle.Controller;

namespace Pelnevia.Downhill.Vehicle.Animation
{
internal interface IVehicleAnimation
{
	void UpdateAnimation();
	void Reset();
	void Pause();
	void Play();
}
}
