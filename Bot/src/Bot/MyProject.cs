using Microsoft.VisualBasic.Devices;
using System.Windows.Forms;

namespace bot.My
{
    /// <summary>
    /// The My namespace that Visual Basic gave the code converted from it (StartForm): the program's
    /// forms, one instance each, and the computer's services.
    /// </summary>
    internal static class MyProject
    {
        public static readonly Computer Computer = new Computer();
        public static readonly MyForms Forms = new MyForms();

        internal sealed class MyForms
        {
            private Main main;

            /// <summary>
            /// The main window. StartForm only hides itself when it shows it, so closing the main
            /// window ends the program.
            /// </summary>
            public Main Main
            {
                get
                {
                    if (main == null || main.IsDisposed)
                    {
                        main = new Main();
                        main.FormClosed += (sender, e) => Application.Exit();
                    }
                    return main;
                }
            }
        }
    }
}
