/*
 * Counts down a level's time limit on a UI Text on the same object, and when it reaches 0 : 0
 * flags a game over in prefs and loads the LevelEnd scene. Start resets the end flags and sets
 * minutes from the saved "Level"; Update then steps the clock each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Timer : MonoBehaviour
{

    private float minutes;
    private float seconds;
    private float miliseconds;

    void Start()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetString("LevelEnd", string.Empty);
        PlayerPrefs.Save();
        PlayerPrefs.SetInt("timeUp", 0);
        PlayerPrefs.Save();
        // Levels 1 to 10 all get 5 minutes; any other value leaves minutes at its default of 0.
        switch (PlayerPrefs.GetInt("Level").ToString())
        {
            case "1":
                minutes = 5;
                break;
            case "2":
                minutes = 5;
                break;
            case "3":
                minutes = 5;
                break;
            case "4":
                minutes = 5;
                break;
            case "5":
                minutes = 5;
                break;
            case "6":
                minutes = 5;
                break;
            case "7":
                minutes = 5;
                break;
            case "8":
                minutes = 5;
                break;
            case "9":
                minutes = 5;
                break;
            case "10":
                minutes = 5;
                break;
            default:
                break;
        }

    }

    void Update()
    {
        // miliseconds drops by 100 per real second, so one second is removed each time it runs
        // out. When seconds is already 0, a minute is taken and seconds resets to 59; for example,
        // 5 : 0 shows 4 : 59 on the first frame.
        if (miliseconds <= 0)
        {
            if (seconds <= 0)
            {
                minutes = minutes - 1;
                seconds = 59;
            }
            else if (seconds >= 0)
            {

                seconds = seconds - 1;
            }
            miliseconds = 100;
        }

        miliseconds = miliseconds - Time.deltaTime * 100;
        this.gameObject.GetComponent<Text>().text = string.Format("{0} : {1}", minutes, seconds);
        // Checked after the step, so going from 0 : 1 to 0 : 0 ends the level on that same frame.
        if (minutes == 0 && seconds == 0)
        {
            PlayerPrefs.SetString("LevelEnd", "GameOver");
            PlayerPrefs.SetInt("timeUp", 1);
            PlayerPrefs.Save();
            Application.LoadLevel("LevelEnd");
        }
    }

    IEnumerator TimesUp_Delay()
    {
        yield return new WaitForSeconds(3f);
        PlayerPrefs.SetString("LevelEnd", "GameOver");
        PlayerPrefs.Save();
        Application.LoadLevel("LevelEnd");
    }
}
