/*
 * Drives the menu through Program.LoadScene and checks the state it leaves behind: music muting
 * across reloads, policy consent, sign-in and services, and the links and animation the buttons
 * trigger. GameVars, PlayerPrefs and the stub's name registry are static, so the constructor
 * resets them and redirects the console before each test. The stubs report calls as console lines,
 * and written joins these lines with semicolons so that whole call sequences compare as one
 * string.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so the tests run one at a time over the menu's static state.
public class MenuTests
{
    /// <summary>
    /// The three lines expected, in this order, each time the services start.
    /// </summary>
    const string services = "Chartboost MainMenu;Ads YOUR_UNITY_ADS_GAME_ID;Play Games;";
    StringWriter console = new StringWriter();

    public MenuTests()
    {
        GameVars.isLoggedIn = false;
        PlayerPrefs.DeleteAll();
        // With no account variable, sign-in fails until a test sets one.
        Environment.SetEnvironmentVariable("PLAY_GAMES_ACCOUNT", null);
        Console.SetOut(console);
    }

    string written() => console.ToString().Replace("\n", ";");
    string signIn() => GameVars.isLoggedIn + " " + PlayerPrefs.GetInt("socialSignIn");
    string music() => GameObject.Find("mainMenu").GetComponent<AudioSource>().mute + " " + GameObject.Find("btn_music").GetComponent<Image>().sprite.name;

    [Fact]
    public void musicStaysMutedAfterLoad()
    {
        Program.LoadScene().musicBtnClick();
        // A click mutes the music, and two reloads are expected to keep whichever state was last
        // chosen.
        Assert.Equal("True musicOff", music());
        eventHandlerMain menu = Program.LoadScene();
        Assert.Equal("True musicOff", music());
        menu.musicBtnClick();
        Assert.Equal("False musicOn", music());
        Program.LoadScene();
        Assert.Equal("False musicOn", music());
    }

    [Fact]
    public void consentStartsServicesAndSignsInOnce()
    {
        eventHandlerMain menu = Program.LoadScene();
        Assert.True(menu.textHolder.activeSelf);
        GameVars.isLoggedIn = true;
        menu.acceptPolicy();
        menu.acceptPolicy();
        Assert.False(menu.textHolder.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("acceptPolicy"));
        Assert.Equal("True 1", signIn());
        Assert.False(Program.LoadScene().textHolder.activeSelf);
        // Expects the services to start at both accepts and at the reload, but sign-in to be
        // attempted only once. That sign-in fails, yet isLoggedIn stays true and socialSignIn
        // becomes 1.
        Assert.Equal(services + "sign-in False;" + services + services, written());
    }

    [Fact]
    public void leaderboardAndAchievementsSignInFirst()
    {
        eventHandlerMain menu = Program.LoadScene();
        menu.leaderBoardBtn();
        // A failed sign-in is expected to give socialSignIn 1, and a successful one gives true and
        // 0. After that, the buttons and accept skip signing in again.
        Assert.Equal("False 1", signIn());
        Environment.SetEnvironmentVariable("PLAY_GAMES_ACCOUNT", "someone");
        menu.achievementsBtn();
        Assert.Equal("True 0", signIn());
        menu.leaderBoardBtn();
        menu.achievementsBtn();
        GameVars.isLoggedIn = false;
        menu.acceptPolicy();
        Assert.Equal("True 0", signIn());
        Assert.Equal("sign-in False;sign-in True;leaderboard;achievements;" + services + "sign-in True;", written());
    }

    [Fact]
    public void linksOpenAndStartPlaysAnimation()
    {
        eventHandlerMain menu = Program.LoadScene();
        menu.leanMorePolicy();
        menu.social1Btn();
        menu.social2Btn();
        menu.rateGameBtn();
        menu.startGameBtn();
        // Each button adds one line, in the order pressed.
        Assert.Equal("OpenURL http://www.examplestudio.example/privacy-policy.html;"
            + "OpenURL https://www.facebook.com/ExampleStudio;OpenURL https://www.twitter.com/ExampleStudio;"
            + "OpenURL market://details?id=com.example.farmtruck3dhayext;mainHolder plays levelSelectAnimation;", written());
    }
}
