using System.Windows.Forms;

namespace bot
{
    public partial class Commands : Form
    {
        /// <summary>
        /// Small help window; its whole text comes from the resource string "commandsLabel.Text" in the
        /// designer.
        /// </summary>
        public Commands()
        {
            InitializeComponent();
        }
    }
}
