// Stand-ins for Unity and its Ads, Play Games and Chartboost plug-ins: called members only; they
// print what would show.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        static Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
        List<Component> components = new List<Component>();
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            named[name] = this;
        }

        /// <summary>
        /// Find returns the last object created with that name even when it is inactive, whereas
        /// Unity's GameObject.Find only returns active objects.
        /// </summary>
        public static GameObject Find(string name) => named.GetValueOrDefault(name);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Unlike Unity, adding a component here never calls its Awake.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class Sprite
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public bool mute;
    }

    public class AudioListener
    {
        public static bool pause;
    }

    public class Animation : Component
    {
        public void Play(string animation) => Console.WriteLine(gameObject.name + " plays " + animation);
    }

    public class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process, whereas Unity's PlayerPrefs persists them.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteAll() => ints.Clear();
    }

    public class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public class LocalUser
    {
        public void Authenticate(Action<bool> callback)
        {
            bool success = Environment.GetEnvironmentVariable("PLAY_GAMES_ACCOUNT") is { Length: > 0 };
            Console.WriteLine("sign-in " + success);
            callback(success);
        }
    }

    public class Social
    {
        public static LocalUser localUser = new LocalUser();
        public static void ShowLeaderboardUI() => Console.WriteLine("leaderboard");
        public static void ShowAchievementsUI() => Console.WriteLine("achievements");
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement { }

namespace UnityEngine.Advertisements
{
    public class Advertisement
    {
        public static void Initialize(string gameId) => Console.WriteLine("Ads " + gameId);
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static void Activate() => Console.WriteLine("Play Games");
    }
}

namespace ChartboostSDK
{
    public enum CBLocation { MainMenu }

    public class Chartboost
    {
        public static void showInterstitial(CBLocation location) => Console.WriteLine("Chartboost " + location);
    }
}
