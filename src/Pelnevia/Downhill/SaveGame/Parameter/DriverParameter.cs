using System;

namespace Pelnevia.Downhill.SaveGame.Parameter
{
    /// <summary>
    /// The saved driver.
    /// </summary>
    [Serializable]
    public class DriverParameter
    {
    }
}
