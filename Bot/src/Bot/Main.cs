/*
 * Runs the bot's chat console. ActionMethod lowercases the text typed in ConsoleInput, splits it
 * on spaces, switches on the first word and writes replies into ConsoleBox. Main_Load fills the
 * shared name and botname fields from data\Settings.ini, and the greeting and several replies read
 * them. Some commands read more keys from that file. Some download a page and pull a value out
 * with a regex, and others start processes or open further windows. Minimizing hides the form to
 * the tray icon, and double-clicking the icon restores it.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.IO;

namespace bot
{
    public partial class Main : Form
    {
        /// <summary>
        /// Static and public, so one value is shared by every Main instance. Main_Load fills it
        /// from the [Main] section, and the hello, !name and !botname replies read it.
        /// </summary>
        public static String name;
        public static String botname;
        public static String textcommand;
        public static String searchtool;
        public int luckyNumber;
        public int chosenNumber;
        
        public Main()
        {
            InitializeComponent();
            // These suggestions only help typing. Dispatch is done by the switch in ActionMethod
            // whether or not a word is in this list.
            var autoComplete = new AutoCompleteStringCollection();
            autoComplete.AddRange(new[]
                          {"!clear", "!time", "hello", "!sites", "!name", "!botname",
                          "!course", "!search", "!weather", "!random", "!programs", "!sharp", "!translate"});
            ConsoleInput.AutoCompleteCustomSource = autoComplete;
            ConsoleInput.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ConsoleInput.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        private void Main_Load(object sender, EventArgs e)
        {
            ConsoleInput.Select();
            // The path is relative. Each command that needs settings builds its own INIManager for
            // the same file rather than sharing this one.
            INIManager settings = new INIManager(@"data\Settings.ini");

            // A missing key comes back as an empty string, so the greeting still prints, with a
            // blank name.
            name = settings.GetPrivateString("Main", "name");
            botname = settings.GetPrivateString("Main", "botname");

            ConsoleBox.AppendText("Hey there, " + name + "\n");
            ConsoleBox.AppendText("It's your bot called " + botname + "\n");
        }

        private void CommandsButton_Click(object sender, EventArgs e)
        {
            var com = new Commands();
            com.Show();
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void SettingsButton_Click(object sender, EventArgs e)
        {
            // Modal: this window waits until the dialog closes. The dialog receives the current
            // name and botname values.
            var settings = new Settings(name, botname);
            settings.ShowDialog();
        }

        private void Main_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the form from the taskbar and leaves only the tray icon. The icon's
            // tooltip becomes the bot name, and a 3000 ms balloon tells how to restore the window.
            if (WindowState == FormWindowState.Minimized)
            {
                Hide();
                notifyIcon1.Text = botname;
                notifyIcon1.BalloonTipTitle = "Tip";
                notifyIcon1.BalloonTipText = "This application was hidden. To reset it just double click on its icon on task panel";
                notifyIcon1.ShowBalloonTip(3000);
            }
        }

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        private void ConsoleBox_TextChanged(object sender, EventArgs e)
        {
            // Every Text += rewrites the whole box and raises this event. Moving the caret to the
            // end and scrolling keeps the newest reply in view.
            ConsoleBox.SelectionStart = ConsoleBox.Text.Length;
            ConsoleBox.ScrollToCaret();
        }

        private void ConsoleInputEnter(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            ActionMethod(textcommand);
        }

        private void ChatButton_Click(object sender, EventArgs e)
        {
            ActionMethod(textcommand);   
        }

        private void ConsoleBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
                // Hands the process name chrome and the link text to Process.Start, so opening
                // depends on that name resolving on the machine.
                Process.Start("chrome", e.LinkText);
        }

        private void ActionMethod(String textcommand)
        {
            // The argument is replaced at once by the input box text. Lowercasing makes commands
            // match regardless of case, and clearing the box readies it for the next entry.
            textcommand = ConsoleInput.Text.ToLower();
            ConsoleInput.Clear();

            // Splitting on single spaces keeps empty entries. An empty input gives one empty word,
            // which falls to default, and a leading space also makes the first word empty.
            String[] sentence = textcommand.Split(' ');

            switch (sentence[0])
            {
                case  "!clear":
                    ConsoleBox.Clear();
                    break;
                case "hello":
                    ConsoleBox.AppendText("Hi, " + name + ". Have a nice day.\n");
                    break;
                case "!name":
                    ConsoleBox.Text += "Your name: " + name + "\n";
                    break;
                case "!botname":
                    ConsoleBox.Text += "Your bot is called: " + botname + "\n";
                    break;
                case "!time":
                        ConsoleBox.Text += "Current time: " + DateTime.Now + " \r\n";
                        // Relies on the current culture printing AM or PM; under a 24-hour culture
                        // none of these branches match and only the time is shown. The PM hour is
                        // taken on the 12-hour clock (0 to 11), so 6 PM and 12 AM print no period.
                        if (DateTime.Now.ToString().Contains("PM") & DateTime.Now.Hour % 12 > 6)
                        {
                            ConsoleBox.Text += "Evening\r\n";
                        }
                        else if (DateTime.Now.ToString().Contains("PM") & DateTime.Now.Hour % 12 < 6)
                        {
                            ConsoleBox.Text += "Afternoon\r\n";
                        }
                        else if (DateTime.Now.ToString().Contains("AM") & DateTime.Now.Hour > 0)
                        {
                            ConsoleBox.Text += "Morning\r\n";
                        }
                    break;

                case "!course":
                    try
                    {
                        WebClient request = new WebClient();
                        // The URL comes from [Web] course, with a fallback when the key is
                        // missing. Any exception while downloading lands in the catch below.
                        string source = request.DownloadString(new INIManager(@"data\Settings.ini").GetPrivateString("Web", "course", "https://yandex.ru"));
                        // Group 1 holds digits, a comma and digits, such as 63,45. With no match,
                        // Value is empty and the line prints without a number.
                        string value = Regex.Match(source, "<span class=\"inline-stocks__value_inner\">([0-9]+\\,[0-9]+)</span>").Groups[1].Value;
                        ConsoleBox.Text += "Current Dollar Course: " + value + " руб.\r\n";
                    }
                    catch (Exception)
                    {
                        ConsoleBox.Text += "You have no internet connection. Try again later.\r\n";
                    }
                    break;
                case "!search":
                    var search = new INIManager(@"data\Settings.ini");
                    searchtool = search.GetPrivateString("Main", "searchtool");
                    // Rebuilds the query from all the words. It starts from one space and appends
                    // each word plus a space, and the !search word then drops the first 8
                    // characters. For example, "!search cats dogs" gives " cats dogs ", which is
                    // escaped below to %20cats%20dogs%20.
                    textcommand = " ";
                    foreach (string word in sentence)
                    {
                        textcommand += word + " ";

                        if (word.Contains("!search"))
                        {
                            textcommand = textcommand.Remove(0, 8);
                        }
                    }
                    // Percent-encoded whole, so reserved characters such as & # % stay in the query.
                    textcommand = Uri.EscapeDataString(textcommand);
                    if(searchtool == "www.google.ru")
                    System.Diagnostics.Process.Start("chrome.exe", "https://www.google.ru/search?q=" + textcommand);
                    if (searchtool == "www.yandex.ru")
                        System.Diagnostics.Process.Start("chrome.exe", "https://yandex.ru/search/?text=" + textcommand);
                    break;
                case "!weather":
                    try
                    {
                        WebClient request = new WebClient();
                        // Works like !course but uses the [Web] weather key. Regex group 1 is
                        // printed, or an empty value when the page has no match.
                        string source = request.DownloadString(new INIManager(@"data\Settings.ini").GetPrivateString("Web", "weather", "https://www.yandex.ru/"));
                        string value = Regex.Match(source, "aria-label=\"(.[0-9]+) В°C").Groups[1].Value;
                        ConsoleBox.Text += "Current Weather in Voronezh: " + value + " °C.\r\n";
                    }
                    catch (Exception)
                    {
                        ConsoleBox.Text += "You have no internet connection. Try again later.\r\n";
                    }
                    break;
                case "!author":
                    ConsoleBox.Text += "If you want to know more about this program visit my vk page https://profile.example/botauthor\r\n";
                    break;
                case "!sites":
                    ConsoleBox.AppendText("There is a little bit of sites you can visit to get some fun " +
                                          "https://ru.wikipedia.org/wiki\r\n" +
                                          "http://www.nationalgeographic.com\r\n" +
                                          "http://www.animalplanet.com\r\n" +
                                          "http://www.discovery.com\r\n");
                    break;
                case "!random":
                    try
                    {
                    // If sentence[1] is missing, an IndexOutOfRangeException is thrown; text that
                    // is not a number throws a FormatException, and a value outside Int16 throws
                    // an OverflowException. The catch below turns all three into the usage
                    // message.
                    chosenNumber = Convert.ToInt16(sentence[1]);
                    if (chosenNumber <= 6)
                    {
                        if (chosenNumber >= 1)
                        {
                            ConsoleBox.Text += "Your number is " + sentence[1] + "\r\n";
                            Random rnd = new Random();
                            // The upper bound is exclusive, so the roll falls from 1 to 6, the
                            // same range the checks above allow.
                            luckyNumber = rnd.Next(1, 7);

                            // Compares against the argument parsed again as Int32; it matches
                            // chosenNumber because the range check already passed.
                            if ((luckyNumber.Equals(Convert.ToInt32(sentence[1]))))
                            {
                                ConsoleBox.Text += "You're so lucky today. You can buy a lottery ticket. Lucky number is " + luckyNumber + "\r\n";
                            }
                            else
                            {
                                ConsoleBox.Text += "Your number is not lucky. Try again. Lucky number is " + luckyNumber + "\r\n";
                            }
                        }
                        else
                            ConsoleBox.Text += "[ERROR]Number has to be from 1 to 6.\r\n";
                    }
                    else
                        ConsoleBox.Text += "[ERROR]Number has to be from 1 to 6.\r\n";
                    }
                    catch (Exception)
                    {
                        ConsoleBox.Text += "[ERROR]You didn't match the number. Try again !random [*number]\r\n";
                    }
                    break;
                case "!sharp":
                    try
                    {
                        // The file name is resolved against the working directory and opened
                        // through its file association. Any failure to start lands in the catch.
                        System.Diagnostics.Process.Start("Csharplanguagebasiccourse.pdf");
                    }
                    catch(Exception)
                    {
                        ConsoleBox.Text += "[ERROR] Here's no one program able to open this pdf file.";
                    }
                    break;
                case "!programs":
                    var programs = new Programs();
                    programs.Show();
                    break;
                case "!translate":
                    try
                    {
                        String line = "";
                        // Prints the first line of Translater.txt that contains the second word,
                        // and break then leaves the loop. At end of file ReadLine returns null and
                        // Contains throws, so a word that is not found, a missing argument or a
                        // missing file all end in the error message.
                        using (StreamReader sr = new StreamReader("Translater.txt"))
                        do 
                        { 
                            line = sr.ReadLine();
                            if (line.Contains(sentence[1]))
                            {
                                ConsoleBox.Text += line + "\r\n";
                                break;
                            }
                        } while (line != null);
                    }
                    catch (Exception)
                    {
                        ConsoleBox.Text += "[ERROR] Your word is incorrect.\r\n";
                    }
                    break;
                default:
                    ConsoleBox.Text += "[ERROR] I don't know that command. Try again\r\n";
                    break;
            }
        }
    }
}
