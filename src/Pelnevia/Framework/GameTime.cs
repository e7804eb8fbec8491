using System;
using System.Collections;
using UnityEngine;

namespace Pelnevia.Framework
{
    /// <summary>
    /// Calls that wait for game time. They run on one hidden object, so they go on while the
    /// caller's object is inactive.
    /// </summary>
    public static class GameTime
    {
        private class Runner : MonoBehaviour { }

        private static Runner s_runner;

        /// <summary>
        /// Calls the action once, after the given seconds of game time.
        /// </summary>
        public static void CallDelayed(Action action, float seconds)
        {
            Run(CallAfter(action, seconds));
        }

        internal static void Run(IEnumerator routine)
        {
            if (s_runner == null)
                s_runner = new GameObject("GameTime").AddComponent<Runner>();
            s_runner.StartCoroutine(routine);
        }

        private static IEnumerator CallAfter(Action action, float seconds)
        {
            yield return new WaitForSeconds(seconds);
            action();
        }
    }
}
