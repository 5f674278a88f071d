using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts with no prefs, an empty scene and no mobile platform, and reads what is logged.
public class GameTests
{
    /// <summary>
    /// Collects every Debug.Log line, so ad, audio and plugin calls can be checked as text, one
    /// line each.
    /// </summary>
    readonly StringWriter log = new StringWriter();

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        // LoadLevel swaps in an empty scene and drops pending coroutines, so earlier tests'
        // objects get no more Start or Update calls; it also leaves loadedLevelName empty, which
        // the tests read as "no level loaded".
        Application.LoadLevel(string.Empty);
        Application.platform = RuntimePlatform.LinuxPlayer;
        Console.SetOut(log);
    }

    // The level selection scene as the example builds it, for the given area and unlock counts.
    static MissionSelection LevelSelection(int area, int unlocked)
    {
        PlayerPrefs.SetInt("SceneName", area);
        PlayerPrefs.SetInt("unlocking_no_pref" + area, unlocked);
        // The other area, 3 - area (1 gives 2, 2 gives 1), is given 10, so both areas' unlock keys
        // hold a value.
        PlayerPrefs.SetInt("unlocking_no_pref" + (3 - area), 10);
        // The AudioSource shares an object with the camera that Camera.main returns, the first
        // camera in the scene.
        new GameObject().AddComponent<Camera>().gameObject.AddComponent<AudioSource>();
        MissionSelection missions = new GameObject().AddComponent<MissionSelection>();
        missions.loadingImage = new GameObject();
        missions.loadingImage.SetActive(false);
        missions.clickSound = new AudioClip { name = "click" };
        missions.Buttons = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            missions.Buttons[i] = new GameObject();
            // The lock object is the button's only child, so GetChild(0) returns it.
            new GameObject().transform.SetParent(missions.Buttons[i].transform);
        }
        // One frame gives each new enabled behaviour its Start, then its Update, before the checks
        // run.
        PlayerLoop.RunFrame(0.02f);
        return missions;
    }

    [Theory]
    [InlineData(1, RuntimePlatform.Android)]
    [InlineData(2, RuntimePlatform.LinuxPlayer)]
    public void AreaChoiceLoadsLevelSelectionAfterHalfASecond(int area, RuntimePlatform platform)
    {
        Application.platform = platform;
        ScenchooseSce areas = new GameObject().AddComponent<ScenchooseSce>();
        areas.Loading_image = new GameObject();
        areas.Loading_image.SetActive(false);

        (area == 1 ? (Action)areas.Goes_Scein1 : areas.Goes_Scein2)();

        Assert.Equal(area, PlayerPrefs.GetInt("SceneName"));
        Assert.True(areas.Loading_image.activeSelf);
        // The load's wait runs on PlayerLoop's clock from the button call: 0.4 s is too short, and
        // another 0.1 s, 0.5 s in all, is enough.
        PlayerLoop.RunFrame(0.4f);
        Assert.Equal(string.Empty, Application.loadedLevelName);
        Assert.DoesNotContain("AdMob", log.ToString());
        PlayerLoop.RunFrame(0.1f);
        Assert.Equal("LevelSelection", Application.loadedLevelName);
        // The interstitial is expected only on Android, with the Android ID.
        Assert.Equal(platform == RuntimePlatform.Android, log.ToString().Contains("AdMob.ShowInterstitial " + AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID));
    }

    [Theory]
    [InlineData(1, 0, 1, RuntimePlatform.Android)]
    [InlineData(2, 3, 3, RuntimePlatform.LinuxPlayer)]
    public void LevelSelectionUnlocksTheAreasSavedCount(int area, int saved, int unlocked, RuntimePlatform platform)
    {
        Application.platform = platform;

        MissionSelection missions = LevelSelection(area, saved);

        // A saved count of 0 reads back as 1, while 3 stays 3.
        Assert.Equal(unlocked, PlayerPrefs.GetInt("unlocking_no_pref" + area));
        for (int i = 0; i < 10; i++)
        {
            // With 3 unlocked, buttons 0 to 2 hide their lock and buttons 3 to 9 show it.
            Assert.Equal(i >= unlocked, missions.Buttons[i].transform.GetChild(0).gameObject.activeSelf);
        }
        // hideAdmob logs the same ID on every non-iOS platform, so this checks that the banner is
        // hidden only on Android.
        Assert.Equal(platform == RuntimePlatform.Android, log.ToString().Contains("AdMob.HideBanner " + AdNetworkID_Android.AD_MOB_ID));
    }

    [Theory]
    [InlineData(1, 2, "GamePlay")]
    [InlineData(2, 2, "GamePlay 2")]
    [InlineData(1, 3, "")]
    public void LevelButtonLoadsOnlyAnUnlockedLevel(int area, int button, string loaded)
    {
        MissionSelection missions = LevelSelection(area, 2);
        PlayerPrefs.SetInt("Level", 1);

        missions.myBtnUpFunctions(button);

        bool loads = loaded != string.Empty;
        Assert.Equal(loaded, Application.loadedLevelName);
        // When nothing loads, the preset Level 1 must survive.
        Assert.Equal(loads ? button : 1, PlayerPrefs.GetInt("Level"));
        Assert.Equal(loads, missions.loadingImage.activeSelf);
        Assert.Equal(loads, log.ToString().Contains("AudioSource.PlayOneShot click"));
    }

    [Fact]
    public void BackButtonLoadsTheMainMenu()
    {
        MissionSelection missions = LevelSelection(1, 1);

        missions.BackButton_OnClickListener();

        Assert.True(missions.loadingImage.activeSelf);
        Assert.Equal("MAinMenu", Application.loadedLevelName);
    }

    [Fact]
    public void TimerRunsFiveMinutesThenEndsTheLevelAsLost()
    {
        PlayerPrefs.SetInt("Level", 10);
        PlayerPrefs.SetString("LevelEnd", "Win");
        PlayerPrefs.SetInt("timeUp", 1);
        GameObject clock = new GameObject();
        Text text = clock.AddComponent<Text>();
        clock.AddComponent<Timer>();

        // The first second clears the stale LevelEnd and timeUp values and shows 300 - 1 = 299 s
        // as minutes and seconds, "4 : 59".
        PlayerLoop.RunFrame(1f);

        Assert.Equal("4 : 59", text.text);
        Assert.Equal(string.Empty, PlayerPrefs.GetString("LevelEnd"));
        Assert.Equal(0, PlayerPrefs.GetInt("timeUp"));
        for (int second = 1; second < 299; second++)
        {
            PlayerLoop.RunFrame(1f);
        }
        // After 299 one-second frames the seconds show without a leading zero, and no level has
        // loaded yet.
        Assert.Equal("0 : 1", text.text);
        Assert.Equal(string.Empty, Application.loadedLevelName);
        PlayerLoop.RunFrame(1f);
        Assert.Equal("0 : 0", text.text);
        Assert.Equal("GameOver", PlayerPrefs.GetString("LevelEnd"));
        Assert.Equal(1, PlayerPrefs.GetInt("timeUp"));
        Assert.Equal("LevelEnd", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("Sofie_Red", 0)]
    [InlineData("Sofie", 1)]
    public void CarResetLiftsTheSelectedCarAndRestoresItAfterATenthOfASecond(string selected, int moved)
    {
        PlayerPrefs.SetString("SelectedCArs", selected);
        RefreshCar refresh = new GameObject().AddComponent<RefreshCar>();
        refresh.VehicleRcc = new GameObject();
        refresh.VehiclRck = new GameObject();
        GameObject[] cars = { refresh.VehicleRcc, refresh.VehiclRck };
        Behaviour[] controls = { cars[0].AddComponent<RCCCarControllerV2>(), cars[1].AddComponent<VehicleControl>() };
        Rigidbody[] bodies = { cars[0].AddComponent<Rigidbody>(), cars[1].AddComponent<Rigidbody>() };

        refresh.Refresh_BothCar();

        // "Sofie_Red" moves index 0 (VehicleRcc) and "Sofie" moves index 1 (VehiclRck), each from
        // the zero position to (5, 5, 0).
        Assert.Equal(new Vector3(5f, 5f, 0f), cars[moved].transform.localPosition);
        Assert.Equal(new Vector3(0f, 0f, 0f), cars[1 - moved].transform.localPosition);
        Assert.False(controls[moved].enabled);
        Assert.True(bodies[moved].isKinematic);
        Assert.True(controls[1 - moved].enabled);
        PlayerLoop.RunFrame(0.05f);
        // At 0.05 s the car is still held, so the restore comes due after that and by 0.1 s.
        Assert.True(bodies[moved].isKinematic);
        PlayerLoop.RunFrame(0.05f);
        Assert.True(controls[moved].enabled);
        Assert.False(bodies[moved].isKinematic);
    }

    [Fact]
    public void AdNetworksStartOnceAndOnlyOnAndroid()
    {
        // The once-only flag is static and outlives earlier tests, so it is cleared here to make
        // the first start happen in this test.
        typeof(AdNetworkID_Android).GetField("loaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);

        AdNetworkID_Android.LoadAdNetworks();
        // On LinuxPlayer the start logs nothing.
        Assert.Equal(string.Empty, log.ToString());
        Application.platform = RuntimePlatform.Android;
        AdNetwork.showAdMobInterstitial();
        AdNetwork.hideAdmob();

        // hideAdmob's second LoadAdNetworks call adds no start lines; the trailing empty entry
        // matches the newline after the last WriteLine.
        Assert.Equal(string.Join(Environment.NewLine, "LoadAdNetworks called", "Advertisement.Initialize " + AdNetworkID_Android.UnityAD_App_id,
            "StartAppWrapper.init", "StartAppWrapper.loadAd", "Chartboost.cacheInterstitial Default",
            "AdMob.ShowInterstitial " + AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID, "AdMob.HideBanner " + AdNetworkID_Android.AD_MOB_ID, ""), log.ToString());
    }

    [Fact]
    public void FeedbackMailReachesTheNativeCode()
    {
        // Record.Exception returns null when the call throws nothing; here the platform is
        // LinuxPlayer.
        Assert.Null(Record.Exception(() => AdNetworkID_IOS.sendFeedbackEmail("Feedback")));
    }
}
