/*
 * Starts the Windows Forms client. It checks the database through a new Gateway, shows the login
 * dialog filled from saved user settings, and runs the main window only if the login was not
 * cancelled.
 */
using System;
using System.Windows.Forms;

using Client.Forms;
using Client.Properties;

using RADStudioApplicationLogicComponent.Connection;

namespace Client
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application: checks the database, logs the user in and opens
    /// the main window.
    /// </summary>
    [STAThread]
    static void Main()
    {
      // SetCompatibleTextRenderingDefault throws once a window has been created, so both settings
      // come before any form.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      Client.Gateway.Gateway gateway = new Client.Gateway.Gateway();
      if (!gateway.TestDatabaseConnection())
      {
        string message = "The database could not be reached. Check the connection string in the program's .config file and that the database server is running.";
        MessageBox.Show(message, "Database Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
        // Leaving Main here ends the process without showing the login form.
        return;
      }

      LoginForm loginForm = new LoginForm();
      loginForm.Setup(Settings.Default.SavePassword, Settings.Default.UserName, Settings.Default.Password, new ApplicationConfigurationManager());
      loginForm.ShowDialog();

      if (!loginForm.UserCancelled)
      {
        // Application.Run blocks until this window closes, which ends the program.
        Application.Run(new MainForm(loginForm.LoginControl.CurrentLogin));
      }
    }
  }
}
