/*
 * Starts the application: loads settings, shows the login dialog, runs the main window only after
 * a successful login, then releases the shared connection and saves settings.
 */
using System;
using System.Windows.Forms;

namespace ObriTix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Utilities.SettingsManager.Instance.Load();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                FormLogin fl = new FormLogin();
                fl.ShowDialog();
                // Errors from the main window are shown here so the connection cleanup and
                // settings save below still run.
                try
                {
                    if (DAL.IsLoggedIn)
                        Application.Run(new FormMain());
                }
                catch(Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
                finally
                {
                    try
                    {
                        // Closed, disposed and then nulled; an error while closing is ignored so
                        // the save still runs.
                        if (DAL.Connection != null)
                        {
                            DAL.Connection.Close();
                            DAL.Connection.Dispose();
                            DAL.Connection = null;
                        }
                    }
                    catch
                    { }
                }
                Utilities.SettingsManager.Instance.Save();
                try
                {
                    Utilities.CloseWaitForm();
                }
                catch
                { }
            }
            catch (Exception exc)
            {
                // Catches failures outside the main window, such as loading or saving settings.
                MessageBox.Show(exc.Message);
            }
        }
    }
}
