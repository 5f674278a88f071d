/*
 * Records which scene set the player picked under "SceneName" (1 or 2) and shows a loading image.
 * After half a second it shows an interstitial on Android or iOS, then loads the level selection,
 * where MissionSelection reads that value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScenchooseSce : MonoBehaviour {
    public GameObject Loading_image;
    // Use this for initialization
    void Start () {
		
	}

    public void Goes_Scein1()
    {
        PlayerPrefs.SetInt("SceneName", 1);
        // Saved at once so the value is on disk before the scene change.
        PlayerPrefs.Save();
        StartCoroutine(Delay_ForAdd());
        Loading_image.SetActive(true);
    }
    public void Goes_Scein2()
    {
        PlayerPrefs.SetInt("SceneName", 2);
        PlayerPrefs.Save();
        StartCoroutine(Delay_ForAdd2());
        Loading_image.SetActive(true);
    }

    IEnumerator Delay_ForAdd()
    {
        yield return new WaitForSeconds(0.5f);
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AdNetwork.showAdMobInterstitial();
        }
        Application.LoadLevel("LevelSelection");
    }
    IEnumerator Delay_ForAdd2()
    {
        yield return new WaitForSeconds(0.5f);
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AdNetwork.showAdMobInterstitial();
        }
        Application.LoadLevel("LevelSelection");
    }
}
