using System;
using System.Collections.Generic;

namespace Pelnevia.Framework.EventSystem
{
    /// <summary>
    /// Named events without arguments. A listener added twice is called twice.
    /// </summary>
    public static class EventManager
    {
        private static readonly Dictionary<string, Action> s_listeners = new Dictionary<string, Action>();

        public static void AddListener(string eventName, Action listener)
        {
            Action listeners;
            s_listeners.TryGetValue(eventName, out listeners);
            s_listeners[eventName] = listeners + listener;
        }

        public static void RemoveListener(string eventName, Action listener)
        {
            Action listeners;
            if (s_listeners.TryGetValue(eventName, out listeners))
                s_listeners[eventName] = listeners - listener;
        }

        /// <summary>
        /// Calls the listeners that were added when the event was raised.
        /// </summary>
        public static void TriggerEvent(string eventName)
        {
            Action listeners;
            if (s_listeners.TryGetValue(eventName, out listeners) && listeners != null)
                listeners();
        }
    }
}
