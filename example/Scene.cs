// The start's scene "main": the objects the scripts find by name, with their scripts, the components
// they take from their own object, and their inspector values as named blank placeholders.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene {
	// シーンを組み立てる（LoadLevel でも呼ばれる）
	public static void Build (string level)
	{
		// Creation order is PlayerLoop.scene order, which is the order Awake, Start and Update
		// reach scripts, so GameMaster's run first in each frame.
		new GameObject ("GameMaster").AddComponent<GameMaster> ();
		GameObject camera = new GameObject ("Main Camera");
		// The camera sits at the centre of the 1080 by 1920 screen, so ScreenToWorldPoint maps tap
		// 540 960 to world (540, 960).
		camera.transform.position = new Vector3 (540, 960, -10);
		camera.AddComponent<Camera> ();
		camera.AddComponent<CameraShake> ();

		// Add returns the new component; .gameObject steps back to its object so the script is
		// added beside it, a pattern used below as well.
		Sound sound = Add<AudioSource> (null, "Sound").gameObject.AddComponent<Sound> ();
		// Fifteen clips, with clip i named after SOUND value i; these names are what the log
		// prints, such as SE_DECIDE.
		sound.soundEffect = Enumerable.Range (0, 15).Select (i => new AudioClip { name = ((SOUND)i).ToString () }).ToArray ();
		BackGround backGround = Add<AudioSource> (null, "BackGround").gameObject.AddComponent<BackGround> ();
		backGround.bgObject = new[] { "stage_castle", "stage_london", "stage_tokyo" }.Select (Prefab).ToArray ();
		// Skip and Take pass on the same AudioClip objects, the three from index
		// (int)SOUND.BGM_CASTLE on, so BackGround and Sound share those clips.
		backGround.soundEffect = sound.soundEffect.Skip ((int)SOUND.BGM_CASTLE).Take (3).ToArray ();

		Player player = Add<Animator> (null, "Player").gameObject.AddComponent<Player> ();
		// Thirteen prefabs named from GALLERY in lower case, giving names such as player_shark05.
		player.player = Enumerable.Range (0, 13).Select (i => Prefab ("player_" + ((GALLERY)i).ToString ().ToLower ())).ToArray ();
		GameObject enemy = new GameObject ("Enemy");
		// x 1200 lies past the right edge of the 1080-wide view centred on x 540.
		enemy.transform.position = new Vector3 (1200, 700, 0);
		// AddComponent returns the EnemyParam, so .gameObject is needed to store the prefab object
		// itself.
		enemy.AddComponent<Enemy> ().enemy = Enumerable.Range (0, 6).Select (i => Prefab ("enemy_" + ((ENEMY)i).ToString ().ToLower ()).AddComponent<EnemyParam> ().gameObject).ToArray ();
		Effect effect = new GameObject ("Effect").AddComponent<Effect> ();
		effect.effectBig = Enumerable.Range (0, 2).Select (i => Prefab ("effect_big_" + i).AddComponent<EffectParam> ().gameObject).ToArray ();
		// Names run from effect_small_0 to effect_small_11; their clones add (Clone).
		effect.effectSmall = Enumerable.Range (0, 12).Select (i => Prefab ("effect_small_" + i).AddComponent<EffectParam> ().gameObject).ToArray ();
		PowerPoint power = Add<Renderer> (null, "PowerPoint").gameObject.AddComponent<PowerPoint> ();
		power.gameObject.AddComponent<Animator> ();
		power.pwGuageObject = Prefab ("pw_guage");
		power.pwFrameObject = Prefab ("pw_frame");
		HitPoint hitPoint = Add<Renderer> (null, "HitPoint").gameObject.AddComponent<HitPoint> ();
		hitPoint.gameObject.AddComponent<Animator> ();
		hitPoint.hpGuageObject = Prefab ("hp_guage");
		hitPoint.hpFrameObject = Prefab ("hp_frame");
		Add<Renderer> (null, "Trail").gameObject.AddComponent<Trail> ();

		// Only Canvas Title and Canvas Play start enabled; the other canvases start with their
		// Canvas disabled, which show reports as hidden.
		GameObject title = Canvas<CanvasTitle> ("Canvas Title", true);
		Add<Animator> (title, "ButtonBGM").gameObject.AddComponent<ButtonBGM> ();
		Add<Image> (title, "ButtonReview").gameObject.AddComponent<ButtonReview> ().imageObject = Sprites ("review_0", "review_1");
		// ButtonTweet and the gallery entries are themselves the added component, so no UI part is
		// put under them.
		Add<ButtonTweet> (title, "ButtonTweet");
		Add<Text> (title, "TextHiScore").gameObject.AddComponent<TextHiScore> ();
		Add<Text> (title, "TextTotalScore").gameObject.AddComponent<TextTotalScore> ();
		Score score = Add<Text> (Canvas<CanvasPlay> ("Canvas Play", true), "Score").gameObject.AddComponent<Score> ();
		score.gameObject.AddComponent<Animator> ();

		GameObject logIn = Canvas<CanvasLogIn> ("Canvas LogIn", false);
		// The menu script is fetched from the canvas root, where Canvas<T> placed it beside the
		// Canvas.
		logIn.GetComponent<CanvasLogIn> ().get1 = Prefab ("Get1").AddComponent<Get1> ().gameObject;
		Add<Text> (logIn, "TextMsg").gameObject.AddComponent<TextMsg> ();
		Canvas<CanvasExplain> ("Canvas Explain", false);

		GameObject ninjale = Canvas<CanvasNinjale> ("Canvas Ninjale", false);
		ninjale.AddComponent<Ninjale> ();
		Add<Text> (ninjale, "TextNinjale").gameObject.AddComponent<TextNinjale> ();
		Add<Text> (ninjale, "TextNinjaleHalf").gameObject.AddComponent<TextNinjaleHalf> ();
		Add<Animator> (ninjale, "ButtonNinjale").gameObject.AddComponent<ButtonNinjale> ();
		Add<Animator> (ninjale, "ButtonNinjaleHalf").gameObject.AddComponent<ButtonNinjaleHalf> ();
		Add<Animator> (ninjale, "ButtonGetNinjale").gameObject.AddComponent<ButtonGetNinjale> ().getHalf1 = Prefab ("GetHalf1").AddComponent<GetHalf1> ().gameObject;
		Add<Image> (ninjale, "NinjaleGuage").gameObject.AddComponent<NinjaleGuage> ().guageObject = Sprites ("guage_empty", "guage_half", "guage_max");

		Canvas<CanvasOption> ("Canvas Option", false);
		Canvas<CanvasStaff> ("Canvas Staff", false);
		GameObject gallery = Canvas<CanvasGallery> ("Canvas Gallery", false);
		// Thirteen entries (seven sharks, three civilians and three ninjas), as many as the player
		// prefabs and faces.
		Add<GalleryShark01> (gallery, "GalleryShark01");
		Add<GalleryShark02> (gallery, "GalleryShark02");
		Add<GalleryShark03> (gallery, "GalleryShark03");
		Add<GalleryShark04> (gallery, "GalleryShark04");
		Add<GalleryShark05> (gallery, "GalleryShark05");
		Add<GalleryShark06> (gallery, "GalleryShark06");
		Add<GalleryShark07> (gallery, "GalleryShark07");
		Add<GalleryCivilian01> (gallery, "GalleryCivilian01");
		Add<GalleryCivilian02> (gallery, "GalleryCivilian02");
		Add<GalleryCivilian03> (gallery, "GalleryCivilian03");
		Add<GalleryNinja01> (gallery, "GalleryNinja01");
		Add<GalleryNinja02> (gallery, "GalleryNinja02");
		Add<GalleryNinja03> (gallery, "GalleryNinja03");

		GameObject character = Canvas<CanvasCharacter> ("Canvas Character", false);
		Add<Text> (character, "CharacterNameText").gameObject.AddComponent<CharacterNameText> ();
		Add<Text> (character, "CharacterInfoText").gameObject.AddComponent<CharacterInfoText> ();
		Add<Image> (character, "ImageFace").gameObject.AddComponent<ImageFace> ().imageObject = Sprites (Enumerable.Range (0, 13).Select (i => "face_" + ((GALLERY)i).ToString ().ToLower ()).ToArray ());
		Add<ButtonChange> (character, "ButtonChange");

		GameObject gameOver = Canvas<CanvasGameOver> ("Canvas GameOver", false);
		Add<Text> (gameOver, "TextResult").gameObject.AddComponent<TextResult> ();
		Add<Text> (gameOver, "TextScore").gameObject.AddComponent<TextScore> ();
	}

	// 親の下に置くオブジェクト
	static T Add<T> (GameObject parent, string name) where T : Component, new()
	{
		GameObject go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go.AddComponent<T> ();
	}

	// Canvas を有効にして表示するメニュー
	static GameObject Canvas<T> (string name, bool shown) where T : Component, new()
	{
		// T and the Canvas sit on one root object; shown sets whether show reports the canvas as
		// hidden.
		GameObject canvas = Add<T> (null, name).gameObject;
		canvas.AddComponent<Canvas> ().enabled = shown;
		return canvas;
	}

	// シーンの外に置くプレハブ（Instantiate されるまで見つからず動かない）
	static GameObject Prefab (string name)
	{
		GameObject prefab = new GameObject (name);
		// The constructor has already listed the object in PlayerLoop.scene, so it must be taken
		// out again.
		PlayerLoop.scene.Remove (prefab);
		// Every prefab gets a Renderer, so each of its clones copies one.
		prefab.AddComponent<Renderer> ();
		return prefab;
	}

	static Sprite[] Sprites (params string[] names)
	{
		// A sprite carries only a name, which show and the tests read.
		return names.Select (name => new Sprite { name = name }).ToArray ();
	}
}
