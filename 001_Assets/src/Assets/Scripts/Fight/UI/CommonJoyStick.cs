/*
 * Declares the callback type that receives a joystick direction as a Vector2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Assets.Scripts.Fight.UI
{
    public delegate void JoyStickChange(Vector2 dir);
}
