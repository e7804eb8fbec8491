/*
 * Menu camera moves on top of ICamera: scroll to a preview by index, zooms, workshop transitions
 * and an overlay view.
 */
using Pelnevia.Downhill.Cameras;

namespace Pelnevia.Downhill.Cameras
{
public interface IMenuCamera : ICamera
{
    void ScrollToPreview (int index, bool softScrolling);
    void ZoomInFromSplash ();
    void ZoomIn ();
    void ZoomOut ();
    void GotoWorkshop ();
    void ReturnFromWorkshop ();
    void OverlayMenu ();
}
}
