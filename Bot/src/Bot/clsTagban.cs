using System.Text;
using System.Text.RegularExpressions;

namespace Bot
{
    /// <summary>
    /// The tag bans: name patterns with * wildcards (such as "[abc]*") whose matching users are
    /// banned on joining, kept in tagbans.txt beside config.txt, one pattern per line.
    /// </summary>
    class clsTagban : clsNameList
    {
        public clsTagban() : base("tagbans.txt") { }

        public bool exist(string tag)
        {
            return names.Contains(tag);
        }

        /// <summary>
        /// The first tag whose pattern matches the whole name, or "" when none does.
        /// </summary>
        public string get(string name)
        {
            string s = preparecheck(name.Replace("*", ""));
            foreach (string tag in names)
            {
                if (Regex.IsMatch(s, preparecheck(tag)))
                {
                    return tag;
                }
            }
            return "";
        }

        /// <summary>
        /// Turns a pattern into regex text: letters, digits and '_' stay, any other character becomes
        /// '%' and its four hex digits, each * matches any run of these, and the result is put
        /// between '&lt;' and '&gt;'. The callers pass the names they test through here as well
        /// (without stars), so a name's text is then matched by the pattern's regex only when the
        /// pattern covers the whole name, each character but * standing for itself.
        /// </summary>
        public string preparecheck(string pattern)
        {
            StringBuilder sb = new StringBuilder("<");
            foreach (char c in pattern)
            {
                if (c == '*')
                {
                    sb.Append(@"(?:\w|%\w{4})*");
                }
                else if (char.IsLetterOrDigit(c) || c == '_')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append('%').Append(((int)c).ToString("x4"));
                }
            }
            return sb.Append('>').ToString();
        }
    }
}
