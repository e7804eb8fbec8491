using UnityEngine;
using Pelnevia.Downhill.Cameras;

namespace Pelnevia.Downhill
{
    public static class CameraManager
    {
        /// <summary>
        /// The menu camera on the scene's main camera.
        /// </summary>
        public static IMenuCamera menuCamera
        {
            get { return Camera.main.GetComponent<IMenuCamera>(); }
        }
    }
}
