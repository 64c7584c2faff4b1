// The start: does the host's part in place of the editor's scene and prefab files. It builds level 0
// and the six screen prefabs in code (art is blank, named placeholders), runs frames and reads commands:
// tap NAME, back, wait SECONDS, look, quit.
using System;
using System.Globalization;
using UnityEngine;

public static class Game
{
	public static void Main()
	{
		Start();
		string line;
		while (!Engine.Quitting && (line = Console.ReadLine()) != null && line != "quit")
			Run(line);
	}

	public static void Start()
	{
		Engine.Prefabs["DefaultScreen"] = () => MakeScreen<DefaultScreen>("DefaultScreen", "Splash").gameObject;
		Engine.Prefabs["MainMenuScreen"] = MainMenu;
		Engine.Prefabs["InstructionScreen"] = Instructions;
		Engine.Prefabs["GamePlayScreen"] = GamePlay;
		Engine.Prefabs["GamePauseScreen"] = Pause;
		Engine.Prefabs["GameOverScreen"] = GameOver;
		Engine.Start(Level);
		Engine.Frame();
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', 2);
		if (words[0] == "tap" && !Engine.Tap(words[1])) Console.WriteLine("no " + words[1] + " on screen");
		if (words[0] == "back") Engine.Back();
		if (words[0] == "wait") Engine.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
		if (words[0] == "look")
			foreach (var go in Engine.Objects)
				if (go.activeSelf && go.transform.parent != null)
					Console.WriteLine(go.transform.parent.name + "/" + go.name + " " +
						(go.guiText != null ? "\"" + go.guiText.text + "\"" : go.guiTexture.texture.name));
	}

	static void Level()
	{
		var manager = new GameObject("GameManager");
		var game = manager.AddComponent<GameManager>();
		game._MainScreenManager = manager.AddComponent<ScreenManager>();
		game._SubScreenManager = manager.AddComponent<ScreenManager>();
		game._inputControlInstance = manager.AddComponent<InputControl>();
		manager.AddComponent<myTimer>();
		manager.AddComponent<ScoreHandler>();
		manager.AddComponent<AcheivementManager>();
		manager.AddComponent<HorseHandler>();
		var sound = new GameObject("Sound");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<SoundPlayer>();
		var music = new GameObject("Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<MusicPlayer>();
	}

	static Texture2D[] Tex(params string[] names) => Array.ConvertAll(names, n => new Texture2D { name = n });

	static T MakeScreen<T>(string name, params string[] items) where T : GUIItemsManager, new()
	{
		var root = new GameObject(name);
		foreach (var item in items) Item(root, item);
		return root.AddComponent<T>();
	}

	// An item of a screen, apart from the others, animating where it stands; names ending in Text are GUITexts.
	static GameObject Item(GameObject root, string name)
	{
		var go = new GameObject(name);
		var t = go.transform;
		t.parent = root.transform;
		int k = root.transform.childCount - 1;
		t.position = new Vector3(0.1f + 0.2f * (k % 5), 0.8f - 0.2f * (k / 5));
		t.localScale = new Vector3(0.1f, 0.1f);
		if (name.EndsWith("Text")) go.AddComponent<GUIText>().text = "";
		else go.AddComponent<GUITexture>().texture = Tex(name)[0];
		if (name.EndsWith("Btn")) go.AddComponent<GUIItemButton>();
		foreach (MenuItemAnim anim in new MenuItemAnim[] { go.AddComponent<MenuItemEntryAnim>(), go.AddComponent<MenuItemExitAnim>() })
		{
			anim._StartPos = anim._EndPos = t.position;
			anim._StartScale = anim._EndScale = t.localScale;
		}
		return go;
	}

	static GameObject Find(Component screen, string name)
	{
		for (int i = 0; ; i++)
			if (screen.transform.GetChild(i).name == name) return screen.transform.GetChild(i).gameObject;
	}

	static GameObject MainMenu()
	{
		var s = MakeScreen<MainScreenManager>("MainMenuScreen", "ArcadeModePlayBtn", "ClassicModePlayBtn", "SfxBtn", "MusicBtn",
			"AchievementBtn", "LeaderBoardBtn", "RemoveAdsBtn");
		SoundButtons(s, out s._goSfx, out s._goMusic, out s._Sfx, out s._Music);
		s._goRemoveAdsBtn = Find(s, "RemoveAdsBtn");
		return s.gameObject;
	}

	// Index 0 is the muted image; the buttons start unmuted.
	static void SoundButtons(Component s, out GameObject sfx, out GameObject music, out Texture2D[] sfxTex, out Texture2D[] musicTex)
	{
		sfx = Find(s, "SfxBtn");
		music = Find(s, "MusicBtn");
		sfxTex = Tex("SfxOff", "SfxOn");
		musicTex = Tex("MusicOff", "MusicOn");
		sfx.guiTexture.texture = sfxTex[1];
		music.guiTexture.texture = musicTex[1];
	}

	static GameObject Instructions()
	{
		var s = MakeScreen<InstructionScreen>("InstructionScreen", "InstructionImg", "PlayBtn");
		s._goInstructionHolder = Find(s, "InstructionImg").guiTexture;
		s._tgameInstruction = Tex("ArcadeInstructions", "ClassicInstructions");
		return s.gameObject;
	}

	static GameObject GamePlay()
	{
		var s = MakeScreen<GamePlayScreen>("GamePlayScreen", "CountDownImg", "TimerImg", "TimerText", "DistanceText", "PauseBtn",
			"LeftFrontLegBtn", "RightBackLegBtn", "RightFrontLegBtn", "LeftBackLegBtn");
		s._countDownTexImg = Tex("Count3", "Count2", "Count1", "Go");
		s._tpauseHome = Tex("Pause", "Home");
		s._gocoundDownTxt = Find(s, "CountDownImg");
		s._gocoundDownTxt.guiTexture.texture = s._countDownTexImg[0];
		s._gocoundDownTxt.SetActive(false);
		s._goTimerImg = Find(s, "TimerImg");
		s.Timer = Find(s, "TimerText").guiText;
		s.Timer.text = "60";
		s._goDistance = Find(s, "DistanceText").guiText;
		s._goPauseHome = Find(s, "PauseBtn");
		s._goPauseHome.guiTexture.texture = s._tpauseHome[0];
		s._goLegBtn = new[] { Find(s, "LeftFrontLegBtn"), Find(s, "RightBackLegBtn"), Find(s, "RightFrontLegBtn"), Find(s, "LeftBackLegBtn") };
		s._goShiftObj = new[] { s._goPauseHome, s._goTimerImg };
		s._tNormal = Tex("Leg")[0];
		s._tHighLighted = Tex("LegHighlighted")[0];
		return s.gameObject;
	}

	static GameObject Pause()
	{
		var s = MakeScreen<GamePauseScreen>("GamePauseScreen", "ResumeBtn", "RestartBtn", "HomeBtn", "SfxBtn", "MusicBtn");
		SoundButtons(s, out s._goSfx, out s._goMusic, out s._Sfx, out s._Music);
		return s.gameObject;
	}

	static GameObject GameOver()
	{
		var s = MakeScreen<GameOverScreen>("GameOverScreen", "DistanceText", "BestImg", "BestText", "RestartBtn", "HomeBtn");
		s._gtdistance = Find(s, "DistanceText").guiText;
		s._goPreviouHighScore = Find(s, "BestImg");
		s._gtPreviousHighScore = Find(s, "BestText").guiText;
		s._tNewHighScoreTex = Tex("NewBest")[0];
		return s.gameObject;
	}
}
