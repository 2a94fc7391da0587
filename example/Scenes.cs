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

	public static void Boot() => Engine.Boot(
		("Menu", Menu),
		("Single", () => Players("Single")),
		("Multi", () => Players("Multi")));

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
}
