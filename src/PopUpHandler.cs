/*
 * Pauses play and shows a message box: showDescription hides the game controls, sets the heading
 * by CurrentPopUp and freezes time, and OkPressed closes the popUp object and restores both
 * controls and time. Neither method activates popUp.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUpHandler : MonoBehaviour {

    private UIController uicontroller;
    public PopUpType CurrentPopUp;

    public string[] LevelDescription;
    public string[] LevelComplete;
    public string[] LevelFailed;
    public string[] GenerateWave;

    public Text DescriptionTxt;
    public Text headingTxt;

    public enum PopUpType
    {
        LevelDescription,
        LevelComplete,
        LevelFailed,
        GenerateWave
       

    }
    public GameObject popUp;

    void Start ()
    {
        // Found once here; both public methods dereference it, so they need Start to have run and
        // a UIController in the scene.
        uicontroller = FindObjectOfType<UIController>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void showDescription()
    {
        uicontroller.gamecontrols.SetActive(false);
        // Only this branch leaves DescriptionTxt unchanged; the other three fill it with a random
        // entry from their own array.
        if (CurrentPopUp == PopUpType.LevelDescription)
        {
            headingTxt.text = "Level Objective";
            Time.timeScale = 0;
        }
        else if(CurrentPopUp == PopUpType.LevelComplete)
        {
            headingTxt.text = "Level Completed!!";
            // Integer Random.Range excludes its upper bound, so index is 0..Length-1; an empty list
            // throws on indexing.
            int index = Random.Range(0, LevelComplete.Length);
            DescriptionTxt.text = LevelComplete[index];
            Time.timeScale = 0;
        }
        else if (CurrentPopUp == PopUpType.LevelFailed)
        {
            headingTxt.text = "Level Failed!!";
            int index = Random.Range(0, LevelFailed.Length);
            DescriptionTxt.text = LevelFailed[index];
            Time.timeScale = 0;
        }
        else if(CurrentPopUp == PopUpType.GenerateWave)
        {
            headingTxt.text = "Hurry Up!";
            int index = Random.Range(0, GenerateWave.Length);
            DescriptionTxt.text = GenerateWave[index];
            Time.timeScale = 0;
        }
      
    }
    public void OkPressed()
    {
        popUp.SetActive(false);
        uicontroller.gamecontrols.SetActive(true);
        // Undoes the pause set by every showDescription branch; 1 is normal speed.
        Time.timeScale = 1;
    }
}
