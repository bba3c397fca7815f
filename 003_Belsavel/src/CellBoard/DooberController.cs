/*
 * Keeps an ordered list of IDoober objects, collects them and limits how many are shown at once.
 * The newest doober is at the end of the list. Add and Collect both re-run RefreshVisibility,
 * which walks the list from the newest end, shows up to maxDoobersShown entries and hides the
 * rest. When collectFromTop is set, Collect always takes the newest doober, and only that one is
 * highlighted. CollectAll keeps collecting until the list is empty.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.SimpleAL.Utility;

using UnityEngine;

namespace Belsavel.CellBoard {
    public class DooberController {
        List<IDoober> _doobers = new List<IDoober>();

        const string kIDooberLayerName = "Doobers";

        public bool collectFromTop;
        public int maxDoobersShown;
        public float dooberCollectionDelay;

        public static void EnableDoobers() {
            Camera.main.LayerCullingShow(kIDooberLayerName);
        }

        public static void DisableDoobers() {
            Camera.main.LayerCullingHide(kIDooberLayerName);
        }

        public void Add(IDoober doober) {
            // Duplicates are ignored, so a doober is registered, and given this controller, only
            // once.
            if (_doobers.Contains(doober)) { return; }
            doober.Controller = this;
            _doobers.Add(doober);
            RefreshVisibility();
        }

        public void Collect(IDoober doober) {
            if (!_doobers.Contains(doober)) { return; }
            // When collecting from the top, the passed doober only has to be registered, and the
            // newest (last) entry is collected instead.
            if (collectFromTop) {
                doober = _doobers[_doobers.Count - 1];
            }
            _doobers.Remove(doober);
            doober.CollectionDelay = 0;
            doober.OnCollect();
            RefreshVisibility();
        }

        public void RemoveDoober(IDoober doober) {
            if (!_doobers.Contains(doober)) { return; }
            _doobers.Remove(doober);
        }

        public void CollectAll() {
            float delay = 0;
            // Collect removes one entry per pass, so the loop ends when the list is empty.
            while (_doobers.Count > 0) {
                var doober = _doobers[0];
                delay += dooberCollectionDelay;
                doober.CollectionDelay = delay;
                Collect(doober);
            }
        }

        public void ClearAll() {
            for(int i = 0; i < _doobers.Count; i++) {
                _doobers[i].Clear();
            }
            _doobers.Clear();
        }

        void RefreshVisibility() {
            // A limit of zero means no limit, and visibility is left as it is.
            if (maxDoobersShown == 0) { return; }
            bool isNext = true;
            for (int i = 0; i < _doobers.Count; i++) {
                // Counts from the end, so i == 0 is the newest; with 5 doobers and a limit of 3,
                // the last three are shown and the first two are hidden.
                var doober = _doobers[_doobers.Count - 1 - i];
                if (i < maxDoobersShown) {
                    if (!doober.IsVisible) { doober.IsVisible = true; }
                    // isNext is true only for i == 0, so at most the newest doober is highlighted.
                    doober.Highlight(isNext && collectFromTop);
                }
                else if (doober.IsVisible) {
                    doober.IsVisible = false;
                }
                isNext = false;
            }
        }
    }
}
