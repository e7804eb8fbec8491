namespace Pelnevia.Downhill.Cameras.Modifier
{
    /// <summary>
    /// A limit the play camera eases against.
    /// </summary>
    public class SoftLimit
    {
    }
}
