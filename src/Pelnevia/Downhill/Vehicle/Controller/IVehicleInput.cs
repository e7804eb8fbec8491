using UnityEngine;

namespace Pelnevia.Downhill.Vehicle.Controller
{
/// <summary>
/// Input values read by the vehicle controller.
/// </summary>
public interface IVehicleInput : IVehicleController
{
	/// <summary>
	/// Value of the current steering input between -1 and +1
	/// </summary>
	float InputSteer { get; }

	/// <summary>
	/// Value of the accelerate button input.
	/// </summary>
	float InputAccelerate { get; }

	/// <summary>
	/// Value of the boost button input.
	/// </summary>
	float InputBoostValue { get; }

	/// <summary>
	/// A human readible form of describing the currently used input mode. 
	/// Use this string to identify the input mode through displaying it to the user. 
	/// Please note that this string value is not localized and hard coded. 
	/// Take this into account if you want to translate them to other languages.
	/// </summary>
	string InputModeDescription { get; }
}
}
