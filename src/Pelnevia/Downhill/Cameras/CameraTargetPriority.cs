/*
 * Three camera target priority levels; High is declared first, so it is 0.
 */
namespace Pelnevia.Downhill.Cameras
{
public enum CameraTargetPriority
{
	High,
	Medium,
	Low,
}
}
