/*
 * Each test starts by resetting the saved ints, the social platform and the game's static fields,
 * then builds a new Host, which empties the scene and runs one step. Play feeds commands to the
 * host and captures what they print. The assertions then read the host's objects, the statics of
 * Cogaltma and top, and PlayerPrefs.
 */
using System;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game through the example's scene and commands. The game keeps its state in statics, so
/// the tests, all in this one class, run one after another, each from the state the game starts in.
/// </summary>
public class GameTests
{
    private readonly Host host;

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        // Clearing this means the platform that LaunchSignsIn checks is set during the new host's
        // first step and is not left over from an earlier test.
        Social.Active = null;
        Cogaltma.Menub = Cogaltma.BeklemeB = true;
        Cogaltma.GameOverB = Cogaltma.MagazaB = Cogaltma.terssayma = false;
        Cogaltma.puan = Cogaltma.renksayaci = 0;
        Cogaltma.sayac = 4;
        top.perfecti = 0;
        top.olumsuz = top.renkdegisartik = false;
        host = new Host();
    }

    private Vector3 Ball => host.Ball.transform.position;
    private Rigidbody Body => host.Ball.GetComponent<Rigidbody>();
    private GameObject Flame => host.Ball.GetComponent<top>().Alevtopu;
    private string[][] ColourLists => new[] { host.Game.Kirmizi, host.Game.Mavi, host.Game.Yesil, host.Game.Gri, host.Game.Mor, host.Game.Pempe, host.Game.Turuncu, host.Game.Sari };

    /// <summary>Runs the commands and returns what they wrote.</summary>
    private string Play(params string[] lines)
    {
        // The console is restored in finally, so a command that throws (Click passes game
        // exceptions through) does not leave later output captured.
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Array.ForEach(lines, host.Do);
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    private static Color Colour(string hex)
    {
        // The result is ignored; an unreadable string gives the all-zero default colour.
        ColorUtility.TryParseHtmlString(hex, out Color colour);
        return colour;
    }

    private static Color Colour(GameObject step) => step.GetComponent<Renderer>().material.color;

    /// <summary>
    /// Gives the 0-based indices of the active objects; the shop arrays index ball n at n - 1.
    /// </summary>
    private int[] Active(GameObject[] objects) => Enumerable.Range(0, objects.Length).Where(i => objects[i].activeSelf).ToArray();

    [Fact]
    public void LaunchSignsInAndShowsTheMenu()
    {
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        Assert.True(Social.localUser.authenticated);
        PlayerPrefs.SetInt("HighScore", 7);
        PlayerPrefs.SetInt("Elmas", 2);
        // One wait of 0.02 s is exactly one engine step.
        Play("wait 0.02");
        Assert.True(host.Game.MenuCanvas.activeSelf);
        Assert.False(host.Game.GameOverCanvas.activeSelf || host.Game.MagazaCanvas.activeSelf);
        Assert.Equal(("Best: 7", "2"), (host.Game.HighScoreMenu.text, host.Game.KristalT.text));
    }

    [Fact]
    public void StartGameSpawnsFourColouredStepsAfterTheWait()
    {
        // After 95 steps only the four built steps exist. The spawn lands between 1.9 s and 2 s of
        // play, placing steps k = 4 to 7, the first at (0, -1.54, -3.7).
        Play("click StartGame", "wait 1.9");
        Assert.Equal(4, host.Steps().Count());
        Play("wait 0.1");
        var spawned = host.Steps().Skip(4).ToList();
        Assert.Equal(Enumerable.Range(4, 4).Select(k => new Vector3(0f, -(k * 0.385f), -(k * 0.925f))), spawned.Select(s => s.transform.position));
        // The eight lists are all checked because which one the game picks is not fixed.
        Assert.Contains(ColourLists, list => spawned.Select(Colour).SequenceEqual(list.Take(4).Select(Colour)));
    }

    [Fact]
    public void PlainStepScoresOneAndSpawnsTheNext()
    {
        Play("click StartGame", "wait 2");
        // Index 1 is Merdiven1, the nearest step below the ball at the start.
        var step = host.Steps().ElementAt(1);
        var output = Play("land yer");
        Assert.Equal(1, Cogaltma.puan);
        var text = Engine.Objects.Select(o => o.GetComponent<TextMesh>()).Single(t => t != null);
        Assert.Equal(("+1", Color.white), (text.text, text.color));
        Assert.Equal(new Vector3(0f, 4f, -1.075f), Body.velocity);
        Assert.Equal(step.transform.position.z, Ball.z);
        Assert.Equal("girdi", step.tag);
        // Nine is the four built steps, the four spawned at the start and one more spawned on
        // landing.
        Assert.Equal(9, host.Steps().Count());
        Assert.Contains("sound YerecarpmaSesi", output);
        Play("wait 0.5");
        Assert.DoesNotContain(step, host.Steps());
    }

    [Fact]
    public void ThirdBasketInARowGivesADiamondAndTheFlameBall()
    {
        Play("click StartGame", "wait 2", "land yer", "land yer", "land yer", "land basket");
        Assert.Equal(6, Cogaltma.puan);
        // Last is used because the landings before this one left their own texts.
        var text = Engine.Objects.Select(o => o.GetComponent<TextMesh>()).Last(t => t != null);
        Assert.Equal(("+3", Color.red), (text.text, text.color));
        Play("land basket");
        Assert.Equal(0, PlayerPrefs.GetInt("Elmas"));
        Assert.Contains("sound EpicW", Play("land basket"));
        // The diamond comes only with the third basket; the second leaves the count at 0.
        Assert.Equal((1, true, true), (PlayerPrefs.GetInt("Elmas"), top.olumsuz, Flame.activeSelf));
        Play("wait 1");
        Assert.False(Flame.activeSelf);
    }

    [Fact]
    public void BombEndsTheRunAndReportsOnlyABeatenHighScore()
    {
        // Three plain landings give 3 points before the bomb. Skorlar's output shows the
        // leaderboard kept that score under its id.
        var output = Play("click StartGame", "wait 2", "land yer", "land yer", "land yer", "land engel", "click Skorlar");
        Assert.True(host.Game.GameOverCanvas.activeSelf);
        Assert.False(Body.useGravity);
        Assert.Equal(3, PlayerPrefs.GetInt("HighScore"));
        Assert.Contains("sound OlmeSesi", output);
        Assert.Contains(GPGSIds.leaderboard_high_score + ": 3", output);
        // A run that ends at 0 must leave both the saved high score and the board at 3.
        Play("click GoMenuGame", "click StartGame", "wait 2", "land engel");
        Assert.True(Cogaltma.GameOverB);
        Assert.Equal(3, PlayerPrefs.GetInt("HighScore"));
    }

    [Fact]
    public void BombWhileInvulnerableSpendsTheProtection()
    {
        // Three baskets in a row make the ball invulnerable, so the bomb below costs only that
        // state. The landing still spawns one step and the score does not change.
        Play("click StartGame", "wait 2", "land yer", "land yer", "land yer", "land basket", "land basket", "land basket");
        int steps = host.Steps().Count();
        Play("land engel");
        Assert.False(Cogaltma.GameOverB || top.olumsuz);
        Assert.Equal(12, Cogaltma.puan);
        Assert.Equal(steps + 1, host.Steps().Count());
    }

    [Fact]
    public void TouchSteersTheBallWithinBounds()
    {
        Play("click StartGame", "wait 2", "touch 100", "wait 0.02");
        // A delta of 100 moves the ball 0.6 along x in one step; a delta of 1000 is held at the
        // edge, x = 3.
        Assert.Equal(0.6f, Ball.x, 4);
        Play("touch 1000", "wait 0.02");
        Assert.Equal(3f, Ball.x);
    }

    [Fact]
    public void CameraFollowsTheBall()
    {
        Play("click StartGame", "wait 2", "land yer", "wait 1");
        // One second after a landing, the camera's z must sit within 0.01 of the ball's z plus the
        // follow offset.
        Assert.InRange(host.Camera.transform.position.z - Ball.z - host.Camera.GetComponent<CameraFollow>().offset.z, -0.01f, 0.01f);
    }

    [Fact]
    public void GoMenuGameShowsAnAdAndResetsTheRun()
    {
        var output = Play("click StartGame", "wait 2", "land yer", "click GoMenuGame", "click GoMenuGame", "wait 0.02");
        // Both clicks show an ad because the ad here is refilled as soon as it is shown.
        Assert.Equal(2, output.Split("interstitial shown").Length - 1);
        Assert.Equal(0, Cogaltma.puan);
        Assert.Equal(host.Game.SpawnTop.transform.position, Ball);
        Assert.True(host.Game.MenuCanvas.activeSelf);
    }

    [Fact]
    public void ShopHidesBoughtOffers()
    {
        // Marking ball 3 as bought must hide only its offer, index 2.
        PlayerPrefs.SetInt("Top3AlindiMi", 1);
        Play("click Magaza", "wait 0.02");
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 15).Except(Active(host.Game.TopSatisObjeleri)));
        Assert.True(host.Game.MagazaCanvas.activeSelf && !host.Game.MenuCanvas.activeSelf);
        Play("click MagazaGeri", "wait 0.02");
        Assert.True(host.Game.MenuCanvas.activeSelf && !host.Game.MagazaCanvas.activeSelf);
    }

    [Fact]
    public void BallColoursAreBoughtOnceThenChosenForFree()
    {
        // This is exactly ball 3's price, so buying it brings the balance to 0.
        PlayerPrefs.SetInt("Elmas", host.Game.Topparalar[2]);
        Play("click t3");
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("Elmas"), PlayerPrefs.GetInt("Top3AlindiMi")));
        Assert.False(host.Game.TopSatisObjeleri[2].activeSelf);
        Assert.Equal(Colour(host.Game.TophexKodlari[2]), host.Game.TopMaterial.color);
        Assert.Equal(new[] { 2 }, Active(host.Game.Toptikisaretleri));
        // With 0 diamonds, ball 4 cannot be bought, so neither its flag nor the chosen tick
        // changes.
        Play("click t4");
        Assert.Equal(0, PlayerPrefs.GetInt("Top4AlindiMi"));
        Assert.Equal(new[] { 2 }, Active(host.Game.Toptikisaretleri));
        Play("click t1");
        Assert.Equal(Colour(host.Game.TophexKodlari[0]), host.Game.TopMaterial.color);
        Assert.Equal(new[] { 0 }, Active(host.Game.Toptikisaretleri));
        // Choosing a ball already bought again costs nothing and moves the tick back.
        Play("click t3");
        Assert.Equal(new[] { 2 }, Active(host.Game.Toptikisaretleri));
    }

    [Fact]
    public void EscapeQuitsOnlyFromTheMenu()
    {
        bool quit = false;
        Action onQuit = () => quit = true;
        // The handler is removed before the assertion, so a failed check does not leave it
        // subscribed for later tests.
        Application.quitting += onQuit;
        // Escape pressed during a run must not quit; the wait gives the game the one step in which
        // the key is seen.
        Play("click StartGame", "key escape", "wait 0.02");
        Assert.False(quit);
        Play("click GoMenuGame", "key escape", "wait 0.02");
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Fact]
    public void SpawnedStepsFollowTheColourAndPrefabRules()
    {
        Play("click StartGame", "wait 2");
        for (int j = 0; j < 8; j++)
        {
            (Cogaltma.renkSeti, Cogaltma.renksayaci, Cogaltma.terssayma) = (j, 0, false);
            int before = host.Steps().Count();
            Cogaltma.MerdivenCogalt(46);
            var colours = host.Steps().Skip(before).Select(Colour);
            // The expected shade index rises and falls over a 44-step cycle. For n = 0 to 22 it is
            // n, for n = 23 it is 21, for n = 43 it is 1, and for n = 45 it is back to 1.
            Assert.Equal(Enumerable.Range(0, 46).Select(n => Colour(ColourLists[j][n % 44 <= 22 ? n % 44 : 44 - n % 44])), colours);
        }
        foreach (var step in host.Steps().Skip(4))
        {
            // Recovers the step's depth from its z: z = -3.7 gives k = 4.
            int k = (int)Math.Round(step.transform.position.z / -0.925f);
            // The prefab range depends on depth. Spawned steps start at k = 4, so the first band
            // in use is k = 4 to 9, which draws from prefabs 1 to 5.
            var (min, max) = k < 10 ? (1, 5) : k < 14 ? (6, 25) : k < 24 ? (26, 55) : (56, 59);
            // A clone's name is its prefab's name plus "(Clone)", which is how the prefab is
            // found.
            Assert.InRange(Array.FindIndex(host.Game.Merdivenler, p => p.gameObject.name + "(Clone)" == step.name), min, max);
        }
    }

    [Fact]
    public void LandingsOutsideARunOrOnIlkKeepTheSteps()
    {
        var step = host.Steps().ElementAt(1);
        // A landing before StartGame still bounces the ball, but it scores nothing, keeps the
        // step's tag and spawns nothing.
        Play("land yer");
        Assert.Equal((new Vector3(0f, 4f, 0f), 0, "Yer", 4), (Body.velocity, Cogaltma.puan, step.tag, host.Steps().Count()));
        var ilk = host.Steps().First();
        Play("click StartGame", "wait 2");
        // The collision is sent directly because Land only picks steps behind the ball, and "ilk"
        // is level with it.
        Engine.Collide(host.Ball, ilk);
        Play("wait 1");
        // Landing on "ilk" scores 1, but the step keeps its "Yer" tag and stays in the scene.
        Assert.Equal((1, "Yer"), (Cogaltma.puan, ilk.tag));
        Assert.Contains(ilk, host.Steps());
    }
}
