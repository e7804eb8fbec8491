/*
 * A row in a leaderboard list. It shows rank, player name, crash count and time as text, plus an
 * icon image. SetColor tints the four labels and the icon together. FadeIn and FadeOut go through
 * a UIAnim_Fade on the same GameObject, which Awake fetches and initializes, so fades only work
 * after Awake has run. Setting icon asks LeaderboardIconProvider for a sprite, and that sprite may
 * arrive later through a callback.
 */
using Pelnevia.Framework.EventSystem;
using Pelnevia.Framework.Social;
using Pelnevia.Framework.UI.Animation;
using TMPro;
using Tween = Pelnevia.Framework.Tween.TweenController;
using TweenTransition = Pelnevia.Framework.Tween.TweenTransition;
using UnityEngine;
using UnityEngine.UI;

namespace Pelnevia.Downhill.UI.Screens.Helper
{
    public class HighscoreEntry : MonoBehaviour
    {
        [SerializeField]
        private TextMeshProUGUI m_rank = null;
        [SerializeField]
        private TextMeshProUGUI m_playerName = null;
        [SerializeField]
        private TextMeshProUGUI m_crashes = null;
        [SerializeField]
        private TextMeshProUGUI m_time = null;
        [SerializeField]
        private Image m_iconImage = null;

        /// <summary>
        /// Taken from this GameObject in Awake, so a UIAnim_Fade component must be attached next to
        /// this one or Awake throws.
        /// </summary>
        private UIAnim_Fade m_fade;
        private UserLeaderboardIcon m_icon;

        /// <summary>
        /// Holds the last value written through Enabled. If the GameObject is activated or
        /// deactivated elsewhere, this field and the real active state can differ.
        /// </summary>
        private bool m_enabled = true;

        #region Properties

        public string rank
        {
            get { return m_rank.text; }
            set { m_rank.text = value; }
        }

        public string playerName
        {
            get { return m_playerName.text; }
            set { m_playerName.text = value; }
        }

        public string crashes
        {
            get { return m_crashes.text; }
            set { m_crashes.text = value; }
        }

        public string time
        {
            get { return m_time.text; }
            set { m_time.text = value; }
        }

        /// <summary>
        /// Assigning starts an icon lookup right away. The image may update later, once the
        /// provider's sprites have loaded.
        /// </summary>
        public UserLeaderboardIcon icon
        {
            get { return m_icon; }
            set 
            { 
                m_icon = value;
                UpdateIcon();
            }
        }

        #endregion

        #region Init

        private void Awake()
        {
            m_fade = GetComponent<UIAnim_Fade>();
            m_fade.Initialize();
            m_fade.SetDefaultAlpha(1f);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the flag and the GameObject's active state together, so a disabled entry is
        /// hidden and stops updating.
        /// </summary>
        public bool Enabled
        {
            get { return m_enabled; }
            set
            {
                m_enabled = value;
                gameObject.SetActive(value);
            }
        }

        public void SetColor(Color color)
        {
            m_rank.color = color;
            m_playerName.color = color;
            m_crashes.color = color;
            m_time.color = color;
            // The icon image is tinted with the labels, so the sprite's own colours are multiplied
            // by the same colour.
            m_iconImage.color = color;
        }

        public void FadeIn(float duration)
        {
            m_fade.PopIn(duration);
        }

        public void FadeOut(float duration)
        {
            m_fade.PopOut(duration);
        }

        private void UpdateIcon()
        {
            // If the provider is still loading, this callback is queued. Queued callbacks run in
            // the order they were added, so when icon is set twice quickly, the last assignment's
            // sprite is applied last and wins.
            LeaderboardIconProvider.GetIcon(m_icon, sprite =>
                {
                    // A null sprite means no asset was loaded for this enum value, so the image is
                    // hidden rather than left showing a stale sprite.
                    if (sprite == null)
                    {
                        m_iconImage.enabled = false;
                        return;
                    }
                    
                    m_iconImage.sprite = sprite;
                    m_iconImage.enabled = true;
                });
        }

        #endregion
    }
}
