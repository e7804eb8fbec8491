using System;
using System.Collections;
using UnityEngine;

namespace Pelnevia.Framework.Tween
{
    /// <summary>
    /// Moves a value from one number to another over game time.
    /// </summary>
    public static class TweenController
    {
        /// <summary>
        /// Calls onUpdate each frame with the eased value, at the end with exactly 'to', then
        /// onComplete when there is one.
        /// </summary>
        public static void StartTween(float from, float to, float duration, Action<float> onUpdate, Action onComplete, TweenTransition transition)
        {
            GameTime.Run(Run(from, to, duration, onUpdate, onComplete, transition));
        }

        private static IEnumerator Run(float from, float to, float duration, Action<float> onUpdate, Action onComplete, TweenTransition transition)
        {
            for (float elapsed = 0f; elapsed < duration; elapsed += Time.deltaTime)
            {
                onUpdate(Mathf.Lerp(from, to, Ease(elapsed / duration, transition)));
                yield return null;
            }
            onUpdate(to);
            if (onComplete != null)
                onComplete();
        }

        private static float Ease(float t, TweenTransition transition)
        {
            switch (transition)
            {
            case TweenTransition.EaseIn:
                return t * t;
            case TweenTransition.EaseOut:
                return 1f - (1f - t) * (1f - t);
            default:
                return t * t * (3f - 2f * t);
            }
        }
    }
}
