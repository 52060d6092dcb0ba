/*
 * Stores a Battle.Net connection profile for the bot and moves it to and from config.txt in the
 * process's current directory. save writes twelve user-editable keys as Key=Value lines, and load
 * reads them back, matching keys without regard to case. The client-specific fields (file paths,
 * version byte, ping type, port and isd2) are never written. load derives them from the Client
 * value each time, so load must run before those fields are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BNSharp;
using BattleNet = BNSharp.BattleNet;

namespace Bot
{
    /// <summary>
    /// Used where the BNSharp library expects IBattleNetSettings. Every member is a plain
    /// auto-property, so values change only through load or direct assignment.
    /// </summary>
    class Settings : IBattleNetSettings
    {
        #region IBattleNetSettings Members

        public BNSharp.BattleNet.PingType PingMethod
        {
            get;
            set;
        }

        public string Client
        {
            get;
            set;
        }

        /// <summary>
        /// load sets this from the client code: 209 for the Starcraft and Warcraft II codes, 12 for
        /// the Diablo II codes and 22 for the Warcraft III codes. It stays 0 for an unrecognised
        /// client.
        /// </summary>
        public int VersionByte
        {
            get;
            set;
        }

        public string CdKey1
        {
            get;
            set;
        }

        public string CdKey2
        {
            get;
            set;
        }

        public string GameExe
        {
            get;
            set;
        }

        public string GameFile2
        {
            get;
            set;
        }

        public string GameFile3
        {
            get;
            set;
        }

        public string Username
        {
            get;
            set;
        }

        public string ImageFile
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        public string Server
        {
            get;
            set;
        }

        public int Port
        {
            get;
            set;
        }

        public string CdKeyOwner
        {
            get;
            set;
        }

        public string Trigger
        {
            get;
            set;
        }

        public string channel
        {
            get;
            set;
        }

        public bool pingban
        {
            get;
            set;
        }

        public bool automod
        {
            get;
            set;
        }

        public string pingbans
        {
            get;
            set;
        }

        /// <summary>
        /// Only ever set to true, by load for D2DV or D2XP; nothing here sets it back to false.
        /// </summary>
        public bool isd2
        {
            get;
            set;
        }
        #endregion


        /// <summary>
        /// Overwrites config.txt with one Key=Value line per setting, in a fixed order that load
        /// does not depend on. A null string property is written as an empty value, so after a
        /// round trip it comes back as "" rather than null.
        /// </summary>
        public void save()
        {
            string rootPath = System.Environment.CurrentDirectory;
            // Inserting at the end of the string is the same as concatenating, so C:\bot gives
            // C:\bot\config.txt.
            string configPath = rootPath.Insert(rootPath.Length, "\\config.txt");
            System.IO.StreamWriter sw = new System.IO.StreamWriter(configPath);

            sw.WriteLine("Username=" + Username);
            sw.WriteLine("Password=" + Password);
            sw.WriteLine("CDKey=" + CdKey1);
            sw.WriteLine("CDKeyXP=" + CdKey2);
            sw.WriteLine("Server=" + Server);
            sw.WriteLine("CDKeyOwner=" + CdKeyOwner);
            sw.WriteLine("Client=" + Client);
            sw.WriteLine("Trigger=" + Trigger);
            sw.WriteLine("Channel=" + channel);
            // Booleans are written as True or False, which Convert.ToBoolean in load reads back.
            sw.WriteLine("Pingban=" + pingban);
            sw.WriteLine("Pingbans=" + pingbans);
            sw.WriteLine("Automod=" + automod);
            sw.Close();

        }

        /// <summary>
        /// Reads config.txt line by line and assigns each recognised key. Unknown keys and lines
        /// without '=' are ignored, and a key that appears twice keeps its last value. Properties
        /// whose key is absent keep their previous values. A missing file makes the StreamReader
        /// constructor throw FileNotFoundException.
        /// </summary>
        public void load()
        {
            string rootPath = System.Environment.CurrentDirectory;
            string configPath = "";
            string buffer = "";
            configPath = rootPath.Insert(rootPath.Length, "\\config.txt");

            System.IO.StreamReader sr = new System.IO.StreamReader(configPath);

            // The loop reads before it tests. It stops once Peek reports no more characters, so
            // the last line is processed before the check ends the loop.
            do
            {
                buffer = sr.ReadLine();
                // An empty file gives null at once, which is skipped.
                if (buffer != null && buffer.Contains("="))
                {
                    // Only the first '=' splits, so a value keeps any '=' of its own.
                    string[] keyValue = buffer.Split(new char[] { '=' }, 2);
                    // Only the key is lowered, so "USERNAME=Bob" sets Username to Bob with its
                    // case kept. Spaces are not trimmed: "Username = Bob" gives the key "username
                    // " and matches nothing.
                    keyValue[0] = keyValue[0].ToLower();

                    if (keyValue[0] == "username")
                        Username = keyValue[1];

                    if (keyValue[0] == "password")
                        Password = keyValue[1];

                    if (keyValue[0] == "cdkey")
                        CdKey1 = keyValue[1];

                    if (keyValue[0] == "cdkeyxp")
                        CdKey2 = keyValue[1];

                    if (keyValue[0] == "server")
                        Server = keyValue[1];

                    // Matches any key that contains this text rather than only an exact one, so
                    // "MyCDKeyOwner=x" also sets CdKeyOwner.
                    if (keyValue[0].Contains("cdkeyowner"))
                        CdKeyOwner = keyValue[1];

                    if (keyValue[0] == "trigger")
                        Trigger = keyValue[1];

                    if (keyValue[0] == "channel")
                        channel = keyValue[1];

                    // Accepts True or False in any case. Any other text, including an empty value,
                    // makes Convert.ToBoolean throw FormatException and aborts the load.
                    if (keyValue[0] == "pingban")
                        pingban = Convert.ToBoolean(keyValue[1]);

                    if (keyValue[0] == "automod")
                        automod = Convert.ToBoolean(keyValue[1]);

                    // "Pingbans=" is 9 characters, so this keeps everything after the key, as
                    // keyValue[1] does.
                    if (keyValue[0] == "pingbans")
                        pingbans = buffer.Remove(0, 9);

                    // Client is stored as written but compared in upper case, so "star" and "STAR"
                    // pick the same files. A client that matches none of the codes below leaves
                    // the file paths, version byte, ping type and port unchanged.
                    if (keyValue[0] == "client")
                    {
                        Client = keyValue[1];
                        string clien = keyValue[1].ToUpper();
                        if (clien == "STAR") //STAR
                        {

                            // Paths are rooted at the current directory, so C:\bot gives
                            // C:\bot\Hashes\STAR\STAR.bin.
                            ImageFile = rootPath.Insert(rootPath.Length, "\\Hashes\\STAR\\STAR.bin");
                            GameExe = rootPath.Insert(rootPath.Length, "\\Hashes\\STAR\\Starcraft.exe");
                            GameFile2 = rootPath.Insert(rootPath.Length, "\\Hashes\\STAR\\Storm.dll");
                            GameFile3 = rootPath.Insert(rootPath.Length, "\\Hashes\\STAR\\Battle.snp");
                            VersionByte = 209;
                            PingMethod = BattleNet.PingType.Normal;
                            Port = 6112;


                        }


                        // Uses the same STAR folder and values as STAR; only the stored Client
                        // text differs.
                        if (clien == "SEXP") //SEXP
                        {

                            ImageFile = rootPath.Insert(rootPath.Length, "\\Hashes\\STAR\\STAR.bin");
                            GameExe = rootPath.Insert(rootPath.Length, "\\Hashes\\STAR\\Starcraft.exe");
                            GameFile2 = rootPath.Insert(rootPath.Length, "\\Hashes\\STAR\\Storm.dll");
                            GameFile3 = rootPath.Insert(rootPath.Length, "\\Hashes\\STAR\\Battle.snp");
                            VersionByte = 209;
                            PingMethod = BattleNet.PingType.Normal;
                            Port = 6112;

                        }

                        if (clien == "W2BN")
                        {

                            ImageFile = rootPath.Insert(rootPath.Length, "\\Hashes\\W2BN\\W2BN.bin");
                            GameExe = rootPath.Insert(rootPath.Length, "\\Hashes\\W2BN\\Warcraft II BNE.exe");
                            GameFile2 = rootPath.Insert(rootPath.Length, "\\Hashes\\W2BN\\Storm.dll");
                            GameFile3 = rootPath.Insert(rootPath.Length, "\\Hashes\\W2BN\\Battle.snp");
                            VersionByte = 209;
                            PingMethod = BattleNet.PingType.Normal;
                            Port = 6112;

                        }


                        // Unlike the Starcraft and Warcraft II codes, this sets no ImageFile, so
                        // ImageFile keeps any earlier value.
                        if (clien == "D2DV")
                        {
                            isd2 = true;

                            GameExe = rootPath.Insert(rootPath.Length, "\\Hashes\\D2DV\\game.exe");
                            GameFile2 = rootPath.Insert(rootPath.Length, "\\Hashes\\D2DV\\Bnclient.dll");
                            GameFile3 = rootPath.Insert(rootPath.Length, "\\Hashes\\D2DV\\D2Client.dll");
                            VersionByte = 12;
                            PingMethod = BattleNet.PingType.Normal;
                            Port = 6112;


                        }


                        if (clien == "D2XP")
                        {
                            isd2 = true;

                            GameExe = rootPath.Insert(rootPath.Length, "\\Hashes\\D2XP\\game.exe");
                            GameFile2 = rootPath.Insert(rootPath.Length, "\\Hashes\\D2XP\\Bnclient.dll");
                            GameFile3 = rootPath.Insert(rootPath.Length, "\\Hashes\\D2XP\\D2Client.dll");
                            VersionByte = 12;
                            PingMethod = BattleNet.PingType.Normal;
                            Port = 6112;

                        }

                        // This also sets no ImageFile, and W3XP below points at the same WAR3
                        // folder.
                        if (clien == "WAR3")
                        {

                            GameExe = rootPath.Insert(rootPath.Length, "\\Hashes\\WAR3\\war3.exe");
                            GameFile2 = rootPath.Insert(rootPath.Length, "\\Hashes\\WAR3\\Storm.dll");
                            GameFile3 = rootPath.Insert(rootPath.Length, "\\Hashes\\WAR3\\game.dll");
                            VersionByte = 22;
                            PingMethod = BattleNet.PingType.Normal;
                            Port = 6112;
        
                        }

                        if (clien == "W3XP")
                        {

                            GameExe = rootPath.Insert(rootPath.Length, "\\Hashes\\WAR3\\war3.exe");
                            GameFile2 = rootPath.Insert(rootPath.Length, "\\Hashes\\WAR3\\Storm.dll");
                            GameFile3 = rootPath.Insert(rootPath.Length, "\\Hashes\\WAR3\\game.dll");
                            VersionByte = 22;
                            PingMethod = BattleNet.PingType.Normal;
                            Port = 6112;

                        }
                    }
                }
            } while (sr.Peek() != -1);

            // Releases the file so that a later save can open config.txt for writing.
            sr.Dispose();
            sr.Close();
        }
    }
}
