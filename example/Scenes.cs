// The scene table: builds each scene's objects in code and wires the fields that the scripts read, as
// their inspectors would (the engine's scene files are not written). Textures are blank named placeholders.
using UnityEngine;

/// <summary>
/// Each builder runs inside Engine.Load, after the old objects are cleared: every object made here
/// joins Engine.objects from the GameObject constructor, and the behaviours of active objects get
/// Start once the builder returns.
/// </summary>
public static class Scenes
{
	/// <summary>One target a level, 0 to 4: the picker's best/target and the play scenes' goal.</summary>
	static readonly int[] targets = { 3, 4, 5, 6, 7 };

	/// <summary>An asset, so it stays across scene loads: the menu's ball picker sets the balls' skin.</summary>
	public static readonly Material football_material = new Material { name = "football", mainTexture = Texture("football1") };

	public static void Register()
	{
		// Scene names are matched ignoring case, so load mainmenu also works; final 26 has a
		// space, which the load command keeps when it rejoins its words.
		Engine.scenes["Mainmenu"] = Mainmenu;
		Engine.scenes["levels"] = Levels;
		Engine.scenes["playgame"] = () => Play(false);
		Engine.scenes["final 26"] = () => Play(true);
	}

	static void Mainmenu()
	{
		Object("admob").AddComponent<Admob>();
		Banner();
		Picture("logo", "logo", 200, 400).gameObject.AddComponent<ratation>();
		GameObject menuball = Box("menuball", "football", new Vector3(0, 0, 0), new Vector3(1, 1, 1)).gameObject;
		menuball.AddComponent<Rigidbody>();
		menuball.AddComponent<bouncefootball>().as_footballhit = Sound("footballhit");
		Box("bottom", "bottom", new Vector3(0, -10, 0), new Vector3(100, 1, 100));

		// The lock picture starts hidden; the preview, score label and play text are shared with
		// both level arrows below.
		GUITexture preview = Picture("level_preview", "level1", 200, 200);
		GUIText score = Label("level_score", "", 200, 170);
		GameObject level_lock = Picture("level_lock", "lock", 200, 250).gameObject;
		level_lock.active = false;
		GameObject play_text = Label("play_text", "Play", 200, 140).gameObject;
		Button<openlevel>("play", 200, 100);
		// Five placeholders, level1 to level5, one for each entry of targets.
		Texture2D[] levels = Textures("level", 5);
		AudioSource click = Sound("click");
		arrow_levelselection level_next = Button<arrow_levelselection>("level_next", 300, 200);
		arrow_levelselection level_back = Button<arrow_levelselection>("level_back", 100, 200);
		// Only back is set; next keeps the field's default value.
		level_back.btn = Type_arrow.Back;
		foreach (arrow_levelselection arrow in new[] { level_next, level_back })
		{
			// The cast holds because Picture gives each button a Texture2D named after the button;
			// the selected look is a placeholder named with _selected added, e.g.
			// level_next_selected.
			arrow.normal_texture = (Texture2D)arrow.guiTexture.texture;
			arrow.selectr_texture = Texture(arrow.name + "_selected");
			arrow.btn_sound = click;
			arrow.gui_levelselection = preview;
			arrow.tex_levelselection = levels;
			arrow.text_score = score;
			arrow.string_score = targets;
			arrow.gui_lock = level_lock;
			arrow.text_play = play_text;
			// Each arrow holds both arrows' GUITextures, so a script on either can reach the
			// other.
			arrow.gui_next = level_next.guiTexture;
			arrow.gui_back = level_back.guiTexture;
		}

		// Three skins, football1 to football3; football_material starts on football1.
		Texture2D[] skins = Textures("football", 3);
		// Back first: its Start hides it, and a Start that Next's had hidden it from would run when it
		// is next shown, going back to the first ball.
		arrow_football ball_back = Button<arrow_football>("ball_back", 100, 300);
		arrow_football ball_next = Button<arrow_football>("ball_next", 300, 300);
		ball_back.btn = Arrows.Back;
		foreach (arrow_football arrow in new[] { ball_next, ball_back })
		{
			arrow.normal_texture = (Texture2D)arrow.guiTexture.texture;
			arrow.selectr_texture = Texture(arrow.name + "_selected");
			arrow.btn_sound = click;
			arrow.football_material = football_material;
			arrow.football_texture = skins;
			arrow.gui_next = ball_next.guiTexture;
			arrow.gui_back = ball_back.guiTexture;
		}
	}

	static void Levels()
	{
		arrow next = Button<arrow>("next", 500, 300);
		arrow back = Button<arrow>("back", 0, 300);
		back.btn = Arrow.Back;
		GUITexture page = Picture("page", "page1", 250, 450);
		Texture2D[] pages = Textures("page", 5);
		Texture2D[] star_textures = { Texture("stars0"), Texture("stars1"), Texture("stars2"), Texture("stars3") };
		GUITexture[] stars = new GUITexture[16];
		GUIText[] numbers = new GUIText[16];
		GameObject[] locks = new GameObject[16];
		GameObject level_window = Object("level_window");
		level_window.AddComponent<Animation>();
		GameObject loading_window = Picture("loading_window", "loading", 0, 0).gameObject;
		loading_window.active = false;
		AudioSource click = Sound("click");
		// Sixteen cells in four columns: i = 5 is column 1, row 1, so x = 200 and y = 180, with
		// its star 30 lower at 150; number, lock and level button share that point, and each level
		// button's g is its 1-based number.
		for (int i = 0; i < 16; i++)
		{
			float x = 100 + i % 4 * 100, y = 100 + i / 4 * 80;
			numbers[i] = Label("number" + (i + 1), "", x, y);
			stars[i] = Picture("star" + (i + 1), "stars0", x, y - 30);
			locks[i] = Picture("lock" + (i + 1), "lock", x, y).gameObject;
			levelno level = Button<levelno>("level" + (i + 1), x, y);
			level.g = i + 1;
			level.normal_texture = (Texture2D)level.guiTexture.texture;
			level.selectr_texture = Texture(level.name + "_selected");
			level.btn_gui = level.guiTexture;
			level.audio_source = click;
			// One loading window, hidden at first, is shared by every level button.
			level.Loading_window = loading_window;
		}
		foreach (arrow arrow in new[] { next, back })
		{
			arrow.normal_texture = (Texture2D)arrow.guiTexture.texture;
			arrow.selectr_texture = Texture(arrow.name + "_selected");
			arrow.audio_source = click;
			arrow.Portion_gui = page;
			arrow.portion_Texture = pages;
			arrow.star_gui = stars;
			arrow.star_Texture = star_textures;
			arrow.levelno_gui = numbers;
			arrow.lock_ = locks;
			arrow._level_window = level_window;
		}
	}

	/// <summary>playgame, or with practice the scene final 26: TouchBall1 on the ball, and no failed window
	/// or bonus objects.</summary>
	static void Play(bool practice)
	{
		// Tagged MainCamera so Camera.main finds it; its rays start at z -10 and run along +z,
		// through the football (z 0) and on to the wall at z 10.
		GameObject camera = Object("camera", 0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		Object("admob").AddComponent<Admob>();
		Banner();
		Box("wall", "wall", new Vector3(0, 0, 10), new Vector3(1000, 1000, 1));
		Box("sidewall", "sidewall", new Vector3(-10, 0, 0), new Vector3(1, 100, 100));
		Box("bottom", "bottom", new Vector3(0, -10, 0), new Vector3(100, 1, 100));
		GameObject football = Box("football", "football", new Vector3(0, 2, 0), new Vector3(1, 1, 1)).gameObject;
		Rigidbody body = football.AddComponent<Rigidbody>();
		bat bat = Box("bat", "bat", new Vector3(0, -4, 0), new Vector3(2, 0.5F, 1)).gameObject.AddComponent<bat>();
		bat.ball = football.transform;
		BatMouseController controller = Object("BatMouseController").AddComponent<BatMouseController>();
		controller.batp = bat.transform;
		// A copy of the bat's position at build time, as Vector3 is a struct; moving the bat later
		// does not change it.
		controller.hit_position = bat.transform.position;
		Button<StartGame>("start", 200, 200).football = body;
		GUIText score = Label("score", "", 20, 450);
		GUIText target = Label("target", "", 20, 420);
		GUITexture background = Picture("background", "background", 0, 0);
		GameObject play_window = Picture("play_window", "play_window", 0, 400).gameObject;
		GameObject pause_window = Picture("pause_window", "pause_window", 150, 150).gameObject;
		GameObject congratulation_window = Picture("congratulation_window", "congratulation_window", 150, 150).gameObject;
		// Only the play window shows at first; pause and congratulation wait hidden.
		pause_window.active = congratulation_window.active = false;

		AudioSource click = Sound("click");
		string[] names = { "pause", "resume", "menu", "replay", "next" };
		sPause[] actions = { sPause.Pause, sPause.Resume, sPause.Mainmenu, sPause.Replay, sPause.Next };
		// Names and actions pair by index, stacked 60 apart: pause at y 50, resume 110, menu 170,
		// replay 230, next 290; all five share the play and pause windows.
		for (int i = 0; i < names.Length; i++)
		{
			button button = Button<button>(names[i], 400, 50 + i * 60);
			button.btn = actions[i];
			button.normal_texture = (Texture2D)button.guiTexture.texture;
			button.selectr_texture = Texture(names[i] + "_selected");
			button.audio_source = click;
			button.Play_window = play_window;
			button.window_Pause = pause_window;
		}

		// dynamic lets one set of assignments serve both ball scripts by field name; a field that
		// one of them lacks fails only when that line runs, with a binder exception.
		dynamic ball = practice ? football.AddComponent<TouchBall1>() : football.AddComponent<TouchBall>();
		ball.camera1 = camera;
		ball.text_score = score;
		ball.text_target = target;
		ball.levelno_score = targets;
		ball.gui_background = background;
		// New placeholders, separate objects from the menu's textures that only share their names.
		ball.tex_Background = Textures("background", 5);
		ball.tex_football = Textures("football", 3);
		ball.Congratulation_window = congratulation_window;
		ball.as_touchfootball = Sound("touchfootball");
		ball.as_footballhit = Sound("footballhit");
		ball.as_footballhit_wall = Sound("footballhit_wall");
		if (practice)
		{
			return;
		}
		GameObject failed_window = Picture("failed_window", "failed_window", 150, 150).gameObject;
		failed_window.active = false;
		ball.Failed_window = failed_window;
		GameObject[] popups = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// Labels bonus+2 to bonus+5 show +2 to +5; taking them out of Engine.objects keeps
			// them out of the scene, so they never start or update and Named cannot find them,
			// while a copy made with Object.Instantiate joins the scene through the GameObject
			// constructor.
			popups[i] = Label("bonus+" + (i + 2), "+" + (i + 2), 250, 300).gameObject;
			popups[i].AddComponent<Destory>().delay = 1;
			Engine.objects.Remove(popups[i]);
		}
		string[] bonuses = { "Ring", "helmetGreen", "helmetBlue", "helmetRed" };
		ball.bonusAndunBonus = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			// x = i * 2 - 3 puts the four bonuses at -3, -1, 1 and 3, at y 6, all hidden until a
			// script shows them.
			GameObject bonus = Box(bonuses[i], "Untagged", new Vector3(i * 2 - 3, 6, 0), new Vector3(1, 1, 1)).gameObject;
			bonus.active = false;
			bonus.AddComponent<BonusPoints>().bonus_scoreShow = popups;
			ball.bonusAndunBonus[i] = bonus;
		}
	}

	static void Banner()
	{
		// The Ads component gets the banner picture in its f field.
		Object("Ads").AddComponent<Ads>().f = Picture("banner", "banner", 0, 0).gameObject;
	}

	static GameObject Object(string name, float x = 0, float y = 0, float z = 0)
	{
		// The new object is in the current scene from here on, as the constructor adds it to
		// Engine.objects.
		GameObject gameObject = new GameObject(name);
		gameObject.transform.position = new Vector3(x, y, z);
		return gameObject;
	}

	static Texture2D Texture(string name)
	{
		return new Texture2D { name = name };
	}

	static Texture2D[] Textures(string name, int count)
	{
		Texture2D[] textures = new Texture2D[count];
		for (int i = 0; i < count; i++)
		{
			textures[i] = Texture(name + (i + 1));
		}
		return textures;
	}

	/// <summary>A 40 by 40 GUITexture whose corner is at the screen point.</summary>
	static GUITexture Picture(string name, string texture, float x, float y)
	{
		// The transform and the inset both take the screen point, so the touch command aims at (x
		// + 20, y + 20).
		GUITexture picture = Object(name, x, y).AddComponent<GUITexture>();
		picture.texture = Texture(texture);
		picture.pixelInset = new Rect(x, y, 40, 40);
		return picture;
	}

	static GUIText Label(string name, string text, float x, float y)
	{
		GUIText label = Object(name, x, y).AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	static T Button<T>(string name, float x, float y) where T : MonoBehaviour, new()
	{
		// The GUITexture is added before T, so T's guiTexture is already there when its fields are
		// wired or its Start runs.
		return Picture(name, name, x, y).gameObject.AddComponent<T>();
	}

	static AudioSource Sound(string name)
	{
		return Object(name).AddComponent<AudioSource>();
	}

	static Collider Box(string name, string tag, Vector3 position, Vector3 size)
	{
		GameObject box = Object(name, position.x, position.y, position.z);
		box.tag = tag;
		// size is the full extent: Raycast takes half on each side, so the football at y 2 with
		// size 1 spans 1.5 to 2.5.
		Collider collider = box.AddComponent<Collider>();
		collider.size = size;
		return collider;
	}
}
