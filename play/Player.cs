// The player: the start of the game. It loads scene 0 and runs the engine's frames of 1/60 s while it
// reads a player's touches, one command a line, until the end of the input.
using System;
using System.Globalization;
using System.Linq;
using Firebase.Analytics;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Vuforia;

public static class Player
{
    /// <summary>
    /// One frame is 1/60 s, so wait 0.5 becomes 30 frames.
    /// </summary>
    const float Frame = 1f / 60;
    const string Commands = "wait S | tap NAME | drag NAME X1 Y1 X2 Y2 | press NAME | hover NAME | pause | offline | online | look";

    public static void Main()
    {
        Boot();
        string line;
        while ((line = Console.ReadLine()) != null) Do(line);
    }

    public static void Boot()
    {
        Engine.Reset();
        AdNetwork.Reset();
        FirebaseAnalytics.Events.Clear();
        Engine.Build = Scenes.Build;
        Engine.Load(0);
        Engine.Frame(Frame);
    }

    public static void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        try
        {
            Do(words[0], words.Skip(1).ToArray());
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            // A missing argument or a number that fails to parse prints the usage; any other
            // exception still leaves Do.
            Console.WriteLine("cannot read '" + line + "': " + Commands);
        }
    }

    static void Do(string command, string[] args)
    {
        switch (command)
        {
            case "wait":
                // Seconds over one frame, rounded: wait 1 runs 60 frames, and wait 0.005 or a
                // negative time runs none. It returns, so no extra frame follows.
                for (int i = (int)Math.Round(float.Parse(args[0], CultureInfo.InvariantCulture) / Frame); i > 0; i--) Engine.Frame(Frame);
                return;
            case "tap":
                var touched = Touched(args[0]);
                // Down and up reach the object in the same instant, and a name that cannot be
                // touched gets neither.
                touched?.Send("OnMouseDown");
                touched?.Send("OnMouseUp");
                break;
            case "drag":
                // Numbers are parsed before the lookup, so a bad number shows the usage even for
                // an unknown name. Fewer than four numbers drop the drag silently.
                var xy = args.Skip(1).Take(4).Select(a => float.Parse(a, CultureInfo.InvariantCulture)).ToArray();
                var ball = Touched(args[0]);
                if (ball == null || xy.Length < 4) return;
                Input.mousePosition = new Vector3(xy[0], xy[1], 0);
                ball.Send("OnMouseDown");
                for (int i = 1; i <= 10; i++)
                {
                    // Step i puts the pointer i tenths of the way. From (0, 0) to (100, 50), step
                    // 3 is (30, 15), and the release follows ten frames, 1/6 s.
                    Input.mousePosition = new Vector3(xy[0] + (xy[2] - xy[0]) * i / 10, xy[1] + (xy[3] - xy[1]) * i / 10, 0);
                    Engine.Frame(Frame);
                }
                ball.Send("OnMouseUp");
                break;
            case "press":
                // A button is named after the method it calls, so its own name is what its target
                // receives.
                var button = GameObject.Find(args[0])?.GetComponent<Button>();
                if (button == null) Console.WriteLine("no button " + args[0] + " is shown");
                else button.target.Send(args[0]);
                break;
            case "hover":
                var handlers = GameObject.Find(args[0])?.components.OfType<IPointerEnterHandler>().ToList();
                if (handlers == null || handlers.Count == 0) Console.WriteLine("nothing named " + args[0] + " to point at");
                else handlers.ForEach(h => h.OnPointerEnter(new PointerEventData()));
                break;
            case "pause":
                // Every behaviour on an active object gets pause, then resume, in one instant.
                foreach (var paused in new[] { true, false })
                    foreach (var b in Engine.Behaviours()) b.Send("OnApplicationPause", paused);
                break;
            case "offline":
            case "online":
                AdNetwork.Offline = command == "offline";
                Console.WriteLine("the device is " + command);
                return;
            case "look":
                Look();
                return;
            default:
                Console.WriteLine("unknown command " + command + ": " + Commands);
                return;
        }
        // Commands that break out of the switch end with one frame, so Update and coroutines
        // answer before the next line.
        Engine.Frame(Frame);
    }

    /// <summary>
    /// With channels from 0 to 1, the sum is under 4 exactly when the colour is not opaque white,
    /// and only then is it printed. For example, (0.3, 0.3, 0.3, 1) sums to 1.9.
    /// </summary>
    static string Tint(Color c) => c.r + c.g + c.b + c.a < 4 ? " " + c : "";

    /// <summary>A touch reaches an object only while it is active and has an enabled collider.</summary>
    static GameObject Touched(string name)
    {
        var o = GameObject.Find(name);
        var collider = o?.GetComponent<Collider>();
        if (collider != null && collider.enabled) return o;
        Console.WriteLine("nothing named " + name + " can be touched now");
        return null;
    }

    /// <summary>The screen: the banner, the camera feed and each active object that shows something.</summary>
    static void Look()
    {
        if (AdNetwork.Banner != null) Console.WriteLine("banner: " + AdNetwork.Banner);
        var feed = Engine.Objects.Select(o => o.GetComponent<VideoBackgroundBehaviour>()).FirstOrDefault(v => v != null);
        Console.WriteLine("camera feed: " + (feed != null && feed.enabled && feed.GetComponent<VuforiaBehaviour>().enabled ? "on" : "off"));
        Console.WriteLine("time scale: " + Time.timeScale);
        foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            var image = o.GetComponent<Image>();
            var sprite = o.GetComponent<SpriteRenderer>();
            var mesh = o.GetComponent<MeshRenderer>();
            // An Image wins over a sprite and a sprite over a mesh; an object with none of them
            // prints nothing.
            string shown = image != null ? "image '" + image.sprite?.name + "'" + (image.fillAmount < 1 ? " fill " + image.fillAmount.ToString("F2", CultureInfo.InvariantCulture) : "") + Tint(image.color) + (image.enabled ? "" : " (disabled)")
                : sprite != null ? "sprite '" + sprite.sprite?.name + "'" + (sprite.enabled ? "" : " (disabled)")
                : mesh != null ? "ball " + mesh.material.color + (mesh.enabled ? "" : " (disabled)") : null;
            if (shown == null) continue;
            // Only world objects with z above 0 are projected, which keeps the depth that the
            // projection divides by positive while the camera stays at the origin.
            if (image == null && o.transform.position.z > 0)
            {
                var at = Camera.main.WorldToScreenPoint(o.transform.position);
                shown += string.Format(CultureInfo.InvariantCulture, " at screen ({0:F0}, {1:F0})", at.x, at.y);
            }
            Console.WriteLine(o.name + (o.GetComponent<Button>() != null ? " [button]" : "") + ": " + shown);
        }
    }
}
