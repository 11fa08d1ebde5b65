using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Firebase.Analytics;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from empty saved values and a freshly loaded scene 0, and plays through the player.</summary>
public abstract class Game
{
    protected static readonly string[] Families = { "bat", "cars", "winx", "frozen" };
    readonly StringWriter printed = new StringWriter();

    protected Game()
    {
        Console.SetOut(printed);
        Console.SetError(TextWriter.Null);
        PlayerPrefs.DeleteAll();
        Player.Boot();
    }

    protected string Printed => printed.ToString();
    protected static List<string> Events => FirebaseAnalytics.Events;
    protected static int Saved(string key) => PlayerPrefs.GetInt(key);
    protected static GameObject Find(string name) => GameObject.Find(name);
    protected static Image Image(string name) => Find(name).GetComponent<Image>();
    protected static int Family => Saved("EggsID");

    protected static void Play(params string[] lines)
    {
        foreach (var line in lines) Player.Do(line);
    }

    /// <summary>Starts the game again with these values saved beside what is there.</summary>
    protected static void Restart(params (string key, int value)[] saved)
    {
        foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value);
        Player.Boot();
    }

    protected static GameObject WaitForEgg()
    {
        for (int i = 0; i < 200 && !Find("Egg(Clone)"); i++) Play("wait 0.1");
        Play("wait 0.02");
        return Find("Egg(Clone)");
    }

    /// <summary>Drags the ball up to 430 pixels below the egg, which throws it at the egg.</summary>
    protected static void Throw()
    {
        var egg = Camera.main.WorldToScreenPoint(WaitForEgg().transform.position);
        Play(FormattableString.Invariant($"drag Ball 540 161 {egg.x:F0} {egg.y - 430:F0}"));
    }

    /// <summary>Catches the egg and waits until the second screen has started.</summary>
    protected static void Catch()
    {
        Throw();
        Play("wait 2");
    }

    /// <summary>Opens the second screen at the sixth opening, consent given, once the rating prompt shows.</summary>
    protected static void OpenRatingPrompt()
    {
        Restart(("gdpr2", 5), ("gdpr", 1));
        Catch();
        Play("wait 0.5");
    }

    protected static void Crack(int taps = 6)
    {
        for (int i = 0; i < taps; i++) Play("tap Egg" + Family);
    }

    /// <summary>Throws down, away from the egg, until this many balls are used.</summary>
    protected static void UseBalls(int balls)
    {
        WaitForEgg();
        for (int i = 0; i < balls; i++) Play("drag Ball 540 161 540 0", "wait 0.1");
    }

    protected static (string, int)[] AllFamilies(Func<int, string> key, int value) =>
        Enumerable.Range(1, 4).Select(id => (key(id), value)).ToArray();
}
