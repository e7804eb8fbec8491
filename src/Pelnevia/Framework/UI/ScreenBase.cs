using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pelnevia.Framework.UI
{
    /// <summary>
    /// Base of every screen. A screen registers itself by its type when it wakes, so it can be
    /// destroyed by type.
    /// </summary>
    public abstract class ScreenBase : MonoBehaviour
    {
        #region Statics

        private static readonly Dictionary<Type, ScreenBase> s_screens = new Dictionary<Type, ScreenBase>();

        /// <summary>
        /// Hides the screen of type T and destroys its object.
        /// </summary>
        public static void Destroy<T>() where T : ScreenBase
        {
            ScreenBase screen;
            if (!s_screens.TryGetValue(typeof(T), out screen))
                return;
            s_screens.Remove(typeof(T));
            screen.Hide();
            Destroy(screen.gameObject);
        }

        #endregion

        #region Fields

        [SerializeField]
        private GameObject m_defaultSelection = null;

        #endregion

        #region Init

        private void Awake()
        {
            s_screens[GetType()] = this;
            OnInitialize();
        }

        protected abstract void OnInitialize();

        #endregion

        #region Methods

        /// <summary>
        /// Activates the screen; returns the time its show transition takes.
        /// </summary>
        public float Show()
        {
            gameObject.SetActive(true);
            return OnShow();
        }

        /// <summary>
        /// Deactivates the screen once its hide transition is over; returns that time.
        /// </summary>
        public float Hide()
        {
            float duration = OnHide();
            GameTime.CallDelayed(() => gameObject.SetActive(false), duration);
            return duration;
        }

        protected abstract float OnShow();

        protected abstract float OnHide();

        protected void SelectDefaultSelection()
        {
            UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(m_defaultSelection);
        }

        #endregion
    }
}
