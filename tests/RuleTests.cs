/*
 * xUnit tests of the bite, hit point, level, item and ad rules. Each test starts a new game
 * through Play. It then sets hit points, power, score or the ninja flag directly and drives taps,
 * frames and clicks as commands. It asserts on score, hit points, power, game mode, saved prefs,
 * logged sounds and scene objects.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The rules the jobs rest on.
public class RuleTests {
	[Fact]
	public void CivilianBiteGivesScoreHealthPowerAndAKillCountKeptOverLoads ()
	{
		Play.ToPlay ();
		Player player = Play.Get<Player> ("Player");
		int kind = Play.Front ().GetChooseEnemy ();
		player.SetHitPoint (50);
		Play.Run ("tap 540 960");
		Assert.Equal (1, Play.Get<Score> ("Canvas Play/Score").GetScore ());
		// From 50 the test expects 52.4, compared to three decimal places.
		Assert.Equal (52.4f, player.GetHitPoint (), 3);
		Assert.Equal (1f, Play.Get<PowerPoint> ("PowerPoint").GetPowerPoint ());
		Assert.Equal (1, Play.Get<Enemy> ("Enemy").GetKillCount (kind));

		Play.Run ("frames 10");
		player.SetHitPoint (99);
		Play.Run ("tap 540 960");
		// Starting at 99, the second bite lands at 99.95, so the gain seen above does not carry
		// hit points to 100.
		Assert.Equal (99.95f, player.GetHitPoint (), 3);

		Play.Run ("click GameMaster ReStartGame", "frames 1");
		// The total counts both bites after the restart, but only the first bite's kind is known,
		// hence the at-least check on it.
		Assert.Equal (2, Play.Get<Enemy> ("Enemy").GetAllKillCount ());
		Assert.True (Play.Get<Enemy> ("Enemy").GetKillCount (kind) >= 1);
	}

	[Fact]
	public void NinjaBiteAtFullPowerIsASpecialBite ()
	{
		Play.ToPlay ();
		Play.Front ().SetNinja (true);
		Play.Get<PowerPoint> ("PowerPoint").SetPowerPoint (100);
		Play.Run ("tap 540 960");
		Assert.Equal ((int)GAMEMODE.PLAY, Play.Master.GetGameMode ());
		Assert.Equal (100, Play.Get<Score> ("Canvas Play/Score").GetScore ());
		Assert.Equal ("canvas_score_add", Play.Get<Animator> ("Canvas Play/Score").state);
		Assert.Equal (99.95f, Play.Get<Player> ("Player").GetHitPoint (), 3);
		// The saved power is 50 after the special bite, down from the 100 set before the tap.
		Assert.Equal (50, PlayerPrefs.GetInt ("PowerPoint"));
		// The pattern accepts either of two sound names.
		Assert.Matches ("play SE_SPBITE[12]\n", Play.Said ());
		Assert.Contains (PlayerLoop.scene, go => go.name.StartsWith ("effect_big_"));
		Play.Run ("frames 1");
		// One frame later the camera has moved off x 540.
		Assert.NotEqual (540, GameObject.Find ("Main Camera").transform.position.x);
	}

	[Fact]
	public void NinjaBiteWithoutFullPowerEndsTheGameAsSlashed ()
	{
		Play.ToPlay ();
		Play.Front ().SetNinja (true);
		Play.Run ("tap 540 960");
		Assert.Equal ((int)GAMEMODE.GAMEOVER, Play.Master.GetGameMode ());
		Assert.Equal ((int)CAUSE.SLASH, Play.Get<Player> ("Player").GetDeathCause ());
		Assert.Equal (1, PlayerPrefs.GetInt ("biteToDeathCount"));
		Assert.Equal (0, Play.Get<Score> ("Canvas Play/Score").GetScore ());
		Assert.True (Play.Shown ("Canvas GameOver"));
		// A slashed death must not show any of the hit-point result lines.
		Assert.DoesNotContain (Play.Text ("Canvas GameOver/TextResult"), JobTests.HitPointLines);
	}

	[Fact]
	public void HitPointsDrainByLevelAndEndTheGameOnlyBelowZero ()
	{
		Play.ToPlay ();
		Player player = Play.Get<Player> ("Player");
		player.SetHitPoint (0.05f);
		Play.Run ("frames 1");
		// 0.05 drops to 0 and play goes on; only on the next frame does the game end.
		Assert.Equal (0f, player.GetHitPoint ());
		Assert.Equal ((int)GAMEMODE.PLAY, Play.Master.GetGameMode ());
		Play.Run ("frames 1");
		Assert.Equal (0f, player.GetHitPoint ());
		Assert.Equal ((int)GAMEMODE.GAMEOVER, Play.Master.GetGameMode ());
		Assert.Equal ((int)CAUSE.HITPOINT, player.GetDeathCause ());

		Play.Get<Score> ("Canvas Play/Score").SetScore (75);
		// With score 75 the level rises by one per frame and then holds at 3.
		foreach (int level in new[] { 1, 2, 3, 3 }) {
			Play.Run ("frames 1");
			Assert.Equal (level, Play.Master.GetGameLevel ());
		}
		player.SetHitPoint (50);
		Play.Run ("click GameMaster SetGameMode 2");
		// At level 3, hit points are 0.095 below 50 once the click returns.
		Assert.Equal (50 - 0.095f, player.GetHitPoint (), 4);

		Play.Get<Score> ("Canvas Play/Score").SetScore (5000);
		Play.Run ("frames 20");
		Assert.Equal (9, Play.Master.GetGameLevel ());
	}

	[Fact]
	public void ItemsAreRefusedAtFullPowerOrWithNoneAndTheHalfAddsFifty ()
	{
		Play.Title ();
		Ninjale items = Play.Get<Ninjale> ("Canvas Ninjale");
		PowerPoint power = Play.Get<PowerPoint> ("PowerPoint");
		power.SetPowerPoint (100);
		Play.Run ("click Canvas Ninjale UseNinjale");
		// At full power the item is refused and the count stays 1.
		Assert.Equal (1, items.GetNinjale ());
		power.SetPowerPoint (0);
		// Power is 0 for the first use, which spends the item; the next two uses are refused
		// because none are left.
		Play.Run ("click Canvas Ninjale UseNinjale", "click PowerPoint SetPowerPoint 0", "click Canvas Ninjale UseNinjale", "click Canvas Ninjale UseNinjaleHalf");
		Assert.Equal (0, items.GetNinjale ());
		Assert.Equal (0f, power.GetPowerPoint ());

		items.AddNinjaleHalf ();
		power.SetPowerPoint (20);
		Play.Run ("click Canvas Ninjale UseNinjaleHalf");
		// 20 plus the half's 50 gives 70.
		Assert.Equal (70f, power.GetPowerPoint ());
		items.AddNinjaleHalf ();
		power.SetPowerPoint (100);
		Play.Run ("click Canvas Ninjale UseNinjaleHalf");
		Assert.Equal (1, items.GetNinjaleHalf ());
		// Two decide sounds, matching the two uses that were accepted.
		Assert.Equal ("play SE_DECIDE\nplay SE_DECIDE\n", Play.Said ());
	}

	[Theory]
	[InlineData (ShowResult.Skipped)]
	[InlineData (ShowResult.Failed)]
	public void AdNotFinishedGivesNothing (ShowResult result)
	{
		Play.Title ();
		Advertisement.testResult = result;
		Play.Run ("click Canvas Ninjale/ButtonGetNinjale AdIndicate");
		Assert.Equal (0, Play.Get<Ninjale> ("Canvas Ninjale").GetNinjaleHalf ());
		// A skipped or failed ad adds no half, and no GetHalf1 clone appears.
		Assert.Null (GameObject.Find ("GetHalf1(Clone)"));
	}
}
