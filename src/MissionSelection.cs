/*
 * Shows the level-selection screen for one of two scene sets, chosen by the "SceneName" pref: 1
 * picks set one, and any other value picks set two. Start reads that set's unlocked count, seeds
 * it to 1 when unset, and hides child 0 of that many buttons. A button press loads the set's
 * gameplay scene only when its level number is within the unlocked count. Before loading, it saves
 * that number as "Level", which Timer reads.
 */
using UnityEngine;


public class MissionSelection : MonoBehaviour {

    public GameObject loadingImage;
    public AudioClip clickSound;
    public GameObject[] Buttons;
    public int unlocking_no;
    public GameObject BackButton;

    int levelNum = 1;

    // Use this for initialization
    void Start () {


        if (PlayerPrefs.GetInt("SceneName") == 1)
        {
            // GetInt returns 0 for an absent key, so a fresh save is given 1 and level 1 is always
            // open.
            if (PlayerPrefs.GetInt("unlocking_no_pref1") == 0)
            {

                PlayerPrefs.SetInt("unlocking_no_pref1", 1);
                unlocking_no = PlayerPrefs.GetInt("unlocking_no_pref1");
            }
            else
            {
                unlocking_no = PlayerPrefs.GetInt("unlocking_no_pref1");
            }
            unlockLevels(unlocking_no);
        }
        else
        {
            if (PlayerPrefs.GetInt("unlocking_no_pref2") == 0)
            {

                PlayerPrefs.SetInt("unlocking_no_pref2", 1);
                unlocking_no = PlayerPrefs.GetInt("unlocking_no_pref2");
            }
            else
            {
                unlocking_no = PlayerPrefs.GetInt("unlocking_no_pref2");
            }
            unlockLevels(unlocking_no);
        }


        if(Application.platform== RuntimePlatform.Android|| Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AdNetwork.hideAdmob();
        }
        
    }
	
	// Update is called once per frame
	void Update ()
    {

        Debug.Log("pref" + PlayerPrefs.GetInt("unlocking_no_pref"));
        
	}


    public void myBtnUpFunctions(int btn)
    {
        if (PlayerPrefs.GetInt("SceneName") == 1)
        {
            // btn is the 1-based level number; with pref1 at 3, buttons 1 to 3 load a level and
            // button 4 does nothing.
            if (PlayerPrefs.GetInt("unlocking_no_pref1") >= btn)
            {

                Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
                // Saved before the scene load so that Timer.Start in the gameplay scene reads this
                // level.
                PlayerPrefs.SetInt("Level", btn);
                PlayerPrefs.Save();
                loadingImage.SetActive(true);
                Application.LoadLevel("GamePlay");

                Debug.Log("Button---Level_No." + btn);
            }
        }
        else
        {
            if (PlayerPrefs.GetInt("unlocking_no_pref2") >= btn)
            {

                Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
                PlayerPrefs.SetInt("Level", btn);
                PlayerPrefs.Save();
                loadingImage.SetActive(true);
                Application.LoadLevel("GamePlay 2");

                Debug.Log("Button---Level_No." + btn);
            }
        }
    }
    void myBtnDownFunctions(RaycastHit mhit)
    {

    }
    void levelSelect(int level)
    {
        // Turns a 0-based index into a level number; the result is only logged here.
        levelNum = level + 1;
        Debug.Log("(levelSelect)Level Number " + levelNum + " is Clicked ");
    }

    void unlockLevels(int num)
    {
        // Buttons must hold at least num entries; with num 2, the first child of Buttons[0] and of
        // Buttons[1] is hidden.
        for (int i = 0; i < num; i++)
        {
            Buttons[i].transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    public void BackButton_OnClickListener()
    {
        loadingImage.SetActive(true);
        Application.LoadLevel("MAinMenu");
    }
}
