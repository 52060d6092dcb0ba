using System;
using System.Collections;
using System.IO;

namespace Bot
{
    /// <summary>
    /// The names the bot bans whenever they join, kept in autobans.txt beside config.txt, one
    /// name per line.
    /// </summary>
    class clsAutoban
    {
        ArrayList names = new ArrayList();

        static string path()
        {
            string rootPath = System.Environment.CurrentDirectory;
            return rootPath.Insert(rootPath.Length, "\\autobans.txt");
        }

        /// <summary>
        /// Reads the list again, dropping what was held. A missing file is an empty list.
        /// </summary>
        public void load()
        {
            names.Clear();
            if (!File.Exists(path()))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path()))
            {
                if (line.Trim() != "" && !names.Contains(line.Trim().ToLower()))
                {
                    names.Add(line.Trim().ToLower());
                }
            }
        }

        public void save()
        {
            File.WriteAllLines(path(), (string[])names.ToArray(typeof(string)));
        }

        public bool get(string name)
        {
            return names.Contains(name);
        }

        public void add(string name)
        {
            if (!names.Contains(name))
            {
                names.Add(name);
            }
        }

        public void rem(string name)
        {
            names.Remove(name);
        }

        public ArrayList getlist()
        {
            return names;
        }
    }
}
