/*
 * Runs the game scripts on the stub engine under xUnit, checking HUD text, visibility, time scale,
 * PlayerPrefs and captured console output. Scene.build appends to the shared GameObject.all
 * without clearing it, so name lookups take the newest match; Time.timeScale and PlayerPrefs are
 * static and carry over between tests.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	static int unlockedBeforeAnyTest;

	/// <summary>
	/// Reads the count before any test here writes PlayerPrefs, so the unset default can be checked
	/// later.
	/// </summary>
	static GameTests()
	{
		unlockedBeforeAnyTest = GameController.Instance.getUnlockedLevels();
	}

	/// <summary>
	/// Newest object with that name; Add gives such an object one component, at index 0.
	/// </summary>
	static T Find<T>(string name) where T : Component
	{
		return GameObject.all.FindLast(o => o.name == name).components[0] as T;
	}

	static string Run(Action press)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		press();
		return output.ToString();
	}

	[Fact]
	public void HudShowsHealthAndKills()
	{
		Scene.build();
		Assert.Equal(new Vector2(270, 29.4f), Scene.hud.healthbar.sizeDelta);
		// 3/12 is the enemy counter over the enemy total set in Scene.build.
		Assert.Equal("3/12", Scene.hud.enemiesKilled.text);
	}

	[Fact]
	public void PauseMenuStopsTimeAndLeaves()
	{
		Scene.build();
		UIController hud = Scene.hud;
		// Pausing shows ad 1 and stops time; Home and Restart show ad 0 after loading a scene.
		Assert.Equal("Ad 1\n", Run(hud.GamePause));
		Assert.True(hud.gamePausePanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Find<UIController>("PausePanel").Resume();
		Assert.False(hud.gamePausePanel.activeSelf);
		Assert.Equal(1, Time.timeScale);
		hud.GamePause();
		Assert.Equal("Load scene MainMenu\nAd 0\n", Run(hud.Home));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Load scene 0\nAd 0\n", Run(hud.Restart));
	}

	[Theory]
	[InlineData(3, "Load scene 0")]
	[InlineData(10, "Load scene MainMenu")]
	public void NextUnlocksTheNextLevel(int level, string scene)
	{
		PlayerPrefs.SetInt("unlockedLevels", level);
		Scene.build();
		// With 3 unlocked, Next reloads scene 0; with 10, it opens MainMenu; either way the
		// unlocked count rises by one.
		Assert.StartsWith(scene, Run(Scene.hud.Next));
		Assert.Equal(level + 1, GameController.Instance.getUnlockedLevels());
	}

	[Fact]
	public void ScoreAddsCoinsForTheLevelEnemiesEachCall()
	{
		Scene.build();
		UIController hud = Scene.hud;
		int coins = hud.gettotalCoins();
		hud.calculateScore();
		hud.calculateScore();
		Assert.Equal(GameController.Instance.getUnlockedLevels().ToString(), hud.currentMission.text);
		Assert.Equal("12", hud.totalKills.text);
		// Two calls give 1200 coins, twice the 600 score shown, so each call adds the whole score
		// again.
		Assert.Equal("600", hud.totalScore.text);
		Assert.Equal(coins + 1200, hud.gettotalCoins());
	}

	[Theory]
	[InlineData("LevelComplete", "Level Completed!!", "Well done|Cleared")]
	[InlineData("LevelFailed", "Level Failed!!", "You died|Defeated")]
	[InlineData("GenerateWave", "Hurry Up!", "A new wave|More enemies")]
	[InlineData("LevelDescription", "Level Objective", "Kill all 12 enemies")]
	public void PopUpShowsItsMessageUntilOk(string type, string heading, string description)
	{
		Scene.build();
		PopUpHandler handler = Find<PopUpHandler>(type + "PopUp");
		handler.showDescription();
		Assert.False(Scene.hud.gamecontrols.activeSelf);
		Assert.Equal(heading, handler.headingTxt.text);
		// The anchored alternation accepts any entry of the handler's array, whichever one it
		// picks.
		Assert.Matches("^(" + description + ")$", handler.DescriptionTxt.text);
		Assert.Equal(0, Time.timeScale);
		handler.OkPressed();
		Assert.False(handler.popUp.activeSelf);
		Assert.True(Scene.hud.gamecontrols.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ExitDialogShowsAnAdLinksGamesAndQuits()
	{
		Scene.build();
		ExitUIController exit = Find<ExitUIController>("ExitPanel");
		Assert.Equal("Ad 1\n", Run(() => exit.gameObject.SetActive(true)));
		// Distinct drops equal outputs, so a count of 3 means ids 1 to 3 open three different
		// https links.
		Assert.Equal(3, new[] { 1, 2, 3 }.Select(id => Run(() => exit.topGames(id))).Distinct().Count(link => link.StartsWith("Open URL https://")));
		Assert.Equal("", Run(() => exit.topGames(4)));
		exit.noPressed();
		Assert.False(exit.gameObject.activeSelf);
		Assert.Equal("Quit\n", Run(exit.YesPressed));
	}

	[Fact]
	public void LoadingOpensTheMainMenu()
	{
		Scene.build();
		Assert.Equal("1\nLoad scene MainMenu\n2\n", Run(Find<InitializeGame>("Loading").LoadGame));
	}

	[Theory]
	[InlineData(10, 0.05f, 0.309f, 0.951f)]
	[InlineData(10, 1, 0.707f, 0.707f)]
	[InlineData(0, 0.05f, 0, 1)]
	public void TurretTurnsTowardsTheTarget(float x, float seconds, float y, float w)
	{
		// Earlier tests may leave time stopped, and the stub scales deltaTime by timeScale.
		Time.timeScale = 1;
		// FindGameObjectWithTag takes the last tagged object, so this target wins over those from
		// earlier scenes.
		new GameObject("") { tag = "Target" }.transform.position = new Vector3(x, 0, 0);
		LookAtTarget turret = new GameObject("").AddComponent<LookAtTarget>();
		GameObject.RunFrame(seconds);
		// With the target at x 10, 1 s gives Y = W = 0.707, a 90° turn about Y, and 0.05 s gives
		// 0.309 and 0.951, a 36° turn; a target at the turret's own origin leaves the identity.
		Assert.Equal(y, turret.transform.rotation.value.Y, 3);
		Assert.Equal(w, turret.transform.rotation.value.W, 3);
	}

	[Fact]
	public void LevelOneIsOpenFirstAndReplayUnlocksNothing()
	{
		Assert.Equal(1, unlockedBeforeAnyTest);
		PlayerPrefs.SetInt("unlockedLevels", 5);
		GameController.Instance.SelectedLevel = 2;
		GameController.Instance.UnlockNextStage();
		// Replaying level 2 would unlock 3, which is not above the 5 already unlocked, so 5 stays.
		Assert.Equal(5, GameController.Instance.getUnlockedLevels());
	}
}
