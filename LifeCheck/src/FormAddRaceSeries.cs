using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds a race series (null handed in) or edits the one handed in: its name and the database it
    /// connects to. RaceSeries is the series edited.
    /// </summary>
    public class FormAddRaceSeries : ShadedForm
    {
        private Label lblName;
        private TextBox tbName;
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
        private Label lblWebApiUrl;
        private TextBox tbWebApiUrl;
        private Label lblHostingKey;
        private TextBox tbHostingKey;
        private Button bnOk;
        private Button bnCancel;

        public RaceSeries RaceSeries { get; private set; }

        public FormAddRaceSeries(RaceSeries series)
        {
            InitializeComponent();
            RaceSeries = series ?? new RaceSeries();
            Text = series == null ? "Add Race Series" : "Edit Race Series";
            tbName.Text = RaceSeries.Name;
            tbServer.Text = RaceSeries.Server;
            tbDatabase.Text = RaceSeries.Database;
            cbAzure.Checked = RaceSeries.AzureDatabase;
            cbTrusted.Checked = RaceSeries.TrustedConnection;
            tbUser.Text = RaceSeries.User;
            tbPassword.Text = RaceSeries.Password;
            tbWebApiUrl.Text = RaceSeries.WebApiUrl;
            tbHostingKey.Text = RaceSeries.WebApiHostingKey;
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            if (tbName.Text.Trim() == "")
            {
                MessageBox.Show(this, "Please enter a name for the race series.", Text);
                DialogResult = DialogResult.None;
                return;
            }
            RaceSeries.Name = tbName.Text.Trim();
            RaceSeries.Server = tbServer.Text.Trim();
            RaceSeries.Database = tbDatabase.Text.Trim();
            RaceSeries.AzureDatabase = cbAzure.Checked;
            RaceSeries.TrustedConnection = cbTrusted.Checked;
            RaceSeries.User = tbUser.Text;
            RaceSeries.Password = tbPassword.Text;
            RaceSeries.WebApiUrl = tbWebApiUrl.Text.Trim();
            RaceSeries.WebApiHostingKey = tbHostingKey.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private static void Place(Label label, string text, Control field, int y)
        {
            label.Location = new Point(12, y + 3);
            label.Size = new Size(100, 20);
            label.Text = text;
            field.Location = new Point(118, y);
            field.Size = new Size(254, 20);
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.tbName = new TextBox();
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
            this.lblWebApiUrl = new Label();
            this.tbWebApiUrl = new TextBox();
            this.lblHostingKey = new Label();
            this.tbHostingKey = new TextBox();
            this.bnOk = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            Place(this.lblName, "Name :", this.tbName, 12);
            Place(this.lblServer, "Server :", this.tbServer, 40);
            Place(this.lblDatabase, "Database :", this.tbDatabase, 68);
            this.cbAzure.Location = new Point(118, 94);
            this.cbAzure.Size = new Size(120, 20);
            this.cbAzure.Text = "Microsoft Azure";
            this.cbTrusted.Location = new Point(244, 94);
            this.cbTrusted.Size = new Size(128, 20);
            this.cbTrusted.Text = "Trusted Connection";
            Place(this.lblUser, "User :", this.tbUser, 120);
            Place(this.lblPassword, "Password :", this.tbPassword, 148);
            this.tbPassword.UseSystemPasswordChar = true;
            Place(this.lblWebApiUrl, "Web API URL :", this.tbWebApiUrl, 176);
            Place(this.lblHostingKey, "Hosting Key :", this.tbHostingKey, 204);
            this.bnOk.Location = new Point(206, 238);
            this.bnOk.Size = new Size(80, 26);
            this.bnOk.Text = "OK";
            this.bnOk.Click += new EventHandler(this.bnOk_Click);
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(292, 238);
            this.bnCancel.Size = new Size(80, 26);
            this.bnCancel.Text = "Cancel";
            this.AcceptButton = this.bnOk;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(384, 276);
            this.Controls.AddRange(new Control[] { this.lblName, this.tbName, this.lblServer, this.tbServer, this.lblDatabase, this.tbDatabase, this.cbAzure, this.cbTrusted,
                this.lblUser, this.tbUser, this.lblPassword, this.tbPassword, this.lblWebApiUrl, this.tbWebApiUrl, this.lblHostingKey, this.tbHostingKey, this.bnOk, this.bnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
