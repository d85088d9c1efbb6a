/*
 * Entry point that reads up to five command-line arguments into static fields: language, project,
 * folder, start strip number and number of requested scans. It then starts the main
 * CineStripScanner form with them on the single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace CineStripScanner
{
    static class Program
    {
        public static string actLang = "EN";
        public static string actProject = "";
        public static string actFolder = "";
        public static string actStartStripNo = "";
        public static string noReqScans = "";
        private static int noArguments = 0;

        [STAThread]
        static void Main(string[] parms)
        {
            noArguments = parms.Length;
            if (noArguments == 0)
            {
                actLang = "EN";
            }
            // With one argument only the language is set, and the other values stay empty strings.
            if (noArguments == 1)
            {
                actLang = parms[0];
            }
            // With a project given, each missing later argument becomes a single space. For
            // example, DE proj gives folder, start strip and scan count of " ", and arguments
            // after the fifth are ignored.
            if (noArguments > 1)
            {
                actLang = parms[0];
                actProject = parms[1];
                if (noArguments > 2)
                {
                    actFolder = parms[2];
                }
                else
                {
                    actFolder = " ";
                }
                if (noArguments > 3)
                {
                    actStartStripNo = parms[3];
                }
                else
                {
                    actStartStripNo = " ";
                }
                if (noArguments > 4)
                {
                    noReqScans = parms[4];
                }
                else
                {
                    noReqScans = " ";
                }
            }
            // Forces a full collection and waits for finalizers before the form is created.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new CineStripScanner(actLang, actProject, actFolder, actStartStripNo, noReqScans));
        }
    }
}
