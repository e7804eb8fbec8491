using System;

namespace Pelnevia.Downhill.SaveGame.Parameter
{
    /// <summary>
    /// A saved vehicle.
    /// </summary>
    [Serializable]
    public class VehicleParameter
    {
    }
}
