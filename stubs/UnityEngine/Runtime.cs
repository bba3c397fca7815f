// Stand-in for Unity's runtime services: Time, Debug, Application, Screen, SystemInfo, Input (fed by the host), Random, Caching, Android bridge.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }
    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }
    public enum KeyCode { None = 0, Escape = 27, Space = 32, A = 97, G = 103, RightArrow = 275, LeftArrow = 276, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325 }

    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
        internal static void Advance(float dt) { deltaTime = dt; time += dt; frameCount++; }
    }

    public class Debug
    {
        static readonly object gate = new object();
        public static bool isDebugBuild => true;
        public static void Log(object message) => Write(LogType.Log, message);
        public static void Log(object message, Object context) => Write(LogType.Log, message);
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogWarning(object message, Object context) => Write(LogType.Warning, message);
        public static void LogWarningFormat(string format, params object[] args) => Write(LogType.Warning, string.Format(format, args));
        public static void LogWarningFormat(Object context, string format, params object[] args) => Write(LogType.Warning, string.Format(format, args));
        public static void LogError(object message) => Write(LogType.Error, message);
        public static void LogError(object message, Object context) => Write(LogType.Error, message);
        public static void LogException(Exception e) => Write(LogType.Exception, e.GetType().Name + ": " + e.Message, e.StackTrace);

        static void Write(LogType type, object message, string stack = "")
        {
            string text = message?.ToString() ?? "Null";
            lock (gate)
            {
                var w = type == LogType.Log ? Console.Out : Console.Error;
                w.WriteLine(type == LogType.Log ? text : "[" + type + "] " + text + (string.IsNullOrEmpty(stack) ? "" : "\n" + stack));
            }
            try { Application.Raise(text, stack ?? "", type); }
            catch (Exception e) { Console.Error.WriteLine("[Exception in log handler] " + e); }
        }
    }

    public class Application
    {
        internal static string persistentDataPathValue = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "unity-player");
        internal static readonly List<string> openedUrls = new List<string>();
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public delegate void LowMemoryCallback();
        public static event LowMemoryCallback lowMemory;
        internal static void Raise(string text, string stack, LogType type) => logMessageReceived?.Invoke(text, stack, type);

        public static string persistentDataPath => persistentDataPathValue;
        public static string dataPath => Resources.root ?? "";
        public static string streamingAssetsPath => System.IO.Path.Combine(dataPath, "StreamingAssets");
        public static bool isEditor => false;
        public static bool isPlaying => true;
        public static string productName => "Belsavel";
        /// <summary>
        /// Always English here, whatever the host's language, while Unity reports the device's
        /// language.
        /// </summary>
        public static SystemLanguage systemLanguage => SystemLanguage.English;
        public static int targetFrameRate { get; set; } = -1;
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
        // No browser: the request is recorded and logged.
        public static void OpenURL(string url) { openedUrls.Add(url); Debug.Log("Application.OpenURL: " + url); }
        public static void Quit()
        {
            if (EngineHost.QuitRequested) return;
            EngineHost.QuitRequested = true;
            EngineHost.ApplicationQuit();
        }
    }

    public struct Resolution { public int width { get; set; } public int height { get; set; } public int refreshRate { get; set; } }

    public sealed class Screen
    {
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;
        public static bool fullScreen { get; set; } = true;
        public static float dpi => 420;
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool autorotateToPortraitUpsideDown { get; set; } = true;
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; fullScreen = fullscreen; }
    }

    public sealed class SystemInfo
    {
        public static string deviceModel => "Stand-in Player";
        public static string deviceUniqueIdentifier
        {
            get
            {
                string file = System.IO.Path.Combine(Application.persistentDataPath, "device-id");
                if (System.IO.File.Exists(file)) return System.IO.File.ReadAllText(file).Trim();
                string id = Guid.NewGuid().ToString("N");
                try { System.IO.Directory.CreateDirectory(Application.persistentDataPath); System.IO.File.WriteAllText(file, id); } catch (System.IO.IOException) { }
                return id;
            }
        }
        public static string graphicsDeviceName => "Null Device";
        public static string graphicsDeviceVendor => "None";
        public static int graphicsMemorySize => 0;
        public static string operatingSystem => Environment.OSVersion.ToString();
        public static int processorCount => Environment.ProcessorCount;
        public static int processorFrequency => 0;
        public static string processorType => Environment.Is64BitProcess ? "x64" : "x86";
        public static bool supportsImageEffects => false;
        public static int systemMemorySize
        {
            get
            {
                // Only a Linux /proc/meminfo is read, turning its kB value into MB, so other hosts
                // get 0 here, while Unity reports memory in MB on every platform.
                try { foreach (var line in System.IO.File.ReadLines("/proc/meminfo")) if (line.StartsWith("MemTotal:")) return (int)(long.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) / 1024); }
                catch (Exception) { }
                return 0;
            }
        }
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    // Touches, mouse and keys are fed by the host (SetTouches / SetMouse / SetKey) for the next frame; touches and key edges last that one frame.
    public class Input
    {
        static Touch[] touches = new Touch[0];
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static int validFrame;
        public static Vector3 mousePosition { get; private set; }
        public static int touchCount => Current().Length;
        public static Touch GetTouch(int index) => Current()[index];
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) { Current(); return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { Current(); return up.Contains(key); }
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);

        static Touch[] Current()
        {
            // Touches are dropped after the frame they were fed for, so the host must send held
            // fingers again each frame, whereas Unity keeps reporting a touch while the finger is
            // down.
            if (EngineHost.Frame > validFrame) { touches = new Touch[0]; down.Clear(); up.Clear(); }
            return touches;
        }
        static void Mark() { Current(); validFrame = EngineHost.Frame + 1; }
        public static void SetTouches(params Touch[] t) { Mark(); touches = t ?? new Touch[0]; }
        public static void SetMouse(Vector3 position) => mousePosition = position;
        public static void SetKey(KeyCode key, bool pressed)
        {
            Mark();
            if (pressed && held.Add(key)) down.Add(key);
            if (!pressed && held.Remove(key)) up.Add(key);
        }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        public static int seed { set => rng = new System.Random(value); }
        public static float value => (float)rng.NextDouble();
        /// <summary>
        /// NextDouble never returns 1, so max itself is never returned here, while Unity's float
        /// Range includes max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
        public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
        public static Vector2 insideUnitCircle
        {
            get { double a = rng.NextDouble() * Math.PI * 2, r = Math.Sqrt(rng.NextDouble()); return new Vector2((float)(Math.Cos(a) * r), (float)(Math.Sin(a) * r)); }
        }
    }

    public sealed class Caching
    {
        public static bool ready => true;
        public static int expirationDelay { get; set; } = 150 * 24 * 3600;
        public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
    }

    public class AndroidJavaObject : IDisposable
    {
        protected AndroidJavaObject() => throw new NotSupportedException("Android Java classes are not available: this player does not run on Android.");
        public AndroidJavaObject(string className, params object[] args) : this() { }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) => throw new NotSupportedException();
        public void Call(string methodName, params object[] args) => throw new NotSupportedException();
        public void CallStatic(string methodName, params object[] args) => throw new NotSupportedException();
        public FieldType GetStatic<FieldType>(string fieldName) => throw new NotSupportedException();
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) { } }
}
