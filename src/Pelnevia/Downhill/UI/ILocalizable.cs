/*
 * UI element that is handed a localization key through SetID.
 */
using UnityEngine;

namespace Pelnevia.Downhill.UI {
    public interface ILocalizable
    {
        void SetID (string key);
    }
}
