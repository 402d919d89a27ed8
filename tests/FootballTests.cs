/*
 * Tests the football-mode progress, tournament, match-stats, opponent-spawn and tween behaviours.
 * Values are set through setters or static fields and read back after each call. The numbers in
 * the asserts (unlock counts, the skill range, team indices) are written into the test and are not
 * read from the code it checks.
 */
using System;
using UnityEngine;
using Xunit;

public class FootballTests : SceneTest {

	[Fact]
	public void WorldCupProgressKeepsTeamUnlocksAndRisingStarsUntilReset ()
	{
		LevelSelectionManager manager = new GameObject("LevelSelection").AddComponent<LevelSelectionManager>();
		manager.setSelectedOwnTeam("BRA");
		frames(0.02f);
		// The selected team is read back only after a frame step has run.
		Assert.Equal("BRA", manager.selectedOwnCountry);
		manager.setHighestUnlockedMap(2);
		manager.setHighestUnlockedCountryForMap(2, 3);
		manager.setStarsForCountry("GHA", 2);
		// Setting 1 after 2 still reads 2 below, so a lower star count does not replace a higher
		// one.
		manager.setStarsForCountry("GHA", 1);
		Assert.Equal(new[] { 2, 3, 2 }, new[] { manager.highestUnlockedMap(), manager.highestUnlockedCountryForMap(2), manager.getStarsForCountry("GHA") });

		manager.resetLevelData();
		// Reset brings the highest map, the country on map 2 and the stars back to 0, and clears
		// the own team to an empty string.
		Assert.Equal(new[] { 0, 0, 0 }, new[] { manager.highestUnlockedMap(), manager.highestUnlockedCountryForMap(2), manager.getStarsForCountry("GHA") });
		Assert.Equal(string.Empty, manager.selectedOwnTeam());

		manager.unlockAllItems();
		// After unlocking everything, the highest map is 5, map 5 has 12 countries unlocked and
		// GRE has 3 stars.
		Assert.Equal(new[] { 5, 12, 3 }, new[] { manager.highestUnlockedMap(), manager.highestUnlockedCountryForMap(5), manager.getStarsForCountry("GRE") });
	}

	[Fact]
	public void TournamentHasTitlesSkillAndFourDistinctOpponentsUntilReset ()
	{
		// Index 0 and index 3 are the first and last titles. Index 4 throws below, so only indices
		// 0 to 3 are valid.
		Assert.Equal(new[] { "Qualifying", "Final" }, new[] { GameModeManager.tournamentMatchTitle(0), GameModeManager.tournamentMatchTitle(3) });
		// The percentage string loses its trailing '%' before parsing. For match 1 it must lie
		// from 70 to 78.
		int skill = int.Parse(GameModeManager.tournamentTeamsSkillLevelPercentage(1).TrimEnd('%'));
		Assert.InRange(skill, 70, 78);
		ControllerScript.team1 = "MEX";
		GameModeManager.tournamentMatchNumber = 2;
		GameModeManager.tournamentRandomTeamSelection();
		Assert.Equal(4, GameModeManager.tornamentPlayingTeams.Count);
		// A HashSet of the four teams still holding four entries proves that no team was picked
		// twice.
		Assert.Equal(4, new System.Collections.Generic.HashSet<object>(GameModeManager.tornamentPlayingTeams.ToArray()).Count);
		// The own team, MEX, must never be among the picked opponents.
		Assert.DoesNotContain("MEX", GameModeManager.tornamentPlayingTeams.ToArray());
		GameModeManager.tournamentQuitAndResetStaticVariables();
		Assert.Equal(new[] { 0, 0 }, new[] { GameModeManager.tornamentPlayingTeams.Count, GameModeManager.tournamentMatchNumber });
		Assert.Throws<IndexOutOfRangeException>(() => GameModeManager.tournamentMatchTitle(4));
	}

	[Fact]
	public void TournamentManagerGoesOutsideATournamentAndPicksAnotherTeamInside ()
	{
		ControllerScript.isTorunament = false;
		GameObject outside = new GameObject("Tournament");
		outside.AddComponent<TorunametManagerScript>();
		// AddComponent runs Awake at once in the stub. A destroyed object compares equal to null
		// through UnityEngine.Object's == operator, so this checks that the manager destroyed its
		// object outside a tournament.
		Assert.True(outside == null);

		ControllerScript.isTorunament = true;
		ControllerScript.team1 = "USA";
		new GameObject("Tournament").AddComponent<TorunametManagerScript>();
		Assert.NotNull(TorunametManagerScript.instance);
		// Inside a tournament the manager sets team2 to an index from 1 to 8.
		Assert.InRange(ControllerScript.team2, 1, 8);
	}

	[Fact]
	public void MatchStatsReset ()
	{
		GameStatsScript.ownTeamGoals = 3;
		GameStatsScript.otherTeamPasses = 40;
		GameStatsScript.resetStatsData();
		Assert.Equal(new[] { 0, 0 }, new[] { GameStatsScript.ownTeamGoals, GameStatsScript.otherTeamPasses });
	}

	[Fact]
	public void OpponentIsTheTeam2PrefabUnderTheObjectNamedAsTheHipsBone ()
	{
		// team2 = 3 is the number in the prefab path registered below.
		ControllerScript.team2 = 3;
		EngineHost.RegisterPrefab("Prefabs/Opponents/Opponent_3", () => {
			GameObject opponent = new GameObject("Opponent");
			child("Body3", opponent);
			return opponent;
		});
		GameObject holder = new GameObject("Opponent holder");
		// Awake runs inside AddComponent here, so the opponent already exists with no frame
		// stepped.
		holder.AddComponent<EnemyInstantiationScript>();
		Transform opponentRoot = holder.transform.GetChild(0);
		Assert.Equal("mixamorig:Hips", opponentRoot.name);
		// The prefab's own child, Body3, ends up under the Hips-named object, one level below the
		// holder.
		Assert.Equal("Body3", opponentRoot.GetChild(0).name);
	}

	[Fact]
	public void TweensMoveTheBallMachineRotateAndScale ()
	{
		GameObject machine = new GameObject("Machine");
		BallMachineMovement mover = new GameObject("Ball").AddComponent<BallMachineMovement>();
		mover.ballMachine = machine;
		GameObject owner = new GameObject("Owner");
		// The object tagged Owner is expected destroyed after the first frame, so it compares
		// equal to null.
		owner.tag = "Owner";
		RotateSample rotate = new GameObject("Rotating").AddComponent<RotateSample>();
		rotate.y = 90;
		rotate.TimeCompletion = 0.5f;
		Scaletween scale = new GameObject("Scaling").AddComponent<Scaletween>();
		scale.x = scale.y = scale.z = 2;
		scale.TimeCompletion = 0.5f;
		frames(0.02f);
		Assert.InRange(mover.rand, 0.2f, 1.9f);
		Assert.True(owner == null);
		frames(0.2f);
		// The stub tween blends linearly, so at this point the machine's y should be about half of
		// rand, within 0.05.
		Assert.Equal(mover.rand / 2, machine.transform.position.y, 0.05f);
		frames(0.4f);
		Assert.Equal(90f, rotate.transform.eulerAngles.y, 0.01f);
		// Exact equality holds because the stub tween writes the end value itself once its time is
		// up.
		Assert.Equal(2f, scale.transform.localScale.z);
	}
}
