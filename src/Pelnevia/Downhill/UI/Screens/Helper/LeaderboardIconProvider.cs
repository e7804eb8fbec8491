/*
 * Loads one sprite for each UserLeaderboardIcon name from Resources and hands sprites out through
 * callbacks. The first GetIcon call creates a hidden provider GameObject and starts an
 * asynchronous load coroutine. Calls made before loading finishes are chained into one deferred
 * delegate and answered together when the dictionary is complete. Calls made after that are
 * answered on the spot. Icons without an asset resolve to null.
 */
using Pelnevia.Framework.Social;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Pelnevia.Downhill.UI.Screens.Helper
{
    internal class LeaderboardIconProvider : MonoBehaviour
    {
        /// <summary>
        /// Shared by all callers; it is created lazily by the first GetIcon call.
        /// </summary>
        private static LeaderboardIconProvider s_instance;
        private bool m_initialized = false;
        private Dictionary<UserLeaderboardIcon, Sprite> m_iconDictionary;

        /// <summary>
        /// Holds lookups requested before m_initialized is true; it is run once and then cleared
        /// when loading ends.
        /// </summary>
        private Action m_deferredCallbacks;

        public static void GetIcon(UserLeaderboardIcon icon, Action<Sprite> resultCallback)
        {
            //Instantiate provider
            if (s_instance == null)
            {
                var go = new GameObject("LeaderboardIconProvider");
                s_instance = go.AddComponent<LeaderboardIconProvider>();
                // The first request is queued before the coroutine starts, so it is answered with
                // every other early request after all loads complete.
                s_instance.m_deferredCallbacks += () => resultCallback(s_instance.GetIconFromDict(icon));
                s_instance.StartCoroutine(s_instance.LoadIcons());
            }
            else if (!s_instance.m_initialized)
            {
                s_instance.m_deferredCallbacks += () => resultCallback(s_instance.GetIconFromDict(icon));
            }
            else
                resultCallback(s_instance.GetIconFromDict(icon));
        }

        /// <summary>
        /// Reads through s_instance, which is this same object once created. TryGetValue leaves
        /// sprite null for icons that were not loaded.
        /// </summary>
        private Sprite GetIconFromDict(UserLeaderboardIcon icon)
        {
            Sprite sprite = null;
            s_instance.m_iconDictionary.TryGetValue(icon, out sprite);
            return sprite;
        }

        private IEnumerator LoadIcons()
        {
            // An icon's asset path is the leaderboard icon folder followed by the enum member
            // name, for example the folder plus "Gold" for a member named Gold.
            var iconNames = Enum.GetNames(typeof(UserLeaderboardIcon));
            var request = new ResourceRequest[iconNames.Length];

            //Initial request
            for (int i = 0; i < iconNames.Length; i++)
            {
                // Every request is started before any is awaited, so the loads can run in parallel
                // instead of one after another.
                request[i] = Resources.LoadAsync<Sprite>(ResourceCollection.UI.Sprites.LeaderboardIconFolder + iconNames[i]);
            }

            m_iconDictionary = new Dictionary<UserLeaderboardIcon, Sprite>(iconNames.Length);

            // Yielding a ResourceRequest resumes the coroutine once that load is done. Later
            // requests may already be finished by then and resume at once.
            for (int i = 0; i < request.Length; i++)
            {
                //Wait until resource is loaded
                yield return request[i];
                //Store in dictionary
                if (request[i].asset != null)
                    m_iconDictionary.Add(
                        (UserLeaderboardIcon)Enum.Parse(typeof(UserLeaderboardIcon), iconNames[i]),
                        (Sprite)request[i].asset);
            }

            // Set before the deferred callbacks run, so any GetIcon call made from inside a
            // callback is answered at once instead of being queued.
            m_initialized = true;

            if (m_deferredCallbacks != null)
                m_deferredCallbacks();
            m_deferredCallbacks = null;
            
        }
    }
}
