/*
 * Keeps the highest unlocked level in PlayerPrefs, 1 when unset, and raises it to SelectedLevel +
 * 1 only when that exceeds it.
 */
using UnityEngine;

public class GameController {

	public static GameController Instance = new GameController ();
	public int SelectedLevel;

	public int getUnlockedLevels ()
	{
		return PlayerPrefs.GetInt ("unlockedLevels", 1);
	}

	public void UnlockNextStage ()
	{
		if (SelectedLevel + 1 > getUnlockedLevels ()) {
			PlayerPrefs.SetInt ("unlockedLevels", SelectedLevel + 1);
		}
	}
}
