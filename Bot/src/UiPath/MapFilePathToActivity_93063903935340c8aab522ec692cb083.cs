/*
 * Turns a workflow file path, relative to the project root, into a new instance of the matching
 * activity type, loaded by assembly and type name at run time. The path is first normalized to
 * forward slashes, then compared against a fixed list of file names. Each match builds a fresh
 * object on every call, and anything unknown yields null.
 */
using System.Activities;

namespace UiPath
{
    public static class MapFilePathToActivity_93063903935340c8aab522ec692cb083
    {
        /// <summary>
        /// Matching uses string equality, which is exact and case-sensitive, so "main.xaml" or
        /// "Sub/Main.xaml" will not match.
        /// </summary>
        public static Activity MapFilePathToActivity(string relativePath)
        {
            // Each doubled backslash pair collapses to one, then every remaining backslash becomes
            // a forward slash. A null path stays null through the whole chain and falls through to
            // the final return.
            relativePath = relativePath?.Replace("\\\\", "\\").Replace('\\', '/');
            if (relativePath == "Main.xaml")
            {
#pragma warning disable 612, 618
                // CreateInstance loads the named assembly and calls the type's parameterless
                // constructor. Unwrap returns the created object, and the cast throws if that
                // object is not an Activity.
                return (Activity) System.Activator.CreateInstance("Bot_Main", "Bot.Main").Unwrap();
#pragma warning restore 612, 618
            }

            if (relativePath == "Email.xaml")
            {
#pragma warning disable 612, 618
                return (Activity) System.Activator.CreateInstance("Bot_Email", "Bot.Email").Unwrap();
#pragma warning restore 612, 618
            }

            if (relativePath == "PDF-Reading.xaml")
            {
#pragma warning disable 612, 618
                // Hyphens in the file name appear as underscores in the assembly and type names.
                return (Activity) System.Activator.CreateInstance("Bot_PDF_Reading", "Bot.PDF_Reading").Unwrap();
#pragma warning restore 612, 618
            }

            if (relativePath == "PDF-Validation.xaml")
            {
#pragma warning disable 612, 618
                return (Activity) System.Activator.CreateInstance("Bot_PDF_Validation", "Bot.PDF_Validation").Unwrap();
#pragma warning restore 612, 618
            }

            if (relativePath == "PDF.xaml")
            {
#pragma warning disable 612, 618
                return (Activity) System.Activator.CreateInstance("Bot_PDF", "Bot.PDF").Unwrap();
#pragma warning restore 612, 618
            }

            if (relativePath == "SentEmail.xaml")
            {
#pragma warning disable 612, 618
                return (Activity) System.Activator.CreateInstance("Bot_SentEmail", "Bot.SentEmail").Unwrap();
#pragma warning restore 612, 618
            }

            if (relativePath == "Website1.xaml")
            {
#pragma warning disable 612, 618
                return (Activity) System.Activator.CreateInstance("Bot_Website1", "Bot.Website1").Unwrap();
#pragma warning restore 612, 618
            }

            if (relativePath == "WebsiteImobiliare.xaml")
            {
#pragma warning disable 612, 618
                return (Activity) System.Activator.CreateInstance("Bot_WebsiteImobiliare", "Bot.WebsiteImobiliare")
                    .Unwrap();
#pragma warning restore 612, 618
            }

            if (relativePath == "WebsiteImobiliareStartTemporar.xaml")
            {
#pragma warning disable 612, 618
                return (Activity) System.Activator.CreateInstance("Bot_WebsiteImobiliareStartTemporar",
                    "Bot.WebsiteImobiliareStartTemporar").Unwrap();
#pragma warning restore 612, 618
            }

            if (relativePath == "WebsiteSearch.xaml")
            {
#pragma warning disable 612, 618
                return (Activity) System.Activator.CreateInstance("Bot_WebsiteSearch", "Bot.WebsiteSearch").Unwrap();
#pragma warning restore 612, 618
            }

            // Unmatched paths, including null, return null rather than throwing.
            return null;
        }
    }
}
