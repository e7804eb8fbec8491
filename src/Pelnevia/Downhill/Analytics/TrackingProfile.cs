namespace Pelnevia.Downhill.Analytics
{
    /// <summary>
    /// Which events are tracked.
    /// </summary>
    public class TrackingProfile
    {
    }
}
