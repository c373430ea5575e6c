// Stand-in for Unity's Input System (UnityEngine.InputSystem): an InputAction bound to one control of
// the touchscreen ("<Touchscreen>/touch0/position" or "<Touchscreen>/touch0/press"); while enabled, a
// press binding raises started when its finger goes down and canceled when it lifts.
// The touchscreen is a device: the host (the Player's typed commands, tests) moves its fingers.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        internal static readonly List<InputAction> enabledActions = new List<InputAction>();
        readonly int touch;
        readonly bool press;

        public event Action<CallbackContext> started, canceled;
        public bool enabled { get; private set; }

        public InputAction(string name, string binding)
        {
            var parts = binding.Split('/');
            touch = int.Parse(parts[1].Substring("touch".Length));
            press = parts[2] == "press";
        }

        public void Enable()
        {
            if (enabled) return;
            enabled = true;
            enabledActions.Add(this);
        }

        public void Disable()
        {
            enabled = false;
            enabledActions.Remove(this);
        }

        public TValue ReadValue<TValue>() where TValue : struct
        {
            var screen = Touchscreen.current;
            object value = press ? (screen.pressed[touch] ? 1f : 0f) : screen.position[touch];
            return (TValue)value;
        }

        internal void PressChanged(int finger, bool down)
        {
            if (!press || finger != touch) return;
            var context = new CallbackContext { action = this };
            if (down) started?.Invoke(context);
            else canceled?.Invoke(context);
        }

        public struct CallbackContext
        {
            public InputAction action;
        }
    }

    /// <summary>The touchscreen device; Press/Release are the host's side of it.</summary>
    public class Touchscreen
    {
        public static Touchscreen current = new Touchscreen();

        /// <summary>A fresh device, with every action disabled (the host's scene was torn down).</summary>
        public static void Reset()
        {
            foreach (var action in InputAction.enabledActions.ToArray()) action.Disable();
            current = new Touchscreen();
        }
        internal readonly Vector2[] position = new Vector2[10];
        internal readonly bool[] pressed = new bool[10];

        /// <summary>Puts the finger down at pos; a finger already down just moves there.</summary>
        public void Press(int finger, Vector2 pos)
        {
            position[finger] = pos;
            if (pressed[finger]) return;
            pressed[finger] = true;
            foreach (var action in InputAction.enabledActions.ToArray()) action.PressChanged(finger, true);
        }

        public void Release(int finger)
        {
            pressed[finger] = false;
            foreach (var action in InputAction.enabledActions.ToArray()) action.PressChanged(finger, false);
        }
    }
}
