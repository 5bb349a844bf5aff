/*
 * Builds a playable scene for the Cogaltma game from code, then drives it one text command at a
 * time. The constructor clears the engine and creates the ball with its hidden flame and prefab
 * placeholders, the four starting steps and sixty step prefabs. It then fills in the game's colour
 * lists, labels, canvases and shop arrays, the sound manager, the camera and the ad script, and
 * ends with one engine step that wakes and starts their behaviours. Main passes each input line to
 * Do, which parses it and calls Click, Engine, Land or Show. Land and Show find the live steps
 * through Steps, which lists them in creation order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part, played by this program: it builds, in code, the objects that the game's scene
/// holds (effects, sounds and other art are blank placeholders), shows the first frame, then takes one
/// command a line from standard input and hands the game its frames, touches, keys, button presses and
/// collisions.
/// </summary>
public class Host
{
    /// <summary>
    /// Game, Ball and Camera are set once in the constructor; the tests read the scene through
    /// them.
    /// </summary>
    public readonly Cogaltma Game;
    public readonly GameObject Ball;
    public readonly GameObject Camera;

    public Host()
    {
        // Clears every object, coroutine and pending destroy, and sets the clock to zero, so a new
        // Host (each test builds one) starts from an empty scene.
        Engine.Load();
        Ball = new GameObject("Top");
        // The ball sits half a unit above the "ilk" step, which is built at the origin.
        Ball.transform.position = new Vector3(0f, 0.5f, 0f);
        Ball.AddComponent<Rigidbody>();
        var top = Ball.AddComponent<top>();
        top.Alevtopu = new GameObject("Alevtopu");
        top.Alevtopu.transform.parent = Ball.transform;
        // The flame starts hidden; Show prints "flame ball" only while it is active.
        top.Alevtopu.SetActive(false);
        // Blank takes each of these objects out of the scene, so the game can only copy them. Yazi
        // gets its TextMesh after that, on the same object, so each copy carries one.
        top.Yazi = Blank("Yazi");
        top.Yazi.gameObject.AddComponent<TextMesh>();
        top.Perfect = Blank("Perfect");
        top.Normal = Blank("Normal");
        top.BombaPatlama = Blank("BombaPatlama");
        top.ElmasPatlama = Blank("ElmasPatlama");

        // "ilk" is built at the origin with k = 0. Merdiven k goes to (0, -0.385k, -0.925k); for k
        // = 3 that is (0, -1.155, -2.775). Together they make the four steps that exist before any
        // are spawned.
        Step("ilk", 0, false);
        for (int k = 1; k <= 3; k++)
        {
            Step("Merdiven", k, false);
        }

        // The sixty prefabs are all built at the origin with k = 0 and removed from the scene, so
        // only their clones count as live steps. The game object is created after the four
        // starting steps, so "ilk" stays first in Steps.
        Game = new GameObject("Cogaltma").AddComponent<Cogaltma>();
        // Index 0 is a plain step; every other one has a basket on the left and a bomb on the right.
        Game.Merdivenler = Enumerable.Range(0, 60).Select(i => Engine.Prefab(Step("Merdiven" + i, 0, i > 0)).transform).ToArray();
        Game.Kirmizi = Shades(255, 0, 0);
        Game.Mavi = Shades(0, 0, 255);
        Game.Yesil = Shades(0, 255, 0);
        Game.Gri = Shades(160, 160, 160);
        Game.Mor = Shades(128, 0, 255);
        Game.Pempe = Shades(255, 0, 160);
        Game.Turuncu = Shades(255, 128, 0);
        Game.Sari = Shades(255, 255, 0);
        Game.ScoreT = Label("ScoreT");
        Game.KristalT = Label("KristalT");
        Game.HighScoreMenu = Label("HighScoreMenu");
        Game.HighScoreGameOver = Label("HighScoreGameOver");
        Game.ElmasT = Label("ElmasT");
        Game.MenuCanvas = new GameObject("MenuCanvas");
        Game.GameOverCanvas = new GameObject("GameOverCanvas");
        Game.MagazaCanvas = new GameObject("MagazaCanvas");
        Game.TopG = Ball;
        Game.SpawnTop = new GameObject("SpawnTop");
        Game.SpawnTop.transform.position = Ball.transform.position;
        // Only the first tick starts active, so Show reports ball 1 as chosen.
        Game.Toptikisaretleri = Enumerable.Range(0, 15).Select(i => new GameObject("Tik" + i)).ToArray();
        Array.ForEach(Game.Toptikisaretleri.Skip(1).ToArray(), tick => tick.SetActive(false));
        // The prices rise by 5 from 0, so ball 3 (index 2) costs 10.
        Game.Topparalar = Enumerable.Range(0, 15).Select(i => 5 * i).ToArray();
        Game.TopSatisObjeleri = Enumerable.Range(0, 15).Select(i => new GameObject("TopSatis" + i)).ToArray();
        // Each code is built from the index; for i = 2 it is 255 - 32 = 223, 34 and 128, which
        // gives "#DF2280".
        Game.TophexKodlari = Enumerable.Range(0, 15).Select(i => $"#{255 - 16 * i:X2}{17 * i:X2}{128:X2}").ToArray();
        Game.TopMaterial = new Material(Shader.Find("Standard"));

        // The clips are empty and only named: the AudioSource here prints "sound " plus the clip's
        // name, and the tests look for that text.
        var sesManager = new GameObject("SesManager").AddComponent<SesManager>();
        sesManager.ses = sesManager.gameObject.AddComponent<AudioSource>();
        sesManager.YerecarpmaSesi = new AudioClip { name = "YerecarpmaSesi" };
        sesManager.BasketSesi = new AudioClip { name = "BasketSesi" };
        sesManager.OlmeSesi = new AudioClip { name = "OlmeSesi" };
        sesManager.EpicW = new AudioClip { name = "EpicW" };

        Camera = new GameObject("Main Camera");
        var follow = Camera.AddComponent<CameraFollow>();
        follow.Hedef = Ball.transform;
        follow.offset = new Vector3(0f, 3f, 5f);
        // The camera starts already at its follow offset, at (0, 3.5, 5).
        Camera.transform.position = Ball.transform.position + follow.offset;

        new GameObject("Reklam").AddComponent<ReklamScript>();
        // This single step runs Awake and Start for every behaviour created above, followed by one
        // FixedUpdate and one Update.
        Engine.Step();
    }

    public static void Main()
    {
        // Only Main subscribes this handler, so a quit ends the process here; tests build a Host
        // directly and are not exited.
        Application.quitting += () => Environment.Exit(0);
        var host = new Host();
        string line;
        // ReadLine returns null at the end of input, which ends the loop.
        while ((line = Console.ReadLine()) != null)
        {
            host.Do(line);
        }
    }

    /// <summary>The live steps, "ilk" first.</summary>
    public IEnumerable<GameObject> Steps()
    {
        return Engine.Objects.Where(o => o.GetComponent<Renderer>() != null);
    }

    public void Do(string line)
    {
        // A blank or all-space line gives no words, so FirstOrDefault is null and the line is
        // ignored. Any words after the second are dropped.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length > 1 ? words[1] : null;
        // A missing argument fails the parse. The invariant culture makes "0.5" read the same on
        // every machine.
        bool hasNumber = float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float number);
        // Cases are tried in order: "wait" or "touch" with a bad number falls past its guarded
        // case to the "missing number" one. A "click" with no name, a "land" of another kind and
        // any other key all reach default.
        switch (words.FirstOrDefault())
        {
            case null:
                break;
            case "click" when arg != null:
                Click(arg);
                break;
            case "wait" when hasNumber:
                // Run rounds the time to whole 0.02 s steps, so "wait 1.9" runs 95 steps.
                Engine.Run(number);
                break;
            case "land" when arg is "yer" or "basket" or "engel":
                Land(arg);
                break;
            case "touch" when hasNumber:
                // The touch moves only along x. It lasts for the next step only, because each step
                // clears the input, so a wait must follow for the game to see it.
                Engine.Touch(new Vector2(number, 0f));
                break;
            case "key" when arg == "escape":
                Engine.Press(KeyCode.Escape);
                break;
            case "show":
                Show();
                break;
            case "wait" or "touch":
                Console.WriteLine($"{words[0]}: missing number");
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    private void Click(string name)
    {
        // Only public, parameterless instance methods declared on Cogaltma itself can be clicked.
        // The name is matched case-sensitively.
        var button = typeof(Cogaltma).GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
        if (button == null)
        {
            Console.WriteLine("no button: " + name);
            return;
        }
        // DoNotWrapExceptions lets an exception thrown by the game surface as itself, not wrapped
        // in a TargetInvocationException.
        button.Invoke(Game, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    /// <summary>The ball comes down on the nearest live step below it: on the step, its basket or its bomb.</summary>
    private void Land(string kind)
    {
        // The 0.01 margin leaves out the step the ball already stands on at the same z. Among the
        // steps behind it, the one with the largest z is the nearest: from z = 0 that is Merdiven1
        // at z = -0.925.
        var step = Steps().Where(s => s.transform.position.z < Ball.transform.position.z - 0.01f)
            .OrderByDescending(s => s.transform.position.z).FirstOrDefault();
        // "basket" and "engel" match the lowercased tags "Basket" and "Engel" of the step's
        // children. The four starting steps have no children, so those kinds give null there.
        var target = kind == "yer" ? step : Parts(step).FirstOrDefault(part => part.tag.ToLowerInvariant() == kind);
        if (target == null)
        {
            Console.WriteLine($"no {kind} below the ball");
            return;
        }
        // The step after the collision lets the game's Update and any due coroutines and destroys
        // run before the next command.
        Engine.Collide(Ball, target);
        Engine.Step();
    }

    private void Show()
    {
        // The canvases are checked in this order and the first active one is named; if none is
        // active, "none" is printed.
        var canvas = new[] { Game.MenuCanvas, Game.GameOverCanvas, Game.MagazaCanvas }.FirstOrDefault(c => c.activeSelf);
        Console.WriteLine($"canvas: {canvas?.name ?? "none"}");
        Console.WriteLine($"score: {Game.ScoreT.text}  {Game.HighScoreMenu.text}  diamonds: {Game.KristalT.text}");
        Console.WriteLine($"ball: {Ball.transform.position} {Hex(Game.TopMaterial.color)}{(Ball.GetComponent<top>().Alevtopu.activeSelf ? " flame ball" : "")}");
        Console.WriteLine($"camera: {Camera.transform.position}");
        // The ball number is 1-based, so "0" means no tick is active. Offers are listed by ball
        // number, 1 to 15.
        Console.WriteLine($"ball chosen: {Array.FindIndex(Game.Toptikisaretleri, tick => tick.activeSelf) + 1}  offers: "
            + string.Join(" ", Enumerable.Range(1, 15).Where(i => Game.TopSatisObjeleri[i - 1].activeSelf)));
        foreach (var step in Steps())
        {
            Console.WriteLine($"step {step.name} {step.tag} {step.transform.position} {Hex(step.GetComponent<Renderer>().material.color)}"
                + string.Concat(Parts(step).Select(part => " " + part.tag)));
        }
    }

    private static IEnumerable<GameObject> Parts(GameObject step)
    {
        // A null step, as Land gets when nothing lies below the ball, gives no parts. Enumerating
        // a Transform yields its child transforms.
        return step == null ? Enumerable.Empty<GameObject>() : step.transform.Cast<Transform>().Select(part => part.gameObject);
    }

    private static GameObject Step(string name, int k, bool basketAndBomb)
    {
        var step = new GameObject(name) { tag = "Yer" };
        step.transform.position = new Vector3(0f, 0.385f * -k, 0.925f * -k);
        // Each step gets its own Material, so recolouring one step leaves the others unchanged.
        step.AddComponent<Renderer>().material = new Material(Shader.Find("Standard"));
        if (basketAndBomb)
        {
            Part(step, "Basket", -1f);
            Part(step, "Engel", 1f);
        }
        return step;
    }

    private static void Part(GameObject step, string tag, float x)
    {
        var part = new GameObject(tag) { tag = tag };
        // The position is set before the parent; the parent setter keeps localPosition, so (x,
        // 0.2, 0) becomes the offset from the step. That puts the basket at x = -1 and the bomb at
        // x = 1, in clones too.
        part.transform.position = new Vector3(x, 0.2f, 0f);
        part.transform.parent = step.transform;
    }

    private static Transform Blank(string name)
    {
        // The Transform is returned because Instantiate here needs a component as its original.
        return Engine.Prefab(new GameObject(name)).transform;
    }

    private static Text Label(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    private static string[] Shades(int r, int g, int b)
    {
        // Each channel is scaled by i/23 with integer division, from dark to full. For Shades(255,
        // 128, 0), i = 1 gives 11, 5, 0 ("#0B0500") and i = 23 gives "#FF8000".
        return Enumerable.Range(1, 23).Select(i => $"#{r * i / 23:X2}{g * i / 23:X2}{b * i / 23:X2}").ToArray();
    }

    private static string Hex(Color c)
    {
        // Alpha is ignored. A channel of 0.5 gives 127.5, which Math.Round takes to the even 128,
        // or "80".
        return $"#{(int)Math.Round(c.r * 255):X2}{(int)Math.Round(c.g * 255):X2}{(int)Math.Round(c.b * 255):X2}";
    }
}
