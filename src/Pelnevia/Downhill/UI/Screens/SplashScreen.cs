/*
 * Splash sequence that shows a logo and then fires UICOMMAND_ON_SHOW_STARTUP, which fades the
 * screen's CanvasGroup out and destroys the screen. In the first instance initialized per session,
 * a control-selection panel and then a gamepad, keyboard or mouse help panel come between the logo
 * and that event. Progress is tracked by the m_continue counter: WaitForContinue loops until the
 * counter changes, which happens through a confirm event or a timer. In editor test mode the
 * startup event fires immediately and the logo and help are skipped.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Pelnevia.Framework;
using Pelnevia.Framework.UI;
using Pelnevia.Framework.EventSystem;
using Pelnevia.Framework.UI.Animation;
using Tween = Pelnevia.Framework.Tween.TweenController;
using TweenTransition = Pelnevia.Framework.Tween.TweenTransition;

namespace Pelnevia.Downhill.UI.Screens
{
    //===============================================================
    /// <summary>
    /// Screen-class for the Splash Screen
    /// </summary>
    //===============================================================

    public class SplashScreen : ScreenBase
    {
        #region Static Fields and Properties

        /// <summary>
        /// Static, so it outlives this screen instance. Only the first SplashScreen initialized in
        /// the session shows the one-time help.
        /// </summary>
        private static bool s_isFirstTimeInSession = true;

        #endregion

        #region Fields

        [SerializeField]
        private Image m_splashScreenLogo = null;
        [SerializeField]
        private Image m_splashScreenLogo_KSDemo = null;
        [SerializeField]
        private Image m_splashScreenLogo_OneMinuteDemo = null;
        [SerializeField]
        private CanvasGroup m_splashScreenControlSelection;
        [SerializeField]
        private CanvasGroup m_splashScreenGamepad;
        [SerializeField]
        private CanvasGroup m_splashScreenKeyboard;
        [SerializeField]
        private CanvasGroup m_splashScreenMouse;
        [SerializeField]
        private GameObject m_continueButtonGamepad;
        [SerializeField]
        private GameObject m_continueButtonMouse;
        [SerializeField]
        private GameObject m_continueButtonKeyboard;
        [SerializeField]
        private float m_waitTimeLogo = 2.0f;
        [SerializeField]
        private float m_tutorialMinDuration = 1.0f;
        [SerializeField]
        private float m_fadeDuration = 1.0f;
        [SerializeField]
        private float m_quickFadeDuration = 0.1f;

        private CanvasGroup m_canvasGroup = null;
        private bool m_showOneTimeHelp = false;
        /// <summary>
        /// Each OnContinue raises this by one. A waiter compares it to a snapshot, so any increment
        /// after the snapshot ends the wait.
        /// </summary>
        private int m_continue = 0;

        #endregion

        #region Init

        protected override void OnInitialize()
        {
            m_canvasGroup = GetComponent<CanvasGroup>();
            if (s_isFirstTimeInSession)
            {
                m_showOneTimeHelp = true;
                s_isFirstTimeInSession = false;
            }
        }

        #endregion

        #region Methods

        protected override float OnShow()
        {
            //Set all intro screen alpha values to 0
            SetAlphaControlSelection(0);
            SetAlphaGamepad(0);
            SetAlphaKeyboard(0);
            SetAlphaMouse(0);

            //Activate Logo
            m_splashScreenLogo.color = new Color(1, 1, 1, 1);

            //As soon as the loading is done, we start fading out to the menu
            EventManager.AddListener(EventCollection.UICOMMAND_ON_SHOW_STARTUP, FadeOut);
            if (!Game.IsEditorTestMode)
                StartCoroutine(AutoContinue());
            else
                EventManager.TriggerEvent(EventCollection.UICOMMAND_ON_SHOW_STARTUP);

            return 0.0f;
        }

        protected override float OnHide()
        {
            EventManager.RemoveListener(EventCollection.UICOMMAND_ON_SHOW_STARTUP, FadeOut);
            return 0.0f;
        }

        private void FadeOut()
        {
            // FadeOut unsubscribes itself, so a repeated startup event cannot start a second fade.
            EventManager.RemoveListener(EventCollection.UICOMMAND_ON_SHOW_STARTUP, FadeOut);
            // Fades the canvas alpha from 1 to 0 over m_fadeDuration, then destroys this screen
            // through ScreenBase.
            Tween.StartTween(1, 0, m_fadeDuration, SetAlpha, ScreenBase.Destroy<SplashScreen>, TweenTransition.EaseIn);
        }

        private void SetAlpha(float alpha)
        {
            m_canvasGroup.alpha = alpha;
        }

        private void OnContinue()
        {
            // OnContinue removes itself, so one confirm press advances only one step.
            EventManager.RemoveListener(EventCollection.UICOMMAND_ON_CONFIRM, OnContinue);
            m_continue++;
        }

        private IEnumerator AutoContinue()
        {
            // A confirm press during the logo skips the rest of the logo wait.
            EventManager.AddListener(EventCollection.UICOMMAND_ON_CONFIRM, OnContinue);
            yield return StartCoroutine(WaitForContinue(m_waitTimeLogo));

            if (m_showOneTimeHelp)
            {
                Tween.StartTween(1, 0, m_fadeDuration, SetAlphaLogo, null, TweenTransition.EaseBoth);
                // Waits 95 % of the fade, for example 0.95 s when m_fadeDuration is 1, so the
                // selection panel starts appearing before the logo is fully gone.
                yield return new WaitForSeconds(m_fadeDuration * 0.95f);

                Tween.StartTween(0, 1, m_quickFadeDuration, SetAlphaControlSelection, null, TweenTransition.EaseBoth);
                yield return null;

                // Waits two frames before the default selection is made.
                yield return null;
                SelectDefaultSelection();

                // Passing a negative time sets no timer, so this waits until a confirm arrives.
                // The confirm listener is only added by AddTutorialButtonListener,
                // m_tutorialMinDuration after a control type is chosen.
                yield return StartCoroutine(WaitForContinue(-1.0f));
                // Drops the cancel listener that is still registered after the confirm.
                RemoveTutorialButtonListener();
                EventManager.TriggerEvent(EventCollection.UICOMMAND_ON_SHOW_STARTUP);
            }
            else
            {
                EventManager.TriggerEvent(EventCollection.UICOMMAND_ON_SHOW_STARTUP);
            }
        }

        private IEnumerator WaitForContinue(float waitTime)
        {
            int preContinue = m_continue;

            // A timer is scheduled only for positive times, and it fires after m_waitTimeLogo. It
            // advances only if nothing else has. For example, a confirm at 1 s moves m_continue
            // from 0 to 1, so at 2 s the timer sees 1 ≠ 0 and does nothing.
            if (waitTime > 0.0f)
                GameTime.CallDelayed(() =>
                {
                    if (m_continue == preContinue)
                    {
                        OnContinue();
                    }
                }, m_waitTimeLogo);
            while (preContinue == m_continue)
            {
                yield return null;
            }
            // Removes the confirm listener in case the timer advanced the sequence without it
            // firing.
            EventManager.RemoveListener(EventCollection.UICOMMAND_ON_CONFIRM, OnContinue);
        }

        private void AddTutorialButtonListener()
        {
            EventManager.AddListener(EventCollection.UICOMMAND_ON_CONFIRM, OnContinue);
            EventManager.AddListener(EventCollection.UICOMMAND_ON_CANCEL, OnBackToSelection);
        }

        private void RemoveTutorialButtonListener()
        {
            EventManager.RemoveListener(EventCollection.UICOMMAND_ON_CONFIRM, OnContinue);
            EventManager.RemoveListener(EventCollection.UICOMMAND_ON_CANCEL, OnBackToSelection);
        }

        public void OnGamepadSelected()
        {
            Tween.StartTween(1, 0, m_quickFadeDuration, SetAlphaControlSelection, null, TweenTransition.EaseOut);
            Tween.StartTween(0, 1, m_quickFadeDuration, SetAlphaGamepad, null, TweenTransition.EaseIn);
            // Confirm and cancel are only accepted after this delay, so the help panel stays up
            // for at least m_tutorialMinDuration.
            GameTime.CallDelayed(AddTutorialButtonListener, m_tutorialMinDuration);

            // Moves UI focus to the matching continue button.
            StartCoroutine(SetActiveControls(m_continueButtonGamepad));
        }

        public void OnKeyboardSelected()
        {
            Tween.StartTween(1, 0, m_quickFadeDuration, SetAlphaControlSelection, null, TweenTransition.EaseOut);
            Tween.StartTween(0, 1, m_quickFadeDuration, SetAlphaKeyboard, null, TweenTransition.EaseIn);
            GameTime.CallDelayed(AddTutorialButtonListener, m_tutorialMinDuration);


            StartCoroutine(SetActiveControls(m_continueButtonKeyboard));
        }

        public void OnMouseSelected()
        {
            Tween.StartTween(1, 0, m_quickFadeDuration, SetAlphaControlSelection, null, TweenTransition.EaseOut);
            Tween.StartTween(0, 1, m_quickFadeDuration, SetAlphaMouse, null, TweenTransition.EaseIn);
            GameTime.CallDelayed(AddTutorialButtonListener, m_tutorialMinDuration);

            StartCoroutine(SetActiveControls(m_continueButtonMouse));
        }

        /// <summary>
        /// Cancel from a help panel returns to the selection panel at once, without tweening. The
        /// listeners are removed and come back only after a new choice plus its delay.
        /// </summary>
        public void OnBackToSelection()
        {
            RemoveTutorialButtonListener();

            SetAlphaControlSelection(1.0f);
            SetAlphaGamepad(0);
            SetAlphaKeyboard(0);
            SetAlphaMouse(0);

            SelectDefaultSelection();
        }

        private void SetAlphaLogo(float alpha)
        {
            m_splashScreenLogo.color = new Color(1, 1, 1, alpha);
        }


        private void SetAlphaControlSelection(float alpha)
        {
            // The thresholds differ on purpose. At alpha 0.5 mid-tween the panel is active and
            // blocks raycasts but is not interactable; only above 0.9 does it accept input.
            m_splashScreenControlSelection.gameObject.SetActive(alpha > 0);

            m_splashScreenControlSelection.interactable = alpha > 0.9f;
            m_splashScreenControlSelection.blocksRaycasts = alpha > 0.01f;
            m_splashScreenControlSelection.alpha = alpha;
        }

        private void SetAlphaGamepad(float alpha)
        {
            m_splashScreenGamepad.gameObject.SetActive(alpha > 0);

            m_splashScreenGamepad.interactable = alpha > 0.9f;
            m_splashScreenGamepad.blocksRaycasts = alpha > 0.01f;
            m_splashScreenGamepad.alpha = alpha;
        }

        private void SetAlphaKeyboard(float alpha)
        {
            m_splashScreenKeyboard.gameObject.SetActive(alpha > 0);

            m_splashScreenKeyboard.interactable = alpha > 0.9f;
            m_splashScreenKeyboard.blocksRaycasts = alpha > 0.01f;
            m_splashScreenKeyboard.alpha = alpha;
        }

        private void SetAlphaMouse(float alpha)
        {
            m_splashScreenMouse.gameObject.SetActive(alpha > 0);

            m_splashScreenMouse.interactable = alpha > 0.9f;
            m_splashScreenMouse.blocksRaycasts = alpha > 0.01f;
            m_splashScreenMouse.alpha = alpha;
        }

        /// <summary>
        /// Clears the selection on the next frame, then selects the target two frames later.
        /// </summary>
        private IEnumerator SetActiveControls(GameObject target)
        {
            yield return null;
            UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(null);

            yield return null;
            yield return null;
            UnityEngine.EventSystems.EventSystem.current.SetSelectedGameObject(target);
        }

        #endregion
    }
    //===============================================================
}
