/*
 * Keeps a set of registered billboards and, from LateUpdate, calls UpdateBillboard on all of them
 * once the stopwatch shows more than 45 ms since the last full pass, so orientation is refreshed
 * every few frames rather than every frame. Billboards registered since the previous LateUpdate
 * are refreshed right away instead of waiting for the interval. The hash set ignores repeated
 * registrations, and the stopwatch runs only while at least one billboard is registered.
 */
using UnityEngine;

using Belsavel.StandardLibrary;

using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace Belsavel.Core {

    public class BillboardManager : Singleton<BillboardManager> {

        HashSet<IBillboard> _billboards;
        HashSet<IBillboard> _recentlyAddedBillboards;

        Stopwatch _timer;

        /// <summary>
        /// The comparison is strict greater-than on whole milliseconds, so a full pass runs at 46
        /// ms elapsed and not at 45.
        /// </summary>
        int kUpdateIntervalMs = 45;

        private void Awake() {
            _billboards = new HashSet<IBillboard>();
            _recentlyAddedBillboards = new HashSet<IBillboard>();

            _timer = new Stopwatch();
        }

        public void RegisterBillboard(IBillboard billboard) {
            if (!_billboards.Add(billboard)) {
                return;
            }
            _recentlyAddedBillboards.Add(billboard);

            // Timing restarts when the first billboard arrives, so the interval counts from now
            // and not from an old stopped reading.
            if(_billboards.Count == 1) {
                _timer.Reset();
                _timer.Start();
            }
        }

        public void UnregisterBillboard(IBillboard billboard) {
            _billboards.Remove(billboard);

            if(_billboards.Count == 0) {
                _timer.Stop();
            }
        }

        private void LateUpdate() {

            if (_timer.ElapsedMilliseconds > kUpdateIntervalMs) {
                UpdateBillboards();
                // Newly added billboards were just covered by the full pass, so clearing them here
                // keeps them from updating twice in one frame.
                _recentlyAddedBillboards.Clear();
            }

            if (_recentlyAddedBillboards.Count > 0) {
                UpdateRecentlyAddedBillboards();
                _recentlyAddedBillboards.Clear();
            }
        }

        void UpdateBillboards() {
            foreach(var billboard in _billboards) {
                billboard.UpdateBillboard();
            }

            _timer.Reset();
            _timer.Start();
        }

        void UpdateRecentlyAddedBillboards() {
            foreach(var billboard in _recentlyAddedBillboards) {
                billboard.UpdateBillboard();
            }
        }

        IEnumerator UpdateBillboardDelayed(IBillboard billboard) {
            for (int i = 0; i < 15; i++) {
                yield return new WaitForEndOfFrame();
                billboard.UpdateBillboard();
            }
        }

    }
}
