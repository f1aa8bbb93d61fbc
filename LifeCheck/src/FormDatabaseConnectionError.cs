/*
 * Reconnects when the saved database cannot be reached: the fields are filled from settings, and
 * Retry points the shared connection at the typed details and tests it. Only a successful test
 * saves the details and closes the form with OK. Exit closes with Cancel through its DialogResult,
 * so the caller can tell the two outcomes apart.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Shown when the database in the settings cannot be reached: shows the connection details,
    /// lets them be changed and closes with OK once a test connection succeeds.
    /// </summary>
    public class FormDatabaseConnectionError : ShadedForm
    {
        private Label lblMessage;
        private Label lblServer;
        private TextBox tbServer;
        private Label lblDatabase;
        private TextBox tbDatabase;
        private CheckBox cbTrusted;
        private Label lblUser;
        private TextBox tbUser;
        private Label lblPassword;
        private TextBox tbPassword;
        private Button bnRetry;
        private Button bnExit;

        public FormDatabaseConnectionError()
        {
            InitializeComponent();
            tbServer.Text = Settings.Default.DatabaseServer;
            tbDatabase.Text = Settings.Default.DatabaseName;
            cbTrusted.Checked = Settings.Default.DatabaseTrustedConnection;
            tbUser.Text = Settings.Default.DatabaseUser;
            tbPassword.Text = Settings.Default.DatabasePassword;
        }

        /// <summary>
        /// A trusted connection uses no user or password, so those boxes are disabled while it is
        /// ticked; the constructor setting Checked to true fires this, and false leaves them
        /// enabled as created.
        /// </summary>
        private void cbTrusted_CheckedChanged(object sender, EventArgs e)
        {
            tbUser.Enabled = tbPassword.Enabled = !cbTrusted.Checked;
        }

        private void bnRetry_Click(object sender, EventArgs e)
        {
            // The form has no Azure box, so the saved Azure flag is reused.
            CALDARIODataConnection.Instance.ResetConnection(tbServer.Text.Trim(), tbDatabase.Text.Trim(), Settings.Default.DatabaseAzure,
                cbTrusted.Checked, tbUser.Text, tbPassword.Text);

            using (new WaitCursor())
            {
                // Any result other than 0 is a failed test; settings stay untouched and the form
                // stays open for another try.
                if (new LifeCheckDataAccess().ValidateDatabaseConnection() != 0)
                {
                    MessageBox.Show(this, "Unable to connect to the database " + tbDatabase.Text + " on " + tbServer.Text + ".", "Database Connection");
                    return;
                }
            }

            // Only a working connection reaches settings, with names trimmed as they were tested.
            Settings.Default.DatabaseServer = tbServer.Text.Trim();
            Settings.Default.DatabaseName = tbDatabase.Text.Trim();
            Settings.Default.DatabaseTrustedConnection = cbTrusted.Checked;
            Settings.Default.DatabaseUser = tbUser.Text;
            Settings.Default.DatabasePassword = tbPassword.Text;
            Settings.Default.Save();

            // OK is what the caller sees as a successful reconnect; Close then ends the dialog.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.lblServer = new Label();
            this.tbServer = new TextBox();
            this.lblDatabase = new Label();
            this.tbDatabase = new TextBox();
            this.cbTrusted = new CheckBox();
            this.lblUser = new Label();
            this.tbUser = new TextBox();
            this.lblPassword = new Label();
            this.tbPassword = new TextBox();
            this.bnRetry = new Button();
            this.bnExit = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(380, 32);
            this.lblMessage.Text = "LifeCheck could not connect to its database. Check the connection details and try again.";
            this.lblServer.Location = new Point(12, 55);
            this.lblServer.Size = new Size(100, 20);
            this.lblServer.Text = "Server :";
            this.tbServer.Location = new Point(118, 52);
            this.tbServer.Size = new Size(274, 20);
            this.lblDatabase.Location = new Point(12, 83);
            this.lblDatabase.Size = new Size(100, 20);
            this.lblDatabase.Text = "Database :";
            this.tbDatabase.Location = new Point(118, 80);
            this.tbDatabase.Size = new Size(274, 20);
            this.cbTrusted.Location = new Point(118, 106);
            this.cbTrusted.Size = new Size(274, 20);
            this.cbTrusted.Text = "Trusted Connection";
            this.cbTrusted.CheckedChanged += new EventHandler(this.cbTrusted_CheckedChanged);
            this.lblUser.Location = new Point(12, 135);
            this.lblUser.Size = new Size(100, 20);
            this.lblUser.Text = "User :";
            this.tbUser.Location = new Point(118, 132);
            this.tbUser.Size = new Size(274, 20);
            this.lblPassword.Location = new Point(12, 163);
            this.lblPassword.Size = new Size(100, 20);
            this.lblPassword.Text = "Password :";
            this.tbPassword.Location = new Point(118, 160);
            this.tbPassword.Size = new Size(274, 20);
            this.tbPassword.UseSystemPasswordChar = true;
            this.bnRetry.Location = new Point(226, 194);
            this.bnRetry.Size = new Size(80, 26);
            this.bnRetry.Text = "Retry";
            this.bnRetry.Click += new EventHandler(this.bnRetry_Click);
            this.bnExit.DialogResult = DialogResult.Cancel;
            this.bnExit.Location = new Point(312, 194);
            this.bnExit.Size = new Size(80, 26);
            this.bnExit.Text = "Exit";
            this.AcceptButton = this.bnRetry;
            this.CancelButton = this.bnExit;
            this.ClientSize = new Size(404, 232);
            this.Controls.AddRange(new Control[] { this.lblMessage, this.lblServer, this.tbServer, this.lblDatabase, this.tbDatabase, this.cbTrusted, this.lblUser, this.tbUser, this.lblPassword, this.tbPassword, this.bnRetry, this.bnExit });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Database Connection Error";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
