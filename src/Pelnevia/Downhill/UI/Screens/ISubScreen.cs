/*
 * Sub-screen with an initialize call and show and hide calls that each return a float.
 */
namespace Pelnevia.Downhill.UI.Screens {
public interface ISubScreen {
    void Initialize ();
    float OnHide ();
    float OnShow ();
}
}
