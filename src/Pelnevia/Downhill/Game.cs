using UnityEngine;
using UnityEngine.SceneManagement;
using Pelnevia.Framework.EventSystem;
using Pelnevia.Downhill.Managers;
using Pelnevia.Downhill.UI.Screens;
using Pelnevia.Downhill.UI.Screens.Helper;

namespace Pelnevia.Downhill
{
    /// <summary>
    /// The game's start, on the boot scene: creates the managers the menu needs, sets up the
    /// route previews and shows the splash screen.
    /// </summary>
    public class Game : MonoBehaviour
    {
        #region Statics

        /// <summary>
        /// Running inside the editor: the splash screen is skipped.
        /// </summary>
        public static bool IsEditorTestMode
        {
            get { return Application.isEditor; }
        }

        #endregion

        #region Fields

        [SerializeField]
        private RoutePreview m_routePreview = null;
        [SerializeField]
        private SplashScreen m_splashScreen = null;

        #endregion

        #region Init

        void Awake()
        {
            Manager.Create<InputManager>(gameObject);
            Manager.Create<RouteManager>(gameObject);
            m_routePreview.Initialize();

            EventManager.AddListener(EventCollection.UICOMMAND_ON_SHOW_STARTUP, OnShowStartup);
            EventManager.AddListener(EventCollection.OnRouteChanged, OnRouteChanged);
            SceneManager.activeSceneChanged += OnActiveSceneChanged;
        }

        void Start()
        {
            m_splashScreen.Show();
        }

        #endregion

        #region Methods

        private void OnShowStartup()
        {
            RoutePreview.GotoRoutePreview(false);
        }

        private void OnRouteChanged()
        {
            RoutePreview.GotoRoutePreview(true);
        }

        private void OnActiveSceneChanged(Scene previous, Scene next)
        {
            EventManager.TriggerEvent("OnSceneLeft_" + previous.name);
        }

        #endregion
    }
}
