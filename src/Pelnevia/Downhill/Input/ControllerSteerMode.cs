namespace Pelnevia.Downhill.Input
{
	/// <summary>
	/// How to translate input axis to vehicle controls?
	/// </summary>
	public enum ControllerSteerMode
	{
		/// <summary>
		/// Axis is read without calculation.
		/// Car steering will follow the controller position
		/// </summary>
		Absolute = 0,

		/// <summary>
		/// Up and down directions - in this case up - change a common floating point value which is read by the driver controller.
		/// This value is called accumulator and as long as the accumulator is greater than zero, the car will steer to the right direction.
		/// If the accumulator becomes positive again, the car immediatly steers the other way. Unlike other control mechanisms,
		/// vertical mouse movement inherits a reset force. This force lets the accumulator fade back to zero.
		/// 
		/// Makes the controller more responsive and driving feel more cool.
		/// </summary>
		Relative = 5,
		
		/// <summary>
		/// Same as relative, just inverse axis
		/// </summary>
		RelativeInverted = 6,
	}
}
