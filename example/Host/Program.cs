/*
 * Runs the game outside the editor. Main reads the options, then starts a local game server or
 * reuses one already listening. It initializes the engine host, loads the login scene and loops
 * frames on the main thread while a background thread queues console lines. Each pass of the loop
 * first runs queued commands, held back while a wait is pending, then steps one frame. It then
 * runs reporting and wiring passes that print changed dialog, leaderboard and state texts and
 * attach the listeners the editor would have wired to buttons and toggles. The static sets and
 * dictionaries remember what was already printed or wired, so repeating these passes every frame
 * prints and wires each thing once.
 */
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
    /// dotnet run --project example/Host [-- --no-server] [--fail MODE] [--frames N] [--data-path DIR] [--run-tests]
    /// Starts the game server stand-in on 127.0.0.1:8888 (unless one is listening already), starts the
    /// engine stand-in, loads the login scene and runs frames. Typed commands: click NAME, swipe COL ROW DIR, board, find TEXT, wait FRAMES, fail MODE, facebook USER, clock SECONDS, quit.
    /// With stdin not a terminal it runs the piped commands, then a fixed number of frames, and exits.
    /// </summary>
    public static partial class Program
    {
        /// <summary>
        /// Fixed game time per step, independent of the real sleep between loop passes, so the
        /// default 900 frames are 30 seconds of game time.
        /// </summary>
        const float FrameTime = 1f / 30f;
        /// <summary>
        /// Filled by the input thread and drained by the main loop; a concurrent queue because both
        /// threads touch it without a lock.
        /// </summary>
        static readonly ConcurrentQueue<string> Commands = new ConcurrentQueue<string>();
        /// <summary>
        /// Volatile so the main loop sees the input thread's end-of-input flag without a lock.
        /// </summary>
        static volatile bool _inputClosed;
        /// <summary>
        /// Stays null with --no-server or when another server already listens; the fail command and
        /// shutdown check for that.
        /// </summary>
        static GameServer _server;

        public static int Main(string[] args)
        {
            bool startServer = true;
            // For piped runs this is only a minimum, since the loop also waits for the end of
            // input, an empty queue and any pending wait.
            int frames = 900;
            var failure = FailureMode.None;
            string dataPath = Path.Combine(Path.GetTempPath(), "belsavel-player");
            // Options that take a value consume the next argument by advancing i inside the
            // switch.
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--no-server": startServer = false; break;
                    case "--fail": failure = GameServer.ParseFailure(args[++i]); break;
                    case "--frames": frames = int.Parse(args[++i]); break;
                    case "--data-path": dataPath = args[++i]; break;
                    // With tests the piped run never ends on the frame count; it lasts until the
                    // game asks to quit.
                    case "--run-tests": _runTests = true; frames = int.MaxValue; break;
                    // An unknown option ends the program with exit code 2 before the server or
                    // engine starts.
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            // Found first because both the server's data and the game's resources are paths below
            // this folder; throws when it is not found.
            string root = RepositoryRoot();
            if (startServer)
            {
                // A short probe connection decides whether to reuse a server already running, for
                // example one started by another host process, instead of binding the port twice.
                if (IsListening(GameServer.DefaultPort))
                {
                    Console.WriteLine("[Host] using the game server already listening on 127.0.0.1:" + GameServer.DefaultPort);
                }
                else
                {
                    // The failure mode from --fail only applies to a server started here; a reused
                    // server keeps its own.
                    _server = new GameServer(GameServer.DefaultPort, Path.Combine(root, "stubs", "GameServer", "data")) { Failure = failure };
                    _server.Start();
                }
            }
            else
            {
                Console.WriteLine("[Host] no game server: the game will meet a connection error");
            }

            Console.WriteLine("[Host] player data in " + dataPath);
            // Without --data-path every run uses the same folder under the system temp path, so
            // stored player data carries over between runs.
            EngineHost.Init(dataPath, Path.Combine(root, "003_Belsavel", "Resources"));
            Scenes.Register();
            SceneManager.LoadScene(Scenes.Login);
            // The runner is created after the login scene load is requested; DontDestroyOnLoad
            // keeps it alive across later scene changes.
            if (_runTests) StartTests();

            // Decides the help banner, the sleep length and whether the loop may end by itself.
            bool interactive = !Console.IsInputRedirected;
            // A background thread, so a ReadLine still blocking does not keep the process alive
            // once Main returns.
            new Thread(ReadInput) { IsBackground = true }.Start();
            if (interactive)
            {
                Console.WriteLine("[Host] commands: click NAME, swipe COL ROW left|right|up|down, board, find TEXT, wait FRAMES, fail none|no-answer|empty|failed|maintenance, facebook USER, clock SECONDS, quit");
            }
            int frame = 0;
            // The loop ends on a quit request from the game, a quit or exit command, or the end
            // condition for piped runs below.
            while (!EngineHost.QuitRequested)
            {
                // Commands run before the step so the effect of a click or swipe is stepped in the
                // same pass.
                if (!RunCommands())
                {
                    break;
                }
                RunFrame();
                frame++;
                // The state line is built every 10 frames but printed only when it differs from
                // the last one.
                if (frame % 10 == 0) ReportState(frame);
                // Example: with 900 frames and a last piped line of "wait 60" read at engine frame
                // 950, the loop goes on past frame 900 until the engine frame reaches 1010.
                if (!interactive && _inputClosed && frame >= frames && Commands.IsEmpty && EngineHost.Frame >= _waitUntil)
                {
                    break;
                }
                // 33 ms keeps an interactive run near real time at 30 frames a second; piped runs
                // sleep 5 ms and so run faster than real time.
                Thread.Sleep(interactive ? 33 : 5);
            }
            Console.WriteLine(string.Format("[Host] stopped after {0} frames in scene {1}", frame, SceneManager.GetActiveScene().name));
            // The game is told to quit before the in-process server stops.
            EngineHost.ApplicationQuit();
            if (_server != null) _server.Stop();
            return 0;
        }

        /// <summary>
        /// One frame of the player, then what the main scene's prefabs hold and the buttons they wire.
        /// </summary>
        public static void RunFrame()
        {
            // The try covers the reporting and wiring passes too, so one that throws only skips
            // the rest of that frame's passes.
            try
            {
                EngineHost.Step(FrameTime);
                ReportDialogs();
                ReportViewTexts();
                ReportLeaderboards();
                // The scene name is read after the step, so prefabs are filled for a scene the
                // step has just switched to.
                if (SceneManager.GetActiveScene().name == Scenes.Main) Scenes.FillPrefabs();
                else if (SceneManager.GetActiveScene().name == Scenes.Login) Scenes.FillLoginPrefabs();
                // Wiring runs every frame after filling and naming, so objects that appear later
                // still get their listeners; EditorWired keeps it from adding them twice.
                Scenes.NameRepeatedInstances();
                WireButtons();
                WireToggles();
            }
            catch (Exception e)
            {
                // As in Unity: what throws during a frame is logged and the next frame runs.
                Debug.LogException(e);
            }
        }

        /// <summary>
        /// Null at start, so the first state report always prints.
        /// </summary>
        static string _lastReport;

        /// <summary>
        /// Prints the scene, the application state machine's state and the views on the canvases when they change.
        /// </summary>
        static void ReportState(int frame)
        {
            var report = StateReport();
            if (report != _lastReport)
            {
                _lastReport = report;
                Console.WriteLine(string.Format("[Host] frame {0}: {1}", frame, report));
            }
        }

        /// <summary>
        /// The scene, the application state machine's state and the views on the canvases (in a level, the game's
        /// and the board's states).
        /// </summary>
        public static string StateReport()
        {
            // State and views stay empty when the controller type, its object or its Animator is
            // missing.
            string state = "";
            var appType = Scenes.FindType("Belsavel.Game.ApplicationController");
            var app = appType == null ? null : UnityEngine.Object.FindObjectOfType(appType) as Component;
            var animator = app == null ? null : app.GetComponent<Animator>();
            if (animator != null)
            {
                var info = animator.GetCurrentAnimatorStateInfo(0);
                // The current state of layer 0 is matched against the three known names; any other
                // state prints "?".
                state = new[] { "Init", "Map", "Game" }.FirstOrDefault(n => info.IsName(n)) ?? "?";
            }
            string views = "";
            var managerType = Scenes.FindType("Belsavel.UI.ViewManager");
            var names = managerType == null ? null : managerType.GetMethod("GetAllActiveViewNames");
            if (names != null)
            {
                // One entry for each ViewManager in the scene, as its object's name followed by
                // what GetAllActiveViewNames returns.
                views = string.Join("; ", UnityEngine.Object.FindObjectsOfType(managerType)
                    .Select(m => m.name + ": " + names.Invoke(m, null)));
            }
            var report = string.Format("scene {0}, application state {1}, views [{2}]", SceneManager.GetActiveScene().name, state, views);
            // The game and board controller states are added only while the application state is
            // Game.
            if (state == "Game") report += string.Format(", game {0}, board {1}", Scenes.StateOf("GameController"), Scenes.StateOf("BoardController"));
            return report;
        }

        static void ReadInput()
        {
            string line;
            // ReadLine returns null at the end of input, such as a closed pipe, which ends the
            // thread and sets the flag the loop waits for.
            while ((line = Console.ReadLine()) != null)
            {
                // Trimmed so surrounding spaces do not break the command word and blank lines
                // become empty strings that are skipped.
                Commands.Enqueue(line.Trim());
            }
            _inputClosed = true;
        }

        /// <summary>
        /// False when asked to quit.
        /// </summary>
        static int _waitUntil;

        /// <summary>
        /// A finger drags the tile of slot (col, row) one slot left/right/up/down (row 0 is the top): the
        /// board's own slot positions through the main camera give the screen points.
        /// </summary>
        public static void Swipe(string args)
        {
            // Empty entries are dropped, so several spaces between the numbers still give three
            // words.
            var words = args.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var board = UnityEngine.Object.FindObjectOfType<Belsavel.Game.AppPuzzleBoard>();
            int col, row;
            var dirs = new[] { "left", "right", "up", "down" };
            if (words.Length != 3 || !int.TryParse(words[0], out col) || !int.TryParse(words[1], out row) || !dirs.Contains(words[2]) || board == null || Camera.main == null)
            {
                Console.WriteLine("[Host] swipe COL ROW left|right|up|down, while a level is on the board");
                return;
            }
            // Rows grow downward, so down is +1 row and up is -1; "swipe 2 3 up" drags from slot
            // (2,3) to slot (2,2).
            int dx = words[2] == "right" ? 1 : words[2] == "left" ? -1 : 0, dy = words[2] == "down" ? 1 : words[2] == "up" ? -1 : 0;
            // The world point becomes a screen point; the cast to Vector2 drops its depth.
            Vector2 from = Camera.main.WorldToScreenPoint(board.WorldPositionFromGamePosition(col, row));
            Vector2 to = Camera.main.WorldToScreenPoint(board.WorldPositionFromGamePosition(col + dx, row + dy));
            Console.WriteLine(string.Format("[Host] swipe slot ({0},{1}) {2}: screen {3} -> {4}", col, row, words[2], from, to));
            EngineHost.Swipe(from, to);
        }

        /// <summary>
        /// The board as rows of tile colours (1-6, '*' another tile, '.' an empty slot, ' ' no slot), the moves and goals.
        /// </summary>
        static void PrintBoard()
        {
            var board = UnityEngine.Object.FindObjectOfType<Belsavel.Game.AppPuzzleBoard>();
            var game = UnityEngine.Object.FindObjectOfType<Belsavel.Game.AppGameController>();
            if (board == null || game == null || game.PuzzleGame == null) { Console.WriteLine("[Host] no board"); return; }
            // One printed line per board row from the top, each as wide as the board.
            for (int y = 0; y < board.Height; y++)
            {
                var line = new System.Text.StringBuilder();
                for (int x = 0; x < board.Width; x++)
                {
                    var slot = board.SlotAtPosition<Belsavel.Game.TileSlot>(x, y);
                    var tile = slot == null ? null : slot.TileObject;
                    // Missing or blocked slot gives a space, an empty slot '.', a tile with no
                    // colour '*', and any other tile the digit of its colour's numeric value, such
                    // as '3' for value 3.
                    line.Append(slot == null || slot.SlotType == Belsavel.Game.TileSlot.Type.Blocked ? ' ' : tile == null ? '.' : tile.TileColor == Belsavel.Game.Tile.Color.None ? '*' : (char)('0' + (int)tile.TileColor));
                }
                Console.WriteLine("[Host] board " + y + ": " + line);
            }
            // Each goal shows its recipe type and current amount, plus the tiles still flying to
            // it when the recipe has a baby controller; empty without a win condition.
            var recipes = game.PuzzleGame.WinCondition == null ? "" : string.Join(", ", game.PuzzleGame.WinCondition.RecipesInHud().Select(r => r.recipeType + " " + r.CurrentRecipeAmount + (r.babyController == null ? "" : " (" + r.babyController.TilesFlyingToBaby + " flying)")));
            // Goals left prints -1 when the game has no win condition.
            Console.WriteLine(string.Format("[Host] moves left {0}, made {1}, goals left {2} [{3}]", game.MovesLeft(), game.MovesMade(),
                game.PuzzleGame.WinCondition == null ? -1 : game.PuzzleGame.WinCondition.WinConditionRemaining(), recipes));
        }

        /// <summary>
        /// Joins names from the root down with slashes, such as "Canvas/Panel/Button", recursing
        /// once per parent.
        /// </summary>
        static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;

        /// <summary>
        /// Returns false only for quit or exit; otherwise it runs every queued command in this pass
        /// unless a wait stops it.
        /// </summary>
        static bool RunCommands()
        {
            string command;
            // The wait is checked before each dequeue, so a wait stops the draining mid-queue and
            // the rest runs once the engine frame reaches _waitUntil.
            while (EngineHost.Frame >= _waitUntil && Commands.TryDequeue(out command))
            {
                if (command.Length == 0) continue;
                // At most two parts: the command word and the rest unsplit, so "find Main Menu"
                // searches for "Main Menu".
                var parts = command.Split(new[] { ' ' }, 2);
                switch (parts[0])
                {
                    case "quit":
                    case "exit":
                        return false;
                    case "click":
                        var name = parts.Length > 1 ? parts[1] : "";
                        bool clicked;
                        try { clicked = EngineHost.Click(name); }
                        catch (Exception e) { Debug.LogException(e); clicked = true; }
                        Console.WriteLine(clicked ? "[Host] clicked " + name : "[Host] nothing to click named " + name);
                        break;
                    case "find":
                        // Without an argument the empty string matches every transform, so all
                        // objects are printed.
                        foreach (var t in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.name.Contains(parts.Length > 1 ? parts[1] : "")))
                            Console.WriteLine("[Host] found " + PathOf(t));
                        break;
                    case "swipe":
                        Swipe(parts.Length > 1 ? parts[1] : "");
                        break;
                    case "tap":
                        Tap(parts.Length > 1 ? parts[1] : "");
                        break;
                    case "board":
                        PrintBoard();
                        break;
                    case "facebook":
                        // Null rather than empty when no user is given, which the sign-in message
                        // shows as its first user.
                        FacebookUser(parts.Length > 1 ? parts[1] : null);
                        break;
                    case "clock":
                        Clock(parts.Length > 1 ? parts[1] : "");
                        break;
                    case "wait":
                        int wait;
                        // Counted from the engine frame: at frame 120, "wait 60" holds later
                        // commands until frame 180; a missing or unparsable count waits 30 frames.
                        _waitUntil = EngineHost.Frame + (parts.Length > 1 && int.TryParse(parts[1], out wait) ? wait : 30);
                        break;
                    case "fail":
                        // The failure mode can only be changed on a server this process started.
                        if (_server == null) { Console.WriteLine("[Host] the server is not in this process"); break; }
                        // An ArgumentException from parsing is printed and the loop goes on.
                        try { _server.Failure = GameServer.ParseFailure(parts.Length > 1 ? parts[1] : ""); Console.WriteLine("[Host] server failure mode " + _server.Failure); }
                        catch (ArgumentException e) { Console.WriteLine("[Host] " + e.Message); }
                        break;
                    default:
                        // Unknown words go to DeviceCommand first; help prints only when it does
                        // not take them.
                        if (DeviceCommand(parts)) break;
                        Console.WriteLine("[Host] commands: click NAME, swipe COL ROW left|right|up|down, board, find TEXT, wait FRAMES, fail MODE, facebook USER, clock SECONDS, quit");
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Prints the connection error dialog's texts when they change.
        /// </summary>
        static void ReportDialogs()
        {
            // Without that type there are no dialogs to report.
            var viewType = Scenes.FindType("Belsavel.Game.AsyncLoginConnectionErrorView");
            if (viewType == null) return;
            foreach (var view in UnityEngine.Object.FindObjectsOfType(viewType))
            {
                var shown = TextOf(viewType, view, "headerText") + " / " + TextOf(viewType, view, "bodyText");
                string last;
                // Keyed by the dialog object, so each dialog prints once for every new text it
                // shows.
                if (!DialogTexts.TryGetValue(view, out last) || last != shown)
                {
                    DialogTexts[view] = shown;
                    Console.WriteLine("[Host] dialog: " + shown);
                }
            }
        }

        /// <summary>
        /// The button events the game's prefabs wire in the editor: view type, the field holding the button's
        /// object (or the child of that name; empty: the view's own object), the view method the press calls.
        /// A button may take several rows, as its click list in the editor does; a fourth column names the component of
        /// the view's object whose method the press calls (the membership info dialog's close button also hides its dialog).
        /// </summary>
        static readonly string[][] EditorButtons =
        {
            new[] { "Belsavel.Game.UI.LevelNodeView", "", "NodePressed" },
            new[] { "Belsavel.Game.MapTransitionNode", "", "MapTransitionPressed" },
            new[] { "Belsavel.Game.UI.LevelStartView", "playButton", "LevelStartButtonPressed" },
            new[] { "Belsavel.Game.UI.LevelStartView", "CloseButton", "CloseButtonPressed" },
            new[] { "Belsavel.Game.UI.LevelWinView", "NextButton", "OnNextClick" },
            new[] { "Belsavel.Game.UI.LevelWinView", "ReplayButton", "OnClickReplay" },
            new[] { "Belsavel.Game.UI.LevelWinView", "CloseButton", "OnClickClose" },
            new[] { "Belsavel.Game.UI.LevelLoseView", "ReplayButton", "ReplayButtonPressed" },
            new[] { "Belsavel.Game.UI.LevelLoseView", "GiveUpButton", "GiveUpButtonPressed" },
            new[] { "Belsavel.Game.UI.LevelLoseUpsellView", "BoostButton", "BoostButtonPressed" },
            new[] { "Belsavel.Game.UI.LevelLoseUpsellView", "GiveUpButton", "GiveUpButtonPressed" },
            new[] { "Belsavel.Game.UI.WorldMapView", "_energyButton", "OnEnergyButtonPressed" },
            new[] { "Belsavel.Game.UI.WorldMapView", "_currencyButton", "OnCurrencyButtonPressed" },
            new[] { "Belsavel.Game.UI.WorldMapView", "_mimiMapButton", "OnMinimapButtonPressed" },
            new[] { "Belsavel.Game.UI.WorldMapView", "_collectionsButton", "OnCollectionsButtonPressed" },
            new[] { "Belsavel.Game.UI.WorldMapView", "_inboxGameObject", "OnInboxButtonPressed" },
            new[] { "Belsavel.Game.UI.CurrencyItemView", "", "OnBuyButtonPressed" },
            new[] { "Belsavel.Game.UI.MembershipCurrencyItemView", "_readyToCollectContainer", "OnCollectionButtonPressed" },
            new[] { "Belsavel.Game.UI.MembershipCurrencyItemView", "_purchaseContainer", "OnInfoButtonPressed" },
            new[] { "Belsavel.Game.UI.MembershipInfoView", "BuyButton", "OnBuyButtonPressed" },
            new[] { "Belsavel.Game.UI.MembershipInfoView", "CloseButton", "OnCloseButtonPressed" },
            new[] { "Belsavel.Game.UI.MembershipInfoView", "CloseButton", "Hide", "Belsavel.UI.Dialog" },
            new[] { "Belsavel.Game.UI.PuzzleBoostView", "_boostButton", "BoostPressed" },
            new[] { "Belsavel.Game.UI.BoostPreGamePurchaseView", "PurchaseButton", "PurchaseButtonPressed" },
            new[] { "Belsavel.Game.UI.BoostInGamePurchaseView", "PurchaseButton", "PurchaseButtonPressed" },
            new[] { "Belsavel.Game.UI.BoostInGamePurchaseView", "CurrencyButton", "CurrencyButtonPressed" },
            new[] { "SettingsButtonController", "", "PressedSettingsButton" },
            new[] { "Belsavel.Game.AsyncLoginConnectionErrorView", "retryButton", "OnRetryPressed" },
            new[] { "Belsavel.Game.UI.QuestsSliderView", "", "SlideButtonPressed" },
            new[] { "Belsavel.Game.UI.HUDView", "_energyButton", "OnEnergyButtonPressed" },
            new[] { "Belsavel.Game.UI.HUDView", "_currencyButton", "OnCurrencyButtonPressed" },
            new[] { "Belsavel.Game.UI.HUDView", "_replayEventInfoButtonView", "OnReplayEventButtonPressed" },
            new[] { "Belsavel.DailyBonus.DailyBonusNoticeView", "CollectButton", "ButtonPressed" },
            new[] { "Belsavel.DisplayNotice.UI.AnnouncementNoticeView", "MainActionButton", "OnMainActionPressed" },
            new[] { "Belsavel.DisplayNotice.UI.MandatoryNoticeView", "_button", "OnButtonPressed" },
            new[] { "Belsavel.DisplayNotice.UI.RateThisGameNoticeView", "RateButton", "RateButtonPressed" },
            new[] { "Belsavel.BundlePacks.UI.BundlePackView", "BuyButton", "OnBuyButtonPressed" },
            new[] { "Belsavel.BundlePacks.UI.BundlePackView", "CloseButton", "OnCloseButtonPressed" },
            new[] { "Belsavel.Game.UI.MembershipMOTDView", "BuyButton", "OnBuyButtonPressed" },
            new[] { "Belsavel.Game.UI.MembershipMOTDView", "CloseButton", "OnCloseButtonPressed" },
            new[] { "Belsavel.Game.UI.MembershipExpireView", "BuyButton", "OnBuyButtonPressed" },
            new[] { "Belsavel.Game.UI.MembershipExpireView", "CloseButton", "OnCloseButtonPressed" },
            new[] { "Belsavel.Game.CurrencyShopView", "CloseButton", "CancelPurchase" },
            new[] { "Belsavel.Game.UI.AppMessageView", "_positiveButton", "ConfirmPositiveButtonPressed" },
            new[] { "Belsavel.UI.Dialog", "_positiveButton", "Hide" },
            new[] { "=Belsavel.UI.Dialog", "CloseButton", "Hide" },
            new[] { "Belsavel.Game.UI.AppMessageView", "_negativeButton", "ConfirmNegativeButtonPressed" },
            new[] { "Belsavel.UI.Dialog", "_negativeButton", "Hide" },
            new[] { "Belsavel.Energy.OutOfEnergyPromotionsView", "InstallButton", "InstallOrPlayPressed" },
            new[] { "Belsavel.UI.Dialog", "HideButton", "Hide" },
            new[] { "Belsavel.Game.UI.WorldMapView", "FacebookButton", "OnFacebookButtonPressed" },
            new[] { "SettingsView", "_fbConnectButton", "FacebookConnectButtonPressed" },
            new[] { "SettingsView", "_fbDisconnectButton", "FacebookDisconnectButtonPressed" },
            new[] { "SettingsView", "HelpFaqButton", "HelpFaqPressed" },
            new[] { "Belsavel.Game.UI.FAQView", "TOSButton", "OpenTOSURL" },
            new[] { "Belsavel.Game.UI.FAQView", "PrivacyButton", "OpenPrivacyURL" },
            new[] { "Belsavel.Game.UI.FAQView", "HelpButton", "OpenHelpURL" },
            new[] { "Belsavel.Game.UI.PreAuthorizationView", "AcceptButton", "AcceptNotifications" },
            new[] { "Belsavel.Game.UI.PreAuthorizationView", "CloseButton", "CloseNotifications" },
            new[] { "Belsavel.Game.AppConflictingSocialUserView", "SelectButton", "OnSelectionPressed" },
            new[] { "Belsavel.Game.AppSocialUserConfirmationView", "ConfirmButton", "OnSelectionConfirmed" },
            new[] { "Belsavel.Game.InviteIntroDialogView", "InviteButton", "OnInviteButtonTapped" },
            new[] { "Belsavel.Game.UI.MiniMapRowView", "", "WorldSelected" },
            new[] { "Belsavel.Game.UI.CollectionBookView", "_previousButton", "OnLeftArrowTapped" },
            new[] { "Belsavel.Game.UI.CollectionBookView", "_nextButton", "OnRightArrowTapped" },
            new[] { "Belsavel.Game.Gate.GateDialogView", "GemButton", "GemButtonPressed" },
            new[] { "Belsavel.Game.Gate.GateDialogView", "FacebookButton", "FacebookButtonPressed" },
            new[] { "Belsavel.Game.MissingPackageView", "MainButton", "MainButtonPressed" },
            new[] { "Belsavel.Game.LevelCompletionRewardedVideoAdsView", "WatchButton", "PlayVideo" },
            new[] { "Belsavel.Core.InGameDebugMenuItemToggle", "", "HandleTapped" },
            new[] { "Belsavel.Core.DebugUserLevelView", "ApplyButton", "HandleApplyPressed" },
            new[] { "Belsavel.Core.DebugEnvironmentSwitcher", "ApplyButton", "HandleApplyPressed" },
            new[] { "Belsavel.Core.DebugCrashReporter", "SendButton", "HandleSendButtonPressed" },
            new[] { "Belsavel.Core.DebugFyberIntegrationView", "PlayVideoButton", "PlayVideo" },
            new[] { "Belsavel.Core.DebugFyberIntegrationView", "PlayInterstitialButton", "PlayInterstitial" },
            new[] { "Belsavel.Game.UI.AppLimitedTimeEventDialogView", "MainButton", "OnMainButtonPressed" },
            new[] { "Belsavel.Game.UI.AppLimitedTimeEventExpiringDialogView", "MainButton", "OnMainButtonPressed" },
            new[] { "Belsavel.Game.UI.AppLimitedTimeEventExpiredDialogView", "MainButton", "OnMainButtonPressed" },
            new[] { "Belsavel.Game.UI.AppLimitedTimeEventCompletedDialogView", "MainButton", "OnMainButtonPressed" },
            new[] { "Belsavel.Game.UI.AppLimitedTimeEventLockedDialogView", "MainButton", "OnMainButtonPressed" },
            new[] { "Belsavel.Game.UI.AppLimitedTimeEventConnectionDialogView", "MainButton", "OnMainButtonPressed" },
            new[] { "Belsavel.Game.UI.LimitedTimeEventHUDView", "_staticEnterEventButton", "EnterSpecialWorldTapped" },
            new[] { "Belsavel.Game.UI.LimitedTimeEventHUDView", "_staticExitEventButton", "LeaveSpecialWorldTapped" },
            new[] { "Belsavel.Game.UI.KingOfTheHillHUDView", "_leaderboardButton", "OnLeaderboardButtonPressed" },
            new[] { "Belsavel.Game.LimitedTimeEvents.KingOfTheHill.KingOfTheHillNewKingView", "ClaimButton", "OnClaimButtonTapped" },
            new[] { "Belsavel.Game.LimitedTimeEvents.KingOfTheHill.KingOfTheHillNewKingRewardView", "RetakeButton", "OnRetakeButtonPressed" },
            new[] { "Belsavel.Game.LimitedTimeEvents.GlobalEvents.GlobalEventCommunityDialogView", "LeaderboardButton", "OnLeaderboardButtonPressed" },
            new[] { "Belsavel.Game.LimitedTimeEvents.GlobalEvents.GlobalEventUnlockChestRewardView", "CollectButton", "OnCollectButtonPressed" },
            new[] { "=Belsavel.UI.ReusableDialog", "CloseButton", "Hide" },
            new[] { "Belsavel.Game.UI.HUDView", "_replayEventLeaderboardLeagueButton", "OnReplayEventButtonPressed" },
            new[] { "Belsavel.Game.ReplayEvent.UI.ReplayEventMainView", "_soloPrizesToggle", "OnButtonTapped" },
            new[] { "Belsavel.Game.ReplayEvent.UI.ReplayEventMainView", "_leaderboardToggle", "OnButtonTapped" },
            new[] { "Belsavel.Game.ReplayEvent.UI.ReplayEventMainView", "CloseButton", "HideDialog" },
        };

        /// <summary>
        /// For each row and each live object of the row's type, finds the object the row names,
        /// takes its toggle or button and adds that row's listener once.
        /// </summary>
        public static void WireButtons()
        {
            foreach (var wiring in EditorButtons)
            {
                // "=Type": the dialogs made of that class itself, not of a class derived from it, and whose own view
                // has no row of its own for that button (the level end dialogs' close buttons call their view).
                bool exact = wiring[0].StartsWith("=");
                var viewType = Scenes.FindType(wiring[0].TrimStart('='));
                foreach (Component view in UnityEngine.Object.FindObjectsOfType(viewType))
                {
                    // Skipped when the dialog's type derives from the row's type, or when some
                    // non-'=' row for the same field names a type that a component on the view's
                    // object has, so the view's own row takes that button.
                    if (exact && (view.GetType() != viewType || EditorButtons.Any(row => row[1] == wiring[1] && !row[0].StartsWith("=") && Scenes.FindType(row[0]) is Type own && view.GetComponents<Component>().Any(own.IsInstanceOfType))))
                    {
                        continue;
                    }
                    // Fields are looked up on the row's type, public or not.
                    var field = viewType.GetField(wiring[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    // The holder is the view itself for an empty name, otherwise the field's
                    // value, and only when no such field exists a child transform of that name.
                    var holder = wiring[1].Length == 0 ? view : field != null ? field.GetValue(view) : view.transform.Find(wiring[1]);
                    // A GameObject or a Component both lead to a GameObject; a null field value or
                    // anything else gives null and the row is skipped below.
                    var go = holder as GameObject ?? (holder as Component)?.gameObject;
                    // A toggle calls the view when its value changes, anything else is a button (GetComponents: a blank
                    // prefab stand-in would make a toggle on demand).
                    var toggle = go == null ? null : go.GetComponents<Toggle>().FirstOrDefault();
                    // A Button is added when the object has none, so an object without one still
                    // answers a click.
                    var button = go == null || toggle != null ? null : go.GetComponent<Button>() ?? go.AddComponent<Button>();
                    // A button gets each row's listener once (a prefab may wire several calls to one button).
                    if (go == null || !EditorWired.Add(Tuple.Create((Component) toggle ?? button, wiring))) continue;
                    // Only public methods are found, on the fourth column's type when given, else
                    // on the view's type.
                    var press = (wiring.Length > 3 ? Scenes.FindType(wiring[3]) : viewType).GetMethod(wiring[2]);
                    // With a fourth column the call goes to that component on the view's object,
                    // not to the view.
                    var target = wiring.Length > 3 ? view.GetComponent(Scenes.FindType(wiring[3])) : view;
                    // What the view's method throws is reported as its own, as an editor-wired call in Unity.
                    if (toggle != null) toggle.onValueChanged.AddListener(isOn => press.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null));
                    else button.onClick.AddListener(() => press.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null));
                }
            }
        }

        /// <summary>
        /// Tuples compare their elements, and arrays compare by reference, so rows with equal
        /// contents still count as distinct and each row's array is the same object every frame.
        /// </summary>
        static readonly System.Collections.Generic.HashSet<Tuple<Component, string[]>> EditorWired = new System.Collections.Generic.HashSet<Tuple<Component, string[]>>();

        /// <summary>
        /// The last printed header and body of each connection error dialog.
        /// </summary>
        static readonly System.Collections.Generic.Dictionary<UnityEngine.Object, string> DialogTexts = new System.Collections.Generic.Dictionary<UnityEngine.Object, string>();

        /// <summary>
        /// Reads the named public field's "text" property by reflection, so any label type with
        /// such a property works.
        /// </summary>
        static string TextOf(Type viewType, object view, string field)
        {
            var label = viewType.GetField(field) == null ? null : viewType.GetField(field).GetValue(view);
            var text = label == null ? null : label.GetType().GetProperty("text");
            // Gives an empty string when the field, its value or the property is missing.
            return text == null ? "" : text.GetValue(label) as string;
        }

        /// <summary>
        /// True only if a connection to the port succeeds within 300 ms.
        /// </summary>
        static bool IsListening(int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    // A refused connection surfaces as an exception from Wait, which the catch
                    // turns into false; disposing the client closes the probe connection.
                    return client.ConnectAsync("127.0.0.1", port).Wait(300) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Walks up from the current folder, then from the program's own folder, and returns the
        /// first folder holding the project file; running from example/Host finds it two levels up
        /// if it is there.
        /// </summary>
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
