/*
 * Wraps four touchscreen input actions, the positions and presses of touch0 and touch1, which are
 * enabled and disabled together; Enable and Disable on MapControl pass straight to World.
 */
using UnityEngine.InputSystem;

/// <summary>
/// The map's input actions: the World map holds the two fingers' positions and their touches.
/// </summary>
public class MapControl
{
    public WorldActions World = new WorldActions();

    public void Enable() => World.Enable();

    public void Disable() => World.Disable();

    public class WorldActions
    {
        public InputAction FirstTouchPos = new InputAction("FirstTouchPos", "<Touchscreen>/touch0/position");
        public InputAction SecondTouchPos = new InputAction("SecondTouchPos", "<Touchscreen>/touch1/position");
        public InputAction FirstTouchContact = new InputAction("FirstTouchContact", "<Touchscreen>/touch0/press");
        public InputAction SecondTouchContact = new InputAction("SecondTouchContact", "<Touchscreen>/touch1/press");

        /// <summary>
        /// Builds a new array on each read holding the same four action objects, so Enable and
        /// Disable reach every action.
        /// </summary>
        InputAction[] All => new[] { FirstTouchPos, SecondTouchPos, FirstTouchContact, SecondTouchContact };

        public void Enable() { foreach (var action in All) action.Enable(); }

        public void Disable() { foreach (var action in All) action.Disable(); }
    }
}
