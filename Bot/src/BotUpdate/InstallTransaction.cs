/*
 * Installs a release's files from a staging folder into a target folder, first moving any existing
 * file at the same path into a backup folder. Install checks the staged files, refuses an existing
 * backup folder, copies every listed file, then re-checks the target; on any failure it rolls back
 * and rethrows. Rollback deletes the installed copies and moves the saved originals back, both in
 * reverse order, and sets RecoveryFailed when some step cannot be undone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace BotUpdate {
    public sealed class InstallTransaction {
        private readonly Release release;
        private readonly string staged;
        private readonly string target;
        private readonly string backup;
        /// <summary>
        /// Paths whose earlier file now sits in the backup folder; the next list holds paths that
        /// may have a copy in the target.
        /// </summary>
        private readonly List<string> original = new List<string>();
        private readonly List<string> installed = new List<string>();
        public bool RecoveryFailed { get; private set; }

        public InstallTransaction(Release release, string staged, string target, string backup) {
            this.release = release; this.staged = staged; this.target = target; this.backup = backup;
        }

        private static void Retry(Action action) {
            // Makes up to 25 attempts, 200 ms apart (4.8 s of waiting in all), and retries only
            // IOException; the 25th failure is rethrown.
            for (int attempt = 0; ; attempt++) {
                try { action(); return; }
                catch (IOException) { if (attempt >= 24) throw; Thread.Sleep(200); }
            }
        }

        public void Install() {
            release.VerifyFolder(staged);
            Release.NoLinks(target); Release.NoLinks(backup);
            // Refusing an existing backup folder keeps the backups of an earlier unfinished
            // install from being overwritten.
            if (Directory.Exists(backup)) throw new UpdateFailure("A recovery folder already exists.");
            Directory.CreateDirectory(backup);
            try {
                foreach (ReleaseFile file in release.Files) {
                    string destination = Release.In(target, file.Path);
                    string saved = Release.In(backup, file.Path);
                    Directory.CreateDirectory(Path.GetDirectoryName(destination));
                    Directory.CreateDirectory(Path.GetDirectoryName(saved));
                    if (File.Exists(destination)) {
                        Retry(() => File.Move(destination, saved));
                        original.Add(file.Path);
                    }
                    // Recorded before the copy, so a copy that fails partway is still deleted by
                    // Rollback.
                    installed.Add(file.Path);
                    // Overwrite is false: the old file was just moved away, so a file that appears
                    // here in the meantime makes the copy fail instead of being replaced.
                    Retry(() => File.Copy(Release.In(staged, file.Path), destination, false));
                }
                // Re-hashes every file in the target after copying, so a file that changed since
                // staging triggers the rollback.
                release.VerifyFolder(target);
            } catch {
                Rollback();
                throw;
            }
        }

        public void Rollback() {
            Exception failure = null;
            // Installed copies are removed first, so each move back finds its destination free.
            for (int index = installed.Count - 1; index >= 0; index--) {
                string destination = Release.In(target, installed[index]);
                try { if (File.Exists(destination)) Retry(() => File.Delete(destination)); installed.RemoveAt(index); } catch (Exception exception) { failure = exception; }
            }
            for (int index = original.Count - 1; index >= 0; index--) {
                string name = original[index];
                try { Retry(() => File.Move(Release.In(backup, name), Release.In(target, name))); original.RemoveAt(index); } catch (Exception exception) { failure = exception; }
            }
            if (failure != null) {
                RecoveryFailed = true;
                throw new UpdateFailure("Automatic recovery could not finish. Your previous files are in: " + backup);
            }
            // Each undone step leaves its list at once, so a failed Rollback called again repeats
            // only the steps that are left and never deletes a file it has already put back.
            installed.Clear(); original.Clear();
        }
    }
}
