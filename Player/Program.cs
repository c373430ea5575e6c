// The host example: does the Unity player's part and no more. It reads the settings file, makes the
// first objects (the root "Canvas", the "Main Camera", the boot object with the start class and its
// settings), runs the frame loop, prints the log, and reads typed commands from standard input in
// place of touches, one a line (PATH is an object's path from the Canvas, as `show` prints it):
//   tap PATH          clicks the Button (or flips the Toggle) at PATH, as a touch there would
//   type PATH TEXT    puts TEXT into the input field at PATH and ends the edit
//   wait SECONDS      runs the frame loop for that much game time
//   touch FINGER X Y  puts the finger (0, 1) down on the touchscreen at screen point X Y, or moves it
//   lift FINGER       lifts it (the world map's pan and pinch zoom read these)
//   drag PATH DX DY   drags the list (ScrollRect) at PATH by DX DY pixels (paging, pull to refresh)
//   slide PATH VALUE  moves the Slider at PATH to VALUE (its onValueChanged runs, as a drag's would)
//   push ID JSON      (with --server) the server pushes message ID with data JSON to every socket
//   drop              (with --server) the server cuts every socket off
//   show              prints every active object under the Canvas: PATH, kind of control, text; the
//                     2nd, 3rd... of same-named siblings end in #2, #3... ("Item(Clone)#3")
//   quit              quits (so does the end of the input, or the game's Application.Quit)
// Options: --settings FILE (default Player/settings.json), --server (starts the server stand-in in
// this process with the replies folder of the settings), --replies FOLDER (another replies folder;
// starts the server too).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using DortaVan.Hotfix;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using YooAsset;

public static class Player
{
    const float FrameTime = 1f / 30f;
    static Transform canvas;
    static GameServer.StandInServer server;

    public static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        string settingsFile = typeof(Player).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "SettingsFile").Value;
        string replies = null;
        bool server = false;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--settings" && i + 1 < args.Length) settingsFile = args[++i];
            else if (args[i] == "--replies" && i + 1 < args.Length) { replies = Path.GetFullPath(args[++i]); server = true; }
            else if (args[i] == "--server") server = true;
            else { Console.Error.WriteLine($"unknown option {args[i]}; see the top of Player/Program.cs"); return 2; }
        }
        using var standIn = Boot(settingsFile, server, replies);
        Run(Console.In);
        return 0;
    }

    /// <summary>
    /// Reads the settings, starts the server stand-in if asked, and makes the first objects. The boot
    /// object's start class begins the update flow as soon as it is active.
    /// </summary>
    public static GameServer.StandInServer Boot(string settingsFile, bool server, string replies = null)
    {
        settingsFile = Path.GetFullPath(settingsFile);
        string text = File.ReadAllText(settingsFile), dir = Path.GetDirectoryName(settingsFile);
        JObject s = JObject.Parse(text);
        string Full(JToken path) => path == null || (string)path == "" ? null : Path.GetFullPath(Path.Combine(dir, (string)path));

        string data = Full(s["dataFolder"]) ?? Path.GetFullPath("PlayerData");
        Directory.CreateDirectory(data);
        PlayerPrefs.FilePath = Path.Combine(data, "PlayerPrefs.json");
        Application.persistentDataPath = data;
        YooAssets.CacheRoot = Path.Combine(data, "Sandbox");
        if (s["buildinFolder"] != null) YooAssets.BuildinRoot = Full(s["buildinFolder"]);
        foreach (var package in (JObject)s["packageFolders"] ?? new JObject())
            YooAssets.SimulateFolders[package.Key] = package.Value.Select(Full).ToList();
        Application.version = (string)s["appVersion"] ?? Application.version;
        WeChat.WXLogin.Install();
        DuoYou.DyAdApi.Install();

        GameServer.StandInServer standIn = null;
        string host = $"http://{s["server"]["address"]}:{s["server"]["port"]}";
        if (server)
        {
            standIn = new GameServer.StandInServer(replies ?? Full(s["server"]["replies"]), Full(s["server"]["files"]), (int)s["server"]["port"]);
            standIn.Start();
            Debug.Log($"[Player] server stand-in on {standIn.BaseUrl}, replies from {standIn.RepliesFolder}");
        }
        Player.server = standIn;

        var camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        var root = new GameObject("Canvas");
        root.AddComponent<Canvas>();
        new GameObject("EventSystem").AddComponent<EventSystem>();
        canvas = root.transform;

        var boot = new GameObject((string)s["bootObject"] ?? "Boot");
        boot.SetActive(false);
        var start = boot.AddComponent<VALVIVOPackageStart>();
        start.PlayMode = Enum.Parse<EPlayMode>((string)s["playMode"]);
        start.assetspackageName = (string)s["assetsPackageName"];
        start.scriptPackageName = (string)s["scriptPackageName"];
        start.hotfoxDate = s["hotfoxDate"]?.ToObject<List<string>>() ?? new List<string>();
        start.mateDate = s["mateDate"]?.ToObject<List<string>>() ?? new List<string>();
        start.DowanerAdderss = new VALVIVOPackageHotfixDate.AssetsAddress
        {
            AndroidDefaultHostServer = host + (string)s["server"]["filesPath"],
            AndroidFallbackHostServer = host + (string)s["server"]["filesPath"],
        };
        start.settings = text;
        boot.SetActive(true);
        return standIn;
    }

    /// <summary>
    /// Runs the frame loop in real time while no command waits, and each command as it comes.
    /// </summary>
    public static void Run(TextReader input)
    {
        var lines = new BlockingCollection<string>();
        var reader = new Thread(() =>
        {
            string line;
            while ((line = input.ReadLine()) != null) lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true };
        reader.Start();
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (!Application.isQuitting)
        {
            int rest = Math.Max(0, (int)(FrameTime * 1000 - clock.ElapsedMilliseconds));
            if (lines.TryTake(out var line, rest))
            {
                if (!Command(line.Trim())) return;
            }
            else if (lines.IsCompleted) return;
            else
            {
                EngineLoop.Frame(FrameTime);
                clock.Restart();
            }
        }
    }

    /// <summary>
    /// Runs one typed command and then one frame; false for quit.
    /// </summary>
    public static bool Command(string line)
    {
        if (line.Length == 0 || line.StartsWith("#")) return true;
        Console.WriteLine("> " + line);
        string[] parts = line.Split(' ', 2);
        string rest = parts.Length > 1 ? parts[1].Trim() : "";
        switch (parts[0])
        {
            case "quit":
                return false;
            case "wait":
                Wait(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture));
                return true;
            case "show":
                Console.Write(Show());
                return true;
            case "tap":
                Tap(rest);
                break;
            case "touch":
                var tp = rest.Split(' ').Select(x => float.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                UnityEngine.InputSystem.Touchscreen.current.Press((int)tp[0], new Vector2(tp[1], tp[2]));
                break;
            case "lift":
                UnityEngine.InputSystem.Touchscreen.current.Release(int.Parse(rest));
                break;
            case "type":
                string[] pt = rest.Split(' ', 2);
                Type(pt[0], pt.Length > 1 ? pt[1] : "");
                break;
            case "drag":
                string[] pd = rest.Split(' ');
                var dragged = Find(pd[0]);
                if (dragged != null && !EngineLoop.Drag(dragged, new Vector2(float.Parse(pd[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(pd[2], System.Globalization.CultureInfo.InvariantCulture))))
                    Console.WriteLine($"nothing at {pd[0]} takes a drag");
                break;
            case "slide":
                string[] ps = rest.Split(' ');
                var slid = Find(ps[0]);
                if (slid?.GetComponent<Slider>() is Slider slider) slider.value = float.Parse(ps[1], System.Globalization.CultureInfo.InvariantCulture);
                else if (slid != null) Console.WriteLine($"{ps[0]} is not a slider");
                break;
            case "push" when server != null:
                string[] pp = rest.Split(' ', 2);
                server.Push(pp[0], pp.Length > 1 ? pp[1] : "{}");
                break;
            case "drop" when server != null:
                server.DropSockets();
                break;
            default:
                Console.WriteLine("commands: tap PATH | type PATH TEXT | drag PATH DX DY | slide PATH VALUE | touch FINGER X Y | lift FINGER | wait SECONDS | show | quit" + (server != null ? " | push ID JSON | drop" : ""));
                return true;
        }
        EngineLoop.Frame(FrameTime);
        Input.Touches.Clear();
        return true;
    }

    /// <summary>
    /// Game time moves on frame by frame; while requests are in flight it keeps to real time, so
    /// that replies come in when they would.
    /// </summary>
    public static void Wait(float seconds)
    {
        for (float t = 0; t < seconds - FrameTime / 2 && !Application.isQuitting; t += FrameTime)
        {
            EngineLoop.Frame(FrameTime);
            if (EngineLoop.Busy) Thread.Sleep((int)(FrameTime * 1000));
        }
    }

    static GameObject Find(string path)
    {
        var t = canvas;
        foreach (var part in path.Split('/'))
        {
            int hash = part.LastIndexOf('#'), n = 1;
            string name = hash > 0 && int.TryParse(part[(hash + 1)..], out n) ? part[..hash] : part;
            t = t == null ? null : Enumerable.Range(0, t.childCount).Select(t.GetChild).Where(c => c.name == name).Skip(n - 1).FirstOrDefault();
        }
        if (t == null || !t.gameObject.activeInHierarchy)
        {
            Console.WriteLine($"no active object at {path}");
            return null;
        }
        return t.gameObject;
    }

    /// <summary>
    /// A touch at the object: down, up and click go to the handlers up from it (EngineLoop.Click),
    /// and the touch stays for one frame.
    /// </summary>
    public static void Tap(string path)
    {
        var go = Find(path);
        if (go == null) return;
        Input.Touches.Add(new Touch { position = go.transform.position, phase = TouchPhase.Began, tapCount = 1 });
        if (!EngineLoop.Click(go)) Console.WriteLine($"nothing at {path} takes a tap");
    }

    /// <summary>
    /// Types TEXT into the input field at PATH over what it held, then ends the edit.
    /// </summary>
    public static void Type(string path, string text)
    {
        var go = Find(path);
        var field = go?.GetComponent<InputField>();
        if (go != null && field == null) Console.WriteLine($"{path} is not an input field");
        if (field == null) return;
        field.text = "";
        field.TypeText(text);
    }

    /// <summary>
    /// Every active object under the Canvas, one a line: PATH, then its controls and its text.
    /// </summary>
    public static string Show()
    {
        var sb = new StringBuilder();
        void Walk(Transform t, string path)
        {
            for (int i = 0; i < t.childCount; i++)
            {
                var child = t.GetChild(i);
                if (!child.gameObject.activeSelf) continue;
                int same = Enumerable.Range(0, i).Count(j => t.GetChild(j).name == child.name);
                string p = (path == "" ? "" : path + "/") + child.name + (same > 0 ? "#" + (same + 1) : "");
                sb.Append(p);
                foreach (var c in child.GetComponents<Component>())
                {
                    string kind = Kind(c);
                    if (kind != null) sb.Append("  [" + kind + "]");
                }
                string label = child.GetComponents<Component>().Select(Text).FirstOrDefault(x => x != null);
                if (label != null) sb.Append("  \"" + label.Replace("\n", "\\n") + "\"");
                sb.AppendLine();
                Walk(child, p);
            }
        }
        Walk(canvas, "");
        return sb.ToString();
    }

    static string Kind(Component c)
    {
        if (c is Behaviour b && !b.isActiveAndEnabled && c is Selectable) return c.GetType().Name + " disabled";
        return c switch
        {
            Toggle t => "Toggle " + (t.isOn ? "on" : "off") + (t.IsInteractable() ? "" : " not interactable"),
            Selectable sel => sel.GetType().Name + (sel.IsInteractable() ? "" : " not interactable"),
            ScrollRect => "ScrollRect",
            _ => null,
        };
    }

    static string Text(Component c)
    {
        if (c is InputField f) return f.text;
        if (c is Selectable) return null;
        var p = c.GetType().GetProperty("text", typeof(string));
        return p != null && c is Graphic ? (string)p.GetValue(c) : null;
    }
}
