using System;
using UiPath;

namespace WorkflowRobot
{
    // Does a workflow robot's part: asks the map for the activity of each workflow path given on the
    // command line and prints its type.
    internal static class Program
    {
        private static void Main(string[] args)
        {
            foreach (var path in args)
            {
                var activity = MapFilePathToActivity_93063903935340c8aab522ec692cb083.MapFilePathToActivity(path);
                Console.WriteLine(path + " -> " + (activity == null ? "no activity" : activity.GetType().FullName));
            }
        }
    }
}
