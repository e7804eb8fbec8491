/*
 * Track object that reacts to a vehicle impact and can be reset.
 */
using Pelnevia.Downhill.Vehicle;

namespace Pelnevia.Downhill.Tracks
{
public interface IEventReceiver
{
    void Trigger (Impact impact);
    void Reset ();
}
}
