

/*
 * UI overlay with a modal flag, active state, priority and show and hide callbacks.
 */
namespace Pelnevia.Downhill.UI {
    public interface IOverlay {
        bool IsModal { get; }
        bool IsActive { get; }
        int Priority { get; }

        void OnShow ();
        
        void OnHide ();
    }
}
