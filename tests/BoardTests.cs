/*
 * Plays whole games on the booted scenes and checks where each pawn stands, what the status line
 * shows and what score is saved. Play stores the board settings and goes through the menu and
 * players screen to Start. Roll carries one Multi turn from its tap until the other colour's
 * button shows, overriding the die's myZar so the pips are known. Rounds and ReachTile43 chain
 * such turns, and At reads a pawn's place as the tile or base within half a unit of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests : GameTest
{
	/// <summary>
	/// Looked up again on each use, since loading a scene replaces the die.
	/// </summary>
	static RollDices Die => (RollDices)UnityEngine.Object.FindObjectOfType(typeof(RollDices));

	static int Face => Die.GetComponent<Animator>().GetInteger("AnimState");

	/// <summary>Saves the board settings, names the players and taps Start on the mode's screen.</summary>
	static void Play(string mode, string difficulty = " Easy", string size = " 7x7")
	{
		PlayerPrefs.SetString("Difficulty", difficulty);
		PlayerPrefs.SetString("BoardType", size);
		Do("click Menu LoadLevels " + mode, "type Player1Field Ana", "type Player2Field Bob", "click Players StartLevels Start");
	}

	static bool Until(Func<bool> done)
	{
		// 1500 frames are 30 seconds of engine time; a condition still false by then gives false
		// rather than a failure, so callers that need it assert on the result.
		for (int i = 0; i < 1500 && !done(); i++) Engine.Frame();
		return done();
	}

	/// <summary>
	/// A turn on a Multi board: taps the roll, fixes it while the die spins and waits until the
	/// other colour's button shows; gives the status lines seen meanwhile.
	/// </summary>
	static List<string> Roll(string tap, int pips)
	{
		var seen = new List<string>();
		Do("click " + tap + (tap == "YellowTap" ? " RollYellowDice" : " RollRedDice"));
		Die.myZar = pips;
		// Every frame's status line is kept, so a message overwritten later in the turn can still
		// be checked.
		Until(() => { seen.Add(TextOf("ShowTextTop")); return Shown(tap == "YellowTap" ? "RedTap" : "YellowTap"); });
		Engine.Frame();
		return seen;
	}

	/// <summary>The tile or base that a pawn stands on.</summary>
	static string At(string pawn) =>
		Engine.Objects.First(o => (o.name.StartsWith("Tile") || o.name.EndsWith("Base")) && Engine.Touch(o, GameObject.Find(pawn))).name;

	/// <summary>Rounds in which one colour rolls the given pips and the other rolls ones.</summary>
	static void Rounds(string tap, params int[] rolls)
	{
		foreach (int pips in rolls)
		{
			Roll("YellowTap", tap == "YellowTap" ? pips : 1);
			Roll("RedTap", tap == "RedTap" ? pips : 1);
		}
	}

	/// <summary>Walks one colour to Tile43 (last - 5 on 7x7) past the special squares; the other rolls ones.</summary>
	static void ReachTile43(string tap) => Rounds(tap, 6, 6, 6, 6, 6, 4, 5, 4);

	[Fact]
	public void StartLoadsTheSavedBoardWithTheNames()
	{
		Play("Multi", " Hard", " 9x9");
		// Boot's order puts Menu, Single and Multi at 0 to 2, then Single and Multi each add
		// Easy7x7, Hard7x7, Easy9x9 and Hard9x9, so MultiHard9x9 is 10; Tile80 is the last of 81
		// tiles and Danger57 exists only on hard.
		Assert.Equal(10, Engine.ActiveScene);
		Assert.True(Shown("Tile80") && Shown("Danger57"));
		Assert.Equal("Ana", TextOf("PlayerName1"));
		Assert.Equal("Bob", TextOf("PlayerName2"));
		Assert.Equal("Ana is your turn", TextOf("ShowTextTop"));
	}

	[Fact]
	public void TwoPlayersTakeTurns()
	{
		Play("Multi");
		Do("click YellowTap RollYellowDice");
		Die.myZar = 3;
		Assert.False(Shown("YellowTap"));
		Engine.Run(1);
		Assert.Equal(3, Face);
		Until(() => Shown("RedTap"));
		Engine.Frame();
		Assert.Equal("Tile3", At("PlayerYellow"));
		Assert.Equal(Color.red, Die.render.material.color);
		Assert.Equal("Bob is your turn", TextOf("ShowTextTop"));

		Roll("RedTap", 2);
		Assert.Equal("Tile2", At("PlayerRed"));
		Assert.False(Shown("RedTap"));
		Assert.Equal(Color.yellow, Die.render.material.color);
		Assert.Equal("Ana is your turn", TextOf("ShowTextTop"));
	}

	[Fact]
	public void AndroidRollsAndWalksByItself()
	{
		Play("Single");
		Do("click YellowTap RollYellowDice");
		Die.myZar = 4;
		Until(() => Face == 4);
		Until(() => Face == 0);
		Die.myZar = 2;
		Assert.True(Until(() => Shown("YellowTap")));
		Assert.False(Shown("RedTap"));
		Assert.Equal("Tile4", At("PlayerYellow"));
		Assert.Equal("Tile2", At("PlayerRed"));
		Assert.Equal("Android", TextOf("PlayerName2"));
	}

	[Fact]
	public void SpecialSquaresTeleportFreezeAndSendBack()
	{
		Play("Multi");
		// On 7x7, five pips land on the teleport on Tile5 and six more give Tile11; five from
		// there reach the freeze on Tile16, six back to Tile10; three then reach the danger on
		// Tile13.
		Assert.Contains("Ana won 6 steps forward", Roll("YellowTap", 5));
		Assert.Equal("Tile11", At("PlayerYellow"));
		Roll("RedTap", 1);
		Assert.Contains("Ana lose 6 steps backward", Roll("YellowTap", 5));
		Assert.Equal("Tile10", At("PlayerYellow"));
		Roll("RedTap", 1);
		Assert.Contains("Ana return to base", Roll("YellowTap", 3));
		Assert.Equal("YellowBase", At("PlayerYellow"));
		Roll("RedTap", 1);
		Roll("YellowTap", 2);
		Assert.Equal("Tile2", At("PlayerYellow"));
	}

	[Theory]
	[InlineData("YellowTap", "PlayerYellow")]
	[InlineData("RedTap", "PlayerRed")]
	public void AFreezeBackPastACornerLeavesThePawnWalking(string tap, string pawn)
	{
		Play("Multi");
		// Only the tiles where the path turns keep their direction, so none behind a corner sets it again.
		string previous = null;
		foreach (var tile in Engine.Objects.Where(o => o.name.StartsWith("Tile")).ToList())
			if (tile.tag == previous) tile.tag = "Untagged"; else previous = tile.tag;
		// Tile5 teleports to Tile11, Tile16 freezes back six to Tile10 past the corner at Tile12,
		// and two more pips end on Tile12.
		Rounds(tap, 5, 5, 2);
		Assert.Equal("Tile12", At(pawn));
	}

	[Fact]
	public void ATeleportOntoDangerStillEndsAtTheBase()
	{
		Play("Multi");
		Roll("YellowTap", 6);
		Roll("RedTap", 1);
		Roll("YellowTap", 6);
		Roll("RedTap", 1);
		var seen = Roll("YellowTap", 1);
		Assert.True(seen.IndexOf("Ana won 6 steps forward") < seen.IndexOf("Ana return to base"));
		Assert.Equal("YellowBase", At("PlayerYellow"));
	}

	[Fact]
	public void NearTheFinishTooHighARollIsRefusedAndTheTurnPasses()
	{
		Play("Multi");
		ReachTile43("YellowTap");
		for (int tile = 43; tile < 48; tile++)
		{
			// The roll is always one pip too many: at Tile43 a six would need Tile49, beyond
			// Tile48, so the pawn stays and the turn passes; the ones that follow move it a tile,
			// and the loop ends with Tile48 reached.
			Roll("YellowTap", 49 - tile);
			Assert.Equal("Tile" + tile, At("PlayerYellow"));
			Assert.True(Shown("RedTap"));
			Roll("RedTap", 1);
			Roll("YellowTap", 1);
			Roll("RedTap", 1);
		}
		Assert.Equal("Tile48", At("PlayerYellow"));
	}

	[Theory]
	[InlineData("YellowTap", "Ana Won!", "ScoreYellow", "Player1Score")]
	[InlineData("RedTap", "Bob Won!", "ScoreRed", "Player2Score")]
	public void TheFinishCountsOneWinAndRestartGivesAFreshBoard(string tap, string won, string key, string screenScore)
	{
		PlayerPrefs.SetInt(key, 2);
		Play("Multi");
		ReachTile43(tap);
		// The rounds always end on Red's roll, so Yellow has the next turn and must take it before
		// Red's winning five.
		if (tap == "RedTap") Roll("YellowTap", 1);
		Roll(tap, 5);
		Assert.True(Shown("EndGame"));
		// With timeScale 0 the stub's clock stands still, yet Run(2) still runs 100 frames of
		// Update.
		Assert.Equal(0, Time.timeScale);
		Engine.Run(2);
		Assert.Equal(won, TextOf("Name1Won"));
		Assert.Equal(3, PlayerPrefs.GetInt(key));
		Assert.Equal(tap == "YellowTap" ? "3" : "0", TextOf("ScoreYou"));
		Assert.Equal(tap == "YellowTap" ? "0" : "3", TextOf("ScoreAndroid"));

		Do("click EndGame RestartLevel");
		Assert.False(Shown("EndGame"));
		Assert.Equal("YellowBase", At("PlayerYellow"));
		Roll("YellowTap", 2);
		Assert.Equal("Tile2", At("PlayerYellow"));
		Do("click GameMenu LoadLevels Multi");
		// The players screen shows the score saved by the win, which the restart left in place.
		Assert.Equal("3", TextOf(screenScore));
	}
}
