using UnityEngine;
using Pelnevia.Framework.Tween;

namespace Pelnevia.Downhill.Cameras
{
    /// <summary>
    /// The menu's camera: it scrolls along x from one route preview to the next.
    /// </summary>
    public class MenuCamera : MonoBehaviour, IMenuCamera
    {
        #region Fields

        [SerializeField]
        private float m_scrollDuration = 1.0f;
        [SerializeField]
        private float m_defaultFieldOfView = 60.0f;
        [SerializeField]
        private float m_zoomedFieldOfView = 40.0f;
        [SerializeField]
        private Vector3 m_workshopPosition = Vector3.zero;

        private bool m_postFX = true;
        private Vector3 m_menuPosition;

        #endregion

        #region Properties

        public Camera camera
        {
            get { return GetComponent<Camera>(); }
        }

        public Vector3 center
        {
            get { return transform.position; }
        }

        #endregion

        #region Methods

        public void Initialize()
        {
            camera.fieldOfView = m_defaultFieldOfView;
        }

        public void SetPostFX(bool enable)
        {
            m_postFX = enable;
        }

        /// <summary>
        /// Moves to x = index * MENU_ROUTE_PREVIEW_DISTANCE, at once or over the scroll duration.
        /// </summary>
        public void ScrollToPreview(int index, bool softScrolling)
        {
            float targetX = index * ParameterCollection.MENU_ROUTE_PREVIEW_DISTANCE;
            if (softScrolling)
                TweenController.StartTween(transform.position.x, targetX, m_scrollDuration, SetPositionX, null, TweenTransition.EaseBoth);
            else
                SetPositionX(targetX);
        }

        public void ZoomInFromSplash()
        {
            ZoomIn();
        }

        public void ZoomIn()
        {
            TweenController.StartTween(camera.fieldOfView, m_zoomedFieldOfView, m_scrollDuration, SetFieldOfView, null, TweenTransition.EaseBoth);
        }

        public void ZoomOut()
        {
            TweenController.StartTween(camera.fieldOfView, m_defaultFieldOfView, m_scrollDuration, SetFieldOfView, null, TweenTransition.EaseBoth);
        }

        public void GotoWorkshop()
        {
            m_menuPosition = transform.position;
            transform.position = m_workshopPosition;
        }

        public void ReturnFromWorkshop()
        {
            transform.position = m_menuPosition;
        }

        public void OverlayMenu()
        {
            ZoomOut();
        }

        private void SetPositionX(float x)
        {
            Vector3 position = transform.position;
            position.x = x;
            transform.position = position;
        }

        private void SetFieldOfView(float fieldOfView)
        {
            camera.fieldOfView = fieldOfView;
        }

        #endregion
    }
}
