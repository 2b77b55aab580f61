/*
 * Drives the in-level HUD and the pause and end-of-level buttons. Start caches the player, the
 * level metadata and the unlocked-level count, and Update redraws the health bar and kill counter
 * from them every frame. GamePause freezes play by setting timeScale to 0, and Home, Restart,
 * Resume and Next set it back to 1. calculateScore adds 50 coins per level enemy to a saved
 * PlayerPrefs total.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIController : MonoBehaviour {

	public GameObject gamePausePanel;
	public GameObject gamecontrols;
	public RectTransform healthbar;
	private FPSPlayer player;
	private LevelOrganizer curLevelmeta;
	public Text currentMission;
	public Text totalKills;
	public Text totalScore;
	public Text enemiesKilled;
	int curSelectedLevel;


	void Start () {
		player = FindObjectOfType<FPSPlayer> ();
		curLevelmeta = FindObjectOfType<LevelOrganizer> ();
		// Holds the unlocked-level count rather than the scene being played; Next and
		// calculateScore both use this value.
		curSelectedLevel = GameController.Instance.getUnlockedLevels ();

	}

	
	void Update () {

		if(healthbar!=null)
		{
		// Width scales with hit points, so 100 hit points gives a bar 270 units wide; the height
		// stays fixed at 29.4.
		healthbar.sizeDelta=new Vector2(player.hitPoints*2.7f,29.4f);
		}
		if(enemiesKilled!=null)
		{
			enemiesKilled.text = curLevelmeta.totalEnemyCounter + "/" + curLevelmeta.totalLevelEnemies;
		}
	
	}

	public void GamePause(){
		if (gamePausePanel != null) {
			gamePausePanel.SetActive (true);
		}
		ConsoliAds.Instance.ShowAd (1);
		Time.timeScale = 0;
	}

	public void Home(){
		Application.LoadLevel ("MainMenu");
		ConsoliAds.Instance.ShowAd (0);
		Time.timeScale = 1;
		
	}

	public void Restart(){
		Application.LoadLevel (Application.loadedLevel);
		ConsoliAds.Instance.ShowAd (0);
		Time.timeScale = 1;
	}

	public void Resume(){
		Time.timeScale = 1;
		// Hides the object this script is on, not gamePausePanel.
		gameObject.SetActive (false);
	
	}

	public void Next(){
		Time.timeScale = 1;
		// At 10, unlocking the next stage returns to the main menu; any other value reloads the
		// current scene.
		if (curSelectedLevel == 10) {
			GameController.Instance.SelectedLevel = curSelectedLevel;
			GameController.Instance.UnlockNextStage ();
	
			Application.LoadLevel("MainMenu");

		} else {
			GameController.Instance.SelectedLevel = curSelectedLevel;
			GameController.Instance.UnlockNextStage ();
			Application.LoadLevel (Application.loadedLevel);
		}
		ConsoliAds.Instance.ShowAd (0);
	}


	public void calculateScore()
	{
		currentMission.text = curSelectedLevel.ToString ();
		totalKills.text = curLevelmeta.totalLevelEnemies.ToString ();
		// For example, 12 level enemies gives 600 coins, which are both saved and shown.
		int totalcoins = curLevelmeta.totalLevelEnemies*50;
		addCoins (totalcoins);
		totalScore.text = totalcoins.ToString();
		print (totalScore.text);
	}

	// COIN MANAGEMENT
	public void addCoins (int coins)
	{
		// A missing key reads as 0, so the first award starts the total from zero.
		int currentTotal = PlayerPrefs.GetInt ("totalCoins",0);
		PlayerPrefs.SetInt ("totalCoins", (currentTotal+coins));
	}
	
	public int gettotalCoins()
	{
		return PlayerPrefs.GetInt ("totalCoins",0);
	}

}
