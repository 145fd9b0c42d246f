using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Windows.Forms;


namespace iReefer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Initialize a default Windows principal, indicates current user.
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            // Only a process already in the Administrator role opens Form1. Otherwise the program
            // relaunches itself elevated and this instance ends.
            WindowsPrincipal principal = new WindowsPrincipal(identity);

            // Check to see if the current user is an Administrator
            if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
            {

                //We are about to start a different process, so have this app close so it doesn't get in the way

                ProcessStartInfo procInfo = new ProcessStartInfo();
                // The "runas" verb only takes effect through the shell, so UseShellExecute must be
                // true.
                procInfo.UseShellExecute = true;

                //Path to this executable
                procInfo.FileName = Application.ExecutablePath;

                // So tell Windows we want Administrator privledges
                procInfo.Verb = "runas";

                // Whether the elevated launch succeeds or fails, this process then returns from
                // Main without showing any form.
                try
                {
                    Process.Start(procInfo);
                }
                catch (Exception e)
                {
                    // Only error we should get here is if the person did not have Administor
                    // rights and they pressed "No"
                    MessageBox.Show("Sorry, this application must be run as Administrator.\n" + e.Message);
                }
            }
            else
            {
                // They must have had Administrator rights so start like normal
                Application.EnableVisualStyles();
                // These two calls must come before the first form is created in Application.Run.
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
        }
    }
}
