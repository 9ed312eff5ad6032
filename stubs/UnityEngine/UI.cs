/*
 * Stand-in for the Unity engine's UI controls (UnityEngine.UI): what the scripts read and write,
 * and the button's click event, which the host wires and invokes.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text
    {
        public string text = string.Empty;
    }

    public class InputField
    {
        public string text = string.Empty;
    }

    public class Image
    {
        public Sprite sprite;
    }

    public struct ColorBlock
    {
        public Color normalColor;
        public Color highlightedColor;
        public Color pressedColor;
        public float colorMultiplier;
    }

    public class Button
    {
        public bool interactable = true;
        public ColorBlock colors;
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            public void Invoke()
            {
                foreach (Action call in listeners)
                {
                    call();
                }
            }
        }
    }
}
