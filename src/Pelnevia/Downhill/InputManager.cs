using System.Linq;
using UnityEngine;
using Pelnevia.Framework.EventSystem;

namespace Pelnevia.Downhill
{
    /// <summary>
    /// Turns the engine's Submit and Cancel buttons into UI commands and follows the input
    /// device: mouse and keyboard until a gamepad is connected.
    /// </summary>
    public class InputManager : MonoBehaviour
    {
        public static Input.InputDevice inputType { get; private set; }

        void Awake()
        {
            inputType = Input.InputDevice.MouseAndKeyboard;
        }

        void Update()
        {
            if (UnityEngine.Input.GetButtonDown("Submit"))
                EventManager.TriggerEvent(EventCollection.UICOMMAND_ON_CONFIRM);
            if (UnityEngine.Input.GetButtonDown("Cancel"))
                EventManager.TriggerEvent(EventCollection.UICOMMAND_ON_CANCEL);

            if (inputType != Input.InputDevice.Gamepad && UnityEngine.Input.GetJoystickNames().Any(name => !string.IsNullOrEmpty(name)))
            {
                inputType = Input.InputDevice.Gamepad;
                EventManager.TriggerEvent(EventCollection.OnSwitchInputType_Gamepad);
            }
        }
    }
}
