/*
 * Installs a verified release into a target folder so it can be undone: each existing file is
 * moved into a backup folder before the staged copy is written, and the target is hashed again at
 * the end. Two lists record what was moved and what was written. Rollback walks both lists
 * backwards and can be called again after it fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace BotUpdate
{
	public sealed class InstallTransaction
	{
		private readonly Release release;
		private readonly string staged;
		private readonly string target;
		private readonly string backup;
		private readonly List<string> original = new List<string>();
		/// <summary>
		/// A path is added before its copy starts, so a half-written file is also removed on
		/// rollback.
		/// </summary>
		private readonly List<string> installed = new List<string>();
		public bool RecoveryFailed { get; private set; }

		public InstallTransaction(Release release, string staged, string target, string backup)
		{
			this.release = release;
			this.staged = staged;
			this.target = target;
			this.backup = backup;
		}

		/// <summary>
		/// Tries up to 25 times with a 200 ms pause after each IOException, so a file briefly held
		/// open does not fail the step; the 25th failure is rethrown.
		/// </summary>
		private static void Retry(Action action)
		{
			for (int i = 0; ; i++)
			{
				try { action(); return; }
				catch (IOException) { if (i >= 24) throw; Thread.Sleep(200); }
			}
		}

		public void Install()
		{
			release.VerifyFolder(staged); Release.NoLinks(target); Release.NoLinks(backup);
			// A leftover backup folder may hold the only copy of earlier files, so the install is
			// refused rather than mixing into it.
			if (Directory.Exists(backup)) throw new UpdateFailure("A recovery folder already exists.");
			Directory.CreateDirectory(backup);
			try
			{
				foreach (ReleaseFile file in release.Files)
				{
					string destination = Release.In(target, file.Path), saved = Release.In(backup, file.Path);
					Directory.CreateDirectory(Path.GetDirectoryName(destination)); Directory.CreateDirectory(Path.GetDirectoryName(saved));
					if (File.Exists(destination)) { Retry(delegate { File.Move(destination, saved); }); original.Add(file.Path); }
					// Copy does not overwrite, so a file that reappears at the destination makes
					// the install fail instead of being replaced.
					installed.Add(file.Path); Retry(delegate { File.Copy(Release.In(staged, file.Path), destination, false); });
				}
				release.VerifyFolder(target);
			}
			catch { Rollback(); throw; }
		}

		public void Rollback()
		{
			Exception failure = null;
			// A file that cannot be deleted stays in its list and the loop continues, keeping only
			// the last error.
			for (int i = installed.Count - 1; i >= 0; i--)
			{
				string destination = Release.In(target, installed[i]);
				try { if (File.Exists(destination)) Retry(delegate { File.Delete(destination); }); installed.RemoveAt(i); }
				catch (Exception ex) { failure = ex; }
			}
			for (int i = original.Count - 1; i >= 0; i--)
			{
				string relative = original[i];
				try { Retry(delegate { File.Move(Release.In(backup, relative), Release.In(target, relative)); }); original.RemoveAt(i); }
				catch (Exception ex) { failure = ex; }
			}
			// RecoveryFailed tells the caller that the target may hold a mix of old and new files.
			if (failure != null) { RecoveryFailed = true; throw new UpdateFailure("Automatic recovery could not finish. Your previous files are in: " + backup); }
			// Each undone step leaves its list at once, so a failed rollback tried again repeats only
			// the steps that are left and never deletes a file it has already put back.
			installed.Clear(); original.Clear();
		}
	}

	public sealed class UpdateFailure : Exception { public UpdateFailure(string message) : base(message) { } }
}
