using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Bot
{
    /// <summary>
    /// The tag bans: name patterns with * wildcards (such as "[abc]*") whose matching users are
    /// banned on joining, kept in tagbans.txt beside config.txt, one pattern per line.
    /// </summary>
    class clsTagban
    {
        ArrayList tags = new ArrayList();

        static string path()
        {
            string rootPath = System.Environment.CurrentDirectory;
            return rootPath.Insert(rootPath.Length, "\\tagbans.txt");
        }

        /// <summary>
        /// Reads the list again, dropping what was held. A missing file is an empty list.
        /// </summary>
        public void load()
        {
            tags.Clear();
            if (!File.Exists(path()))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path()))
            {
                if (line.Trim() != "" && !tags.Contains(line.Trim().ToLower()))
                {
                    tags.Add(line.Trim().ToLower());
                }
            }
        }

        public void save()
        {
            File.WriteAllLines(path(), (string[])tags.ToArray(typeof(string)));
        }

        public bool exist(string tag)
        {
            return tags.Contains(tag);
        }

        public void add(string tag)
        {
            if (!tags.Contains(tag))
            {
                tags.Add(tag);
            }
        }

        public void rem(string tag)
        {
            tags.Remove(tag);
        }

        public ArrayList getlist()
        {
            return tags;
        }

        /// <summary>
        /// The first tag whose pattern matches the whole name, or "" when none does.
        /// </summary>
        public string get(string name)
        {
            string s = preparecheck(name.Replace("*", ""));
            foreach (string tag in tags)
            {
                if (Regex.IsMatch(s, preparecheck(tag)))
                {
                    return tag;
                }
            }
            return "";
        }

        /// <summary>
        /// Turns a pattern into regex text: each * becomes ".*", letters, digits and '_' stay, and
        /// any other character becomes '.', and the result is put between '&lt;' and '&gt;'. The
        /// callers pass the names they test through here as well (without stars), so a name's
        /// text is then matched by the pattern's regex only when the pattern covers the whole name.
        /// </summary>
        public string preparecheck(string pattern)
        {
            StringBuilder sb = new StringBuilder("<");
            foreach (char c in pattern)
            {
                if (c == '*')
                {
                    sb.Append(".*");
                }
                else if (char.IsLetterOrDigit(c) || c == '_')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append('.');
                }
            }
            return sb.Append('>').ToString();
        }
    }
}
