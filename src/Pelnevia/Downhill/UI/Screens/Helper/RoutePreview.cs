/*
 * Keeps one instantiated preview object per route, placed along the x axis at a fixed spacing, and
 * scrolls the menu camera to the current route's preview. Initialize registers the static instance
 * and waits for OnRouteChanged to load every preview. After a load it waits for the menu scene to
 * be left, and then unloads everything. After an unload it waits for OnModGroupListUpdated to load
 * again, so the two listeners alternate. The static members need Initialize to have run first.
 */
using UnityEngine;
using Pelnevia.Framework.EventSystem;

namespace Pelnevia.Downhill.UI.Screens.Helper
{
    public class RoutePreview : MonoBehaviour
    {
        #region Statics
        private static RoutePreview s_instance = null;

        /// <summary>
        /// Makes sure the current route's preview exists and is active before the camera scrolls to
        /// it.
        /// </summary>
        public static void GotoRoutePreview(bool softScrolling)
        {
            s_instance.UpdateRoutePreview(softScrolling);
        }

        /// <summary>
        /// Returns the preview of the route last scrolled to. This is null if that preview has been
        /// unloaded and not rebuilt.
        /// </summary>
        public static GameObject CurrentPreview
        {
            get
            {
                return s_instance.m_routePreviews[s_instance.m_scrollTargetIndex];
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Indexed by route index. A null slot means that route's preview has not been built or has
        /// been destroyed.
        /// </summary>
        private GameObject[] m_routePreviews;

        private int m_scrollTargetIndex = 0;

        #endregion

        #region Methods

        public void Initialize()
        {
            s_instance = this;
            // Cleared so the next scroll or load sizes the array again from the route count at
            // that time.
            m_routePreviews = null;

            //Load route previews after the routes are changed.
            EventManager.AddListener(EventCollection.OnRouteChanged, LoadAll);
        }

        private void UpdateRoutePreview(bool softScrolling)
        {
            // The array is sized on first scroll or first load. RouteManager.routeCount is read for
            // its length only then.
            if (m_routePreviews == null)
                m_routePreviews = new GameObject[RouteManager.routeCount];

            m_scrollTargetIndex = RouteManager.currentRoute;

            LoadAndActivateRoutePreview(m_scrollTargetIndex);
            // The camera gets the index, not the object. This matches the layout, where preview i
            // sits at x = i × MENU_ROUTE_PREVIEW_DISTANCE.
            CameraManager.menuCamera.ScrollToPreview(m_scrollTargetIndex, softScrolling);
        }

        private void LoadAll()
        {
            if (m_routePreviews == null)
                m_routePreviews = new GameObject[RouteManager.routeCount];

            //Load every route preview
            for (int i = 0; i < RouteManager.routeCount; i++)
                LoadAndActivateRoutePreview(i);

            // LoadAll is reached either from the first OnRouteChanged or from
            // OnModGroupListUpdated after an unload. Both subscriptions are dropped so a later
            // firing of either event does not rebuild previews that already exist.
            EventManager.RemoveListener(EventCollection.OnRouteChanged, LoadAll);
            EventManager.RemoveListener(EventCollection.OnModGroupListUpdated, LoadAll);

            //When leaving the menu, unload the previews.
            EventManager.AddListener(EventCollection.OnSceneLeft_SceneMenu, UnloadAll);
        }

        private void UnloadAll()
        {
            //Unload every route preview
            for (int i = 0; i < RouteManager.routeCount; i++)
                UnloadRoutePreview(i);

            // Unsubscribing here means leaving the menu only unloads once per load cycle.
            EventManager.RemoveListener(EventCollection.OnSceneLeft_SceneMenu, UnloadAll);

            //When coming back to the menu, load all previews again
            EventManager.AddListener(EventCollection.OnModGroupListUpdated, LoadAll);
        }

        /// <summary>
        /// Builds the preview on first use and only reactivates it afterwards. For example, index 2
        /// is instantiated at x = 2 × MENU_ROUTE_PREVIEW_DISTANCE, y = 0, z = 0.
        /// </summary>
        private void LoadAndActivateRoutePreview(int index)
        {
            var preview = m_routePreviews[index];

            if (preview == null)
            {
                GameObject previewPrefab = null;
                RouteManager.GetPreviewPrefab(index, out previewPrefab);

                // A route without a preview prefab stops the load with an exception, so routes
                // after it in LoadAll are not built.
                if (previewPrefab == null)
                    throw new System.NullReferenceException("A route has no preview prefab defined (index="+index+")");

                preview = Instantiate(previewPrefab);
                preview.transform.position = new Vector3(index * ParameterCollection.MENU_ROUTE_PREVIEW_DISTANCE, 0f, 0f);
                m_routePreviews[index] = preview;
            }
            else
                preview.SetActive(true);
        }

        private void UnloadRoutePreview(int index)
        {
            // Destroys the object and clears the slot, so the next load instantiates a fresh
            // preview.
            Destroy(m_routePreviews[index]);
            m_routePreviews[index] = null;
        }

        #endregion
    }
}
