using UnityEngine;

namespace Pelnevia.Framework
{
    /// <summary>
    /// The game's log: every message goes to the engine's console.
    /// </summary>
    public static class Console
    {
        public static void LogMessage(string message)
        {
            Debug.Log(message);
        }

        public static void LogMessage(string format, params object[] args)
        {
            Debug.Log(string.Format(format, args));
        }

        public static void LogDebug(string format, params object[] args)
        {
            Debug.Log(string.Format(format, args));
        }
    }
}
