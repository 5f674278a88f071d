// Plays the Unity player's part: builds each scene's objects in code, runs frames and presses the
// buttons. The optional argument, Android or IPhonePlayer, is the platform that the engine reports.
using System;
using UnityEngine;
using UnityEngine.UI;

if (args.Length > 0)
{
    Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
}

void RunFramesUntil(string level)
{
    while (Application.loadedLevelName != level)
    {
        PlayerLoop.RunFrame(0.02f);
    }
}

// The area screen: the first area is chosen.
GameObject areaLoading = new GameObject("Loading_image");
areaLoading.SetActive(false);
ScenchooseSce areas = new GameObject("Areas").AddComponent<ScenchooseSce>();
areas.Loading_image = areaLoading;
areas.Goes_Scein1();
RunFramesUntil("LevelSelection");
Console.WriteLine("Loaded " + Application.loadedLevelName);

// LevelSelection: ten level buttons, each with a lock as child 0.
new GameObject("Main Camera").AddComponent<Camera>().gameObject.AddComponent<AudioSource>();
MissionSelection missions = new GameObject("MissionSelection").AddComponent<MissionSelection>();
missions.loadingImage = new GameObject("loadingImage");
missions.loadingImage.SetActive(false);
missions.clickSound = new AudioClip { name = "click" };
missions.Buttons = new GameObject[10];
for (int i = 0; i < 10; i++)
{
    missions.Buttons[i] = new GameObject("Level " + (i + 1));
    new GameObject("Lock").transform.SetParent(missions.Buttons[i].transform);
}
PlayerLoop.RunFrame(0.02f);
missions.myBtnUpFunctions(2);
Console.WriteLine("Level 2 is locked: " + Application.loadedLevelName + " is still loaded");
missions.myBtnUpFunctions(1);
RunFramesUntil("GamePlay");
Console.WriteLine("Loaded " + Application.loadedLevelName + ", Level " + PlayerPrefs.GetInt("Level"));

// GamePlay: the level clock and the car reset.
GameObject clock = new GameObject("Timer");
clock.AddComponent<Text>();
clock.AddComponent<Timer>();
RefreshCar refresh = new GameObject("RefreshCar").AddComponent<RefreshCar>();
refresh.VehiclRck = new GameObject("VehicleRck");
refresh.VehicleRcc = new GameObject("VehicleRcc");
foreach (GameObject car in new[] { refresh.VehiclRck, refresh.VehicleRcc })
{
    car.AddComponent<Rigidbody>();
}
refresh.VehiclRck.AddComponent<VehicleControl>();
refresh.VehicleRcc.AddComponent<RCCCarControllerV2>();
refresh.Refresh_BothCar();
Vector3 position = refresh.VehiclRck.transform.localPosition;
Console.WriteLine($"Car reset: VehicleRck moved to ({position.x}, {position.y}, {position.z})");
for (int frame = 0; Application.loadedLevelName != "LevelEnd"; frame++)
{
    PlayerLoop.RunFrame(0.02f);
    if (frame % 3000 == 0)
    {
        Console.WriteLine("Clock " + clock.GetComponent<Text>().text);
    }
}
Console.WriteLine("Loaded LevelEnd: LevelEnd " + PlayerPrefs.GetString("LevelEnd") + ", timeUp " + PlayerPrefs.GetInt("timeUp"));

// The game's menu sends a feedback mail on iOS.
if (Application.platform == RuntimePlatform.IPhonePlayer)
{
    AdNetworkID_IOS.sendFeedbackEmail("Feedback");
}
