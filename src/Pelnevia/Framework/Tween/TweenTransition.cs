/*
 * Picks TweenController's easing; EaseBoth falls to its smoothstep default.
 */
namespace Pelnevia.Framework.Tween
{
    public enum TweenTransition
    {
        EaseIn,
        EaseOut,
        EaseBoth,
    }
}
