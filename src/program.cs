/*
 * Parses command-line switches into static settings, then runs the main form on an STA thread. The
 * flags are set before DefaultForm is constructed. The UI culture override is applied only when
 * ApplyUICulture is called, and only on the thread that calls it.
 */
using System.Windows.Forms;
using System.Threading;
using System;

namespace PelteVik
{
    //-------------------------------------------------------------------------
    internal static class Program
    {

        //-------------------------------------------------------------------------
        public static String forceCulture = "";

        public static Boolean ExpertMode = false;
        public static Boolean NoBluetooth = false;

        public static void ApplyUICulture() {
          // An empty value means no override, leaving the thread's existing UI culture.
          if (forceCulture != "") {
              System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.GetCultureInfo(forceCulture);
          }
        }

        //-------------------------------------------------------------------------
        [STAThread]
        static void Main()
        {
            // Index 0 is the program path, so parsing starts at 1. Unknown words are ignored, and
            // a later language word wins, so english french gives fr-FR.
            for (int argIndex = 1; argIndex < Environment.GetCommandLineArgs().Length; argIndex++) {
                    if (Environment.GetCommandLineArgs()[argIndex] == "english") {
                        forceCulture = "en-GB";
                    }
                    else if (Environment.GetCommandLineArgs()[argIndex] == "french") {
                        forceCulture = "fr-FR";
                    }
                    else if (Environment.GetCommandLineArgs()[argIndex] == "expert") {
                        ExpertMode = true;
                    }
                    else if (Environment.GetCommandLineArgs()[argIndex] == "nobt") {
                        NoBluetooth = true;
                    }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DefaultForm());
        }
    }
}
