// Does Unity's part: builds the scene, then presses the buttons named on the command line, a frame a press.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Snapshots what the run shows as strings: time scale, coins, health bar size and turret rotation,
// then one entry per object, its Text in quotes if it has one, else shown or hidden by activeSelf.
string[] State()
{
	return new[] { "time scale " + Time.timeScale, "coins " + Scene.hud.gettotalCoins(), "health bar " + Scene.hud.healthbar.sizeDelta.value, "turret " + Scene.turret.transform.rotation.value }
		.Concat(GameObject.all.Select(o => o.name + (o.components.Find(c => c is Text) is Text text ? " \"" + text.text + "\"" : o.activeSelf ? " shown" : " hidden"))).ToArray();
}

Scene.build();
string[] shown = State();
Console.WriteLine("start: " + string.Join(", ", shown));
foreach (string press in args)
{
	// A press is Object.Method or Object.Method:argument, so "HUD.GamePause" splits into the
	// object name and the method name.
	string[] parts = press.Split('.', ':');
	GameObject pressed = GameObject.all.Find(o => o.name == parts[0]);
	// The first component with a public method of that name takes the call; if none has one, the
	// GameObject itself does, as for SetActive.
	object receiver = pressed.components.Find(c => c.GetType().GetMethod(parts[1]) != null) ?? (object)pressed;
	var method = receiver.GetType().GetMethod(parts[1]);
	// An argument is converted to the method's first parameter type, so ":true" on SetActive
	// becomes a bool.
	method.Invoke(receiver, parts.Length > 2 ? new[] { Convert.ChangeType(parts[2], method.GetParameters()[0].ParameterType) } : null);
	GameObject.RunFrame(0.05f);
	string[] now = State();
	// Except lists only entries absent from the previous snapshot, so each line shows what the
	// press and its frame changed.
	Console.WriteLine(press + ": " + string.Join(", ", now.Except(shown)));
	shown = now;
}

public static class Scene
{
	public static UIController hud;
	public static LookAtTarget turret;

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	public static void build()
	{
		Add<FPSPlayer>("Player");
		LevelOrganizer level = Add<LevelOrganizer>("Level");
		level.totalLevelEnemies = 12;
		level.totalEnemyCounter = 3;
		hud = Add<UIController>("HUD");
		hud.healthbar = Add<RectTransform>("HealthBar");
		hud.enemiesKilled = Add<Text>("Kills");
		hud.currentMission = Add<Text>("Mission");
		hud.totalKills = Add<Text>("TotalKills");
		hud.totalScore = Add<Text>("Score");
		hud.gamecontrols = new GameObject("Controls");
		hud.gamePausePanel = new GameObject("PausePanel");
		// The panel is hidden before its UIController is added, so adding it sends no OnEnable
		// until the panel is shown.
		hud.gamePausePanel.SetActive(false);
		hud.gamePausePanel.AddComponent<UIController>();
		foreach (PopUpHandler.PopUpType type in Enum.GetValues<PopUpHandler.PopUpType>())
		{
			PopUpHandler handler = Add<PopUpHandler>(type + "PopUp");
			handler.CurrentPopUp = type;
			handler.popUp = new GameObject(type + "Panel");
			handler.headingTxt = Add<Text>(type + "Heading");
			handler.DescriptionTxt = Add<Text>(type + "Text");
			handler.DescriptionTxt.text = "Kill all 12 enemies";
			handler.LevelComplete = new[] { "Well done", "Cleared" };
			handler.LevelFailed = new[] { "You died", "Defeated" };
			handler.GenerateWave = new[] { "A new wave", "More enemies" };
		}
		GameObject exitPanel = new GameObject("ExitPanel");
		exitPanel.SetActive(false);
		exitPanel.AddComponent<ExitUIController>();
		new GameObject("Target") { tag = "Target" }.transform.position = new Vector3(10, 0, 0);
		turret = Add<LookAtTarget>("Turret");
		Add<InitializeGame>("Loading");
		// One frame after everything exists runs each component's Start once.
		GameObject.RunFrame(0.05f);
	}
}
