/*
 * Drives the menu screens by sending Program.Command strings that click a handler on a named
 * object or type into a field, then checks the active scene, which objects are shown, their text
 * and PlayerPrefs. Each test starts on a fresh PlayerPrefs file through GameTest, so anything
 * saved lasts only for that test. Reloading a scene between steps separates what was saved from
 * what the open panel still shows.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Writes straight to PlayerPrefs before any scene reads them, as if saved by an earlier
	/// session.
	/// </summary>
	static void SaveNamesAndScores()
	{
		PlayerPrefs.SetString("YellowName", "Ana");
		PlayerPrefs.SetString("RedName", "Bob");
		PlayerPrefs.SetInt("ScoreYellow", 3);
		PlayerPrefs.SetInt("ScoreRed", 1);
	}

	[Fact]
	public void LoadingAScreenUnpausesAndKeepsThePermanentObject()
	{
		// Pausing first shows that loading a scene sets timeScale back to 1.
		Time.timeScale = 0;
		Do("click Menu LoadLevels Single");
		Assert.Equal(1, Engine.ActiveScene);
		Assert.Equal(1, Time.timeScale);
		Do("click Menu LoadLevels Menu");
		Assert.True(Shown("Menu") && !Shown("Players"));
		Assert.True(Shown("PermanentObj(Clone)"));
	}

	[Fact]
	public void PanelsOpenAndClose()
	{
		Do("click Menu ShowExitPanel ExitPanel");
		Assert.True(Shown("ExitPanel"));
		Do("click Menu HideExitPanel ExitPanel", "click Menu ShowNextMenu NextMenu");
		Assert.False(Shown("ExitPanel"));
		Assert.True(Shown("NextMenu"));
	}

	[Fact]
	public void ExitEndsTheProgram()
	{
		// Scene 0 afterwards shows that the load on the line after exit had no effect.
		Program.Run(new StringReader("click Menu exit\nclick Menu LoadLevels Single\n"));
		Assert.True(Engine.Quit);
		Assert.Equal(0, Engine.ActiveScene);
	}

	[Fact]
	public void WithNothingSavedTheBoardIsEasy7x7()
	{
		Do("click Menu ShowInfoSettingGame SettingsPanel");
		Assert.Equal("Board Easy 7x7", TextOf("IntShowText"));
		Assert.True(Shown("CheckEasy") && Shown("Check7x7"));
		Assert.False(Shown("CheckHard") || Shown("Check9x9"));
	}

	[Fact]
	public void TapsMoveTheMarksAndOnlyAcceptSavesThem()
	{
		Do("click Menu ShowInfoSettingGame SettingsPanel", "click SettingsPanel TapCheckHard", "click SettingsPanel TapCheck9x9");
		Assert.Equal("Board Hard 9x9", TextOf("IntShowText"));
		Assert.True(Shown("CheckHard") && Shown("Check9x9"));
		Assert.False(Shown("CheckEasy") || Shown("Check7x7"));
		// Still empty, because the taps alone store nothing.
		Assert.Equal("", PlayerPrefs.GetString("Difficulty"));

		Do("click SettingsPanel AcceptSettings SettingsPanel");
		Assert.False(Shown("SettingsPanel"));
		// Reloading the menu drops the open panel, so the text must come from the saved settings.
		Do("click Menu LoadLevels Menu", "click Menu ShowInfoSettingGame SettingsPanel");
		Assert.Equal("Board Hard 9x9", TextOf("IntShowText"));
		Do("click Menu LoadLevels Multi");
		Assert.Equal("Board Hard 9x9", TextOf("LevelsPlaySettings"));
	}

	[Fact]
	public void TypedNamesShow()
	{
		Do("click Menu LoadLevels Multi", "type Player1Field Ana", "type Player2Field Bob");
		Assert.Equal("Ana", TextOf("PlayerName1"));
		Assert.Equal("Bob", TextOf("PlayerName2"));
	}

	[Fact]
	public void SavedNamesAndScoresShowAndSingleAlwaysPlaysAndroid()
	{
		SaveNamesAndScores();
		Do("click Menu LoadLevels Single");
		Assert.Equal("Ana", TextOf("Player1Name"));
		// Saved RedName is Bob, yet single play shows Android in both places.
		Assert.Equal("Android", TextOf("Player2Name"));
		Assert.Equal("Android", TextOf("PlayerName2"));
		Assert.Equal("3", TextOf("Player1Score"));
		Assert.Equal("1", TextOf("Player2Score"));
	}

	[Fact]
	public void ResetClearsNamesAndScores()
	{
		SaveNamesAndScores();
		Do("click Menu LoadLevels Multi", "click Menu ShowResetConfirm ResetPanel", "click Players ResetScore ResetPanel");
		Assert.False(Shown("ResetPanel"));
		Do("click Menu LoadLevels Multi");
		// Both names empty and a score of 0 after reloading show that the saved values are gone.
		Assert.Equal("", TextOf("Player1Name"));
		Assert.Equal("", TextOf("Player2Name"));
		Assert.Equal("0", TextOf("Player1Score"));
	}
}
