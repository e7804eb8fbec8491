/*
 * Exposes a tracking profile together with the mode it runs in.
 */
namespace Pelnevia.Downhill.Analytics {

public interface ITrackingProfileProvider
{
	TrackingProfile Profile { get; }
	TrackingProfileMode ProfileMode { get; }
}
}
