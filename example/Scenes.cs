using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes in build order, each built in code with its objects, scripts and inspector values,
/// as the engine would load them from the scene files.
/// </summary>
public static class Scenes
{
	// The PlayerPrefs keys that every scene's scripts are given.
	const string YellowName = "YellowName", RedName = "RedName", ScoreYellow = "ScoreYellow",
		ScoreRed = "ScoreRed", Difficulty = "Difficulty", BoardType = "BoardType";

	public static void Boot()
	{
		var scenes = new List<(string, Action)> { ("Menu", Menu), ("Single", () => Players("Single")), ("Multi", () => Players("Multi")) };
		foreach (var mode in new[] { "Single", "Multi" })
			foreach (int n in new[] { 7, 9 })
				foreach (bool hard in new[] { false, true })
					scenes.Add((mode + (hard ? "Hard" : "Easy") + n + "x" + n, () => Board(n, hard, mode == "Multi")));
		Engine.Boot(scenes.ToArray());
	}

	static GameObject Obj(string name, float x = 0, float y = 0, string tag = "Untagged")
	{
		var o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector2(x, y);
		return o;
	}

	/// <summary>Something drawn: a button, a panel, a check mark, a pawn.</summary>
	static GameObject Shape(string name, float x = 0, float y = 0, bool shown = true)
	{
		var o = Obj(name, x, y);
		o.AddComponent<Renderer>();
		o.SetActive(shown);
		return o;
	}

	static Text Label(string name, float x = 0, float y = 0) => Obj(name, x, y).AddComponent<Text>();

	static TouchImputs Buttons(GameObject o)
	{
		var buttons = o.AddComponent<TouchImputs>();
		buttons.audioClick = GameObject.Prefab("ClickAudio");
		return buttons;
	}

	static void Menu()
	{
		Buttons(Obj("Menu"));
		Shape("ExitPanel", shown: false);
		Shape("NextMenu", shown: false);
		var settings = Shape("SettingsPanel");
		var select = settings.AddComponent<LevelSelectDiff>();
		select.setDifficulty = Difficulty;
		select.setBoardType = BoardType;
		select.checkEasy = Shape("CheckEasy", -1, 1, false);
		select.checkHard = Shape("CheckHard", 1, 1, false);
		select.check7x7 = Shape("Check7x7", -1, -1, false);
		select.check9x9 = Shape("Check9x9", 1, -1, false);
		settings.SetActive(false);
		Label("IntShowText", 0, 2);
		Shape("Banner", 0, -4).AddComponent<HideBannerAd>();
	}

	/// <summary>The players screen of a mode: names, scores, the board to play, Start.</summary>
	static void Players(string mode)
	{
		var players = Obj("Players").AddComponent<TouchImputsPlayers>();
		players.activeAndroidPlayer = mode == "Single";
		players.yellowName = YellowName;
		players.redName = RedName;
		players.scoreName1 = ScoreYellow;
		players.scoreName2 = ScoreRed;
		players.setDifficulty = Difficulty;
		players.setBoardType = BoardType;
		players.leve = new[] { mode + "Easy7x7", mode + "Hard7x7", mode + "Easy9x9", mode + "Hard9x9" };
		Label("LevelsPlaySettings", 0, 3);
		Label("PlayerName1", -2, 2);
		Label("PlayerName2", 2, 2);
		Label("Player1Score", -2, 1);
		Label("Player2Score", 2, 1);
		Obj("Player1Field", -2, 0).AddComponent<InputField>().textComponent = Label("Player1Name", -2, 0);
		Obj("Player2Field", 2, 0).AddComponent<InputField>().textComponent = Label("Player2Name", 2, 0);
		Buttons(Obj("Menu"));
		Shape("ResetPanel", 0, -2, false);
		var keep = GameObject.Prefab("PermanentObj");
		keep.AddComponent<DontDestroyOnLoad>();
		Obj("Permanent").AddComponent<InstantiatePermanentObj>().newPer = keep;
	}

	/// <summary>
	/// A board of n×n tiles, a spiral from the top left corner to the centre, with its special
	/// squares, the two pawns on their bases, the die, the tap buttons and the end screen.
	/// </summary>
	static void Board(int n, bool hard, bool multi)
	{
		int last = n * n - 1;
		var special = new Dictionary<int, string>();
		void Put(string tag, params int[] tiles) { foreach (int i in tiles) special[i] = tag; }
		// A teleport no later than last - 6, a freeze no earlier than tile 6; one teleport lands on
		// a danger square.
		if (n == 7)
		{
			Put("teleport", 5, 19, 31); Put("freeze", 16, 28, 40); Put("danger", 13, 25, 36);
			if (hard) Put("danger", 8, 23, 33);
		}
		else
		{
			Put("teleport", 7, 30, 52, 68); Put("freeze", 20, 45, 62, 72); Put("danger", 17, 36, 65);
			if (hard) Put("danger", 10, 26, 49, 57);
		}

		var path = new List<GameObject>();
		var taken = new HashSet<(int, int)>();
		for (int i = 0, x = 0, y = n - 1, dx = 1, dy = 0; i <= last; i++, x += dx, y += dy)
		{
			taken.Add((x, y));
			if (x + dx < 0 || x + dx >= n || y + dy < 0 || y + dy >= n || taken.Contains((x + dx, y + dy)))
				(dx, dy) = (dy, -dx);
			var tile = Obj("Tile" + i, x, y, i == last ? "Finish" : dx > 0 ? "RightDir" : dx < 0 ? "LeftDir" : dy < 0 ? "DownDir" : "UpDir");
			tile.AddComponent<Collider2D>();
			path.Add(tile);
			if (i == 0 || i > last - 6) continue;
			string tag = special.GetValueOrDefault(i, "AudioTrigger");
			Obj((tag == "AudioTrigger" ? "Step" : char.ToUpper(tag[0]) + tag.Substring(1)) + i, x, y, tag).AddComponent<Collider2D>();
		}

		var endGame = Shape("EndGame", n / 2, n / 2, false);
		var yellowTap = Shape("YellowTap", n + 1, 1);
		var redTap = Shape("RedTap", n + 1, 0, false);

		var yellow = Pawn<PlayerMoveYellow>("PlayerYellow", Shape("YellowBase", -2, n - 1), path, endGame);
		yellow.showRedTapEve = redTap;
		yellow.activateMultiplayer = multi;
		var red = Pawn<PlayerMoveRed>("PlayerRed", Shape("RedBase", -2, n - 3), path, endGame);
		red.showYellowTapEve = yellowTap;
		red.hideRedTapEve = redTap;

		var dice = Shape("Dice", n + 1, n - 1);
		dice.AddComponent<Animator>();
		dice.AddComponent<Rigidbody2D>();
		dice.AddComponent<RollDices>().rollAudio = GameObject.Prefab("RollAudio");
		foreach (var tap in new[] { yellowTap, redTap })
		{
			var events = tap.AddComponent<TapEvents>();
			events.hideYellowTapEve = yellowTap;
			events.hideRedTapEve = redTap;
		}

		var status = Label("ShowTextTop", n / 2, n + 1).gameObject.AddComponent<ShowTextGame>();
		status.yellowLight = Shape("YellowLight", -1, n);
		status.redLight = Shape("RedLight", n, n, false);
		var names = Label("PlayerName1", 0, n).gameObject.AddComponent<StoreInfoGame>();
		names.yellowName = YellowName;
		names.redName = RedName;
		Label("PlayerName2", n - 1, n);

		var score = endGame.AddComponent<ScoreSinglePlayer>();
		score.numScore = true;
		score.yellowName = YellowName;
		score.redName = RedName;
		score.scoreName1 = ScoreYellow;
		score.scoreName2 = ScoreRed;
		Buttons(endGame);
		Label("Name1Won", n / 2, n / 2 + 1);
		Label("NamePlayer1", n / 2 - 1, n / 2);
		Label("NamePlayer2", n / 2 + 1, n / 2);
		Label("ScoreYou", n / 2 - 1, n / 2 - 1);
		Label("ScoreAndroid", n / 2 + 1, n / 2 - 1);

		var gameMenu = Shape("GameMenu", n + 1, -1);
		gameMenu.AddComponent<MenuTapEvent>();
		Buttons(gameMenu);
	}

	/// <summary>
	/// A pawn on its base, with what both pawns' inspectors hold alike: the path, the five tiles
	/// before the last, the sounds and the end screen.
	/// </summary>
	static T Pawn<T>(string name, GameObject home, List<GameObject> path, GameObject endGame) where T : MonoBehaviour, new()
	{
		var pawn = Shape(name, home.transform.position.x, home.transform.position.y);
		pawn.AddComponent<Collider2D>();
		dynamic move = pawn.AddComponent<T>();
		int last = path.Count - 1;
		move.tiles = path;
		move.startTile = path[0];
		move.restartTile = home;
		move.finalTileIndex = new[] { last - 5, last - 4, last - 3, last - 2, last - 1 };
		move.audioStep = GameObject.Prefab("StepAudio");
		move.dangerAudio = GameObject.Prefab("DangerAudio");
		move.teleportAudio = GameObject.Prefab("TeleportAudio");
		move.freezeAudio = GameObject.Prefab("FreezeAudio");
		move.endGame = endGame;
		return (T)move;
	}
}
