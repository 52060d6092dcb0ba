/*
 * Tests that the mapping turns each known workflow file name into a new instance of its activity
 * class, and gives null for any other path. Each activity lives in its own assembly named "Bot_"
 * plus the name, with hyphens becoming underscores, as in "PDF-Reading.xaml" giving
 * Bot.PDF_Reading.
 */
using UiPath;
using Xunit;

namespace WorkflowMap.Tests
{
    public class MapFilePathToActivityTests
    {
        /// <summary>
        /// The result is typed object, so the tests check it only through its runtime type and
        /// assembly.
        /// </summary>
        private static object Map(string path) =>
            MapFilePathToActivity_93063903935340c8aab522ec692cb083.MapFilePathToActivity(path);

        [Theory]
        [InlineData("Main.xaml", "Bot_Main", "Bot.Main")]
        [InlineData("Email.xaml", "Bot_Email", "Bot.Email")]
        [InlineData("PDF-Reading.xaml", "Bot_PDF_Reading", "Bot.PDF_Reading")]
        [InlineData("PDF-Validation.xaml", "Bot_PDF_Validation", "Bot.PDF_Validation")]
        [InlineData("PDF.xaml", "Bot_PDF", "Bot.PDF")]
        [InlineData("SentEmail.xaml", "Bot_SentEmail", "Bot.SentEmail")]
        [InlineData("Website1.xaml", "Bot_Website1", "Bot.Website1")]
        [InlineData("WebsiteImobiliare.xaml", "Bot_WebsiteImobiliare", "Bot.WebsiteImobiliare")]
        [InlineData("WebsiteImobiliareStartTemporar.xaml", "Bot_WebsiteImobiliareStartTemporar", "Bot.WebsiteImobiliareStartTemporar")]
        [InlineData("WebsiteSearch.xaml", "Bot_WebsiteSearch", "Bot.WebsiteSearch")]
        public void KnownPathGivesNewInstanceOfItsActivity(string path, string assembly, string type)
        {
            var first = Map(path);
            Assert.Equal(type, first.GetType().FullName);
            Assert.Equal(assembly, first.GetType().Assembly.GetName().Name);
            // A second call returning a different object shows instances are created per call, not
            // cached.
            Assert.NotSame(first, Map(path));
        }

        /// <summary>
        /// The lowercase name, the folder prefix and null all give null, so the match is exact on
        /// the bare file name, case included.
        /// </summary>
        [Theory]
        [InlineData("nothing.xaml")]
        [InlineData("main.xaml")]
        [InlineData("Workflows/Main.xaml")]
        [InlineData(null)]
        public void OtherPathGivesNull(string path)
        {
            Assert.Null(Map(path));
        }
    }
}
