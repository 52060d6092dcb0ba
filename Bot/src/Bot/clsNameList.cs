using System;
using System.Collections;
using System.IO;

namespace Bot
{
    /// <summary>
    /// A list of lowercase names or patterns kept in a text file beside config.txt, one per line.
    /// </summary>
    class clsNameList
    {
        protected ArrayList names = new ArrayList();
        readonly string file;

        protected clsNameList(string file)
        {
            this.file = file;
        }

        string path()
        {
            string rootPath = System.Environment.CurrentDirectory;
            return rootPath.Insert(rootPath.Length, "\\" + file);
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
