/*
 * Describes one update release and checks it at every stage. Read verifies an RSA SHA-256
 * signature over a JSON payload, then validates the version, download address, archive hash and
 * size, and the per-file list. Extract checks the downloaded archive against that hash and size
 * and unpacks exactly the listed entries into a new staging folder, hashing each one. VerifyFolder
 * re-checks a folder against the file list. The path helpers reject names that are unsafe on
 * Windows and any path that passes through a reparse point.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BotUpdate {
    public sealed class UpdateFailure : Exception {
        public UpdateFailure(string message) : base(message) {}
    }

    /// <summary>
    /// One listed file: a relative path with '/' separators, its lowercase hex SHA-256 and its
    /// exact byte length.
    /// </summary>
    public sealed class ReleaseFile {
        public string Path;
        public string Hash;
        public long Size;
    }

    public sealed class Release {
        public const string Site = "https://updates.example";
        private const string PublicKey = "4vd5qmGatASlm0N44j+NAvyh00IuLJyqJ34RpfuAJP6S6+TgYdZO1ukITJojRph30AX4wpy6U93GLGsMBbhctMay+dMzj1RhOqY4Cq6BN18KtSd+IxAdYZVwdkVr6eDhZp+sJNqVoZRKISQTLK1NV4i+kA9aNDdVMSGqZSPA6bwAanRec1pre5WntscvuN9GQz1NSFfpZ2KHwANwKitc2PQyuwGdRXb922YwPvrGczxTrWg/05Qk1FGHvinwnh4G/ixtc86iW0QVjLw7lurJqlgSCQHQtumTBijv7EJrmgFRKNzO5rM98GNCh0/zhbOeTMPAVOZl1xH+4RPBg/dTtI/Aery9Z3JR+19L+vSOpwlEyHWHAIhpldomn9OTUtB7POCHkuXFiPtN4amI6EZ3ahpYF63BFzwVLs6kiH5Gn0GX6RriED8eSyNwNZKmlV/8JHtWk4fuOJ+EozUXj/o39SMapbMJMIkJ2xEvN/eNvqEKCWAhidan6kEFq2Qmhc/T";
        public string Version;
        public string Url;
        public string Hash;
        public string Notes;
        public string Envelope;
        public long Size;
        public List<ReleaseFile> Files = new List<ReleaseFile>();

        public static Version ParseVersion(string value) {
            if (!Regex.IsMatch(value ?? "", @"^\d{1,4}\.\d{1,4}\.\d{1,4}$")) throw new UpdateFailure("Invalid release version.");
            Version version = System.Version.Parse(value);
            return new Version(version.Major, version.Minor, version.Build, 0);
        }

        public static Release Read(string envelope) {
            try {
                // Length counts characters and is capped at 131,072 before any parsing.
                if (envelope.Length > 128 * 1024) throw new UpdateFailure("Release information is too large.");
                JObject outer = JObject.Parse(envelope);
                byte[] payload = Convert.FromBase64String((string)outer["payload"]);
                byte[] signature = Convert.FromBase64String((string)outer["signature"]);
                using (RSA rsa = RSA.Create()) {
                    rsa.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(PublicKey), Exponent = Convert.FromBase64String("AQAB") });
                    // Only the exact signed payload bytes pass, and the manifest is parsed only
                    // after this check succeeds.
                    if (!rsa.VerifyData(payload, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)) throw new UpdateFailure("This update could not be verified. Nothing was installed.");
                }
                JObject manifest = JObject.Parse(Encoding.UTF8.GetString(payload));
                // A missing schema casts to null and fails, just like any value other than 1.
                if ((int?)manifest["schema"] != 1) throw new UpdateFailure("Unsupported release format.");
                Release release = new Release { Version = (string)manifest["version"], Url = (string)manifest["url"], Hash = (string)manifest["sha256"], Size = (long)manifest["size"], Notes = (string)manifest["notes"] ?? "", Envelope = envelope };
                ParseVersion(release.Version);
                // The address must equal the one built from the version: version "1.2.3" requires
                // Site followed by "/Bot-Windows-1.2.3-update.zip".
                if (release.Url != Site + "/Bot-Windows-" + release.Version + "-update.zip") throw new UpdateFailure("Unexpected update address.");
                if (!Regex.IsMatch(release.Hash ?? "", "^[a-f0-9]{64}$") || release.Size < 1 || release.Size > 32L * 1024 * 1024 || release.Notes.Length > 4000) throw new UpdateFailure("Invalid update information.");
                // Paths are compared case-insensitively, so "bot.exe" and "Bot.exe" count as
                // duplicates, matching Windows file name rules.
                HashSet<string> paths = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                long total = 0;
                foreach (JToken item in (JArray)manifest["files"]) {
                    ReleaseFile file = new ReleaseFile { Path = (string)item["path"], Hash = (string)item["sha256"], Size = (long)item["size"] };
                    ValidatePath(file.Path);
                    // A listed file may be empty (size 0) but may not exceed 32 MiB.
                    if (!paths.Add(file.Path) || !Regex.IsMatch(file.Hash ?? "", "^[a-f0-9]{64}$") || file.Size < 0 || file.Size > 32L * 1024 * 1024) throw new UpdateFailure("Invalid release file.");
                    release.Files.Add(file); total += file.Size;
                }
                // Allows at most 100 files totalling 100 MiB, and both Bot.exe and Bot.Update.exe
                // must be present, matched case-insensitively.
                if (release.Files.Count > 100 || total > 100L * 1024 * 1024 || !paths.Contains("Bot.exe") || !paths.Contains("Bot.Update.exe")) throw new UpdateFailure("Incomplete update.");
                return release;
            } catch (UpdateFailure) { throw; }
            catch (Exception) { throw new UpdateFailure("The update information is invalid. Try checking again later."); }
        }

        public static void ValidatePath(string path) {
            // Allows only letters, digits, '_', '.' and '-' in segments joined by single slashes,
            // which rules out a leading slash, empty segments, drive letters and backslashes.
            if (string.IsNullOrEmpty(path) || path.Length > 200 || !Regex.IsMatch(path, @"^[A-Za-z0-9_.-]+(?:/[A-Za-z0-9_.-]+)*$")) throw new UpdateFailure("Unsafe update file path.");
            string[] reserved = { "CON", "PRN", "AUX", "NUL" };
            foreach (string part in path.Split('/')) {
                // Only the part before the first dot is compared, so "con.txt" and "lpt1.dll" are
                // refused, as are "." and ".." segments and names ending in a dot.
                string short_name = part.Split('.')[0].ToUpperInvariant();
                if (part == "." || part == ".." || part.EndsWith(".") || reserved.Contains(short_name) || Regex.IsMatch(short_name, @"^(COM|LPT)[0-9]$")) throw new UpdateFailure("Unsafe update file path.");
            }
        }

        public static string FileHash(string path) {
            using (SHA256 sha = SHA256.Create()) using (FileStream file = File.OpenRead(path)) return BitConverter.ToString(sha.ComputeHash(file)).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>
        /// Walks from the full path up to the root and throws if any existing file or folder along
        /// the way is a reparse point; path parts that do not exist yet are skipped.
        /// </summary>
        public static void NoLinks(string path) {
            DirectoryInfo current = new DirectoryInfo(Path.GetFullPath(path));
            while (current != null) {
                if ((current.Exists || File.Exists(current.FullName)) && (File.GetAttributes(current.FullName) & FileAttributes.ReparsePoint) != 0) throw new UpdateFailure("Updating through a linked folder is not supported.");
                current = current.Parent;
            }
        }

        public static string In(string root, string relative) {
            ValidatePath(relative);
            // The path is validated and checked for links on every call, so each file access made
            // through In is guarded.
            string result = Path.Combine(root, relative.Replace('/', Path.DirectorySeparatorChar)); NoLinks(result); return result;
        }

        public void Extract(string archive, string destination) {
            // The size is compared first, so a truncated download fails before the file is hashed.
            if (new FileInfo(archive).Length != Size || FileHash(archive) != Hash) throw new UpdateFailure("The download is incomplete or changed. Nothing was installed.");
            if (Directory.Exists(destination)) throw new UpdateFailure("Update staging folder already exists.");
            NoLinks(destination); Directory.CreateDirectory(destination);
            try {
                using (ZipArchive zip = ZipFile.OpenRead(archive)) {
                    // The counts must match, and since each entry must map to a distinct listed
                    // file, every listed file appears exactly once.
                    if (zip.Entries.Count != Files.Count) throw new UpdateFailure("Unexpected files in the update.");
                    HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    foreach (ZipArchiveEntry entry in zip.Entries) {
                        ValidatePath(entry.FullName);
                        ReleaseFile file = Files.FirstOrDefault(candidate => candidate.Path == entry.FullName);
                        // When the top four bits of the Unix mode in the high 16 bits of
                        // ExternalAttributes equal 0xA000, the entry is a symbolic link and is
                        // refused; the declared length must also equal the manifest size.
                        if (file == null || !seen.Add(entry.FullName) || entry.Length != file.Size || ((entry.ExternalAttributes >> 16) & 0xF000) == 0xA000) throw new UpdateFailure("Unexpected update file.");
                        string output = In(destination, file.Path); Directory.CreateDirectory(Path.GetDirectoryName(output));
                        using (Stream stream = entry.Open()) using (FileStream target = new FileStream(output, FileMode.CreateNew, FileAccess.Write)) {
                            byte[] buffer = new byte[65536]; long copied = 0; int read = 0;
                            // Counts the bytes actually written and stops once they pass the
                            // manifest size, even if the entry's declared length was smaller.
                            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0) { copied += read; if (copied > file.Size) throw new UpdateFailure("Update file is too large."); target.Write(buffer, 0, read); }
                            // Flush(true) writes the data through to disk before the file is
                            // reopened for hashing.
                            target.Flush(true);
                        }
                        if (FileHash(output) != file.Hash) throw new UpdateFailure("An update file could not be verified.");
                    }
                }
            } catch { Directory.Delete(destination, true); throw; }
        }

        public void VerifyFolder(string folder) {
            // Each listed file must exist with its exact size and hash; extra files in the folder
            // are not examined.
            foreach (ReleaseFile file in Files) { string path = In(folder, file.Path); if (!File.Exists(path) || new FileInfo(path).Length != file.Size || FileHash(path) != file.Hash) throw new UpdateFailure("The staged update changed. Please download it again."); }
        }
    }
}
