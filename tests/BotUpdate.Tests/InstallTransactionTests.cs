/*
 * Exercises InstallTransaction on temp folders. Staged holds the new files, target the installed
 * ones, and backup receives what Install replaces so that Rollback can restore target. The tests
 * cover a full install followed by a rollback, and a copy that fails partway and must leave target
 * exactly as it was. They also cover a rollback that fails once and then completes when tried
 * again.
 */
using System.IO;
using System.Linq;
using Xunit;
using static BotUpdate.Tests.ReleaseTests;

namespace BotUpdate.Tests {
    public class InstallTransactionTests {
        [Fact]
        public void InstallKeepsABackupThatRollbackPutsBack() {
            string root = Folder(), staged = Path.Combine(root, "new"), target = Path.Combine(root, "target"), backup = Path.Combine(root, "previous");
            Write(staged, "Bot.exe", "new app"); Write(staged, "lib/extra.dll", "extra");
            Write(target, "Bot.exe", "old app"); Write(target, "settings.txt", "mine");
            // Describe lists both staged files with their current hashes and sizes. settings.txt
            // is not listed, so install and rollback must leave it alone.
            Release release = Describe(staged, "Bot.exe", "lib/extra.dll");
            InstallTransaction install = new InstallTransaction(release, staged, target, backup);
            install.Install();
            Assert.Equal("new app", File.ReadAllText(Path.Combine(target, "Bot.exe")));
            Assert.Equal("extra", File.ReadAllText(Path.Combine(target, "lib", "extra.dll")));
            Assert.Equal("old app", File.ReadAllText(Path.Combine(backup, "Bot.exe")));
            install.Rollback();
            Assert.Equal("old app", File.ReadAllText(Path.Combine(target, "Bot.exe")));
            // Rollback also removes a file the release added, not just files it replaced.
            Assert.False(File.Exists(Path.Combine(target, "lib", "extra.dll")));
            Assert.Equal("mine", File.ReadAllText(Path.Combine(target, "settings.txt")));
            Assert.False(install.RecoveryFailed);
            // The backup folder left behind may hold the only copy of earlier files.
            Assert.Equal("A recovery folder already exists.", Assert.Throws<UpdateFailure>(() => new InstallTransaction(release, staged, target, backup).Install()).Message);
            Directory.Delete(root, true);
        }

        [Fact]
        public void AFailedCopyRollsBackToTheTargetAsItWas() {
            string root = Folder(), staged = Path.Combine(root, "new"), target = Path.Combine(root, "target"), backup = Path.Combine(root, "previous");
            Write(staged, "Bot.exe", "new app"); Write(staged, "data.bin", "data");
            Write(target, "Bot.exe", "old app");
            // A folder where the second file goes, holding a file of that name (Mono copies into
            // such a folder): its copy fails after Bot.exe was replaced.
            Write(target, "data.bin/data.bin", "mine");
            // The listing holds every path and file text. It must match after the failure, so the
            // already replaced Bot.exe was put back and nothing new remains.
            string before = Listing(target);
            System.Exception failure = Assert.ThrowsAny<System.Exception>(() => new InstallTransaction(Describe(staged, "Bot.exe", "data.bin"), staged, target, backup).Install());
            // Not a check's failure: the checks throw UpdateFailure.
            Assert.IsNotType<UpdateFailure>(failure);
            Assert.Equal(before, Listing(target));
            // Once the failure is undone, backup keeps no copy of Bot.exe.
            Assert.False(File.Exists(Path.Combine(backup, "Bot.exe")));
            Directory.Delete(root, true);
        }
        [Fact]
        public void ARollbackTriedAgainKeepsWhatTheFirstPutBack() {
            string root = Folder(), staged = Path.Combine(root, "new"), target = Path.Combine(root, "target"), backup = Path.Combine(root, "previous");
            Write(staged, "Bot.exe", "new app"); Write(staged, "lib.dll", "new lib");
            Write(target, "Bot.exe", "old app"); Write(target, "lib.dll", "old lib");
            InstallTransaction install = new InstallTransaction(Describe(staged, "Bot.exe", "lib.dll"), staged, target, backup);
            install.Install();
            // The saved lib.dll can't be moved back (as if locked) during the first try.
            File.Move(Path.Combine(backup, "lib.dll"), Path.Combine(root, "held"));
            Assert.Throws<UpdateFailure>(() => install.Rollback());
            // The second Rollback below must restore lib.dll without disturbing Bot.exe, which the
            // first try had already put back.
            Assert.True(install.RecoveryFailed);
            File.Move(Path.Combine(root, "held"), Path.Combine(backup, "lib.dll"));
            install.Rollback();
            Assert.Equal("old app", File.ReadAllText(Path.Combine(target, "Bot.exe")));
            Assert.Equal("old lib", File.ReadAllText(Path.Combine(target, "lib.dll")));
            Directory.Delete(root, true);
        }
        /// <summary>Every folder and file under folder, with each file's text.</summary>
        private static string Listing(string folder) {
            // Paths are sorted and cut to their part below folder. Folders end in a slash and
            // files are followed by their text, so any added, removed or edited entry changes the
            // string.
            return string.Join("\n", Directory.GetFileSystemEntries(folder, "*", SearchOption.AllDirectories).OrderBy(path => path)
                .Select(path => path.Substring(folder.Length) + (File.Exists(path) ? " " + File.ReadAllText(path) : "/")));
        }
    }
}
