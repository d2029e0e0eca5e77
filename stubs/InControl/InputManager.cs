// Replacement for the InControl input package: InputManager with its devices and events,
// InputDevice, InputControlType.Action1, and InControlManager, the scene object that raises
// OnUpdate once a frame. The host attaches and detaches devices, as a pad plugged in or pulled out.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace InControl
{
    public enum InputControlType
    {
        Action1
    }

    /// <summary>
    /// Unlike InControl's InputControl, which carries the control's state such as IsPressed and
    /// WasPressed, this stub keeps only its target, so no press is ever read from it.
    /// </summary>
    public sealed class InputControl
    {
        public InputControl(InputControlType target)
        {
            Target = target;
        }

        public InputControlType Target { get; }
    }

    public class InputDevice
    {
        /// <summary>The active device while no pad is attached.</summary>
        public static readonly InputDevice Null = new InputDevice("None");

        private readonly Dictionary<InputControlType, InputControl> controls = new Dictionary<InputControlType, InputControl>();

        public InputDevice(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public InputControl GetControl(InputControlType controlType)
        {
            if (!controls.TryGetValue(controlType, out InputControl control))
            {
                controls[controlType] = control = new InputControl(controlType);
            }
            return control;
        }
    }

    public static class InputManager
    {
        private static readonly List<InputDevice> devices = new List<InputDevice>();
        private static ulong tick;
        private static int lastUpdatedFrame = -1;

        public static event Action<InputDevice> OnDeviceAttached;
        public static event Action<InputDevice> OnDeviceDetached;
        public static event Action<InputDevice> OnActiveDeviceChanged;
        public static event Action<ulong, float> OnUpdate;

        public static InputDevice ActiveDevice { get; private set; } = InputDevice.Null;

        public static IList<InputDevice> Devices
        {
            get { return devices.AsReadOnly(); }
        }

        public static void AttachDevice(InputDevice inputDevice)
        {
            devices.Add(inputDevice);
            OnDeviceAttached?.Invoke(inputDevice);
            if (ActiveDevice == InputDevice.Null)
            {
                SetActiveDevice(inputDevice);
            }
        }

        public static void DetachDevice(InputDevice inputDevice)
        {
            if (!devices.Remove(inputDevice))
            {
                return;
            }
            OnDeviceDetached?.Invoke(inputDevice);
            if (ActiveDevice == inputDevice)
            {
                SetActiveDevice(devices.Count > 0 ? devices[devices.Count - 1] : InputDevice.Null);
            }
        }

        private static void SetActiveDevice(InputDevice inputDevice)
        {
            ActiveDevice = inputDevice;
            OnActiveDeviceChanged?.Invoke(inputDevice);
        }

        internal static void Update(float deltaTime)
        {
            if (lastUpdatedFrame == Engine.frameCount)
            {
                return;
            }
            lastUpdatedFrame = Engine.frameCount;
            OnUpdate?.Invoke(++tick, deltaTime);
        }

        internal static void Reset()
        {
            devices.Clear();
            ActiveDevice = InputDevice.Null;
            OnDeviceAttached = null;
            OnDeviceDetached = null;
            OnActiveDeviceChanged = null;
            OnUpdate = null;
            tick = 0;
            lastUpdatedFrame = -1;
        }
    }

    public class InControlManager : MonoBehaviour
    {
        /// <summary>
        /// InControl's manager also sets up the input manager when it is enabled, but this stub
        /// only forwards the per-frame update.
        /// </summary>
        private void Update()
        {
            InputManager.Update(Engine.deltaTime);
        }
    }
}
