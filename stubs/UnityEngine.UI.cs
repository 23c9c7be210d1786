// A plain stand-in for Unity's UI (UnityEngine.UI), with only the members the game's scripts and its console player call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown = "";
        Color tint;

        public string text { get => shown; set => shown = Changed(shown, value, ": " + value); }

        public Color color { get => tint; set => tint = Changed(tint, value, " color " + value); }
    }

    // Its value is kept between minValue and maxValue.
    public class Slider : Component
    {
        public float minValue, maxValue = 1;
        float at;

        public float value
        {
            get => at;
            // No onValueChanged fires here, unlike Unity, where setting value raises it.
            set
            {
                var kept = Math.Clamp(value, minValue, maxValue);
                at = Changed(at, kept, " slider " + kept);
            }
        }
    }

    public class Button : Component
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<Action> calls = new List<Action>();

            public void AddListener(Action call) => calls.Add(call);

            public void Invoke() => calls.ForEach(call => call());
        }
    }

    public class InputField : Component
    {
        string typed = "";

        public string text { get => typed; set => typed = Changed(typed, value, ": " + value); }
    }
}
