using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using GameServerStandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// dotnet run --project example/Host [-- --no-server] [--fail MODE] [--frames N] [--data-path DIR]
    /// Starts the game server stand-in on 127.0.0.1:8888 (unless one is listening already), starts the
    /// engine stand-in, loads the login scene and runs frames. Typed commands: click NAME, fail MODE, quit.
    /// With stdin not a terminal it runs the piped commands, then a fixed number of frames, and exits.
    /// </summary>
    public static class Program
    {
        const float FrameTime = 1f / 30f;
        static readonly ConcurrentQueue<string> Commands = new ConcurrentQueue<string>();
        static volatile bool _inputClosed;
        static GameServer _server;

        public static int Main(string[] args)
        {
            bool startServer = true;
            int frames = 900;
            var failure = FailureMode.None;
            string dataPath = Path.Combine(Path.GetTempPath(), "belsavel-player");
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--no-server": startServer = false; break;
                    case "--fail": failure = GameServer.ParseFailure(args[++i]); break;
                    case "--frames": frames = int.Parse(args[++i]); break;
                    case "--data-path": dataPath = args[++i]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            string root = RepositoryRoot();
            if (startServer)
            {
                if (IsListening(GameServer.DefaultPort))
                {
                    Console.WriteLine("[Host] using the game server already listening on 127.0.0.1:" + GameServer.DefaultPort);
                }
                else
                {
                    _server = new GameServer(GameServer.DefaultPort, Path.Combine(root, "stubs", "GameServer", "data")) { Failure = failure };
                    _server.Start();
                }
            }
            else
            {
                Console.WriteLine("[Host] no game server: the game will meet a connection error");
            }

            Console.WriteLine("[Host] player data in " + dataPath);
            EngineHost.Init(dataPath, Path.Combine(root, "003_Belsavel", "Resources"));
            Scenes.Register();
            SceneManager.LoadScene(Scenes.Login);

            bool interactive = !Console.IsInputRedirected;
            new Thread(ReadInput) { IsBackground = true }.Start();
            if (interactive)
            {
                Console.WriteLine("[Host] commands: click NAME, fail none|no-answer|empty|failed|maintenance, quit");
            }
            int frame = 0;
            while (!EngineHost.QuitRequested)
            {
                if (!RunCommands())
                {
                    break;
                }
                EngineHost.Step(FrameTime);
                WireDialogButtons();
                frame++;
                if (frame % 100 == 0) ReportState(frame);
                if (!interactive && _inputClosed)
                {
                    if (frame >= frames) break;
                    if (frame % 150 == 0) PressRetryIfShown();
                }
                Thread.Sleep(interactive ? 33 : 5);
            }
            Console.WriteLine(string.Format("[Host] stopped after {0} frames in scene {1}", frame, SceneManager.GetActiveScene().name));
            EngineHost.ApplicationQuit();
            if (_server != null) _server.Stop();
            return 0;
        }

        static string _lastReport;

        /// <summary>
        /// Prints the scene, the application state machine's state and the views on the canvases when they change.
        /// </summary>
        static void ReportState(int frame)
        {
            string state = "";
            var appType = Scenes.FindType("Belsavel.Game.ApplicationController");
            var app = appType == null ? null : UnityEngine.Object.FindObjectOfType(appType) as Component;
            var animator = app == null ? null : app.GetComponent<Animator>();
            if (animator != null)
            {
                var info = animator.GetCurrentAnimatorStateInfo(0);
                state = new[] { "Init", "Map", "Game" }.FirstOrDefault(n => info.IsName(n)) ?? "?";
            }
            string views = "";
            var managerType = Scenes.FindType("Belsavel.UI.ViewManager");
            var names = managerType == null ? null : managerType.GetMethod("GetAllActiveViewNames");
            if (names != null)
            {
                views = string.Join("; ", UnityEngine.Object.FindObjectsOfType(managerType)
                    .Select(m => m.name + ": " + names.Invoke(m, null)));
            }
            var report = string.Format("scene {0}, application state {1}, views [{2}]", SceneManager.GetActiveScene().name, state, views);
            if (report != _lastReport)
            {
                _lastReport = report;
                Console.WriteLine(string.Format("[Host] frame {0}: {1}", frame, report));
            }
        }

        static void ReadInput()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Commands.Enqueue(line.Trim());
            }
            _inputClosed = true;
        }

        /// <summary>
        /// False when asked to quit.
        /// </summary>
        static bool RunCommands()
        {
            string command;
            while (Commands.TryDequeue(out command))
            {
                if (command.Length == 0) continue;
                var parts = command.Split(new[] { ' ' }, 2);
                switch (parts[0])
                {
                    case "quit":
                    case "exit":
                        return false;
                    case "click":
                        var name = parts.Length > 1 ? parts[1] : "";
                        Console.WriteLine(EngineHost.Click(name) ? "[Host] clicked " + name : "[Host] nothing to click named " + name);
                        break;
                    case "fail":
                        if (_server == null) { Console.WriteLine("[Host] the server is not in this process"); break; }
                        try { _server.Failure = GameServer.ParseFailure(parts.Length > 1 ? parts[1] : ""); Console.WriteLine("[Host] server failure mode " + _server.Failure); }
                        catch (ArgumentException e) { Console.WriteLine("[Host] " + e.Message); }
                        break;
                    default:
                        Console.WriteLine("[Host] commands: click NAME, fail MODE, quit");
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// What the connection error prefab wires in the editor: its retry button calls OnRetryPressed.
        /// </summary>
        static void WireDialogButtons()
        {
            var viewType = Scenes.FindType("Belsavel.Game.AsyncLoginConnectionErrorView");
            if (viewType == null) return;
            foreach (var view in UnityEngine.Object.FindObjectsOfType(viewType))
            {
                var shown = TextOf(viewType, view, "headerText") + " / " + TextOf(viewType, view, "bodyText");
                string last;
                if (!DialogTexts.TryGetValue(view, out last) || last != shown)
                {
                    DialogTexts[view] = shown;
                    Console.WriteLine("[Host] dialog: " + shown);
                }
                var button = viewType.GetField("retryButton").GetValue(view) as Button;
                if (button == null || button.onClick.GetPersistentEventCount() > 0 || Wired.Contains(button)) continue;
                var press = viewType.GetMethod("OnRetryPressed");
                var target = view;
                button.onClick.AddListener(() => press.Invoke(target, null));
                Wired.Add(button);
                Console.WriteLine("[Host] connection error dialog shown; its retry button is \"" + button.gameObject.name + "\"");
            }
        }

        static readonly System.Collections.Generic.Dictionary<UnityEngine.Object, string> DialogTexts = new System.Collections.Generic.Dictionary<UnityEngine.Object, string>();

        static string TextOf(Type viewType, object view, string field)
        {
            var label = viewType.GetField(field) == null ? null : viewType.GetField(field).GetValue(view);
            var text = label == null ? null : label.GetType().GetProperty("text");
            return text == null ? "" : text.GetValue(label) as string;
        }

        static readonly System.Collections.Generic.HashSet<Button> Wired = new System.Collections.Generic.HashSet<Button>();

        static void PressRetryIfShown()
        {
            var shown = Wired.FirstOrDefault(b => b != null && b.gameObject.activeInHierarchy && b.interactable);
            if (shown != null)
            {
                Console.WriteLine("[Host] pressing retry");
                EngineHost.Click(shown.gameObject.name);
            }
        }

        static bool IsListening(int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    return client.ConnectAsync("127.0.0.1", port).Wait(300) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        static string RepositoryRoot()
        {
            foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    if (File.Exists(Path.Combine(dir.FullName, "Belsavel.csproj"))) return dir.FullName;
                }
            }
            throw new DirectoryNotFoundException("run from inside the repository (Belsavel.csproj not found)");
        }
    }
}
