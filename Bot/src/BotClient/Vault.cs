using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BotClient {
    /// <summary>
    /// The per-user store under %LOCALAPPDATA%\Bot: each file holds one JSON object encrypted for
    /// the current user. Run lets one section read and write at a time.
    /// </summary>
    internal static class Vault {
        private static readonly SemaphoreSlim gate = new SemaphoreSlim(1, 1);
        private static string Folder => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Bot");

        public static JObject Read(string name) {
            string path = Path.Combine(Folder, name);
            if (!File.Exists(path)) return null;
            byte[] data = ProtectedData.Unprotect(File.ReadAllBytes(path), null, DataProtectionScope.CurrentUser);
            return JObject.Parse(Encoding.UTF8.GetString(data));
        }
        /// <summary>Writes value, or deletes the file when value is null.</summary>
        public static void Write(string name, JObject value) {
            string path = Path.Combine(Folder, name);
            if (value == null) { if (File.Exists(path)) File.Delete(path); return; }
            Directory.CreateDirectory(Folder);
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(value.ToString(Formatting.None)),
                                                null, DataProtectionScope.CurrentUser);
            // Written beside the file first, so a crash never leaves half a file behind.
            string temp = path + ".tmp";
            File.WriteAllBytes(temp, data);
            if (File.Exists(path)) File.Delete(path);
            File.Move(temp, path);
        }
        public static async Task<T> Run<T>(Func<T> section) {
            await gate.WaitAsync();
            try { return await Task.Run(section); }
            finally { gate.Release(); }
        }
        public static Task<JObject> ReadAsync(string name) { return Run(() => Read(name)); }
        public static Task WriteAsync(string name, JObject value) {
            return Run(() => { Write(name, value); return true; });
        }
    }
}
