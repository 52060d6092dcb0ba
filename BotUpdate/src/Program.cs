/*
 * Runs as a separate updater started from its own staging folder with the path of request.json. It
 * checks the location and the signed manifest, waits for the running app to close, installs
 * through InstallTransaction, and then starts the new executable. It waits for that executable to
 * write a ready marker. If anything fails after the install, the new process is killed, the files
 * are rolled back, and the old app is restarted when recovery succeeds.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BotUpdate;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		Application.EnableVisualStyles();
		string target = null, staging = null;
		InstallTransaction transaction = null;
		Process started = null;
		bool updated = false;
		try
		{
			if (args.Length != 1) throw new UpdateFailure("Open oNyX to install an update.");
			string request = Path.GetFullPath(args[0]);
			staging = Path.GetDirectoryName(request);
			string root = Path.GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Bot", "updates")) + Path.DirectorySeparatorChar;
			// The request must be named request.json, lie in a subfolder of the local app-data
			// updates folder, and that subfolder must be where this program runs from.
			if (!staging.StartsWith(root, StringComparison.OrdinalIgnoreCase) || Path.GetFileName(request) != "request.json" || Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory).TrimEnd(Path.DirectorySeparatorChar) != staging)
				throw new UpdateFailure("Invalid update location.");
			Release.NoLinks(staging);
			JObject job = JObject.Parse(File.ReadAllText(request));
			target = Path.GetFullPath((string)job["target"]); Release.NoLinks(target);
			Release release = Release.Read(File.ReadAllText(Path.Combine(staging, "manifest.json")));
			string exe = Path.Combine(target, "Bot.exe");
			Version current = AssemblyName.GetAssemblyName(exe).Version;
			if (Release.ParseVersion(release.Version) <= new Version(current.Major, current.Minor, current.Build, 0))
				throw new UpdateFailure("This release is not newer than the installed app.");
			release.VerifyFolder(Path.Combine(staging, "new"));
			Process wait = null;
			// An ArgumentException means no process has that id, so the app has already closed.
			try { wait = Process.GetProcessById((int)job["pid"]); }
			catch (ArgumentException) { }
			if (wait != null) using (wait)
			{
				// The wait happens only if the process start time matches the recorded ticks, so
				// an unrelated process reusing the id is ignored.
				try { if (wait.StartTime.ToUniversalTime().Ticks == (long)job["started"] && !wait.WaitForExit(45000)) throw new UpdateFailure("oNyX did not close in time. Close any extra oNyX windows and try again."); }
				catch (InvalidOperationException) { }
			}
			// updated is set only after Install returns. A failed Install has already rolled back,
			// so the catch then only restarts the old app.
			transaction = new InstallTransaction(release, Path.Combine(staging, "new"), target, Path.Combine(staging, "previous")); transaction.Install(); updated = true;
			string handoff = Path.Combine(staging, "ready.json");
			if (File.Exists(handoff)) File.Delete(handoff);
			started = Process.Start(new ProcessStartInfo { FileName = exe, Arguments = "--update-ready \"" + handoff + "\"", WorkingDirectory = target, UseShellExecute = false });
			bool ready = false; Stopwatch stopwatch = Stopwatch.StartNew();
			while (stopwatch.ElapsedMilliseconds < 60000 && !started.HasExited)
			{
				try
				{
					if (File.Exists(handoff))
					{
						JObject marker = JObject.Parse(File.ReadAllText(handoff));
						// The marker must name this release, the started process id and the
						// installed executable path, so a stale file cannot count as ready.
						if ((string)marker["version"] == release.Version && (int?)marker["pid"] == started.Id && Path.GetFullPath((string)marker["path"]) == exe) { ready = true; break; }
					}
				}
				catch (IOException) { }
				catch (JsonException) { }
				System.Threading.Thread.Sleep(200);
			}
			if (!ready) throw new UpdateFailure("The new version could not open. Restoring your previous version.");
			// complete.txt marks a finished folder; the cleanup below keeps the two newest of
			// these.
			File.WriteAllText(Path.Combine(staging, "complete.txt"), release.Version);
			try
			{
				File.Delete(Path.Combine(staging, "release.zip")); Directory.Delete(Path.Combine(staging, "new"), true);
			}
			catch { }
			try
			{
				// Sorted newest first by creation time, so each completed folder after the second
				// is deleted; errors here are ignored.
				DirectoryInfo[] staging_folders = new DirectoryInfo(root).GetDirectories(); Array.Sort(staging_folders, delegate (DirectoryInfo a, DirectoryInfo b) { return b.CreationTimeUtc.CompareTo(a.CreationTimeUtc); });
				int seen = 0; foreach (DirectoryInfo folder in staging_folders) if (File.Exists(Path.Combine(folder.FullName, "complete.txt")) && ++seen > 2) Directory.Delete(folder.FullName, true);
			}
			catch { }
		}
		catch (Exception ex)
		{
			// Before the install finished, the target still holds the old files unless recovery
			// itself failed. After it finished, restore becomes true only if Rollback succeeds,
			// and a recovery error replaces the message.
			bool restore = !updated && !(transaction != null && transaction.RecoveryFailed);
			if (updated)
			{
				try
				{
					if (started != null && !started.HasExited) { started.Kill(); started.WaitForExit(10000); }
					transaction.Rollback(); restore = true;
				}
				catch (Exception recovery) { ex = recovery; }
			}
			if (restore && target != null)
			{
				try { Process.Start(new ProcessStartInfo { FileName = Path.Combine(target, "Bot.exe"), WorkingDirectory = target, UseShellExecute = false }); }
				catch { }
			}
			string message = ex is UpdateFailure ? ex.Message : "The update could not finish. Your previous files have been preserved.";
			if (staging != null) try { File.WriteAllText(Path.Combine(staging, "error.txt"), message); } catch { }
			// When nothing was restored, the message points to the backup folder.
			MessageBox.Show(message + (restore ? "\n\nYour previous version is available." : "\n\nRecovery files: " + Path.Combine(staging ?? "", "previous")), "oNyX update", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
