// Stand-in for Unity's UI (UnityEngine.UI): the widgets' values that the game's scripts read and set.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color;
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Slider : Component
    {
        float current;

        public float value
        {
            get => current;
            set => current = Math.Clamp(value, 0f, 1f);
        }
    }

    public class Toggle : Component
    {
        bool on = true;
        public Action<bool> onValueChanged;

        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged?.Invoke(value);
            }
        }
    }
}

namespace UnityEngine.Advertisements
{
    // Stand-in for Unity Ads: the ads service is not rebuilt, so it is never supported and shows nothing.
    public static class Advertisement
    {
        public static bool isSupported => false;

        public static void Initialize(string gameId, bool testMode) { }

        public static void Show() { }

        public static class Banner
        {
            public static void Show() { }

            public static void Hide() { }
        }
    }
}
