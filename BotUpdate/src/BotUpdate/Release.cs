/*
 * Reads a signed release manifest, checks every field against fixed limits, and uses the resulting
 * file list to extract and verify a downloaded archive. Read checks the RSA signature before it
 * trusts any metadata. Extract checks the whole archive, then each entry's path, size and hash.
 * VerifyFolder hashes a folder again against the same list. Every path is built through In, which
 * validates the relative name and refuses linked folders.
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

namespace BotUpdate
{
	public sealed class Release
	{
		public const string Site = "https://updates.example";
		public string Version, Url, Hash, Notes, Envelope; public long Size;
		public List<ReleaseFile> Files = new List<ReleaseFile>();
		/// <summary>
		/// Only three groups of one to four digits are accepted, and revision is set to 0, so
		/// "2.1.0" compares as a four-part version with a zero last part.
		/// </summary>
		public static Version ParseVersion(string value) { if (!Regex.IsMatch(value ?? "", @"^\d{1,4}\.\d{1,4}\.\d{1,4}$")) throw new UpdateFailure("Invalid release version."); Version v = System.Version.Parse(value); return new Version(v.Major, v.Minor, v.Build, 0); }

		public static Release Read(string envelope)
		{
			try
			{
				if (envelope.Length > 131072) throw new UpdateFailure("Release information is too large.");
				// The signature covers the raw payload bytes, so the JSON inside is parsed only
				// after it verifies.
				JObject env = JObject.Parse(envelope); byte[] payload = Convert.FromBase64String((string)env["payload"]), signature = Convert.FromBase64String((string)env["signature"]);
				using (RSA key = RSA.Create())
				{
					key.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(ReleaseKey.Modulus), Exponent = Convert.FromBase64String(ReleaseKey.Exponent) });
					// RSA PKCS#1 v1.5 with SHA-256 against the public key held in ReleaseKey.
					if (!key.VerifyData(payload, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)) throw new UpdateFailure("This update could not be verified. Nothing was installed.");
				}
				JObject metadata = JObject.Parse(Encoding.UTF8.GetString(payload));
				if ((int?)metadata["schema"] != 1) throw new UpdateFailure("Unsupported release format.");
				Release r = new Release { Version = (string)metadata["version"], Url = (string)metadata["url"], Hash = (string)metadata["sha256"], Size = (long)metadata["size"], Notes = (string)metadata["notes"] ?? "", Envelope = envelope };
				// The address must equal the one built from the version, so a signed manifest
				// cannot name another download.
				ParseVersion(r.Version); if (r.Url != Site + "/Bot-Windows-" + r.Version + "-update.zip") throw new UpdateFailure("Unexpected update address.");
				// The hash must be 64 lowercase hex digits, the archive 1 byte to 32 MiB, and the
				// notes at most 4000 characters.
				if (!Regex.IsMatch(r.Hash ?? "", "^[a-f0-9]{64}$") || r.Size < 1 || r.Size > 33554432 || r.Notes.Length > 4000) throw new UpdateFailure("Invalid update information.");
				// Duplicates are found case-insensitively, as Windows treats paths, so "a.txt" and
				// "A.TXT" count as the same file.
				HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase); long total = 0;
				foreach (JToken item in (JArray)metadata["files"])
				{
					ReleaseFile f = new ReleaseFile { Path = (string)item["path"], Hash = (string)item["sha256"], Size = (long)item["size"] };
					ValidatePath(f.Path);
					if (!seen.Add(f.Path) || !Regex.IsMatch(f.Hash ?? "", "^[a-f0-9]{64}$") || f.Size < 0 || f.Size > 33554432) throw new UpdateFailure("Invalid release file.");
					r.Files.Add(f); total += f.Size;
				}
				// At most 100 files totalling no more than 100 MiB, and both required executables
				// must be listed.
				if (r.Files.Count > 100 || total > 104857600 || !seen.Contains("Bot.exe") || !seen.Contains("Bot.Update.exe")) throw new UpdateFailure("Incomplete update.");
				return r;
			}
			catch (UpdateFailure) { throw; }
			catch (Exception) { throw new UpdateFailure("The update information is invalid. Try checking again later."); }
		}
		public static void ValidatePath(string path)
		{
			// Segments use only letters, digits, underscore, dot and hyphen, joined by single
			// forward slashes, so there are no drive letters, backslashes or leading slashes.
			if (string.IsNullOrEmpty(path) || path.Length > 200 || !Regex.IsMatch(path, @"^[A-Za-z0-9_.-]+(?:/[A-Za-z0-9_.-]+)*$")) throw new UpdateFailure("Unsafe update file path.");
			// Also rejects "." and "..", trailing dots, and device names whatever their extension:
			// "nul.txt" gives the base "NUL".
			foreach (string part in path.Split('/')) { string baseName = part.Split('.')[0].ToUpperInvariant(); if (part == "." || part == ".." || part.EndsWith(".") || new string[] { "CON", "PRN", "AUX", "NUL" }.Contains(baseName) || Regex.IsMatch(baseName, @"^(COM|LPT)[0-9]$")) throw new UpdateFailure("Unsafe update file path."); }
		}
		/// <summary>
		/// Gives lowercase hex without dashes, the same form the manifest hashes must have.
		/// </summary>
		public static string FileHash(string path) { using (SHA256 sha = SHA256.Create()) using (FileStream stream = File.OpenRead(path)) return BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", "").ToLowerInvariant(); }
		/// <summary>
		/// Walks from the full path up to the root and fails on any existing file or folder that is
		/// a reparse point; parts that do not exist yet are skipped.
		/// </summary>
		public static void NoLinks(string path) { DirectoryInfo d = new DirectoryInfo(Path.GetFullPath(path)); while (d != null) { if (d.Exists || File.Exists(d.FullName)) if ((File.GetAttributes(d.FullName) & FileAttributes.ReparsePoint) != 0) throw new UpdateFailure("Updating through a linked folder is not supported."); d = d.Parent; } }
		public static string In(string root, string relative) { ValidatePath(relative); string p = Path.Combine(root, relative.Replace('/', Path.DirectorySeparatorChar)); NoLinks(p); return p; }
		public void Extract(string archive, string destination)
		{
			// The whole archive must match the signed size and hash before it is opened.
			if (new FileInfo(archive).Length != Size || FileHash(archive) != Hash) throw new UpdateFailure("The download is incomplete or changed. Nothing was installed.");
			if (Directory.Exists(destination)) throw new UpdateFailure("Update staging folder already exists.");
			NoLinks(destination); Directory.CreateDirectory(destination);
			try
			{
				using (ZipArchive zip = ZipFile.OpenRead(archive))
				{
					// An equal count, together with unique names that each match a listed path,
					// means the archive holds exactly the listed files.
					if (zip.Entries.Count != Files.Count) throw new UpdateFailure("Unexpected files in the update.");
					HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
					foreach (ZipArchiveEntry entry in zip.Entries)
					{
						ValidatePath(entry.FullName); ReleaseFile f = Files.FirstOrDefault(x => x.Path == entry.FullName);
						// The upper 16 bits of the external attributes hold a Unix mode, and file
						// type 0xA000 marks a symbolic link.
						if (f == null || !names.Add(entry.FullName) || entry.Length != f.Size || ((entry.ExternalAttributes >> 16) & 0xF000) == 0xA000) throw new UpdateFailure("Unexpected update file.");
						string output = In(destination, f.Path); Directory.CreateDirectory(Path.GetDirectoryName(output));
						// Bytes are counted during the copy, in case the data exceeds the declared
						// length. CreateNew refuses an existing file, and Flush(true) reaches the
						// disk before the hash is taken.
						using (Stream input = entry.Open()) using (FileStream outputStream = new FileStream(output, FileMode.CreateNew, FileAccess.Write)) { byte[] buffer = new byte[65536]; long copied = 0; int read; while ((read = input.Read(buffer, 0, buffer.Length)) > 0) { copied += read; if (copied > f.Size) throw new UpdateFailure("Update file is too large."); outputStream.Write(buffer, 0, read); } outputStream.Flush(true); }
						if (FileHash(output) != f.Hash) throw new UpdateFailure("An update file could not be verified.");
					}
				}
			}
			catch { Directory.Delete(destination, true); throw; }
		}
		/// <summary>
		/// Files in the folder that are not listed are not checked.
		/// </summary>
		public void VerifyFolder(string folder) { foreach (ReleaseFile f in Files) { string p = In(folder, f.Path); if (!File.Exists(p) || new FileInfo(p).Length != f.Size || FileHash(p) != f.Hash) throw new UpdateFailure("The staged update changed. Please download it again."); } }
	}
	public sealed class ReleaseFile { public string Path, Hash; public long Size; }
	internal static class ReleaseKey
	{
		public const string Modulus = "4vd5qmGatASlm0N44j+NAvyh00IuLJyqJ34RpfuAJP6S6+TgYdZO1ukITJojRph30AX4wpy6U93GLGsMBbhctMay+dMzj1RhOqY4Cq6BN18KtSd+IxAdYZVwdkVr6eDhZp+sJNqVoZRKISQTLK1NV4i+kA9aNDdVMSGqZSPA6bwAanRec1pre5WntscvuN9GQz1NSFfpZ2KHwANwKitc2PQyuwGdRXb922YwPvrGczxTrWg/05Qk1FGHvinwnh4G/ixtc86iW0QVjLw7lurJqlgSCQHQtumTBijv7EJrmgFRKNzO5rM98GNCh0/zhbOeTMPAVOZl1xH+4RPBg/dTtI/Aery9Z3JR+19L+vSOpwlEyHWHAIhpldomn9OTUtB7POCHkuXFiPtN4amI6EZ3ahpYF63BFzwVLs6kiH5Gn0GX6RriED8eSyNwNZKmlV/8JHtWk4fuOJ+EozUXj/o39SMapbMJMIkJ2xEvN/eNvqEKCWAhidan6kEFq2Qmhc/T";
		public const string Exponent = "AQAB";
	}
}
