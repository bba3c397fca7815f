/*
 * Static wrappers over the Prime31 ReplayKit plugin for screen recording. They add a minimum-level
 * gate to the availability check and a helper that stops and then discards a recording.
 */
using UnityEngine;


namespace Belsavel.Game
{
    public class ReplayKitUtils
    {
        public static bool IsReplayKitAvailable(int levelId)
        {
            // Both conditions must hold. If the minimum level were 10, level 9 would be refused
            // even on a device that supports recording, while level 10 would pass.
            return Prime31.ReplayKit.isReplayKitAvailable() && levelId >= Singleton<AppConstants>.Instance.MinLevelForReplayKit;
        }

        public static bool IsCurrentlyRecording()
        {
            return Prime31.ReplayKit.isCurrentlyRecording();
        }

        public static void StartRecording(bool enableMic)
        {
            Prime31.ReplayKit.startRecording(enableMic);
        }

        public static void StopRecording(bool showPreviewViewController)
        {
            Prime31.ReplayKit.stopRecording(showPreviewViewController);
        }

        public static void DiscardRecording()
        {
            Prime31.ReplayKit.discardRecording();
        }

        public static void StopAndDiscardRecording(bool showPreviewViewController)
        {
            ReplayKitUtils.StopRecording(showPreviewViewController);
            ReplayKitUtils.DiscardRecording();
        }

        public static void ShowReplayPreview()
        {
            Prime31.ReplayKit.showPreviewViewController();
        }
    }
}
