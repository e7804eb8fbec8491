/*
 * Whether mouse and keyboard are used individually or combined.
 */
namespace Pelnevia.Downhill.Input
{
	public enum MouseKeyboardMode
	{
		Individual,
		Combined
	}
}
