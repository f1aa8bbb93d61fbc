/*
 * Starts the LifeCheck Windows Forms application. It hooks global exception handlers, registers
 * the Syncfusion license, upgrades or repairs the user settings, shows a splash screen while the
 * main form is built, starts App Center analytics and crash reporting, and then runs the message
 * loop. Both exception handlers append an entry to one log file in the temp folder and then show
 * FormException pointed at that same file. The two LogToAppCenter overloads send errors to App
 * Center Crashes. The splash screen lives in a static field that ShowSplashScreen sets,
 * OnSplashScreenPaint reads and HideSplashScreen clears, so those three calls must happen in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using CALDARIO.LifeCheck.Properties;
using System.Reflection;
using System.Drawing;
using CALDARIOCommon;
using Syncfusion.Licensing;
namespace CALDARIO.LifeCheck
{
    static class Program
    {
        /// <summary>
        /// Null before ShowSplashScreen and again after HideSplashScreen. OnSplashScreenPaint
        /// dereferences it, so painting must only happen while it is set.
        /// </summary>
        private static SplashScreen _SplashScreen = null;

        /// <summary>
        /// Windows Forms needs its UI thread in a single-threaded apartment, for example for
        /// clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Handlers are attached first so failures during the settings upgrade or FormMain
            // construction are also caught. The AppDomain event sees unhandled exceptions from any
            // thread, while ThreadException sees those thrown inside the UI message loop.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            Application.ThreadException+=Application_ThreadException;
            Application.EnableVisualStyles();
            // This must be called before the first window is created, otherwise it throws.
            Application.SetCompatibleTextRenderingDefault(false);

            //Syncfusion
            SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");

            // Any exception while reading or upgrading settings lands in the catch below, and Main
            // then returns without starting the UI.
            try
            {
                //Is the settings file there, if not this should copy from the earlier versions link
                if (Settings.Default.UpdateRequired)
                {
                    // Upgrade copies values from the previous application version's settings.
                    // Clearing UpdateRequired keeps the upgrade from repeating once the settings
                    // are saved.
                    Settings.Default.Upgrade();
                    Settings.Default.UpdateRequired = false;
                }

            }
            catch (Exception ex)
            {
                // Yes resets the settings while keeping the connection details. No simply exits.
                // Either way Main returns after this block.
                DialogResult dlgResult = MessageBox.Show("An error occured while accessing the LifeCheck settings file, message was " + ex.Message + "\n\n" +
                                    "Do you want to reset ALL settings to try and resolve this issue?  You will have to re-enter your database connection details.\n\n" +
                                    "Alternatively click 'No' to exit LifeCheck and contact LifeCheck Support for assistance.", "Settings Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (dlgResult == DialogResult.Yes)
                {
                    try
                    {
                        // The database and Web API values are read before Reset so they survive
                        // it. Every other setting goes back to its default.
                        string databaseServer = Settings.Default.DatabaseServer;
                        string databaseName = Settings.Default.DatabaseName;
                        bool databaseAzure = Settings.Default.DatabaseAzure;
                        bool databaseTrustedConnection = Settings.Default.DatabaseTrustedConnection;
                        string databaseUser = Settings.Default.DatabaseUser;
                        string databasePassword = Settings.Default.DatabasePassword;
                        string webApiUrl = Settings.Default.WebApiUrl;
                        string webApiHostingKey = Settings.Default.WebApiHostingKey;

                        // Reset followed by Save writes the defaults to disk. The kept values and
                        // LifeCheckInitialised = true are then saved on top of them.
                        Settings.Default.Reset();
                        Settings.Default.Save();
                        Settings.Default.DatabaseServer = databaseServer;
                        Settings.Default.DatabaseName = databaseName;
                        Settings.Default.DatabaseAzure = databaseAzure;
                        Settings.Default.DatabaseTrustedConnection = databaseTrustedConnection;
                        Settings.Default.DatabaseUser = databaseUser;
                        Settings.Default.DatabasePassword = databasePassword;
                        Settings.Default.WebApiUrl = webApiUrl;
                        Settings.Default.WebApiHostingKey = webApiHostingKey;
                        Settings.Default.LifeCheckInitialised = true;
                        Settings.Default.Save();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Resetting the settings did not fix the problem.  Please contact LifeCheck support for assistance.", "Settings Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                    }
                    // Restart launches a fresh instance that reads the rebuilt settings, and this
                    // instance then leaves Main.
                    Application.Restart();
                }
                return;
            }
            

            //Show the splash screen
            System.Diagnostics.Debug.AutoFlush = true;
            // The splash is shown before FormMain is constructed, so it is visible while that
            // constructor runs.
            Program.ShowSplashScreen();

            //Show main form
            FormMain main = new FormMain();
            _SplashScreen.Owner = main;

            // The splash closes as soon as FormMain's constructor returns, before Application.Run
            // shows the main form.
            Program.HideSplashScreen();

            // Analytics and Crashes are the two services enabled. Crashes.TrackError in
            // LogToAppCenter reports through this registration.
            Microsoft.AppCenter.AppCenter.Start("YOUR_APPCENTER_APP_SECRET", 
                   typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Microsoft.AppCenter.Crashes.Crashes));

            //Run Application
            Application.Run(main);
        }

        private static void ShowSplashScreen()
        {
            _SplashScreen = new SplashScreen();
            _SplashScreen.MinimumDuration = TimeSpan.FromSeconds(5);
            _SplashScreen.BackgroundImage = global::CALDARIO.LifeCheck.Properties.Resources.splash;
            _SplashScreen.Paint += new PaintEventHandler(OnSplashScreenPaint);
            if (_SplashScreen != null)
            {
                _SplashScreen.Show();
                _SplashScreen.Update();
                // DoEvents pumps pending messages so the splash is actually painted before the UI
                // thread moves on to construct FormMain.
                Application.DoEvents();
            }
        }

        /// <summary>
        ///     Close the _SplashScreen
        /// </summary>
        private static void HideSplashScreen()
        {
            if (_SplashScreen != null)
            {
                _SplashScreen.Close();
                // Release memory
                _SplashScreen.Paint -= new PaintEventHandler(OnSplashScreenPaint);
                // Once the field is cleared, a second call to HideSplashScreen finds null and does
                // nothing.
                _SplashScreen = null;
            }
        }

        /// <summary>
        ///     Draw version and copyright on the bottom-left area of the _SplashScreen.
        ///     The color of this text is black.
        /// </summary>
        private static void OnSplashScreenPaint(object sender, PaintEventArgs e)
        {
            // This method is hooked to _SplashScreen.Paint, so it draws version etc. on it
            // after it has been rendered.

            string version = "";
            Version ver = new Version(Application.ProductVersion);

            version = string.Format("LifeCheck v{0}.{1}.{2}.{3}", ver.Major, ver.Minor, ver.Build, ver.Revision);

            Rectangle rect = _SplashScreen.ClientRectangle;

            string copyright = "Copyright © Example Software Co. All Rights Reserved";

            // When the assembly carries an AssemblyCopyrightAttribute, it replaces the literal
            // fallback. Only the first match is used.
            object[] attributes = typeof(Program).Assembly.GetCustomAttributes(
                typeof(AssemblyCopyrightAttribute), true);
            if (attributes.Length > 0)
                copyright = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;

            // The size is 9 pixels, not points, because GraphicsUnit.Pixel is given.
            using (Font font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Pixel))
            using (StringFormat stringFormat = new StringFormat())
            {
                stringFormat.LineAlignment = StringAlignment.Far;
                RectangleF rect1 = new RectangleF(rect.X, rect.Height - 40, rect.Width, 15);
                RectangleF rect2 = new RectangleF(rect.X, rect.Height - 30, rect.Width, 15);
                e.Graphics.DrawString(version, font, Brushes.Black, rect1, stringFormat);
                e.Graphics.DrawString(copyright, font, Brushes.Black, rect2, stringFormat);
            }
        }


        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            //Show the exception form
            string threadExceptionTitle = "A ThreadException occurred";
            // The composed title and text go to the log, while FormException receives the original
            // exception.
            string threadExceptionText = "Error Message: " + e.Exception.Message + "\r\nStack Trace: " + e.Exception.StackTrace;
            //Log the exception to the applications log file
            WriteExceptionLog(e.Exception, threadExceptionTitle, threadExceptionText);
            // This is the same path WriteExceptionLog uses, so the form points at the file that
            // was just appended to.
            string logFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lifecheck_exceptions.txt");
            FormException ef = new FormException(logFile, e.Exception);
            ef.ShowDialog();
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            //Show the exception form
            string unhandledExceptionTitle = "An Unhandled Exception occurred";
            // ExceptionObject is typed as object. Its ToString output and the sender are wrapped
            // in a new Exception only for the log entry.
            string unhandledExceptionText = "Error Message: " + e.ExceptionObject.ToString() + "\r\nObject that raised: " + sender.ToString();
            //Log the exception to the applications log file
            WriteExceptionLog(new Exception(unhandledExceptionText), unhandledExceptionTitle, unhandledExceptionText);
            string logFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lifecheck_exceptions.txt");
            FormException ef = new FormException(logFile, (Exception)e.ExceptionObject);
            ef.ShowDialog();
        }

        /// <summary>
        /// Appends an entry to the temp-folder log: a local timestamp with the version string, then
        /// the title, the text and a blank line. Opening the StreamWriter in append mode creates
        /// the file if it is absent.
        /// </summary>
        private static void WriteExceptionLog(Exception ex, string exceptionTitle, string exceptionText)
        {
            string logFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lifecheck_exceptions.txt");
            string version = "";
            Version ver = new Version(Application.ProductVersion);
            version = String.Format("LifeCheck v{0}.{1}.{2}.{3}", ver.Major.ToString(), ver.Minor.ToString(), ver.Build.ToString(), ver.Revision.ToString());

            try
            {
                StreamWriter sw = new StreamWriter(logFile, true);
                sw.WriteLine("[{0}] {1}", DateTime.Now.ToString(), version);
                sw.WriteLine(exceptionTitle);
                sw.WriteLine(exceptionText);
                sw.WriteLine();
                sw.Close();
            }
            catch (Exception )
            {
                // A failed write is only reported, not rethrown, so the calling handler still goes
                // on to show FormException.
                MessageBox.Show("An error occured while writing the LifeCheck Exception Log");
            }
        }

        /// <summary>
        /// Reports ex to App Center Crashes. If the shared exception log exists, its bytes are
        /// attached as text/plain, and the product key's company ID and name are sent as
        /// properties.
        /// </summary>
        public static void LogToAppCenter(Exception ex)
        {
            string logFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lifecheck_exceptions.txt");
            try
            {
                List<Microsoft.AppCenter.Crashes.ErrorAttachmentLog> attachments = new List<Microsoft.AppCenter.Crashes.ErrorAttachmentLog>();
                Microsoft.AppCenter.Crashes.ErrorAttachmentLog fileAttachment = null;
                if (File.Exists(logFile))
                {
                    byte[] bytes = File.ReadAllBytes(logFile);
                    fileAttachment = Microsoft.AppCenter.Crashes.ErrorAttachmentLog.AttachmentWithBinary(bytes, logFile, "text/plain");
                }
                attachments.Add(fileAttachment);
                
                //Lets see if we can add some more info, such as product key customer ID etc
                LifeCheckProductKey key = GlobalSettings.Instance.ProductKey;

                Dictionary<string, string> properties = new Dictionary<string, string> {
                        { "Customer ID", key?.CompanyID.ToString() },
                        { "Name", key?.CompanyName }};

                // Make your tracking call
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex, properties, attachments.ToArray());

            }
            catch (Exception ex2)
            {
                // Every failure ends here as a message box, so the caller never receives an
                // exception from this method.
                MessageBox.Show("Failed to send error report, message was " + ex2.Message);
            }
        }

        /// <summary>
        /// Works like the other overload, except it wraps msg in a new Exception, sends msg as the
        /// only property, and attaches the file at attachmentFilePath instead of the shared log.
        /// </summary>
        public static void LogToAppCenter(string msg, string attachmentFilePath)
        {
            try
            {
                List<Microsoft.AppCenter.Crashes.ErrorAttachmentLog> attachments = new List<Microsoft.AppCenter.Crashes.ErrorAttachmentLog>();
                Microsoft.AppCenter.Crashes.ErrorAttachmentLog fileAttachment = null;
                if (File.Exists(attachmentFilePath))
                {
                    byte[] bytes = File.ReadAllBytes(attachmentFilePath);
                    fileAttachment = Microsoft.AppCenter.Crashes.ErrorAttachmentLog.AttachmentWithBinary(bytes, attachmentFilePath, "text/plain");
                }
                attachments.Add(fileAttachment);

                Dictionary<string, string> properties = new Dictionary<string, string> {
                        { "Message", msg }};

                // Make your tracking call
                Microsoft.AppCenter.Crashes.Crashes.TrackError( new Exception(msg), properties, attachments.ToArray());

            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to send error report, message was " + ex.Message);
            }
        }

    }


}
