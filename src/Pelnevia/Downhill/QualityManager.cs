/*
 * Wraps the engine's quality level: the getter asks QualitySettings each time, and the setter
 * applies the level before raising the event, so listeners read the new one.
 */
using UnityEngine;
using Pelnevia.Framework.EventSystem;

namespace Pelnevia.Downhill
{
    /// <summary>
    /// The engine's quality level; a change raises OnQualityLevelChanged.
    /// </summary>
    public static class QualityManager
    {
        public static int currentLevel
        {
            get { return QualitySettings.GetQualityLevel(); }
            set
            {
                QualitySettings.SetQualityLevel(value);
                EventManager.TriggerEvent(EventCollection.OnQualityLevelChanged);
            }
        }

        public static string currentLevelName
        {
            get { return QualitySettings.names[currentLevel]; }
        }
    }
}
