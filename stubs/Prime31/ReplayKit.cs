// Stands in for Prime31's ReplayKit plugin: this machine has no screen recorder, so nothing records.
namespace Prime31
{
	public static class ReplayKit
	{
		static bool _recording;
		public static bool isReplayKitAvailable() { return false; }
		public static bool isCurrentlyRecording() { return _recording; }
		public static void startRecording(bool enableMicrophone) { _recording = isReplayKitAvailable(); }
		public static void stopRecording(bool showPreviewControllerAutomatically) { _recording = false; }
		public static void discardRecording() { _recording = false; }
		public static void showPreviewViewController() { }
	}
}
