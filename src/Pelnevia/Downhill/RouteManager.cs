/*
 * Holds the selectable routes in one scene instance that every static member reaches through
 * s_instance, so none of them works before an instance's Awake has run. The list is a copy of the
 * serialized preview prefabs, rebuilt each time the menu scene becomes active.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Pelnevia.Framework.EventSystem;

namespace Pelnevia.Downhill
{
    /// <summary>
    /// The routes the player can choose from, each with the preview prefab set in the scene.
    /// </summary>
    public class RouteManager : MonoBehaviour
    {
        #region Statics

        private const string MENU_SCENE = "SceneMenu";

        private static RouteManager s_instance;

        public static int routeCount
        {
            get { return s_instance.m_routes.Count; }
        }

        /// <summary>
        /// Selecting a route raises OnRouteChanged.
        /// </summary>
        public static int currentRoute
        {
            get { return s_instance.m_currentRoute; }
            set
            {
                // Stored before the event fires, so listeners read the new route.
                s_instance.m_currentRoute = value;
                EventManager.TriggerEvent(EventCollection.OnRouteChanged);
            }
        }

        public static void GetPreviewPrefab(int index, out GameObject prefab)
        {
            // The index is into the copied list; out of range, the List indexer throws.
            prefab = s_instance.m_routes[index];
        }

        #endregion

        #region Fields

        /// <summary>
        /// Defaults to an empty array, so an unassigned field gives an empty route list and
        /// routeCount 0.
        /// </summary>
        [SerializeField]
        private GameObject[] m_previewPrefabs = new GameObject[0];

        private List<GameObject> m_routes;
        private int m_currentRoute = 0;

        #endregion

        #region Init

        void Awake()
        {
            // A later instance's Awake replaces this one here.
            s_instance = this;
            BuildRouteList();
            SceneManager.activeSceneChanged += OnActiveSceneChanged;
        }

        #endregion

        #region Methods

        private void OnActiveSceneChanged(Scene previous, Scene next)
        {
            if (next.name == MENU_SCENE)
                BuildRouteList();
        }

        /// <summary>
        /// Raises OnModGroupListUpdated once the list is built.
        /// </summary>
        private void BuildRouteList()
        {
            m_routes = new List<GameObject>(m_previewPrefabs);
            EventManager.TriggerEvent(EventCollection.OnModGroupListUpdated);
        }

        #endregion
    }
}
