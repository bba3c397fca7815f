using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// The device's part: the application paused and resumed, the debug menu's three-finger tap, typing into an
    /// input field, tapping what a label reads, and the toggles the prefabs wire.
    /// </summary>
    public static partial class Program
    {
        /// <summary>
        /// Device commands: pause, resume, debug (three-finger tap), type NAME TEXT, tap TEXT. False for others.
        /// </summary>
        static bool DeviceCommand(string[] parts)
        {
            var args = parts.Length > 1 ? parts[1] : "";
            switch (parts[0])
            {
                case "pause":
                case "resume":
                    Console.WriteLine("[Host] application " + (parts[0] == "pause" ? "paused" : "resumed"));
                    EngineHost.ApplicationPause(parts[0] == "pause");
                    return true;
                case "debug":
                    DebugMenuGesture();
                    return true;
                case "type":
                    var split = args.Split(new[] { ' ' }, 2);
                    Console.WriteLine(Type(split[0], split.Length > 1 ? split[1] : "") ? "[Host] typed into " + split[0] : "[Host] no input field named " + split[0]);
                    return true;
                case "press":
                    Console.WriteLine(PressLabel(args) ? "[Host] pressed " + args : "[Host] nothing to press reading " + args);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Three fingers touch the screen at once, for the next frame.
        /// </summary>
        public static void DebugMenuGesture()
        {
            Input.SetTouches(Enumerable.Range(0, 3).Select(i => new Touch { fingerId = i, position = new Vector2(300 + 200 * i, 900), phase = TouchPhase.Began, tapCount = 1 }).ToArray());
        }

        /// <summary>
        /// Sets the text of the named object's input field, as typing would, or picks its dropdown's option that reads the text.
        /// </summary>
        public static bool Type(string name, string text)
        {
            var go = GameObject.Find(name);
            var dropdown = go == null ? null : go.GetComponents<TMPro.TMP_Dropdown>().FirstOrDefault();
            int option = dropdown == null ? -1 : dropdown.options.FindIndex(o => o.text == text);
            if (option >= 0) { dropdown.value = option; return true; }
            var field = go == null ? null : go.GetComponents<Component>().FirstOrDefault(c => c is TMPro.TMP_InputField || c is InputField);
            var property = field == null ? null : field.GetType().GetProperty("text");
            if (property == null) return false;
            property.SetValue(field, text);
            return true;
        }

        /// <summary>
        /// Presses the button under the active label that reads the text.
        /// </summary>
        public static bool PressLabel(string text)
        {
            foreach (var component in UnityEngine.Object.FindObjectsOfType<Component>())
            {
                var property = component.GetType().GetProperty("text", typeof(string));
                if (property == null || !component.gameObject.activeInHierarchy || (string) property.GetValue(component) != text) continue;
                for (var t = component.transform; t != null; t = t.parent)
                {
                    var button = t.GetComponents<Button>().FirstOrDefault();
                    if (button != null && button.IsInteractable())
                    {
                        button.onClick.Invoke();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The toggle events the game's prefabs wire in the editor: view type, the toggle's field, the view method
        /// that takes the new value.
        /// </summary>
        static readonly string[][] EditorToggles =
        {
            new[] { "SettingsView", "_soundsToggle", "SoundsToggled" },
            new[] { "SettingsView", "_musicToggle", "MusicToggled" },
            new[] { "SettingsView", "_notificationsToggle", "NotificationsToggled" },
            new[] { "SettingsView", "_hintsToggle", "HintsToggled" },
            new[] { "Belsavel.Game.UI.LevelStartView", "_replayToggle", "ReplayToggled" },
        };

        static readonly System.Collections.Generic.HashSet<Toggle> ToggleWired = new System.Collections.Generic.HashSet<Toggle>();

        public static void WireToggles()
        {
            foreach (var wiring in EditorToggles)
            {
                var viewType = Scenes.FindType(wiring[0]);
                foreach (Component view in UnityEngine.Object.FindObjectsOfType(viewType))
                {
                    var toggle = viewType.GetField(wiring[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(view) as Toggle;
                    if (toggle == null || !ToggleWired.Add(toggle)) continue;
                    var changed = viewType.GetMethod(wiring[2]);
                    var target = view;
                    toggle.onValueChanged.AddListener(on => changed.Invoke(target, new object[] { on }));
                }
            }
        }
    }
}
