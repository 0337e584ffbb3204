using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One game as a player runs it: a fresh example process (the game keeps static state), fed
/// commands on standard input. Its folder holds Main.dat and is its working folder.
/// </summary>
sealed class Game : IDisposable
{
	public static readonly string[] mParts = { "CM_K_Kolo", "CM_K_LacznikStabilizatoraPrzod", "CM_K_CzapkaAmortyzatoraA", "CM_K_SprezynaPrzod", "CM_K_Oslona", "CM_K_AmortyzatorPrzodA" };
	public static readonly int[] mScrews = { 4, 2, 3, 0, 0, 2 };
	public static readonly string[] mNames = { "Wheel", "Stabilizer link", "Shock absorber mount", "Spring", "Protection set", "Shock absorber" };
	public const string mDetached = "Canvas/PanelDetached/Items/Viewport/Content/";
	public const string mRed = "(color): RGBA(1.000, 0.000, 0.000, 1.000)";

	readonly Process mProcess;
	readonly BlockingCollection<string> mLines = new BlockingCollection<string>();
	readonly StringBuilder mErrors = new StringBuilder();
	public readonly string mFolder;

	public Game(string folder = null, string lang = "C", ScoreServerProcess server = null)
	{
		mFolder = folder ?? NewFolder();
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "example.dll"))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			WorkingDirectory = mFolder,
			StandardOutputEncoding = Encoding.UTF8
		};
		start.Environment["PERSISTENT_DATA_PATH"] = mFolder;
		start.Environment["LANG"] = lang;
		foreach (string name in new[] { "LC_ALL", "LC_MESSAGES", "https_proxy", "NO_PROXY", "no_proxy", "ALL_PROXY", "all_proxy" })
			start.Environment.Remove(name);
		start.Environment["HTTPS_PROXY"] = server?.mProxy ?? "http://127.0.0.1:9";
		if (server != null)
			start.Environment["SSL_CERT_FILE"] = server.mCertificate;
		mProcess = Process.Start(start);
		mProcess.StandardInput.AutoFlush = true;
		mProcess.OutputDataReceived += (s, e) => { if (e.Data == null) mLines.CompleteAdding(); else mLines.Add(e.Data); };
		mProcess.ErrorDataReceived += (s, e) => { lock (mErrors) mErrors.AppendLine(e.Data); };
		mProcess.BeginOutputReadLine();
		mProcess.BeginErrorReadLine();
	}

	public static string NewFolder()
	{
		string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	/// <summary>
	/// Runs the commands and returns what the game printed meanwhile (a "wait 0" after them marks
	/// the end).
	/// </summary>
	public string Send(params string[] commands)
	{
		foreach (string command in commands)
			mProcess.StandardInput.WriteLine(command);
		mProcess.StandardInput.WriteLine("wait 0");
		StringBuilder output = new StringBuilder();
		while (mLines.TryTake(out string line, TimeSpan.FromSeconds(60)))
		{
			if (line == "> wait 0")
				return output.ToString();
			output.AppendLine(line);
		}
		if (!mLines.IsCompleted)
			throw new TimeoutException("the game stopped answering after: " + output);
		return output.ToString();
	}

	public string Screen()
	{
		return Send("screen");
	}

	/// <summary>
	/// Ends the input, as closing the window does, and returns the rest of the output.
	/// </summary>
	public string Close()
	{
		try
		{
			mProcess.StandardInput.Close();
		}
		catch (IOException)
		{
		}
		Assert.True(mProcess.WaitForExit(60000), "the game did not end");
		mProcess.WaitForExit();
		return string.Join("\n", mLines.GetConsumingEnumerable());
	}

	public bool HasExited { get { return mProcess.WaitForExit(10000); } }

	public string Errors
	{
		get { lock (mErrors) return mErrors.ToString(); }
	}

	/// <summary>
	/// The lines on standard error once there are at least that many (it is read apart from the
	/// output, so it may lag behind), or after ten seconds.
	/// </summary>
	public string[] ErrorLines(int count)
	{
		string[] lines = new string[0];
		for (int i = 0; i < 100 && lines.Length < count; i++)
		{
			lines = Errors.Split('\n', StringSplitOptions.RemoveEmptyEntries);
			if (lines.Length < count)
				System.Threading.Thread.Sleep(100);
		}
		return lines;
	}

	public void Dispose()
	{
		if (!mProcess.HasExited)
			mProcess.Kill(true);
		mProcess.Dispose();
	}

	/// <summary>
	/// Writes Main.dat as the game saves it, through Player.Save.
	/// </summary>
	public static string SaveData(bool tutorial = true, string name = "", string email = "", string country = "", string age = "", float score = 0f, float music = 0.5f, float sound = 0.5f, int quality = 1)
	{
		string folder = NewFolder();
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
		Data.mPathLoad = folder;
		Player.mTutorial = tutorial;
		Player.mName = name;
		Player.mEmail = email;
		Player.mCountry = country;
		Player.mAge = age;
		Player.mScore = score;
		Player.mMusic = music;
		Player.mSound = sound;
		Player.mQuality = quality;
		Player.Save();
		return folder;
	}

	/// <summary>
	/// The path of the row (in the detached or the replace list) that shows that part's name.
	/// </summary>
	public static string Row(string screen, string list, string name)
	{
		Match m = Regex.Match(screen, "^(" + Regex.Escape(list) + "NorrotoItem(#\\d+)?)/Name: " + Regex.Escape(name) + "\r?$", RegexOptions.Multiline);
		Assert.True(m.Success, "no row " + name + " in " + screen);
		return m.Groups[1].Value;
	}

	/// <summary>
	/// Takes the order on the car and starts the repair.
	/// </summary>
	public string StartRepair()
	{
		string order = Send("tap CarM");
		Send("tap Canvas/PanelStartOrder/ButtonOk", "wait 0.5");
		return order;
	}

	/// <summary>
	/// Turns each screw of the part out (ccw) or in (cw), spraying a rusty one first.
	/// </summary>
	public void Screws(string part, int count, string way)
	{
		Send("wait 1");
		for (int i = 1; i <= count; i++)
		{
			string screw = "NorrotoScrew/Units/" + part + "/Screw#" + i;
			if (Send("show NorrotoScrew/Spray").Contains("active True"))
				Send("drag NorrotoScrew/Spray/Uchwyt " + screw + " 2.5");
			Send("spin " + screw + " 6 " + way, "wait 1.5");
		}
	}

	public void Detach(int part)
	{
		Send("tap Norroto_Minigra/Body/" + mParts[part], "tap Canvas/PanelLeft/ButtonRemove");
		Screws(mParts[part], mScrews[part], "ccw");
		Send("wait 1");
	}

	public void DetachAll()
	{
		for (int part = 0; part < mParts.Length; part++)
			Detach(part);
	}

	/// <summary>
	/// Replaces the red part through the replace list; returns its name.
	/// </summary>
	public string ReplaceDamaged()
	{
		string screen = Screen();
		Match red = Regex.Match(screen, "^(" + Regex.Escape(mDetached) + "NorrotoItem(#\\d+)?) " + Regex.Escape(mRed), RegexOptions.Multiline);
		Assert.True(red.Success, "no red row in " + screen);
		string name = Regex.Match(screen, "^" + Regex.Escape(red.Groups[1].Value) + "/Name: (.*?)\r?$", RegexOptions.Multiline).Groups[1].Value;
		screen = Send("tap " + red.Groups[1].Value, "screen");
		Send("tap " + Row(screen, "Canvas/PanelReplace/Items/Panel/", name));
		return name;
	}

	public void Attach(int part)
	{
		Send("tap " + Row(Screen(), mDetached, mNames[part]));
		Screws(mParts[part], mScrews[part], "cw");
		Send("wait 1");
	}

	/// <summary>
	/// A whole repair from the order to PanelEnd.
	/// </summary>
	public void Repair()
	{
		StartRepair();
		DetachAll();
		ReplaceDamaged();
		for (int part = mParts.Length - 1; part >= 0; part--)
			Attach(part);
	}
}

/// <summary>
/// The score server stand-in on a free port of this machine, writing to its own file.
/// </summary>
sealed class ScoreServerProcess : IDisposable
{
	readonly Process mProcess;
	public readonly string mFile = Path.Combine(Game.NewFolder(), "scores.txt");
	public readonly string mProxy;
	public readonly string mCertificate;

	public ScoreServerProcess()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		mProxy = "http://127.0.0.1:" + port;
		mCertificate = Path.Combine(Path.GetDirectoryName(mFile), "scores.example.pem");
		mProcess = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "ScoreServer.dll") + " " + port + " " + mFile) { RedirectStandardOutput = true });
		Assert.StartsWith("Score server on", mProcess.StandardOutput.ReadLine());
	}

	public string[] Scores()
	{
		return File.Exists(mFile) ? File.ReadAllLines(mFile) : new string[0];
	}

	public void Dispose()
	{
		mProcess.Kill(true);
		mProcess.Dispose();
	}
}
