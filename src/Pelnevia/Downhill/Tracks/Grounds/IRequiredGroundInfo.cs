/*
 * Write-only slot through which a GroundInfo instance is handed in.
 */
namespace Pelnevia.Downhill.Tracks.Grounds
{
public interface IRequiredGroundInfo
{
    GroundInfo groundInfo { set; }
}
}
