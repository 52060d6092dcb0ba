using System;
using System.Windows.Forms;

namespace bot
{
    /// <summary>
    /// Settings dialog opened by the main window's Settings button: shows the user's name and the
    /// bot's name, and saves changed names to data\Settings.ini and to the main window.
    /// </summary>
    public partial class Settings : Form
    {
        public Settings(String name, String botname)
        {
            InitializeComponent();
            NameBox.Text = name;
            BotnameBox.Text = botname;
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            INIManager settings = new INIManager(@"data\Settings.ini");
            settings.WritePrivateString("Main", "name", NameBox.Text);
            settings.WritePrivateString("Main", "botname", BotnameBox.Text);

            Main.name = NameBox.Text;
            Main.botname = BotnameBox.Text;
            Close();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
