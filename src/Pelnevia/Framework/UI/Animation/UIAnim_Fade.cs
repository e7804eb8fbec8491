using UnityEngine;
using Pelnevia.Framework.Tween;

namespace Pelnevia.Framework.UI.Animation
{
    /// <summary>
    /// Fades the CanvasGroup on the same object in to alpha 1 and out to alpha 0.
    /// </summary>
    public class UIAnim_Fade : UIAnim
    {
        private CanvasGroup m_canvasGroup;

        public override void Initialize()
        {
            m_canvasGroup = GetComponent<CanvasGroup>();
        }

        /// <summary>
        /// Sets the alpha at once.
        /// </summary>
        public void SetDefaultAlpha(float alpha)
        {
            m_canvasGroup.alpha = alpha;
        }

        public override void PopIn(float duration)
        {
            TweenController.StartTween(m_canvasGroup.alpha, 1f, duration, SetDefaultAlpha, null, TweenTransition.EaseOut);
        }

        public override void PopOut(float duration)
        {
            TweenController.StartTween(m_canvasGroup.alpha, 0f, duration, SetDefaultAlpha, null, TweenTransition.EaseIn);
        }
    }
}
