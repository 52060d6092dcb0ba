/*
 * Holds shared folder helpers plus direct tests of Release's static checks: version parsing, path
 * validation, joining a path under a root, and verifying a folder against the file list. Folder,
 * Write and Describe are reused by the other update test classes through a static using. The
 * assembly attribute makes all tests here run one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BotUpdate.Tests {
    /// <summary>The helper's own copy of the release checks that it installs with.</summary>
    public class ReleaseTests {
        internal static string Folder() {
            // Callers delete the folder themselves when they are done.
            string folder = Path.Combine(Path.GetTempPath(), "bot-update-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
        internal static void Write(string root, string relative, string text) {
            string path = Path.Combine(root, relative);
            // Parent folders are created first, so a nested name such as lib/a.dll needs a single
            // call.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }
        /// <summary>A release that lists the given files as they are in folder.</summary>
        internal static Release Describe(string folder, params string[] paths) {
            Release release = new Release();
            foreach (string path in paths) {
                string file = Path.Combine(folder, path);
                // Hash and size are taken from the file as it is now, so a later edit makes the
                // release disagree with the folder.
                release.Files.Add(new ReleaseFile { Path = path, Hash = Release.FileHash(file), Size = new FileInfo(file).Length });
            }
            return release;
        }

        [Theory]
        [InlineData("2.10.3", "2.10.3.0")]
        [InlineData("0.0.9999", "0.0.9999.0")]
        [InlineData("1.2", null)]
        [InlineData("1.2.3.4", null)]
        [InlineData("12345.0.0", null)]
        [InlineData("1.2.x", null)]
        [InlineData("1.2.3 ", null)]
        [InlineData(null, null)]
        public void ParseVersionTakesExactlyThreeShortNumbers(string value, string expected) {
            // An accepted value comes back as a four-part Version with 0 appended, for example
            // 2.10.3 becomes 2.10.3.0. A part of 12345 is rejected while 9999 passes.
            if (expected != null) Assert.Equal(Version.Parse(expected), Release.ParseVersion(value));
            else Assert.Equal("Invalid release version.", Assert.Throws<UpdateFailure>(() => Release.ParseVersion(value)).Message);
        }

        [Theory]
        [InlineData("Bot.exe", true)]
        [InlineData("lib/x64/native_1-a.dll", true)]
        [InlineData("", false)]
        [InlineData("../Bot.exe", false)]
        [InlineData("lib/./a.dll", false)]
        [InlineData("lib//a.dll", false)]
        [InlineData("/etc/passwd", false)]
        [InlineData("lib\\a.dll", false)]
        [InlineData("C:/Windows/a.dll", false)]
        [InlineData("lib/a.", false)]
        [InlineData("con", false)]
        [InlineData("lib/NUL.txt", false)]
        [InlineData("COM1", false)]
        [InlineData("lpt9.log", false)]
        [InlineData("a b.dll", false)]
        public void ValidatePathAllowsOnlyPlainRelativeNames(string path, bool safe) {
            // A valid path simply returns. Every rejection, whether from traversal, a backslash, a
            // drive, a trailing dot, a space or a device name, uses the same message.
            if (safe) Release.ValidatePath(path);
            else Assert.Equal("Unsafe update file path.", Assert.Throws<UpdateFailure>(() => Release.ValidatePath(path)).Message);
        }

        [Fact]
        public void InJoinsOnlySafePathsOutsideLinks() {
            string root = Folder();
            Assert.Equal(Path.Combine(root, "lib", "a.dll"), Release.In(root, "lib/a.dll"));
            Assert.Throws<UpdateFailure>(() => Release.In(root, "lib/../../a.dll"));
            Directory.CreateDirectory(Path.Combine(root, "real"));
            // The link is made with the ln command, so this test needs ln on the path.
            Process.Start(new ProcessStartInfo("ln", "-s real \"" + Path.Combine(root, "linked") + "\"") { UseShellExecute = false, WorkingDirectory = root }).WaitForExit();
            Assert.Equal("Updating through a linked folder is not supported.", Assert.Throws<UpdateFailure>(() => Release.In(root, "linked/a.dll")).Message);
            Directory.Delete(root, true);
        }

        [Fact]
        public void VerifyFolderNeedsEveryListedFileUnchanged() {
            string root = Folder();
            Write(root, "Bot.exe", "app"); Write(root, "lib/a.dll", "library"); Write(root, "other.txt", "not listed");
            Release release = Describe(root, "Bot.exe", "lib/a.dll");
            release.VerifyFolder(root);
            // The content keeps its length with one letter changed, so only the hash catches it.
            // The deletion after it must fail too, while the unlisted other.txt never matters.
            Write(root, "lib/a.dll", "librarz");
            Assert.Equal("The staged update changed. Please download it again.", Assert.Throws<UpdateFailure>(() => release.VerifyFolder(root)).Message);
            File.Delete(Path.Combine(root, "lib", "a.dll"));
            Assert.Throws<UpdateFailure>(() => release.VerifyFolder(root));
            Directory.Delete(root, true);
        }
    }
}
