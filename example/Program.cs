// Does the engine's part: loads the menu's scene as its file would, calls Awake and Start, and
// presses the buttons named.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Imitates the engine's scene load for eventHandlerMain, so the menu can be driven from a command
/// line or from tests.
/// </summary>
public class Program
{
    /// <summary>
    /// Builds every object the menu is given, then calls Awake before Start, as the engine would.
    /// Each call makes fresh objects, and the stub's name registry then points at the newest ones.
    /// </summary>
    public static eventHandlerMain LoadScene()
    {
        new GameObject("btn_music").AddComponent<Image>().sprite = new Sprite { name = "musicOn" };
        eventHandlerMain menu = new GameObject("mainMenu").AddComponent<eventHandlerMain>();
        menu.gameObject.AddComponent<AudioSource>();
        menu.mainHolder = new GameObject("mainHolder");
        menu.mainHolder.AddComponent<Animation>();
        menu.textHolder = new GameObject("textHolder");
        menu.musicOffBtn = new Sprite { name = "musicOff" };
        menu.Awake();
        menu.Start();
        return menu;
    }

    public static void Main(string[] args)
    {
        eventHandlerMain menu = null;
        // Prepend makes the first pass a load, so menu is never null when a method is invoked. Any
        // other word is a public eventHandlerMain method called with no arguments. An unknown name
        // makes GetMethod return null, and the Invoke call then throws.
        foreach (string word in args.Prepend("load"))
        {
            if (word == "load") menu = LoadScene();
            else typeof(eventHandlerMain).GetMethod(word).Invoke(menu, null);
            // Printed after each word, including the first load.
            Console.WriteLine($"policy text shown {menu.textHolder.activeSelf}, muted {menu.GetComponent<AudioSource>().mute}, "
                + $"{GameObject.Find("btn_music").GetComponent<Image>().sprite.name}, isLoggedIn {GameVars.isLoggedIn}, "
                + $"acceptPolicy {PlayerPrefs.GetInt("acceptPolicy")}, socialSignIn {PlayerPrefs.GetInt("socialSignIn")}");
        }
    }
}
