// Level 0, the main scene, built in code: the Unity scene file is not part of the project. Objects,
// their scripts and the references and values the scripts read, with blank placeholder art: audio
// clips of silence with a length, animation clips with a name and a length.
using UnityEngine;

public static class MainScene
{
	/// <summary>
	/// Cell names in row-letter, column-digit order. Each one plus "Button" is also the name of a
	/// Statuss field (A1Button and so on), so a name without such a field makes GetField return
	/// null and Build throw.
	/// </summary>
	public static readonly string[] Cells = { "A1", "A2", "A3", "B1", "B2", "B3", "C1", "C2", "C3" };

	/// <summary>
	/// Animation names. Build makes each one a blank two-second clip, and the first, IdleA, becomes
	/// the default that she plays when she is woken at load.
	/// </summary>
	static readonly string[] Clips = { "IdleA", "Happy", "Happy_Idle", "UnHappy_Idle", "Arming", "Arming_idle",
		"Stone", "Paper", "Scissor", "Happy_win_a", "Happy_win_b", "Happy_win_c", "Lost_a", "Lost_b", "Lost_c",
		"Guessing", "Guessing_idle", "Guessing_A1", "Guessing_A2", "Guessing_A3", "Guessing_B1", "Guessing_B2",
		"Guessing_B3", "Guessing_C1", "Guessing_C2", "Guessing_C3" };

	/// <summary>
	/// Runs as level 0 while the engine is loading, so nothing it does is written out and the
	/// objects it hides are not woken. After it returns, LoadLevel wakes the objects left active.
	/// The hidden ones wake the first time a script shows them.
	/// </summary>
	public static void Build()
	{
		// Her, with her face, voice, head look and the animation browser
		GameObject her = new GameObject("NekomimiGlados");
		Animation animation = her.AddComponent<Animation>();
		AnimationClip[] clips = new AnimationClip[Clips.Length];
		for (int i = 0; i < Clips.Length; i++)
		{
			clips[i] = new AnimationClip(Clips[i], 2);
			animation.AddClip(clips[i], Clips[i]);
		}
		animation.clip = clips[0];
		her.AddComponent<AudioSource>();
		NekomimiFaceposer faceposer = her.AddComponent<NekomimiFaceposer>();
		// The blend-shape renderer is on her own object, and Player.Look reads her face weights
		// from it there.
		faceposer.MorpherModel = her.AddComponent<SkinnedMeshRenderer>();
		faceposer.RandomFace = true;
		faceposer.RandomBlinking = true;
		her.AddComponent<FacialMouth>();
		HeadLookController headLook = her.AddComponent<HeadLookController>();
		her.AddComponent<TestAllAnimation>().AnimationToPlay = clips;
		// The pointer's ray can hit this box. It runs from her feet up to 1.6 units (its centre is
		// 0.8 above her position at the origin) and is 0.6 wide and 0.4 deep, so the head point at
		// 1.4 lies inside it.
		BoxCollider body = her.AddComponent<BoxCollider>();
		body.center = new Vector3(0, 0.8f, 0);
		body.size = new Vector3(0.6f, 1.6f, 0.4f);
		GameObject head = new GameObject("Head");
		head.transform.position = new Vector3(0, 1.4f, 0);
		// The head is parented after it is placed, so it keeps its world position and moves with
		// her from then on.
		head.transform.parent = her.transform;
		BoxCollider floor = new GameObject("Floor").AddComponent<BoxCollider>();
		// Its top face is at height 0, level with her feet, so rays that miss her can land on the
		// ground up to 10 units from the middle.
		floor.center = new Vector3(0, -0.05f, 0);
		floor.size = new Vector3(20, 0.1f, 20);

		// The camera orbiting her head, and the pointer's cursor that starts as its child
		GameObject camera = new GameObject("OrbitCam");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		// This is where OrbitCamera's LateUpdate puts the camera with both angles at 0. It takes
		// the head at (0, 1.4, 0) and adds the default distance of 2.017802 along -z, so the first
		// frame does not jump.
		camera.transform.position = new Vector3(0, 1.4f, -2.017802f);
		OrbitCamera orbit = camera.AddComponent<OrbitCamera>();
		orbit.Target = head.transform;
		GameObject cursor = new GameObject("Cursor");
		cursor.transform.position = new Vector3(0, 1.4f, -1);
		// The cursor is placed 1.0178 units in front of the camera and then parented. While it
		// stays a child, every camera move carries it by the same offset.
		cursor.transform.parent = camera.transform;
		cursor.AddComponent<CursorHit>().headLook = headLook;
		cursor.AddComponent<DetachedParent>();
		// The object is hidden, so its script neither wakes nor updates until something shows it.
		GameObject lookTarget = Hidden("LookTarget");
		lookTarget.AddComponent<CursorHitEdit>().headLook = headLook;

		// Sound: music on the first source, effects on the second
		GameObject sound = new GameObject("Music");
		sound.AddComponent<AudioSource>();
		// The audio shortcut and GetComponent both return the first source added.
		sound.AddComponent<AudioSource>();
		MusicPlayer music = sound.AddComponent<MusicPlayer>();
		music.Music = new[] { new AudioClip("GameMusic", 120), new AudioClip("MenuMusic", 90) };
		music.Effect = new[] { new AudioClip("WinEffect", 1), new AudioClip("ButtonSound", 0.2f), new AudioClip("LostEffect", 1),
			new AudioClip("LostSound", 3), new AudioClip("WinSound", 3), new AudioClip("GladosButtonSound", 0.2f) };
		AudioClip[] voices = new AudioClip[39];
		// Blank voice lines whose lengths cycle through 1, 1.5, 2 and 2.5 seconds. For Voice5, 5 %
		// 4 = 1, and 1 * 0.5 gives 1 + 0.5 = 1.5 seconds.
		for (int i = 0; i < voices.Length; i++) voices[i] = new AudioClip("Voice" + i, 1 + i % 4 * 0.5f);

		// One object carries every game script, so they all wake together at load. The buttons get
		// this object as their GameManager, not a single script.
		GameObject manager = new GameObject("GameManager");
		MainMenuButtonAnimation menu = manager.AddComponent<MainMenuButtonAnimation>();
		RandomOrbitRotate orbitRotate = manager.AddComponent<RandomOrbitRotate>();
		ObserveCode observe = manager.AddComponent<ObserveCode>();
		Aboutpage about = manager.AddComponent<Aboutpage>();
		PlayRPS rps = manager.AddComponent<PlayRPS>();
		TicTacToeGladosMove ttt = manager.AddComponent<TicTacToeGladosMove>();
		TicTacToePlayerMove playerMove = manager.AddComponent<TicTacToePlayerMove>();
		TTTWinnerCheck winnerCheck = manager.AddComponent<TTTWinnerCheck>();
		TTTButtonGlados gladosButton = manager.AddComponent<TTTButtonGlados>();

		// The main menu
		GameObject playButton = Hidden("PlayButton"), observeButton = Hidden("ObserveButton"), aboutButton = Hidden("AboutButton"),
			exitButton = Hidden("ExitButton"), playTTTButton = Hidden("PlayTTTButton"), playRPSButton = Hidden("PlayRPSButton");
		// All six menu objects start hidden, and the menu script gets every one. The play button's
		// two lists split the other five: observe, about and exit, then the two games.
		menu.GameMenu = new[] { playButton, observeButton, aboutButton, exitButton, playTTTButton, playRPSButton };
		menu.Music = music;
		PlayButtonButton play = playButton.AddComponent<PlayButtonButton>();
		play.GameButton = new[] { observeButton, aboutButton, exitButton };
		play.MenuButton = new[] { playTTTButton, playRPSButton };
		play.Music = music;
		ObserveButton observeClick = observeButton.AddComponent<ObserveButton>();
		observeClick.GameManager = manager;
		observeClick.Music = music;
		AboutButton aboutClick = aboutButton.AddComponent<AboutButton>();
		aboutClick.GameManager = manager;
		aboutClick.Music = music;
		exitButton.AddComponent<ExitButton>();
		PlayTTTButtonButton playTTT = playTTTButton.AddComponent<PlayTTTButtonButton>();
		playTTT.GameManager = manager;
		playTTT.Music = music;
		PlayRPSButtonButton playRPS = playRPSButton.AddComponent<PlayRPSButtonButton>();
		playRPS.GameManager = manager;
		playRPS.Music = music;

		orbitRotate.OrbitCam = camera;
		observe.MainMenuStacker = menu;
		observe.OrbitCam = camera;
		observe.InstructGui = Hidden("InstructGui");
		// The text is set while loading, so it is not written out. A GUIText reports only later
		// changes to a different text.
		observe.InstructGui.AddComponent<GUIText>().text = "Drag to look around her. Escape goes back.";
		observe.NekomimiGlados = her;
		observe.RandomVoice = new[] { new AudioClip("RandomVoice0", 2), new AudioClip("RandomVoice1", 1.5f), new AudioClip("RandomVoice2", 2.5f) };
		about.MainMenuStacker = menu;
		about.AboutGUI = Hidden("AboutGUI");
		about.Background = Hidden("Background");

		// The five effect objects are left active, so they wake at load. Both games share this
		// same array.
		GameObject[] effects = new GameObject[5];
		for (int i = 0; i < effects.Length; i++)
		{
			effects[i] = new GameObject("Effect" + i);
			effects[i].AddComponent<GUITexture>();
			effects[i].AddComponent<Effect_up_disappear>();
		}

		// Rock-paper-scissors
		rps.MainMenuStacker = menu;
		rps.PlayButton = play;
		rps.OrbitCam = camera;
		rps.NekomimiGlados = her;
		rps.Music = music;
		rps.EffectGUI = effects;
		rps.VoiceToPlay = voices;
		rps.RPSChoosen = new RPSChoose();
		// In a set of n bubbles, the names get the suffixes 0 to n-1. A single bubble keeps the
		// bare name and is taken out with [0].
		rps.DialogueBubble = new Bubble
		{
			Letstart = Bubbles("RPSLetstart", 3), Makebet = Bubbles("RPSMakebet", 3), Winning = Bubbles("RPSWinning", 4),
			WinningTaunt = Bubbles("RPSWinningTaunt", 4), Losing = Bubbles("RPSLosing", 5), LosingTaunt = Bubbles("RPSLosingTaunt", 3),
			FinalAppearance = Bubbles("RPSFinal", 3), RPSBanner = Bubbles("RPSBanner", 1)[0], GetReady = Bubbles("RPSGetReady", 1)[0],
			Againrepeat = Bubbles("RPSAgain", 1)[0]
		};
		rps.RPSIcon = new GUIGameplay
		{
			Rock = Hand("Rock", manager, music), Paper = Hand("Paper", manager, music), Scissor = Hand("Scissor", manager, music),
			One = Hidden("One"), Two = Hidden("Two"), Three = Hidden("Three"), Win = Hidden("RPSWin"), Lose = Hidden("RPSLose"),
			ScoreBoard = Hidden("RPSScoreBoard"), GladosScoreText = Text("RPSGladosScore"), PlayerScoreText = Text("RPSPlayerScore"),
			RoundText = Hidden("RPSRoundText"), RoundNumText = Text("RPSRoundNum")
		};

		// Tic-tac-toe
		GameObject[] cells = new GameObject[9], playerIcons = new GameObject[9], gladosIcons = new GameObject[9], strips = new GameObject[8];
		TTTButton[] cellButtons = new TTTButton[9];
		for (int i = 0; i < 9; i++)
		{
			cells[i] = Hidden(Cells[i]);
			// Every cell carries the TTTPlayer tag, and FindGameObjectsWithTag finds a cell only
			// while it is shown.
			cells[i].tag = "TTTPlayer";
			playerIcons[i] = Hidden("Player" + Cells[i]);
			gladosIcons[i] = Hidden("Glados" + Cells[i]);
			cellButtons[i] = cells[i].AddComponent<TTTButton>();
			cellButtons[i].PlayerMoveStep = playerMove;
			cellButtons[i].Music = music;
			cellButtons[i].IconPlayer = playerIcons[i];
			cellButtons[i].IconStatus = new Statuss();
			// Only the flag for this cell is set. For i = 4, Cells[4] is "B2", so B2Button becomes
			// true in this button's own Statuss, and every other field keeps its default.
			typeof(Statuss).GetField(Cells[i] + "Button").SetValue(cellButtons[i].IconStatus, true);
		}
		for (int i = 0; i < strips.Length; i++) strips[i] = Hidden("Strip" + i);
		GameObject[] arrows = { Hidden("GladosArrow"), Hidden("PlayerArrow") };
		foreach (GameObject arrow in arrows) arrow.AddComponent<DialogBobling>().Bobling = true;
		ttt.NekomimiGlados = her;
		ttt.MainMenuStacker = menu;
		ttt.PlayButton = play;
		// The tic-tac-toe script takes the OrbitCamera component here, while the
		// rock-paper-scissors and observe scripts take the camera's GameObject.
		ttt.OrbitCam = orbit;
		ttt.Music = music;
		ttt.EffectGUI = effects;
		ttt.VoiceToPlay = voices;
		ttt.TTTPlayerButton = cells;
		ttt.PlayerButton = cellButtons;
		ttt.MaxTurn = 10;
		ttt.GladosButton = gladosButton;
		ttt.PlayerMoveStep = playerMove;
		ttt.TTTWinnerChecking = winnerCheck;
		ttt.GladosMove = new StatusGP();
		ttt.DialogueBubble = new BubbleTTT
		{
			Letstart = Bubbles("TTTLetstart", 3), GladosTurn = Bubbles("TTTGladosTurn", 3), PlayerTurn = Bubbles("TTTPlayerTurn", 3),
			Winning = Bubbles("TTTWinning", 4), WinningTaunt = Bubbles("TTTWinningTaunt", 3), Losing = Bubbles("TTTLosing", 5),
			LosingTaunt = Bubbles("TTTLosingTaunt", 3), DrawTurn = Bubbles("TTTDraw", 4), FinalAppearance = Bubbles("TTTFinal", 3),
			Makebet = Bubbles("TTTMakebet", 3), TTTBanner = Bubbles("TTTBanner", 1)[0], GetReady = Bubbles("TTTGetReady", 1)[0],
			YouStartFirst = Bubbles("TTTYouStartFirst", 1)[0]
		};
		ttt.TTTIcon = new GUIGameplayTTT
		{
			TicTacToeBoard = Hidden("TicTacToeBoard"), Win = Hidden("TTTWin"), Lose = Hidden("TTTLose"), ScoreBoard = Hidden("TTTScoreBoard"),
			GladosScoreText = Text("TTTGladosScore"), PlayerScoreText = Text("TTTPlayerScore"), RoundText = Hidden("TTTRoundText"),
			RoundNumText = Text("TTTRoundNum"), ArrowWhoseTurn = arrows
		};
		// The player-move script and the tic-tac-toe script refer to each other. The winner check
		// shares both of them and the Glados button script, so these assignments tie four scripts
		// on the manager object together.
		playerMove.GladosTTTAI = ttt;
		playerMove.PlayerMove = new StatusP();
		playerMove.UsedMove = new StatusPU();
		playerMove.PlayerButton = cellButtons;
		winnerCheck.PlayerMoveStep = playerMove;
		winnerCheck.GladosTTTAI = ttt;
		winnerCheck.GladosButton = gladosButton;
		winnerCheck.WinnerStrip = strips;
		winnerCheck.PlayerIcons = playerIcons;
		gladosButton.IconGlados = gladosIcons;
		gladosButton.IconStatus = new StatusG();
	}

	static GameObject Hidden(string name)
	{
		GameObject hidden = new GameObject(name);
		// The object is deactivated inside Build, while loading, so no "hidden" line is written
		// and it stays unwoken until it is first shown.
		hidden.SetActive(false);
		return hidden;
	}

	static GameObject Text(string name)
	{
		GameObject text = Hidden(name);
		text.AddComponent<GUIText>();
		return text;
	}

	/// <summary>Speech bubbles and banners, found by their tag when all of them are hidden.</summary>
	static GameObject[] Bubbles(string name, int count)
	{
		GameObject[] bubbles = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// A single bubble keeps the bare name, and more bubbles get an index:
			// Bubbles("RPSWinning", 4) makes RPSWinning0 to RPSWinning3.
			bubbles[i] = Hidden(count == 1 ? name : name + i);
			bubbles[i].tag = "dialogue_gui";
		}
		return bubbles;
	}

	/// <summary>A rock, paper or scissor icon, with its one flag set.</summary>
	static GameObject Hand(string name, GameObject manager, MusicPlayer music)
	{
		GameObject hand = Hidden(name);
		hand.AddComponent<GUITexture>();
		RPSButton button = hand.AddComponent<RPSButton>();
		// The icon's name is also the name of the RPSButton field set to true, so "Rock" sets
		// Rock. A name with no such field gives null and throws.
		typeof(RPSButton).GetField(name).SetValue(button, true);
		button.GameManager = manager;
		button.Music = music;
		return hand;
	}
}
