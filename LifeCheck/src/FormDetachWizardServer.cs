using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Detach wizard page that takes the server and name of the detached database. Next checks the
    /// server can be reached and asks before an existing database of that name is replaced.
    /// </summary>
    public class FormDetachWizardServer : InteriorWizardPage
    {
        // Names no page, so the wizard stays on this one.
        private const string StayOnPage = "*";

        private Label lblServer;
        private TextBox tbServer;
        private Label lblDatabase;
        private TextBox tbDatabase;
        private CheckBox cbAzure;
        private CheckBox cbTrusted;
        private Label lblUser;
        private TextBox tbUser;
        private Label lblPassword;
        private TextBox tbPassword;

        public FormDetachWizardServer()
        {
            InitializeComponent();
        }

        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;
            _titleLabel.Text = "Detached Database";
            _subtitleLabel.Text = "Choose the server and name of the detached database";
            if (tbDatabase.Text == "")
                tbDatabase.Text = GlobalSettings.Instance.LoggedInDepartment.Name + "_Detached";
            Wizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
            return true;
        }

        protected override string OnWizardNext()
        {
            if (tbServer.Text.Trim() == "" || tbDatabase.Text.Trim() == "")
            {
                MessageBox.Show(this, "Please enter the server and the database name.", "Detach");
                return StayOnPage;
            }

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder { DataSource = tbServer.Text.Trim(), IntegratedSecurity = cbTrusted.Checked };
            if (!cbTrusted.Checked)
            {
                builder.UserID = tbUser.Text;
                builder.Password = tbPassword.Text;
            }

            bool exists;
            try
            {
                using (new WaitCursor())
                using (SqlConnection conn = DataAccessBase.CreateOpenConnectionFromString(builder.ConnectionString))
                using (SqlCommand command = new SqlCommand("SELECT DB_ID(@name)", conn))
                {
                    command.Parameters.AddWithValue("@name", tbDatabase.Text.Trim());
                    exists = !(command.ExecuteScalar() is DBNull);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Unable to connect to the server " + tbServer.Text + ", the error was " + ex.Message, "Detach");
                return StayOnPage;
            }

            if (exists && MessageBox.Show(this, "The database " + tbDatabase.Text + " already exists on " + tbServer.Text + ". Replace it?", "Detach",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return StayOnPage;

            FormDetachWizard form = (FormDetachWizard)ParentForm;
            form.DatabaseServer = tbServer.Text.Trim();
            form.DatabaseName = tbDatabase.Text.Trim();
            form.AzureMode = cbAzure.Checked;
            form.TrustedConnection = cbTrusted.Checked;
            form.Username = tbUser.Text;
            form.Password = tbPassword.Text;
            form.DetachedDatabaseExists = exists;
            return base.OnWizardNext();
        }

        private static void Place(Label label, string text, Control field, int y)
        {
            label.Location = new Point(23, y + 3);
            label.Size = new Size(100, 20);
            label.Text = text;
            field.Location = new Point(130, y);
            field.Size = new Size(260, 20);
        }

        private void InitializeComponent()
        {
            this.lblServer = new Label();
            this.tbServer = new TextBox();
            this.lblDatabase = new Label();
            this.tbDatabase = new TextBox();
            this.cbAzure = new CheckBox();
            this.cbTrusted = new CheckBox();
            this.lblUser = new Label();
            this.tbUser = new TextBox();
            this.lblPassword = new Label();
            this.tbPassword = new TextBox();
            this.SuspendLayout();
            this._headerPicture.Image = global::CALDARIO.LifeCheck.Properties.Resources.detach_database_48;
            Place(this.lblServer, "Server :", this.tbServer, 88);
            Place(this.lblDatabase, "Database :", this.tbDatabase, 116);
            this.cbAzure.Location = new Point(130, 142);
            this.cbAzure.Size = new Size(120, 20);
            this.cbAzure.Text = "Microsoft Azure";
            this.cbTrusted.Location = new Point(256, 142);
            this.cbTrusted.Size = new Size(134, 20);
            this.cbTrusted.Text = "Trusted Connection";
            this.cbTrusted.CheckedChanged += (s, e) => tbUser.Enabled = tbPassword.Enabled = !cbTrusted.Checked;
            Place(this.lblUser, "User :", this.tbUser, 168);
            Place(this.lblPassword, "Password :", this.tbPassword, 196);
            this.tbPassword.UseSystemPasswordChar = true;
            this.Controls.AddRange(new Control[] { this.lblServer, this.tbServer, this.lblDatabase, this.tbDatabase, this.cbAzure, this.cbTrusted, this.lblUser, this.tbUser, this.lblPassword, this.tbPassword });
            this.Name = "FormDetachWizardServer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
