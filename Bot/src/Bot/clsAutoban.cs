namespace Bot
{
    /// <summary>
    /// The names the bot bans whenever they join, kept in autobans.txt beside config.txt, one
    /// name per line.
    /// </summary>
    class clsAutoban : clsNameList
    {
        public clsAutoban() : base("autobans.txt") { }

        public bool get(string name)
        {
            return names.Contains(name);
        }
    }
}
