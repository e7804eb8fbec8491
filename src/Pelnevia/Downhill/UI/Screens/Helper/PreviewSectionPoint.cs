/*
 * A marker component holding a route index; in the editor it draws a small red sphere at its
 * position.
 */
using UnityEngine;
using Pelnevia.Framework.EventSystem;

namespace Pelnevia.Downhill.UI.Screens.Helper
{
    public class PreviewSectionPoint : MonoBehaviour
    {
        public int route_index;
    
        void OnDrawGizmos()
        {
            Gizmos.color = Color.red;
            Gizmos.DrawSphere(transform.position, 0.1f);
        }
    }
}
