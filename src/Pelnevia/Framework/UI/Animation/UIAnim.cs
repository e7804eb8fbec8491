using UnityEngine;

namespace Pelnevia.Framework.UI.Animation
{
    /// <summary>
    /// An animation that brings a UI element in and takes it out again.
    /// </summary>
    public abstract class UIAnim : MonoBehaviour
    {
        public abstract void Initialize();

        public abstract void PopIn(float duration);

        public abstract void PopOut(float duration);
    }
}
