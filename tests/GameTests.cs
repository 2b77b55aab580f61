using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	static int unlockedBeforeAnyTest;

	static GameTests()
	{
		unlockedBeforeAnyTest = GameController.Instance.getUnlockedLevels();
	}

	[Fact]
	public void WinUnlocksTheNextLevelAndReplayKeepsIt()
	{
		Assert.Equal(1, unlockedBeforeAnyTest);
		PlayerPrefs.SetInt("unlockedLevels", 5);
		GameController.Instance.SelectedLevel = 5;
		GameController.Instance.UnlockNextStage();
		Assert.Equal(6, GameController.Instance.getUnlockedLevels());
		GameController.Instance.SelectedLevel = 2;
		GameController.Instance.UnlockNextStage();
		Assert.Equal(6, GameController.Instance.getUnlockedLevels());
	}
}
