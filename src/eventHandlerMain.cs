/*
 * Runs the main menu: Awake sets the music mute state and button sprite from
 * GameVars.disableMusic. Ads and Play Games are started only once the privacy policy is accepted,
 * either on a later Start or at the moment of acceptance. The leaderboard and achievement buttons
 * try sign-in first when not logged in. The auth callbacks record the result in GameVars and in a
 * socialSignIn pref that decides whether acceptance tries sign-in automatically.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using GooglePlayGames;
using ChartboostSDK;


[System.Serializable]
public class eventHandlerMain : MonoBehaviour
{
    public GameObject mainHolder;
    public GameObject textHolder;




    private Image musicBtn;
    private Sprite musicOnBtn;
    public Sprite musicOffBtn;




    public virtual void Awake()
    {


        musicBtn = GameObject.Find("btn_music").GetComponent<Image>();
        musicOnBtn = musicBtn.sprite;
        AudioListener.pause = false;
        if (GameVars.disableMusic)
        {
            GetComponent<AudioSource>().mute = true;
            musicBtn.sprite = musicOffBtn;
        }
        else
        {
            GetComponent<AudioSource>().mute = false;
        }

    }

    public virtual void Start()
    {


        // GetInt returns 0 for a missing key, so on first launch the policy text stays visible and
        // no ads or Play Games start until acceptPolicy runs.
        if (PlayerPrefs.GetInt("acceptPolicy") == 1)
        {

            textHolder.SetActive(false);
            //--chartboost
            Chartboost.showInterstitial(CBLocation.MainMenu);
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
            PlayGamesPlatform.Activate();
           
        }

    }

    public virtual void acceptPolicy()
    {
        // Saving 1 makes Start take the accepted path on every later launch.
        PlayerPrefs.SetInt("acceptPolicy", 1);
        textHolder.SetActive(false);
        Chartboost.showInterstitial(CBLocation.MainMenu);
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        PlayGamesPlatform.Activate();
        // A value of 0, which is also the default when unset, means no failed sign-in has been
        // recorded; once a failure stores 1, this automatic attempt is skipped.
        if (PlayerPrefs.GetInt("socialSignIn") == 0)
        {

            Social.localUser.Authenticate((bool success) =>
            {
                OnAutoFirstTime(success);
            });

        }

    }

    public virtual void leanMorePolicy()
    {
        Application.OpenURL("http://www.examplestudio.example/privacy-policy.html");
    }

    public virtual void leaderBoardBtn()
    {

        // When not logged in, a tap only attempts sign-in; the UI is not opened in that same tap,
        // even on success.
        if (!GameVars.isLoggedIn)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                OnAuthCB(success);
            });

        }
        else
        {
            Social.ShowLeaderboardUI();
        }
    }

    public virtual void achievementsBtn()
    {

        if (!GameVars.isLoggedIn)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                OnAuthCB(success);
            });

        }
        else
        {
            Social.ShowAchievementsUI();
        }
    }

    public virtual void social1Btn()
    {
        Application.OpenURL("https://www.facebook.com/ExampleStudio");
    }

    public virtual void social2Btn()
    {
        Application.OpenURL("https://www.twitter.com/ExampleStudio");
    }

    public virtual void startGameBtn()
    {
        mainHolder.GetComponent<Animation>().Play("levelSelectAnimation");
    }

    public virtual void rateGameBtn()
    {
        Application.OpenURL("market://details?id=" + "com.example.farmtruck3dhayext");
    }

    public virtual void musicBtnClick()
    {

        // Mute, sprite and flag change together, so Awake reproduces this state when the scene
        // reloads.
        if (GameVars.disableMusic == false)
        {
            GetComponent<AudioSource>().mute = true;
            musicBtn.sprite = musicOffBtn;
            GameVars.disableMusic = true;
        }
        else {
            GetComponent<AudioSource>().mute = false;
            musicBtn.sprite = musicOnBtn;
            GameVars.disableMusic = false;
        }
    }

public virtual void OnAuthCB(bool result) {
        if(result) {
            GameVars.isLoggedIn = true;
            PlayerPrefs.SetInt("socialSignIn", 0);
        }
        else {
            GameVars.isLoggedIn = false;
            PlayerPrefs.SetInt("socialSignIn", 1);

        }
    }

    /// <summary>
    /// Unlike OnAuthCB, a failure here leaves GameVars.isLoggedIn unchanged.
    /// </summary>
    public virtual void OnAutoFirstTime(bool result)
    {
        if (result)
        {
            GameVars.isLoggedIn = true;
            PlayerPrefs.SetInt("socialSignIn", 0);
        }
        else {
            PlayerPrefs.SetInt("socialSignIn", 1);
        }
    }
}
