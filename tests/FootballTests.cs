using UnityEngine;
using Xunit;

public class FootballTests : SceneTest {

	[Fact]
	public void WorldCupProgressKeepsTeamUnlocksAndRisingStarsUntilReset ()
	{
		LevelSelectionManager manager = new GameObject("LevelSelection").AddComponent<LevelSelectionManager>();
		manager.setSelectedOwnTeam("BRA");
		frames(0.02f);
		Assert.Equal("BRA", manager.selectedOwnCountry);
		manager.setHighestUnlockedMap(2);
		manager.setHighestUnlockedCountryForMap(2, 3);
		manager.setStarsForCountry("GHA", 2);
		manager.setStarsForCountry("GHA", 1);
		Assert.Equal(new[] { 2, 3, 2 }, new[] { manager.highestUnlockedMap(), manager.highestUnlockedCountryForMap(2), manager.getStarsForCountry("GHA") });

		manager.resetLevelData();
		Assert.Equal(new[] { 0, 0, 0 }, new[] { manager.highestUnlockedMap(), manager.highestUnlockedCountryForMap(2), manager.getStarsForCountry("GHA") });
		Assert.Equal(string.Empty, manager.selectedOwnTeam());

		manager.unlockAllItems();
		Assert.Equal(new[] { 5, 12, 3 }, new[] { manager.highestUnlockedMap(), manager.highestUnlockedCountryForMap(5), manager.getStarsForCountry("GRE") });
	}
}
