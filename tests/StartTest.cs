using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

/// <summary>
/// The start: logos, the loading screen and the main screen's top bar, and the save on quit.
/// </summary>
public class StartTest
{
	const string ToMain = "wait 1\ntap 400 240\nwait 1.5\ntap 400 240\nwait 2\nscreen\ntap 400 400\nwait 1\nscreen\nquit\n";

	/// <summary>
	/// Runs the host on a fresh save folder holding the given Main.dat and returns what it printed.
	/// </summary>
	public static string RunHost(string script, string mainDat, string lang, out string save, params string[] files)
	{
		save = Path.Combine(Path.GetTempPath(), "farm-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(save);
		if (mainDat != null) File.WriteAllText(Path.Combine(save, "Main.dat"), mainDat + "\n");
		// More save files: a name, then its content.
		for (int n = 0; n + 1 < files.Length; n += 2)
			File.WriteAllText(Path.Combine(save, files[n]), files[n + 1] + "\n");
		return RunHost(script, save, lang);
	}

	/// <summary>
	/// Runs the host on an existing save folder, as a restart does.
	/// </summary>
	public static string RunHost(string script, string save, string lang)
	{
		ProcessStartInfo info = new ProcessStartInfo("dotnet", "Host.dll --save " + save + " --seed 1");
		info.WorkingDirectory = AppContext.BaseDirectory;
		info.RedirectStandardInput = true;
		info.RedirectStandardOutput = true;
		info.RedirectStandardError = true;
		info.Environment["LANG"] = lang;
		info.Environment.Remove("LC_ALL");
		info.Environment.Remove("LC_MESSAGES");
		using (Process host = Process.Start(info))
		{
			// A script exception is logged to standard error, and play goes on as in Unity.
			StringBuilder errors = new StringBuilder();
			host.ErrorDataReceived += (sender, e) => { lock (errors) errors.AppendLine(e.Data); };
			host.BeginErrorReadLine();
			host.StandardInput.Write(script);
			host.StandardInput.Close();
			string output = host.StandardOutput.ReadToEnd();
			Assert.True(host.WaitForExit(60000));
			Assert.Equal(0, host.ExitCode);
			host.WaitForExit();
			Assert.DoesNotContain("Exception", errors.ToString());
			return output;
		}
	}

	[Fact]
	public void ReturningPlayerReachesMainScreenAndQuitSaves()
	{
		string save;
		string output = RunHost(ToMain, "|Main^Cash:1234:56^Player:3:40^Workshop:2:4", "en_US.UTF-8", out save);

		Assert.Contains("text \"Tap anywhere to continue\"", output);
		Assert.Contains("image Games 0 ", output);
		string main = output.Substring(output.LastIndexOf("text \"Tap anywhere to continue\""));
		Assert.Contains("text \"$1.234\"", main);
		Assert.Contains("text \"56\"", main);
		Assert.Contains("text \"3\"", main);
		Assert.Contains("text \"40/150\"", main);
		Assert.Contains("text \"2\"", main);
		Assert.Contains("text \"4/10\"", main);
		Assert.Contains("image MainMenu 27 ", main);

		string saved = File.ReadAllText(Path.Combine(save, "Main.dat"));
		Assert.Contains("^Cash:1234:56^Player:3:40^Workshop:2:4", saved);
	}

	[Fact]
	public void AnEmptySaveFileLoadsAsNone()
	{
		// A save cut short leaves an empty file behind.
		string save = Path.Combine(Path.GetTempPath(), "farm-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(save);
		File.WriteAllText(Path.Combine(save, "Main.dat"), "|Main^Cash:1234:56^Player:3:40^Workshop:2:4\n");
		File.WriteAllText(Path.Combine(save, "Stats.dat"), "");
		Assert.Contains("text \"$1.234\"", RunHost(ToMain, save, "en_US.UTF-8"));
	}

	[Fact]
	public void LoadingTextFollowsTheDeviceLanguage()
	{
		string save;
		string output = RunHost(ToMain, null, "pl_PL.UTF-8", out save);
		Assert.Contains("text \"Dotknij gdziekolwiek, aby kontynuować\"", output);
		Assert.False(File.Exists(Path.Combine(save, "Main.dat")));
	}
}
