/*
 * Tests each job of the game end to end: every test starts the example through Game, sends it
 * player commands and matches the printed screen or the "show" output against expected text. The
 * tutorial's command list is built once from Tutorial and Screws, then replayed whole by one test
 * and in part by another. Expected wording is read from a Localization table prepared in this test
 * process, so it matches the table the game itself uses. Save files are written with Game.SaveData
 * before a game starts and read back with Saved. Game's assembly attribute runs tests one at a
 * time, which matters because SaveData and Saved set static state here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// One test a job of the game, each through the example as a player runs it.
/// </summary>
public class JobTests
{
	/// <summary>
	/// The tutorial from its welcome text to its end, with the screen read after each step.
	/// </summary>
	public static readonly string[] mTutorial = Tutorial().ToArray();

	/// <summary>
	/// Removal goes wheel, stabilizer link, mount, spring, protection set, shock absorber; assembly
	/// then goes the other way. The order and the place of each bare "tap" matter, because the
	/// tutorial test replays this list exactly and compares the texts it shows.
	/// </summary>
	static IEnumerable<string> Tutorial()
	{
		// Gives loading and the main scene time before the first tap, as
		// MainSceneAppliesTheSaveFile also waits 1.5 before it reads the screen.
		yield return "wait 1.5";
		foreach (string command in new[] { "tap", "tap", "tap CarM", "tap Canvas/PanelStartOrder/ButtonOk", "tap", "tap Norroto_Minigra/Body/CM_K_Kolo", "tap Canvas/PanelLeft/ButtonRemove", "tap" })
			yield return command;
		// Four screws, matching the wheel's count in Game.mScrews.
		foreach (string command in Screws("CM_K_Kolo", 1, 4, "ccw"))
			yield return command;
		foreach (string command in new[] { "tap", "tap Norroto_Minigra/Body/CM_K_LacznikStabilizatoraPrzod", "tap Canvas/PanelLeft/ButtonRemove" })
			yield return command;
		foreach (string command in Screws("CM_K_LacznikStabilizatoraPrzod", 1, 2, "ccw"))
			yield return command;
		foreach (string command in new[] { "tap Norroto_Minigra/Body/CM_K_CzapkaAmortyzatoraA", "tap Canvas/PanelLeft/ButtonRemove" })
			yield return command;
		// Only screw #1 of the mount turns here; screw #2 waits for the spray steps below.
		foreach (string command in Screws("CM_K_CzapkaAmortyzatoraA", 1, 1, "ccw"))
			yield return command;
		// Screw #2 of the mount is rusty: the spray cleans it before it turns.
		foreach (string command in new[] { "tap", "drag NorrotoScrew/Spray/Uchwyt NorrotoScrew/Units/CM_K_CzapkaAmortyzatoraA/Screw#2 2.5", "tap" })
			yield return command;
		// Screw #2 turns now that it has been sprayed, then screw #3.
		foreach (string command in Screws("CM_K_CzapkaAmortyzatoraA", 2, 3, "ccw"))
			yield return command;
		// The spring and the protection set have no screws, so each one is picked, removed and
		// given a second.
		foreach (string command in new[] { "tap Norroto_Minigra/Body/CM_K_SprezynaPrzod", "tap Canvas/PanelLeft/ButtonRemove", "wait 1", "tap Norroto_Minigra/Body/CM_K_Oslona", "tap Canvas/PanelLeft/ButtonRemove", "wait 1", "tap Norroto_Minigra/Body/CM_K_AmortyzatorPrzodA", "tap", "tap Canvas/PanelLeft/ButtonRemove" })
			yield return command;
		foreach (string command in Screws("CM_K_AmortyzatorPrzodA", 1, 1, "ccw"))
			yield return command;
		// Unlike the mount, no "tap" comes before or after this spray drag.
		yield return "drag NorrotoScrew/Spray/Uchwyt NorrotoScrew/Units/CM_K_AmortyzatorPrzodA/Screw#2 2.5";
		foreach (string command in Screws("CM_K_AmortyzatorPrzodA", 2, 2, "ccw"))
			yield return command;
		// Sorted by panel index, the shock absorber is the 3rd row; in the replace list the 6th.
		foreach (string command in new[] { "tap", "tap " + Game.mDetached + "NorrotoItem#3", "tap", "tap Canvas/PanelReplace/Items/Panel/NorrotoItem#6", "tap", "tap " + Game.mDetached + "NorrotoItem#3" })
			yield return command;
		// The replaced shock absorber goes back first, its two screws now turned clockwise.
		foreach (string command in Screws("CM_K_AmortyzatorPrzodA", 1, 2, "cw"))
			yield return command;
		// Rows are tapped in turn, and the last row tapped before each Screws call is the part
		// whose screws follow. These row numbers therefore depend on how the detached list is
		// ordered after each attach.
		foreach (string command in new[] { "tap " + Game.mDetached + "NorrotoItem#5", "wait 1", "tap " + Game.mDetached + "NorrotoItem#1", "wait 1", "tap " + Game.mDetached + "NorrotoItem#2" })
			yield return command;
		foreach (string command in Screws("CM_K_CzapkaAmortyzatoraA", 1, 3, "cw"))
			yield return command;
		yield return "tap " + Game.mDetached + "NorrotoItem#1";
		foreach (string command in Screws("CM_K_LacznikStabilizatoraPrzod", 1, 2, "cw"))
			yield return command;
		// The row without a "#" suffix is the list's first; the wheel follows it as the last part
		// to go back on.
		yield return "tap " + Game.mDetached + "NorrotoItem";
		foreach (string command in Screws("CM_K_Kolo", 1, 4, "cw"))
			yield return command;
		// The last tap leaves the tutorial's end text; the tutorial test then expects
		// PanelTutorial gone after half a second.
		yield return "tap";
	}

	/// <summary>
	/// Does the same turning as Game.Screws, but over a range of screws and without looking for the
	/// spray, because this list is built before any game runs and cannot read a screen. Rusty
	/// screws therefore get explicit spray steps in Tutorial. Example: Screws("CM_K_Kolo", 1, 4,
	/// "ccw") yields nine commands: one wait, then a 6-turn spin and a 1.5 wait for each of the
	/// four screws.
	/// </summary>
	static IEnumerable<string> Screws(string part, int first, int last, string way)
	{
		yield return "wait 1";
		for (int i = first; i <= last; i++)
		{
			yield return "spin NorrotoScrew/Units/" + part + "/Screw#" + i + " 6 " + way;
			yield return "wait 1.5";
		}
	}

	/// <summary>
	/// Prepares English on every call, so the lookup holds even if an earlier test prepared another
	/// language. It is used with Select to turn tutorial steps into expected lines.
	/// </summary>
	static string English(TranslateState state)
	{
		LocalizationEnglish.Prepare();
		return Localization.Get(state);
	}

	[Fact]
	public void LoadingShowsItsTextThenTheMainScene()
	{
		using Game game = new Game();
		// With no commands, Send still ends on its own "wait 0" and returns everything printed up
		// to that point, which here is the loading output.
		string output = game.Send();
		Assert.Matches("Canvas/Panel/Loading: Loading\\.\\.\\.\\s+scene Main", output);
		Assert.Equal(string.Empty, game.Errors.Trim());
	}

	[Fact]
	public void MainSceneAppliesTheSaveFile()
	{
		using Game game = new Game(Game.SaveData(score: 75.5f, music: 0.7f, sound: 0.3f, quality: 0));
		// The wait lets the main scene load and apply Main.dat before the screen is read.
		string screen = game.Send("wait 1.5", "screen");
		// Times show as seconds and hundredths, so a saved 75.5 prints as 75:50.
		Assert.Contains("Canvas/PanelTop/Score: Best score: 75:50", screen);
		Assert.DoesNotContain("PanelTutorial", screen);
		Assert.Contains("volume 0.70", game.Send("show Music"));
		Assert.Contains("volume 0.30", game.Send("show Sound"));
		// Quality 0 gives the plain diffuse shader; ButtonHigh in the options gives the reflective
		// one.
		Assert.Contains("Renderer: Legacy Shaders/Diffuse", game.Send("show CarM/Karoseria"));
	}

	[Theory]
	[InlineData("pl_PL.UTF-8")]
	[InlineData("zh_CN.UTF-8")]
	[InlineData("xx_XX.UTF-8")]
	public void LanguageFollowsTheSystemOrFallsBackToEnglish(string lang)
	{
		// The expected texts come from preparing the matching table here; an unknown locale such
		// as xx_XX must fall back to English.
		if (lang.StartsWith("pl"))
			LocalizationPolish.Prepare();
		else if (lang.StartsWith("zh"))
			LocalizationChinese.Prepare();
		else
			LocalizationEnglish.Prepare();
		using Game game = new Game(Game.SaveData(), lang);
		// Escape opens the quit question, so one screen holds both the loading text and the
		// question.
		string output = game.Send("key Escape", "screen");
		Assert.Contains("Canvas/Panel/Loading: " + Localization.Get(TranslateState.Loading), output);
		Assert.Contains("Canvas/PanelQuestion/Question: " + Localization.Get(TranslateState.QuitGame), output);
	}

	[Fact]
	public void GarageOrbitsRaisesTheViewAndCyclesTheScreen()
	{
		using Game game = new Game(Game.SaveData());
		// The camera's position and the wall panel's "ScreenN" name are read, and read again a
		// second later, to prove both change on their own.
		string before = game.Send("show Camera", "show W1_ScianaB1_Panel");
		string after = game.Send("wait 1", "show Camera", "show W1_ScianaB1_Panel");
		Assert.NotEqual(Regex.Match(before, "position .*").Value, Regex.Match(after, "position .*").Value);
		Assert.NotEqual(Regex.Match(before, "Screen\\d").Value, Regex.Match(after, "Screen\\d").Value);
		Assert.Contains("position (0.00, 1.00, 0.00)", game.Send("show CameraPivot"));
		// The drag raises CameraPivot from 1.00 to 1.50.
		game.Send("drag Canvas/TextDown Canvas/PanelTop");
		Assert.Contains("position (0.00, 1.50, 0.00)", game.Send("show CameraPivot"));
	}

	[Fact]
	public void TappingTheCarOpensAnOrderAndOkStartsTheTimer()
	{
		using Game game = new Game(Game.SaveData());
		string order = game.Send("tap CarM", "screen");
		// The order text must be one of the 18 English entries that start at
		// OrderInfoShockAbsorber1.
		string text = Regex.Match(order, "Canvas/PanelStartOrder/Services/Info: (.*)").Groups[1].Value.TrimEnd();
		LocalizationEnglish.Prepare();
		Assert.Contains(text, Localization.mText.Skip((int)TranslateState.OrderInfoShockAbsorber1).Take(18));
		game.Send("tap Canvas/PanelStartOrder/ButtonOk", "wait 1");
		string first = Regex.Match(game.Screen(), "BonusTimer/Time: (\\d\\d:\\d\\d)").Groups[1].Value;
		string second = Regex.Match(game.Send("wait 1", "screen"), "BonusTimer/Time: (\\d\\d:\\d\\d)").Groups[1].Value;
		// The timer counts up in seconds and hundredths: one second after OK it reads "01:", and a
		// second later "02:".
		Assert.StartsWith("01:", first);
		Assert.StartsWith("02:", second);
	}

	[Fact]
	public void RepairGameSelectsATappedPartAndOrbitsOnADrag()
	{
		using Game game = new Game(Game.SaveData());
		game.StartRepair();
		string screen = game.Send("tap Norroto_Minigra/Body/CM_K_Oslona", "screen");
		Assert.Contains("Canvas/TextDown: Protection set", screen);
		Assert.Contains("active True", game.Send("show Canvas/PanelLeft/ButtonRemove"));
		game.Send("drag Canvas/TextDown Canvas/PanelTop/ButtonOptions");
		Assert.DoesNotContain("rotation (0.00, 0.00, 0.00)", game.Send("show Norroto_Minigra"));
		// 0.01 nearer a pixel of spread, between the clamps 0.5 and 3.
		Assert.Equal(2.0, CameraDistance(game), 2);
		game.Send("pinch 60");
		Assert.Equal(1.4, CameraDistance(game), 2);
		game.Send("pinch -60");
		Assert.Equal(2.0, CameraDistance(game), 2);
	}

	static double CameraDistance(Game game)
	{
		// The first position matched belongs to the camera and the second to the repair model, so
		// each "show" is expected to print exactly one position. Values are printed with two
		// decimals, which is why callers compare to two places.
		double[][] positions = Regex.Matches(game.Send("show Camera", "show Norroto_Minigra"), @"position \(([-\d.]+), ([-\d.]+), ([-\d.]+)\)").Select(m => new[] { double.Parse(m.Groups[1].Value), double.Parse(m.Groups[2].Value), double.Parse(m.Groups[3].Value) }).ToArray();
		return Math.Sqrt(positions[0].Zip(positions[1], (a, b) => (a - b) * (a - b)).Sum());
	}

	[Fact]
	public void DetachNeedsThePrerequisitesAndScrewsOut()
	{
		using Game game = new Game(Game.SaveData());
		game.StartRepair();
		// Asking for the link before the wheel is refused with a message that names the wheel.
		string screen = game.Send("tap Norroto_Minigra/Body/CM_K_LacznikStabilizatoraPrzod", "tap Canvas/PanelLeft/ButtonRemove", "screen");
		Assert.Contains("Canvas/PanelAttachDetach/Info: First, you must disassemble Wheel", screen);
		game.Send("tap Canvas/PanelAttachDetach/ButtonClose", "wait 0.5");
		game.Send("tap Norroto_Minigra/Body/CM_K_Kolo", "tap Canvas/PanelLeft/ButtonRemove");
		// The screw view opens once a part with screws is removed.
		Assert.Contains("active True", game.Send("show NorrotoScrew"));
		game.Screws("CM_K_Kolo", 4, "ccw");
		// Detach uses Game.Screws, which sprays the mount's rusty screw before turning it.
		game.Detach(1);
		game.Detach(2);
		// The spring has no screws: it comes off at once, without the screw view.
		game.Send("tap Norroto_Minigra/Body/CM_K_SprezynaPrzod", "tap Canvas/PanelLeft/ButtonRemove");
		Assert.Contains("active False", game.Send("show NorrotoScrew"));
		// After a second, the removed spring is hidden from the model, as the wheel already is.
		Assert.Contains("active False", game.Send("wait 1", "show Norroto_Minigra/Body/CM_K_SprezynaPrzod"));
		Assert.Contains("active False", game.Send("show Norroto_Minigra/Body/CM_K_Kolo"));
	}

	[Fact]
	public void ScrewNeedsSixTurnsAndARustyOneTheSprayFirst()
	{
		using Game game = new Game();
		// This finds the first bare "tap" after the mount's screw #1 spins, the one just before
		// the spray drag, so the prefix replayed stops right before spraying screw #2.
		int rusty = Array.IndexOf(mTutorial, "tap", Array.FindIndex(mTutorial, c => c.Contains("CM_K_CzapkaAmortyzatoraA/Screw#1")));
		game.Send(mTutorial.Take(rusty + 1).ToArray());
		string screw = "NorrotoScrew/Units/CM_K_CzapkaAmortyzatoraA/Screw#2";
		// Six turns on the unsprayed rusty screw leave progress at 0%.
		Assert.Contains("Canvas/PanelLeftRepair/Repair/Progress: 0%", game.Send("spin " + screw + " 6 ccw", "screen"));
		game.Send("drag NorrotoScrew/Spray/Uchwyt " + screw + " 2.5", "tap");
		// After spraying, five of the six turns still leave the screw unfinished at 84%.
		Assert.Contains("Progress: 84%", game.Send("spin " + screw + " 5 ccw", "screen"));
		string next = "show NorrotoScrew/Units/CM_K_CzapkaAmortyzatoraA/Screw#3/Direction";
		// The next screw's Direction arrow stays hidden until the sixth turn is made.
		Assert.Contains("active False", game.Send("wait 1.5", next));
		Assert.Contains("active True", game.Send("spin " + screw + " 1 ccw", "wait 1.5", next));
		game.Send("spin NorrotoScrew/Units/CM_K_CzapkaAmortyzatoraA/Screw#3 6 ccw", "wait 2");
		// Once screw #3 is out, the mount leaves the model.
		Assert.Contains("active False", game.Send("show Norroto_Minigra/Body/CM_K_CzapkaAmortyzatoraA"));
	}

	[Fact]
	public void DetachedListReplacesOnlyWithTheSamePart()
	{
		using Game game = new Game(Game.SaveData());
		game.StartRepair();
		game.DetachAll();
		string screen = game.Screen();
		// After detaching all six parts, exactly one row is red (the damaged part) and five are
		// green.
		Assert.Single(Regex.Matches(screen, Regex.Escape(Game.mRed)));
		Assert.Equal(5, Regex.Matches(screen, Regex.Escape("(color): RGBA(0.000, 1.000, 0.000, 1.000)")).Count);
		string red = Regex.Match(screen, "^(\\S+) " + Regex.Escape(Game.mRed), RegexOptions.Multiline).Groups[1].Value;
		string name = Regex.Match(screen, Regex.Escape(red) + "/Name: (.*)").Groups[1].Value.TrimEnd();
		// Any name other than the damaged part's own serves as the wrong choice.
		string wrong = Game.mNames.First(n => n != name);
		screen = game.Send("tap " + red, "screen");
		screen = game.Send("tap " + Game.Row(screen, "Canvas/PanelReplace/Items/Panel/", wrong), "screen");
		Assert.Contains("Canvas/PanelInfo/Info: Wrong part!", screen);
		// A wrong pick changes nothing: after the info is closed, the same row is still red.
		Assert.Contains(red + " " + Game.mRed, game.Send("tap Canvas/PanelInfo/ButtonOk", "screen"));
		Assert.Equal(name, game.ReplaceDamaged());
		Assert.DoesNotContain(Game.mRed, game.Screen());
	}

	[Theory]
	[InlineData(999f, true)]
	[InlineData(1f, false)]
	public void AssemblyGoesInReverseOrderAndALowerTimeIsTheBestScore(float best, bool beaten)
	{
		using Game game = new Game(Game.SaveData(name: "Ann", email: "ann@example.com", country: "Poland", age: "30", score: best));
		game.StartRepair();
		game.DetachAll();
		game.ReplaceDamaged();
		string screen = game.Send("tap " + Game.Row(game.Screen(), Game.mDetached, "Wheel"), "screen");
		// The wheel is refused first because assembly reverses removal, and the shock absorber
		// must go back first.
		Assert.Contains("Canvas/PanelAttachDetach/Info: First, you must assemble Shock absorber", screen);
		game.Send("tap Canvas/PanelAttachDetach/ButtonClose", "wait 0.5");
		for (int part = Game.mParts.Length - 1; part >= 0; part--)
			game.Attach(part);
		string time = Regex.Match(game.Screen(), "Canvas/PanelEnd/Info/Time: (\\d+:\\d\\d)").Groups[1].Value;
		Assert.NotEmpty(time);
		screen = game.Send("tap Canvas/PanelEnd/ButtonAccept", "screen");
		// The best score changes only when the new time is lower than the saved one.
		Assert.Contains("Canvas/PanelTop/Score: Best score: " + (beaten ? time : "01:00"), screen);
	}

	[Fact]
	public void ScoreGoesToTheServerAfterThePlayerDataForm()
	{
		using ScoreServerProcess server = new ScoreServerProcess();
		using Game game = new Game(Game.SaveData(), server: server);
		game.Repair();
		string time = Regex.Match(game.Screen(), "Canvas/PanelEnd/Info/Time: (\\d+:\\d\\d)").Groups[1].Value;
		// The accept button stays disabled until the player data form is filled in.
		Assert.Contains("Canvas/PanelPlayerData/ButtonAccept (disabled)", game.Send("tap Canvas/PanelEnd/ButtonAccept", "screen"));
		string screen = game.Send("type Canvas/PanelPlayerData/Name Bob", "type Canvas/PanelPlayerData/Email bob@example.com", "type Canvas/PanelPlayerData/Age 33", "tap Canvas/PanelPlayerData/Country", "screen");
		// Poland is row #24 of the country list.
		Assert.Contains("Canvas/PanelPlayerCountryData/Items/Viewport/Content/CountryItem#24/Name: Poland", screen);
		screen = game.Send("tap Canvas/PanelPlayerCountryData/Items/Viewport/Content/CountryItem#24", "screen");
		Assert.Contains("Canvas/PanelPlayerData/Country/Text: Poland", screen);
		Assert.Contains("Canvas/PanelPlayerData/Country (color): RGBA(0.000, 1.000, 0.000, 1.000)", screen);
		Assert.DoesNotContain("(disabled)", screen);
		// The half-second wait gives the upload time to finish before the server's file is read.
		string output = game.Send("tap Canvas/PanelPlayerData/ButtonAccept", "wait 0.5");
		Assert.Contains("Score saved", output);
		// The server writes one tab-separated line: name, email, country, age, then the time in
		// seconds with invariant formatting. Converted back, that time must equal the time shown
		// on PanelEnd.
		string[] score = Assert.Single(server.Scores()).Split('\t');
		Assert.Equal(new[] { "Bob", "bob@example.com", "Poland", "33" }, score.Take(4));
		Assert.Equal(time, Helper.ToTimeHundredth(float.Parse(score[4], System.Globalization.CultureInfo.InvariantCulture)));
	}

	[Fact]
	public void CancellingTheRepairReturnsToTheGarage()
	{
		using Game game = new Game(Game.SaveData());
		game.StartRepair();
		// Cancelling asks first; only Yes leaves the repair.
		string screen = game.Send("tap Canvas/PanelRightSingle/ButtonCancel", "screen");
		Assert.Contains("Canvas/PanelQuestion/Question: Do you want to cancel this service?", screen);
		game.Send("tap Canvas/PanelQuestion/ButtonYes", "wait 0.5");
		Assert.Contains("active False", game.Send("show Norroto_Minigra"));
		Assert.Contains("active True", game.Send("show Workshop"));
		// A new order can be taken after cancelling, so the garage is fully back in place.
		Assert.Contains("Canvas/PanelStartOrder/Services/Info: ", game.Send("tap CarM", "screen"));
	}

	[Fact]
	public void OptionsSetVolumesQualityAndShowCredits()
	{
		using Game game = new Game(Game.SaveData());
		string screen = game.Send("tap Canvas/PanelTop/ButtonOptions", "tap Canvas/PanelOptions/PanelOptionsMain/ButtonGameSettings", "screen");
		// The options button is disabled while the options are open.
		Assert.Contains("Canvas/PanelTop/ButtonOptions (disabled)", screen);
		Assert.Contains("Canvas/PanelOptions/PanelGameSettings/SliderMusic/Info: Music", screen);
		Assert.Contains("active True", game.Send("show Canvas/PanelBottom/ButtonHome"));
		Assert.Contains("volume 0.20", game.Send("slide Canvas/PanelOptions/PanelGameSettings/SliderMusic 0.2", "show Music"));
		Assert.Contains("volume 0.90", game.Send("slide Canvas/PanelOptions/PanelGameSettings/SliderSounds 0.9", "show Sound"));
		Assert.Contains("Renderer: Legacy Shaders/Diffuse", game.Send("tap Canvas/PanelOptions/PanelGameSettings/Graphic/ButtonLow", "show CarM/Karoseria"));
		Assert.Contains("Graphic/ButtonLow (color)", game.Screen());
		Assert.Contains("Renderer: Legacy Shaders/Reflective/Diffuse", game.Send("tap Canvas/PanelOptions/PanelGameSettings/Graphic/ButtonHigh", "show CarM/Karoseria"));
		Assert.Contains("active True", game.Send("tap Canvas/PanelBottom/ButtonBack", "show Canvas/PanelOptions/PanelOptionsMain"));
		Assert.Contains("active False", game.Send("show Canvas/PanelOptions/PanelGameSettings"));
		string credits = game.Send("tap Canvas/PanelOptions/PanelOptionsMain/ButtonCredits", "show Canvas/PanelOptions/PanelCredits/PanelRect/ScrollRect", "screen");
		Assert.Contains("PanelCredits/PanelRect/ScrollRect/Publisher: Publisher", credits);
		// The credits scroll moves by itself over one second.
		Assert.NotEqual(Regex.Match(credits, "position .*").Value, Regex.Match(game.Send("wait 1", "show Canvas/PanelOptions/PanelCredits/PanelRect/ScrollRect"), "position .*").Value);
		game.Send("tap Canvas/PanelBottom/ButtonHome", "wait 0.5");
		Assert.Contains("active False", game.Send("show Canvas/PanelOptions"));
		Assert.Contains("active False", game.Send("show Canvas/PanelBottom"));
		// Back from the main options page closes the options entirely.
		game.Send("tap Canvas/PanelTop/ButtonOptions", "tap Canvas/PanelBottom/ButtonBack", "wait 0.5");
		Assert.Contains("active False", game.Send("show Canvas/PanelOptions"));
		// Once the options are closed, no button is left disabled.
		Assert.DoesNotContain("(disabled)", game.Screen());
	}

	[Fact]
	public void EscapeAsksAndQuittingOrPausingSaves()
	{
		// The saved score of 42 shows that quitting keeps the values the game itself never
		// changed.
		string folder = Game.SaveData(score: 42f);
		using Game game = new Game(folder);
		Assert.Contains("Canvas/PanelQuestion/Question: Are you sure you want to quit the game?", game.Send("key Escape", "screen"));
		Assert.Contains("active False", game.Send("tap Canvas/PanelQuestion/ButtonNo", "wait 0.5", "show Canvas/PanelQuestion"));
		// "pause" saves, so the music value of 0.25 is written before the game quits.
		game.Send("tap Canvas/PanelTop/ButtonOptions", "tap Canvas/PanelOptions/PanelOptionsMain/ButtonGameSettings", "slide Canvas/PanelOptions/PanelGameSettings/SliderMusic 0.25", "pause");
		Assert.Equal("0.25", Saved(folder, "Music"));
		game.Send("slide Canvas/PanelOptions/PanelGameSettings/SliderMusic 0.75", "tap Canvas/PanelBottom/ButtonHome", "wait 0.5", "key Escape", "tap Canvas/PanelQuestion/ButtonYes");
		// HasExited waits up to ten seconds for the process to end after Yes.
		Assert.True(game.HasExited);
		Assert.Equal("0.75", Saved(folder, "Music"));
		Assert.Equal("42", Saved(folder, "Score"));
	}

	/// <summary>
	/// A value of Main.dat, read back through Data.Load.
	/// </summary>
	public static string Saved(string folder, string name)
	{
		// Data.Load reads from the static mPathLoad, so the path is set first; the assert makes a
		// missing or unreadable file fail here.
		Data.mPathLoad = folder;
		Assert.True(Data.Load("Main.dat"));
		return Data.mGroups.SelectMany(g => g.mItems).First(i => i.GetName() == name).GetString(0);
	}

	[Fact]
	public void TutorialRunsFromWelcomeToItsEndOnceOnly()
	{
		// A fresh folder has no Main.dat, so the tutorial starts.
		string folder = Game.NewFolder();
		using (Game game = new Game(folder))
		{
			List<string> texts = new List<string>();
			foreach (string command in mTutorial)
			{
				// The screen is read after every command, and repeats in a row collapse, so each
				// tutorial text is recorded once in the order it appeared.
				foreach (Match m in Regex.Matches(game.Send(command, "screen"), "Canvas/PanelTutorial/Info: (.*)"))
				{
					if (texts.Count == 0 || texts[texts.Count - 1] != m.Groups[1].Value.TrimEnd())
						texts.Add(m.Groups[1].Value.TrimEnd());
				}
				// Only the highlighted part can be picked while the tutorial points at it.
				if (command == "tap Norroto_Minigra/Body/CM_K_Kolo")
					Assert.DoesNotContain("Canvas/TextDown: Spring", game.Send("tap Norroto_Minigra/Body/CM_K_SprezynaPrzod", "screen"));
			}
			// The twelve texts the tutorial must show, in this order.
			TranslateState[] steps = { TranslateState.TutorialNorrotoWelcome, TranslateState.TutorialNorrotoNorrotoInfo, TranslateState.TutorialNorrotoRepairInfo, TranslateState.TutorialNorrotoUnscrew, TranslateState.TutorialNorrotoDetachOther, TranslateState.TutorialNorrotoUseSpray, TranslateState.TutorialNorrotoEndSpray, TranslateState.TutorialNorrotoDestroyed, TranslateState.TutorialNorrotoAttach, TranslateState.TutorialNorrotoReplace, TranslateState.TutorialNorrotoAttachOthers, TranslateState.TutorialNorrotoEnd };
			Assert.Equal(steps.Select(English), texts);
			Assert.DoesNotContain("PanelTutorial", game.Send("wait 0.5", "screen"));
			game.Close();
		}
		// The game saves the tutorial as done once it ends, which Close waits for.
		Assert.Equal("1", Saved(folder, "Tutorial"));
		using (Game again = new Game(folder))
		{
			// A second game in the same folder skips the tutorial and takes an order at once.
			Assert.DoesNotContain("PanelTutorial", again.Send("wait 2", "screen"));
			Assert.Contains("Canvas/PanelStartOrder/Services/Info: ", again.Send("tap CarM", "screen"));
		}
	}

	[Fact]
	public void NewsTickerShowsTheTipsInTurnForEver()
	{
		LocalizationEnglish.Prepare();
		List<int> seen = new List<int>();
		List<int> before = new List<int>();
		using Game game = new Game(Game.SaveData());
		// Sixteen samples, five seconds apart, leave time to see the tips wrap around.
		for (int i = 0; i < 16; i++)
		{
			List<int> now = new List<int>();
			foreach (Match m in Regex.Matches(game.Send("wait 5", "screen"), "Canvas/PanelTV/Info\\d: (.*)"))
				now.Add(Array.IndexOf(Localization.mText, m.Groups[1].Value.TrimEnd()) - (int)TranslateState.TVNews1 + 1);
			// Only tips that were not shown in the previous sample count, so each tip is recorded
			// when it first appears.
			seen.AddRange(now.Except(before));
			before = now;
		}
		// Six tips in turn, then back to 1 and 2.
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 1, 2 }, seen.Take(8));
	}

	[Fact]
	public void ZSavesAScreenshotWhereTheCodeSays()
	{
		using Game game = new Game(Game.SaveData());
		game.Send("key Z");
		// Path.Combine drops the folder when the second path is rooted on the running system;
		// otherwise it puts that path under the game folder.
		byte[] png = File.ReadAllBytes(Path.Combine(game.mFolder, @"C:\Users\oem\Desktop\zrzut.png"));
		// Only the file's first four bytes are checked against the expected header.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
	}
}
