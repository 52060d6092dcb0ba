using System;
using System.Windows.Forms;

namespace BotClient {
    internal static class Program {
        [STAThread]
        private static void Main(string[] args) {
            // The update helper starts the new Bot.exe with --update-ready and the path of the
            // marker it waits for; Updates.MarkReady writes it once the page is ready.
            int ready = Array.IndexOf(args, "--update-ready");
            if (ready >= 0 && ready + 1 < args.Length) Updates.ReadyMarker = args[ready + 1];
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BotWindow());
        }
    }
}
