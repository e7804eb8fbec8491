/*
 * Settings screen that shows build version, quality level and input type. The version text is
 * written once at initialization. The other two labels are refreshed whenever the screen is shown,
 * and kept current through event listeners while it is visible. Showing and hiding pop the close
 * button, background and option group in or out, each with its own duration.
 */
using UnityEngine;
using UnityEngine.UI;
using Pelnevia.Framework;
using Pelnevia.Framework.UI;
using Pelnevia.Framework.UI.Animation;
using Pelnevia.Framework.Tween;
using Pelnevia.Framework.EventSystem;

namespace Pelnevia.Downhill.UI.Screens
{
    //===============================================================
    /// <summary>
    /// Screen-class for the Settings Menu.
    /// </summary>
    /// <remarks>
    /// Shows the build version, the current quality level and the input type.
    /// </remarks>
    //===============================================================

    public class SettingsScreen : ScreenBase
    {
        #region Fields (Serializable)

        [SerializeField]
        private UIAnim m_closeButton = null;
        [SerializeField]
        private UIAnim m_background = null;
        [SerializeField]
        private UIAnim m_optionGroup = null;
        [SerializeField]
        private Text m_versionLabel = null;
        [SerializeField]
        private Text m_qualityLabel = null;
        [SerializeField]
        private Text m_inputLabel = null;

        #endregion

        #region Init

        protected override void OnInitialize()
        {
            m_closeButton.Initialize();
            m_background.Initialize();
            m_optionGroup.Initialize();
            // The version and build date go on two lines of the same label.
            m_versionLabel.text = "Build v" + Version.FullVersion + "\n" + Version.Date;
        }

        #endregion

        #region Methods

        protected override float OnShow()
        {
            // These listeners are added only while the screen is shown, and must stay paired with
            // the removals in OnHide so hidden screens do not update labels.
            EventManager.AddListener(EventCollection.OnQualityLevelChanged, UpdateQualityLevelLabel);
            EventManager.AddListener(EventCollection.OnSwitchInputType_Gamepad, UpdateInputLabel);

            // The labels are refreshed immediately, because changes made while the screen was
            // hidden raised no update here.
            UpdateQualityLevelLabel();
            UpdateInputLabel();

            m_closeButton.PopIn(0.5f);
            m_background.PopIn(0.8f);
            m_optionGroup.PopIn(0.4f);

            // The value returned to ScreenBase on show is shorter than every pop-in duration used
            // above.
            return 0.25f;
        }

        protected override float OnHide()
        {
            EventManager.RemoveListener(EventCollection.OnQualityLevelChanged, UpdateQualityLevelLabel);
            EventManager.RemoveListener(EventCollection.OnSwitchInputType_Gamepad, UpdateInputLabel);

            m_closeButton.PopOut(0.5f);
            m_background.PopOut(0.8f);
            m_optionGroup.PopOut(0.4f);

            // 0.81 is just longer than the longest pop-out here, the background's 0.8.
            return 0.81f;
        }

        private void UpdateQualityLevelLabel()
        {
            m_qualityLabel.text = "Quality Level:\n" + QualityManager.currentLevelName;
        }

        private void UpdateInputLabel()
        {
            // Enum ToString yields the member name of the current input type.
            m_inputLabel.text = "Input: " + InputManager.inputType.ToString();
        }

        #endregion

    }
    //===============================================================
}
