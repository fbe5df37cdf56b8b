/*
 * Starts the desktop application by registering its ID with the exception helper, then creating,
 * showing and running the main form before exiting with the process exit code.
 */
using System;
using System.Windows.Forms;
using Mivenix.Support;
using Mivenix.DBGlobalsUnit;

namespace Mivenix.ReArm
{
    public class ReArm
    {
        [STAThread]
        public static void Main()
        {

            Application.EnableVisualStyles();
            // This has to run before any window is created, so it sits ahead of the form
            // construction.
            Application.SetCompatibleTextRenderingDefault(false);
            ExceptionHelper.RegisterApplication(UnitDBGlobalsUnit.GetApplicationID);
            UnitUMain.FMain = new TFMain();
            UnitUMain.FMain.Show();
            ApplicationHelper.Run(UnitUMain.FMain);
            Environment.Exit(Environment.ExitCode);

        }
    }
}
