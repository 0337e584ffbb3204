/*
 * Tests the game's rules from outside, through the Game helper. SaveData writes a save folder and
 * Data.Load reads it back. The other tests start a Game on such a folder, send it scripted
 * commands and check the screen dump text or error lines that come back. Each Game sits in a using
 * block so it is disposed when its test ends.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The rules the jobs rest on: the save file, the part order, the player data form, the score's
/// retry, the time format and the French questions.
/// </summary>
public class RuleTests
{
	/// <summary>
	/// The screen dump prints this for a field tinted pure green, and the form test treats it as
	/// the mark of a valid entry.
	/// </summary>
	const string mGreen = "(color): RGBA(0.000, 1.000, 0.000, 1.000)";

	[Fact]
	public void SaveFileRoundTripsThroughData()
	{
		string folder = Game.SaveData(tutorial: true, name: "Ann", email: "ann@example.com", country: "Italy", age: "30", score: 61.5f, music: 0.25f, sound: 0.75f, quality: 2);
		// The group name must not appear in the raw file, so the save is not plain text and only
		// Data.Load can read its values.
		Assert.DoesNotContain("Main", File.ReadAllText(Path.Combine(folder, "Main.dat")));
		Assert.True(Data.Load("Main.dat"));
		// Items below are read by position, so this group order and the item order in Main must
		// stay fixed.
		Assert.Equal(new[] { "Main", "Options", "X" }, Data.mGroups.Select(g => g.mName));
		DataItem[] main = Data.mGroups[0].mItems.ToArray();
		Assert.Equal(new[] { "Name", "Email", "Country", "Age", "Score", "Version", "Tutorial" }, main.Select(i => i.GetName()));
		Assert.Equal(new[] { "Ann", "ann@example.com", "Italy", "30" }, main.Take(4).Select(i => i.GetString(0)));
		// Index 4 is Score and index 6 is Tutorial; Version at index 5 is not checked.
		Assert.Equal(61.5f, main[4].GetFloat(0));
		Assert.True(main[6].GetBool(0));
		DataItem[] options = Data.mGroups[1].mItems.ToArray();
		Assert.Equal(0.25f, options[0].GetFloat(0));
		Assert.Equal(0.75f, options[1].GetFloat(0));
		Assert.Equal(2, options[2].GetInt(0));
	}

	[Fact]
	public void MissingSaveFileLoadsNothing()
	{
		Game.SaveData();
		// The new folder has no Main.dat, so Load reports false and leaves no groups, even though
		// SaveData has just run.
		Data.mPathLoad = Game.NewFolder();
		Assert.False(Data.Load("Main.dat"));
		Assert.Empty(Data.mGroups);
	}

	/// <summary>
	/// The time is shown as seconds:hundredths and rounded, not cut off. 1.996 rounds to 200
	/// hundredths and carries to 02:00, 12.097 gives 12:10, and 3.04 keeps its leading zero as
	/// 03:04.
	/// </summary>
	[Theory]
	[InlineData(1.996f, "02:00")]
	[InlineData(12.097f, "12:10")]
	[InlineData(3.04f, "03:04")]
	public void HundredthsCarryAndKeepTwoDigits(float seconds, string shown)
	{
		Assert.Equal(shown, Helper.ToTimeHundredth(seconds));
	}

	[Fact]
	public void FrenchQuestionsAreShown()
	{
		using Game game = new Game(Game.SaveData(), "fr_FR.UTF-8");
		Assert.Contains("Canvas/PanelQuestion/Question: Es-tu sûr de vouloir quitter le jeu ?", game.Send("key Escape", "screen"));
		// Answering No and waiting lets the quit question close before the repair starts.
		game.Send("tap Canvas/PanelQuestion/ButtonNo", "wait 0.5");
		game.StartRepair();
		Assert.Contains("Canvas/PanelQuestion/Question: Veux-tu annuler cette réparation ?", game.Send("tap Canvas/PanelRightSingle/ButtonCancel", "screen"));
	}

	[Fact]
	public void CancellingDuringTheTutorialStartsItAgain()
	{
		using Game game = new Game();
		game.Send(JobTests.mTutorial.Take(5).ToArray());
		// Confirming the cancel removes the tutorial panel at once.
		Assert.DoesNotContain("PanelTutorial", game.Send("tap Canvas/PanelRightSingle/ButtonCancel", "tap Canvas/PanelQuestion/ButtonYes", "wait 0.5", "screen"));
		// Prepare loads the English strings, so Get returns the welcome text the tutorial shows
		// again after a second.
		LocalizationEnglish.Prepare();
		Assert.Contains("Canvas/PanelTutorial/Info: " + Localization.Get(TranslateState.TutorialNorrotoWelcome), game.Send("wait 1", "screen"));
	}

	[Fact]
	public void DetachNamesTheFirstPartThatIsFreeToComeOff()
	{
		using Game game = new Game(Game.SaveData());
		game.StartRepair();
		string select = "tap Norroto_Minigra/Body/CM_K_AmortyzatorPrzodA";
		// Remove on the selected part names the first part still blocking it, and after Detach(0)
		// it names the next one.
		Assert.Contains("Info: First, you must disassemble Wheel", game.Send(select, "tap Canvas/PanelLeft/ButtonRemove", "screen"));
		game.Send("tap Canvas/PanelAttachDetach/ButtonClose", "wait 0.5");
		game.Detach(0);
		Assert.Contains("Info: First, you must disassemble Stabilizer link", game.Send(select, "tap Canvas/PanelLeft/ButtonRemove", "screen"));
	}

	[Fact]
	public void PlayerDataFormAcceptsOnlyWhenEveryFieldIsValid()
	{
		using Game game = new Game(Game.SaveData());
		game.Repair();
		const string form = "Canvas/PanelPlayerData/";
		const string disabled = form + "ButtonAccept (disabled)";
		Assert.Contains(disabled, game.Send("tap Canvas/PanelEnd/ButtonAccept", "screen"));
		// An email without a dot is tinted red, and CountryItem#1 picks Argentina.
		string screen = game.Send("type " + form + "Name Bob", "type " + form + "Email bob@example", "type " + form + "Age 33", "tap " + form + "Country", "tap Canvas/PanelPlayerCountryData/Items/Viewport/Content/CountryItem#1", "screen");
		Assert.Contains(form + "Name " + mGreen, screen);
		Assert.Contains(form + "Email (color): RGBA(1.000, 0.000, 0.000, 1.000)", screen);
		Assert.Contains(form + "Country/Text: Argentina", screen);
		Assert.Contains(disabled, screen);
		screen = game.Send("type " + form + "Email bob@example.com", "screen");
		Assert.Contains(form + "Email " + mGreen, screen);
		Assert.DoesNotContain(disabled, screen);
		// Clearing any single field, first Age and then Name, disables Accept again.
		Assert.Contains(disabled, game.Send("type " + form + "Age", "screen"));
		Assert.Contains(disabled, game.Send("type " + form + "Age 33", "type " + form + "Name", "screen"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ScoreIsSentAgainSixtySecondsAfterAnError(bool serverUp)
	{
		using ScoreServerProcess server = serverUp ? new ScoreServerProcess() : null;
		using Game game = new Game(Game.SaveData(name: "Ann", email: "ann@example.com", country: "Italy"), server: server);
		game.Repair();
		game.Send("tap Canvas/PanelEnd/ButtonAccept", "wait 1");
		string error = Assert.Single(game.ErrorLines(1));
		Assert.Contains(serverUp ? "error: missing age" : "refused", error);
		// After 58 seconds there is still only one error, and two seconds later the same error
		// line appears again.
		game.Send("wait 58");
		Assert.Single(game.ErrorLines(1));
		game.Send("wait 2");
		Assert.Equal(new[] { error, error }, game.ErrorLines(2));
	}
}
