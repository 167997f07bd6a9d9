/*
 * Plays the game from a test as a player would. Play's helpers set a starting state, and command
 * lines in the syntax Commands.Run reads (frames, tap, swipe, click, key, lang) drive the game.
 * The asserts read scene objects by name or path, PlayerPrefs, the canvas and game modes
 * GameMaster reports, and the printed lines Play.Said returns. Each test begins with Play.Start,
 * Play.Title or Play.ToPlay. Several tests call Play.Load to check what a new start reads back
 * from PlayerPrefs.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job, played as a player would with the start's commands.
public class JobTests {
	/// <summary>
	/// The results TextResult may show once hit points reach zero; the game over test accepts any
	/// one of them.
	/// </summary>
	public static readonly string[] HitPointLines = { "I have gotten hungry.", "I want to bite more.", "I recover health by bite.", "A nice tempo and bite.", "The health weakens." };

	[Fact]
	public void StartShowsAStageItsMusicAndTheSavedSettings ()
	{
		Play.Start ();
		// These are saved before Play.Load so the next start reads them: SoundFlag 1 is expected
		// to mute the music, playerNo 4 to choose player_shark05, and HiScore 7 to print TOP 7.
		PlayerPrefs.SetInt ("SoundFlag", 1);
		PlayerPrefs.SetInt ("playerNo", 4);
		PlayerPrefs.SetInt ("HiScore", 7);
		Play.Load ();
		Play.Run ("frames 2");
		AudioSource music = Play.Get<AudioSource> ("BackGround");
		Assert.StartsWith ("BGM_", music.clip.name);
		Assert.True (music.mute);
		Assert.Contains (PlayerLoop.scene, go => go.name.StartsWith ("stage_") && go.name.EndsWith ("(Clone)"));
		Assert.NotNull (GameObject.Find ("Player/player_shark05(Clone)"));
		Assert.Equal ("TOP 7", Play.Text ("Canvas Title/TextHiScore"));
	}

	[Fact]
	public void DailyPresentComesOnceADay ()
	{
		Play.Start ();
		// Two frames give the scripts Awake, Start and Update. After them, the first start is
		// expected to be on the log-in screen with one item granted.
		Play.Run ("frames 2");
		Assert.True (Play.Shown ("Canvas LogIn"));
		Assert.Equal ((int)CANVASMODE.LOGIN, Play.Master.GetCanvasMode ());
		Assert.Equal ((int)GAMEMODE.INIT, Play.Master.GetGameMode ());
		Assert.Equal (1, Play.Get<Ninjale> ("Canvas Ninjale").GetNinjale ());
		// The present's animation events are sent as clicks. The log is expected to begin with the
		// castle music, then the log-in and get sounds.
		Play.Run ("click Get1(Clone) PlaySoundStart", "click Get1(Clone) PlaySoundEnd", "click Get1(Clone) DestroyObject");
		Assert.StartsWith ("play BGM_CASTLE\nplay SE_LOGIN\nplay SE_GET\n", Play.Said ());
		Assert.Null (GameObject.Find ("Get1(Clone)"));
		Assert.False (Play.Shown ("Canvas LogIn"));
		Assert.Equal ((int)GAMEMODE.TITLE, Play.Master.GetGameMode ());

		// A second start with the saved date unchanged is expected to give no present and to keep
		// the count at 1.
		Play.Load ();
		Play.Run ("frames 1");
		Assert.Null (GameObject.Find ("Get1(Clone)"));
		Assert.Equal ((int)GAMEMODE.TITLE, Play.Master.GetGameMode ());
		Assert.Equal (1, Play.Get<Ninjale> ("Canvas Ninjale").GetNinjale ());

		// An older saved log-in date makes the next start count as a new day, so the present
		// returns and the count goes from 1 to 2.
		PlayerPrefs.SetString ("LogInDate", "20000101");
		Play.Load ();
		Play.Run ("frames 1");
		Assert.NotNull (GameObject.Find ("Get1(Clone)"));
		Assert.Equal (2, Play.Get<Ninjale> ("Canvas Ninjale").GetNinjale ());
	}

	[Fact]
	public void ExplanationOpensOnTheFirstStartOnly ()
	{
		Play.Start ();
		// On the very first start, removing the present is expected to open the explanation
		// instead of the title and to set FirstTime to 1.
		Play.Run ("frames 2", "click Get1(Clone) DestroyObject");
		Assert.True (Play.Shown ("Canvas Explain"));
		Assert.False (Play.Shown ("Canvas Title"));
		Assert.Equal ((int)CANVASMODE.EXPLAIN, Play.Master.GetCanvasMode ());
		Assert.Equal (1, PlayerPrefs.GetInt ("FirstTime"));
		Play.Run ("key Escape");
		Assert.False (Play.Shown ("Canvas Explain"));
		Assert.True (Play.Shown ("Canvas Title"));
		Assert.Equal ((int)CANVASMODE.TITLE, Play.Master.GetCanvasMode ());

		Play.Load ();
		Play.Run ("frames 2");
		Assert.False (Play.Shown ("Canvas Explain"));
	}

	[Fact]
	public void BiteScoresAndSlashRemovesTheFrontEnemyWithoutScore ()
	{
		Play.Title ();
		// Click passes the integer 2 to SetGameMode. The first tap, at the screen centre (world
		// 540, 960), scores nothing.
		Play.Run ("click GameMaster SetGameMode 2", "tap 540 960");
		Assert.Equal (0, Play.Get<Score> ("Canvas Play/Score").GetScore ());

		Play.Run ("frames 20");
		EnemyParam front = Play.Front ();
		// A tap and ten frames are expected to bite the front enemy: score 1, SE_BITE1 or SE_BITE2
		// anywhere in the log, a new front enemy, and three children left under Enemy.
		Play.Run ("tap 540 960", "frames 10");
		Assert.Equal (1, Play.Get<Score> ("Canvas Play/Score").GetScore ());
		Assert.Matches ("play SE_BITE[12]\n", Play.Said ());
		Assert.NotSame (front, Play.Front ());
		Assert.Equal (3, GameObject.Find ("Enemy").transform.childCount);

		front = Play.Front ();
		Transform camera = GameObject.Find ("Main Camera").transform;
		// A 460-pixel swipe to the right is expected to slash. The camera leaves x 540 one frame
		// later and is back at (540, 960, -10) after ten more; the score stays 1 and a cut sound
		// plays.
		Play.Run ("swipe 540 960 1000 960", "frames 1");
		Assert.NotEqual (540, camera.position.x);
		Play.Run ("frames 10");
		Assert.Equal (new Vector3 (540, 960, -10), camera.position);
		Assert.Equal (1, Play.Get<Score> ("Canvas Play/Score").GetScore ());
		Assert.Matches ("play SE_CUT[12]\n", Play.Said ());
		Assert.NotSame (front, Play.Front ());
	}

	[Fact]
	public void GameOverScreenShowsTheCauseTheScoreAndAHighScoreSound ()
	{
		Play.ToPlay ();
		// The tap and zero hit points end the game at score 1, which is expected to show as a new
		// high score in rich-text markup.
		Play.Run ("tap 540 960", "click Player SetHitPoint 0");
		Assert.True (Play.Shown ("Canvas GameOver"));
		Assert.Contains (Play.Text ("Canvas GameOver/TextResult"), HitPointLines);
		Assert.Equal ("1\n<size=45><color=#FFB40F>HISCORE!</color></size>", Play.Text ("Canvas GameOver/TextScore"));
		// Read and dropped so that the next check sees only what PlaySound prints; the anchored
		// pattern allows exactly one SE_SCORE or SE_HISCORE line.
		Play.Said ();
		Play.Run ("click Canvas GameOver/TextScore PlaySound");
		Assert.Matches ("^play SE_(HI)?SCORE\n$", Play.Said ());

		// A second game at score 0 is expected to print a plain 0 and no sound, whether PlaySound
		// comes before or after the game over.
		Play.Run ("click GameMaster ReStartGame", "click GameMaster SetGameMode 2");
		Play.Said ();
		Play.Run ("click Canvas GameOver/TextScore PlaySound", "click Player SetHitPoint 0", "click Canvas GameOver/TextScore PlaySound");
		Assert.True (Play.Shown ("Canvas GameOver"));
		Assert.Equal ("0", Play.Text ("Canvas GameOver/TextScore"));
		Assert.Equal ("", Play.Said ());
	}

	[Fact]
	public void RestartLoadsTheSceneAnewWithTheChosenCharacter ()
	{
		Play.ToPlay ();
		// Power 60 and a game over come before the restart, to check that power resets to 0 while
		// the high score of 1 is kept.
		Play.Run ("tap 540 960", "click PowerPoint SetPowerPoint 60", "click Player SetHitPoint 0");
		// Application.LoadLevel only takes effect at the end of a frame; the extra frame lets the
		// rebuilt scene's scripts wake and start before the asserts.
		Play.Run ("click Canvas Character SelectShark03", "click Player ChangeClothes", "click GameMaster ReStartGame", "frames 1");
		Assert.Equal ((int)GAMEMODE.TITLE, Play.Master.GetGameMode ());
		Assert.False (Play.Shown ("Canvas GameOver"));
		Assert.Equal (0, Play.Get<Score> ("Canvas Play/Score").GetScore ());
		Assert.Equal (1, Play.Get<Score> ("Canvas Play/Score").GetHiScore ());
		Assert.Equal (0f, Play.Get<PowerPoint> ("PowerPoint").GetPowerPoint ());
		Assert.Equal (1, GameObject.Find ("Player").transform.childCount);
		Assert.NotNull (GameObject.Find ("Player/player_shark03(Clone)"));
	}

	[Fact]
	public void ShareSendsTextAndAtGameOverAScreenshot ()
	{
		Play.ToPlay ();
		Play.Run ("click GameMaster SharePost");
		// Sharing during play is expected to send the English text with 0Bites and the link,
		// without an image.
		Assert.Matches ("^play SE_DECIDE\nshare \"【[^】]+】[^\"]+ 0Bites http://share.example/app #[^\"]+\"\n$", Play.Said ());
		// The screenshot is written at the end of the frame; the share attaches it on the next one.
		Play.Run ("click Player SetHitPoint 0", "lang Japanese", "click GameMaster SharePost", "frames 1");
		string shot = Path.Combine (Application.persistentDataPath, "screenShot.png");
		// At game over in Japanese, the count reads 0噛 and the screenshot file is attached at 0
		// bytes, since PlayerLoop writes it empty.
		Assert.Matches ("share \"【[^】]+】[^\"]+0噛 http://share.example/app #[^\"]+\" image " + Regex.Escape (shot) + " \\(0 bytes\\)\n$", Play.Said ());
		Assert.True (File.Exists (shot));
	}

	[Fact]
	public void ItemMenuFillsThePowerAndGreysItsButtons ()
	{
		Play.Title ();
		Play.Run ("click Canvas Ninjale DrawMenu");
		Assert.True (Play.Shown ("Canvas Ninjale"));
		Assert.False (Play.Shown ("Canvas Title"));
		Assert.Equal ((int)CANVASMODE.NINJALE, Play.Master.GetCanvasMode ());
		// With one item, the item button is live and the half-item button is grey.
		Assert.Equal (false, Play.Animator ("Canvas Ninjale/ButtonNinjale", "isGlay"));
		Assert.Equal (true, Play.Animator ("Canvas Ninjale/ButtonNinjaleHalf", "isGlay"));
		Assert.Equal ("1", Play.Text ("Canvas Ninjale/TextNinjale"));
		// Using the item is expected to fill power to 100, empty the count, show the full gauge
		// and grey the button.
		Play.Run ("click Canvas Ninjale UseNinjale");
		Assert.Equal (100f, Play.Get<PowerPoint> ("PowerPoint").GetPowerPoint ());
		Assert.Equal ("0", Play.Text ("Canvas Ninjale/TextNinjale"));
		Assert.Equal ("guage_max", Play.Get<Image> ("Canvas Ninjale/NinjaleGuage").sprite.name);
		Assert.Equal (true, Play.Animator ("Canvas Ninjale/ButtonNinjale", "isGlay"));
	}

	[Fact]
	public void FinishedAdGivesHalfAnItem ()
	{
		Play.Title ();
		Play.Run ("click Canvas Ninjale/ButtonGetNinjale AdIndicate");
		Assert.Equal (1, Play.Get<Ninjale> ("Canvas Ninjale").GetNinjaleHalf ());
		Assert.Equal (true, Play.Animator ("Canvas Ninjale/ButtonGetNinjale", "isHide"));
		Play.Run ("click GetHalf1(Clone) PlaySound", "click GetHalf1(Clone) DestroyObject");
		Assert.Equal ("ad Finished\nplay SE_GET\n", Play.Said ());
		Assert.Null (GameObject.Find ("GetHalf1(Clone)"));
	}

	[Fact]
	public void ReviewGivesTenItemsOnlyOnTheFirstPress ()
	{
		Play.Title ();
		// Two presses are expected to give 1 + 10 = 11 items, not 21, while both presses open the
		// store page.
		Play.Run ("click Canvas Title/ButtonReview PushButton", "click Canvas Title/ButtonReview PushButton");
		Assert.Equal (11, Play.Get<Ninjale> ("Canvas Ninjale").GetNinjale ());
		Assert.Equal (1, PlayerPrefs.GetInt ("ReviewFlag"));
		Assert.Equal ("review_1", Play.Get<Image> ("Canvas Title/ButtonReview").sprite.name);
		Assert.Equal (2, Regex.Matches (Play.Said (), "open https://play.google.com/").Count);
	}

	[Fact]
	public void TweetOpensTheLink ()
	{
		Play.Title ();
		Play.Run ("click Canvas Title/ButtonTweet PushTweet");
		Assert.StartsWith ("open https://twitter.com/", Play.Said ());
	}

	[Fact]
	public void SoundToggleIsSavedInvertedAndMutesTheMusic ()
	{
		Play.Title ();
		// The flag is stored inverted: one toggle saves 1 and mutes the music. Option's DrawMenu
		// then adds the only logged line.
		Play.Run ("click Canvas Title/ButtonBGM ChangeSoundFlag", "click Canvas Option DrawMenu");
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundFlag"));
		Assert.True (Play.Get<AudioSource> ("BackGround").mute);
		Assert.Equal (true, Play.Animator ("Canvas Title/ButtonBGM", "isSoundOff"));
		Assert.Equal ("play SE_DECIDE\n", Play.Said ());
		Play.Run ("click Canvas Title/ButtonBGM ChangeSoundFlag");
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundFlag"));
		Assert.False (Play.Get<AudioSource> ("BackGround").mute);
	}

	[Fact]
	public void OptionStaffAndGalleryOpenAndClose ()
	{
		Play.Title ();
		Play.Run ("click Canvas Option DrawMenu");
		Assert.True (Play.Shown ("Canvas Option"));
		Assert.False (Play.Shown ("Canvas Title"));
		Assert.Equal ((int)CANVASMODE.OPTION, Play.Master.GetCanvasMode ());
		Play.Run ("click Canvas Staff DrawMenu");
		Assert.True (Play.Shown ("Canvas Staff"));
		Assert.False (Play.Shown ("Canvas Option"));
		Assert.Equal ((int)CANVASMODE.STAFF, Play.Master.GetCanvasMode ());
		Play.Run ("click Canvas Staff HideMenu");
		Assert.False (Play.Shown ("Canvas Staff"));
		Assert.True (Play.Shown ("Canvas Option"));
		Assert.Equal ((int)CANVASMODE.OPTION, Play.Master.GetCanvasMode ());
		Play.Run ("click Canvas Gallery DrawMenu");
		Assert.True (Play.Shown ("Canvas Gallery"));
		Assert.False (Play.Shown ("Canvas Option"));
		Assert.Equal ((int)CANVASMODE.GALLERY, Play.Master.GetCanvasMode ());
		Play.Run ("click Canvas Gallery HideMenu");
		Assert.False (Play.Shown ("Canvas Gallery"));
		Assert.True (Play.Shown ("Canvas Option"));
		Assert.Equal ((int)CANVASMODE.OPTION, Play.Master.GetCanvasMode ());
		Play.Run ("click Canvas Option HideMenu");
		Assert.True (Play.Shown ("Canvas Title"));
		Assert.False (Play.Shown ("Canvas Option"));
		Assert.Equal ((int)CANVASMODE.TITLE, Play.Master.GetCanvasMode ());
		// One sound per click, in order: Option, Staff and Gallery open with SE_DECIDE, and each
		// of the three HideMenu calls plays SE_CANCEL.
		Assert.Equal ("play SE_DECIDE\nplay SE_DECIDE\nplay SE_CANCEL\nplay SE_DECIDE\nplay SE_CANCEL\nplay SE_CANCEL\n", Play.Said ());
	}

	[Fact]
	public void CharacterScreenShowsTheChosenCharacterAndChangesClothes ()
	{
		Play.Title ();
		Play.Run ("click Canvas Option DrawMenu", "click Canvas Gallery DrawMenu", "click Canvas Character SelectShark03");
		Assert.True (Play.Shown ("Canvas Character"));
		Assert.False (Play.Shown ("Canvas Gallery"));
		Assert.Equal ((int)CANVASMODE.CHARACTER, Play.Master.GetCanvasMode ());
		Assert.Equal ("Fuuka", Play.Text ("Canvas Character/CharacterNameText"));
		Assert.StartsWith ("Sharks fall in love", Play.Text ("Canvas Character/CharacterInfoText"));
		Assert.Equal ("face_shark03", Play.Get<Image> ("Canvas Character/ImageFace").sprite.name);
		// lang runs a frame, after which the same texts read in Japanese.
		Play.Run ("lang Japanese");
		Assert.Equal ("フウカ", Play.Text ("Canvas Character/CharacterNameText"));
		Assert.StartsWith ("サメだって恋をする", Play.Text ("Canvas Character/CharacterInfoText"));
		Play.Run ("click Player ChangeClothes", "click Canvas Character HideMenu");
		// ChangeClothes saves shark03 as playerNo 2, which matches playerNo 4 giving
		// player_shark05 at start.
		Assert.Equal (2, PlayerPrefs.GetInt ("playerNo"));
		Assert.True (Play.Shown ("Canvas Gallery"));
		Assert.False (Play.Shown ("Canvas Character"));
		Assert.Equal ((int)CANVASMODE.GALLERY, Play.Master.GetCanvasMode ());
	}

	[Fact]
	public void BackKeyClosesTheOpenMenuElseQuits ()
	{
		Play.Title ();
		Play.Run ("click Canvas Ninjale DrawMenu", "key Escape");
		Assert.False (Play.Shown ("Canvas Ninjale"));
		Assert.Equal ((int)CANVASMODE.TITLE, Play.Master.GetCanvasMode ());
		// From Character, two back presses step to Gallery and then to Option.
		Play.Run ("click Canvas Option DrawMenu", "click Canvas Gallery DrawMenu", "click Canvas Character SelectNinja01", "key Escape", "key Escape");
		Assert.True (Play.Shown ("Canvas Option"));
		Assert.Equal ((int)CANVASMODE.OPTION, Play.Master.GetCanvasMode ());
		Play.Run ("key Escape");
		Assert.True (Play.Shown ("Canvas Title"));
		Assert.False (PlayerLoop.quit);
		// On the title with no menu open, the back key is expected to quit, which shows as
		// PlayerLoop.quit.
		Play.Run ("key Escape");
		Assert.True (PlayerLoop.quit);
	}

	[Fact]
	public void EffectsSpawnAndAreDestroyedByTheirEvents ()
	{
		Play.ToPlay ();
		Play.Run ("tap 540 960");
		// The tap spawns a small effect clone, which is found by its name prefix and addressed by
		// its path under Effect.
		GameObject effect = PlayerLoop.scene.Find (go => go.name.StartsWith ("effect_small_"));
		Play.Run ("click Effect/" + effect.name + " ChangeLayer");
		Assert.Equal ("EffectBG", effect.renderer.sortingLayerName);
		Play.Run ("click Effect/" + effect.name + " DestroyObject");
		Assert.DoesNotContain (effect, PlayerLoop.scene);
	}
}
