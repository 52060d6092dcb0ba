using System;
using System.Collections;
using System.IO;

namespace Bot
{
    /// <summary>
    /// The bot's user access list, kept in users.txt beside config.txt, one "name access" line
    /// per user. Names are kept lowercase, as the bot looks them up.
    /// </summary>
    class clsBotdb
    {
        Hashtable users = new Hashtable();

        static string path()
        {
            string rootPath = System.Environment.CurrentDirectory;
            return rootPath.Insert(rootPath.Length, "\\users.txt");
        }

        /// <summary>
        /// Reads the list again, dropping what was held. A missing file is an empty list.
        /// </summary>
        public void load()
        {
            users.Clear();
            if (!File.Exists(path()))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path()))
            {
                string[] bits = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                int access;
                if (bits.Length == 2 && int.TryParse(bits[1], out access))
                {
                    users[bits[0].ToLower()] = access;
                }
            }
        }

        public void save()
        {
            StreamWriter sw = new StreamWriter(path());
            foreach (DictionaryEntry user in users)
            {
                sw.WriteLine(user.Key + " " + user.Value);
            }
            sw.Close();
        }

        /// <summary>
        /// The name is looked up as given; 0 for a user not added.
        /// </summary>
        public int getaccess(string name)
        {
            if (users.ContainsKey(name))
            {
                return (int)users[name];
            }
            return 0;
        }

        /// <summary>
        /// Adds the user, or changes the access of a user already added.
        /// </summary>
        public void add(string name, int access)
        {
            users[name] = access;
        }
    }
}
