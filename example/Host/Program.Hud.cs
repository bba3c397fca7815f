using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
    public static partial class Program
    {
        static readonly Dictionary<int, string> ViewTexts = new Dictionary<int, string>();

        /// <summary>
        /// Prints the texts a dialog or the HUD shows (the HUD's lives, gems and lives timer; a notice's or a
        /// message's texts) when the view appears or its texts change; a timer ticking alone is not a change.
        /// The full-screen root views (map, puzzle) are left out.
        /// </summary>
        static void ReportViewTexts()
        {
            foreach (var canvas in new[] { "MainCanvas", "HUDCanvas" }.Select(GameObject.Find).Where(c => c != null))
            {
                foreach (Transform view in canvas.transform)
                {
                    if (!view.gameObject.activeInHierarchy || view.name == "WorldMapRootView" || view.name == "PuzzleRootView") continue;
                    var labels = view.GetComponentsInChildren<Belsavel.UI.FontController>().Where(l => !string.IsNullOrEmpty(l.text)).ToArray();
                    if (labels.Length == 0) continue;
                    var key = string.Join(" | ", labels.Where(l => l.name.IndexOf("timer", StringComparison.OrdinalIgnoreCase) < 0).Select(l => l.name + " " + l.text));
                    string last;
                    if (ViewTexts.TryGetValue(view.gameObject.GetInstanceID(), out last) && last == key) continue;
                    ViewTexts[view.gameObject.GetInstanceID()] = key;
                    Console.WriteLine("[Host] " + view.name + ": " + string.Join(" | ", labels.Select(l => l.name + " " + l.text.Replace("\n", " / "))));
                }
            }
        }
    }
}
