namespace Pelnevia.Downhill.Vehicle.Controller
{
    /// <summary>
    /// Common base of the vehicle controller's interfaces.
    /// </summary>
    public interface IVehicleController
    {
    }
}
