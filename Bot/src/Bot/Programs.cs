/*
 * Shows links that each start a Windows tool or Office program by its file name through
 * Process.Start. The three Office handlers catch any exception from starting and show a message
 * box naming the program. The other handlers call Process.Start without a try. Each click starts a
 * new process, and no handle to it is kept.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace bot
{
    public partial class Programs : Form
    {
        public Programs()
        {
            InitializeComponent();
        }
        //Notepad
        private void notepadLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The bare file name is left to Process.Start to locate, so no install folder is
            // given.
            System.Diagnostics.Process.Start("notepad.exe");
        }
        //Explorer
        private void explorerLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe");
        }
        //Paint
        private void paintLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("mspaint.exe");
        }
        //Microsoft Word
        private void officeWordLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Office may be missing from the machine, so any failed start becomes a message box
            // rather than an exception leaving the click handler.
            try
            {
                System.Diagnostics.Process.Start("winword.exe");
            }
            catch(Exception)
            {
                MessageBox.Show("Microsoft Word not found on your PC");
            }
        }
        //Microsoft Excel
        private void officeExcelLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("excel.exe");
            }
            catch (Exception)
            {
                MessageBox.Show("Microsoft Excel not found on your PC");
            }
        }
        //Mircosoft PowerPoint
        private void OfficePowerPLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
            System.Diagnostics.Process.Start("powerpnt.exe");
            }
            catch (Exception)
            {
                MessageBox.Show("Microsoft Power Point not found on your PC");
            }
        }
        //Command Line
        private void cmdLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("cmd.exe");
        }
        //Control Panel
        private void cpanelLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("control.exe");
        }
        //Task Manager
        private void tskmngLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("taskmgr.exe");
        }
        //Resourse Monitor
        private void resmonLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("resmon.exe");
        }
        //Programs
        private void programsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This is a .cpl file rather than an executable. Process.Start hands it to the shell,
            // which opens it through its file association.
            System.Diagnostics.Process.Start("appwiz.cpl");
        }
        //System Information
        private void sysinfoLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("msinfo32.exe");
        }
    }
}
