using UnityEngine;

namespace Pelnevia.Downhill.Managers
{
    /// <summary>
    /// Managers are components on a long-lived object; each is added once.
    /// </summary>
    public static class Manager
    {
        /// <summary>
        /// Returns the manager of type T on the object, adding it when it is not there yet.
        /// </summary>
        public static T Create<T>(GameObject owner) where T : Component, new()
        {
            T manager = owner.GetComponent<T>();
            if (manager == null)
                manager = owner.AddComponent<T>();
            return manager;
        }
    }
}
