/*
 * Reads and writes values in an INI file through the Win32 profile functions in kernel32. The file
 * path is held per instance and can be changed through Path. Each call goes straight to the API,
 * and nothing is cached here.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace bot
{
    public class INIManager
    {
        /// <summary>
        /// This is the buffer capacity in characters passed to the API, and it counts the
        /// terminating null. At most 1023 characters of a value come back, and longer values are
        /// cut.
        /// </summary>
        private const int SIZE = 1024; // max value length

        private string path = null;

        public INIManager(string aPath)
        {
            path = aPath;
        }

        public INIManager() : this("") { }

        [DllImport("kernel32")]
        private extern static int GetPrivateProfileString (string section, string key, string def, 
            StringBuilder buffer, int size, string path);

        [DllImport("kernel32")]
        private extern static int WritePrivateProfileString(string section, string key, string str, string path); 

        public string GetPrivateString (string aSection, string aKey)
        {
            StringBuilder buffer = new StringBuilder(SIZE);
            
            // With a null default the API yields an empty string when the key or file is missing.
            // The returned length is ignored.
            GetPrivateProfileString(aSection, aKey, null, buffer, SIZE, path);

            return buffer.ToString();
        }

        /// <summary>
        /// As above, with aDefault returned when the key or file is missing.
        /// </summary>
        public string GetPrivateString(string aSection, string aKey, string aDefault)
        {
            StringBuilder buffer = new StringBuilder(SIZE);
            GetPrivateProfileString(aSection, aKey, aDefault, buffer, SIZE, path);
            return buffer.ToString();
        }

        public void WritePrivateString(string aSection, string aKey, string aValue)
        {
            WritePrivateProfileString(aSection, aKey, aValue, path);
        }

        public string Path
        {
            get { return path; }
            set { path = value; }
        }
    }
}
