using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The server, database and sign-in fields shared by the database change dialogs.
    /// </summary>
    public class DatabaseConnectionDialog : EditDialog
    {
        protected readonly TextBox tbServer;
        protected readonly TextBox tbDatabase;
        protected readonly CheckBox cbAzure;
        protected readonly CheckBox cbTrusted;
        protected readonly TextBox tbUser;
        protected readonly TextBox tbPassword;

        public DatabaseConnectionDialog()
        {
            tbServer = AddField("Server :", new TextBox());
            tbDatabase = AddField("Database :", new TextBox());
            cbAzure = AddField(null, new CheckBox { Text = "Microsoft Azure" });
            cbTrusted = AddField(null, new CheckBox { Text = "Trusted Connection" });
            tbUser = AddField("User :", new TextBox());
            tbPassword = AddField("Password :", new TextBox { UseSystemPasswordChar = true });
            cbTrusted.CheckedChanged += (s, e) => tbUser.Enabled = tbPassword.Enabled = !cbTrusted.Checked;
        }

        protected bool FieldsComplete()
        {
            return tbServer.Text.Trim() != "" && tbDatabase.Text.Trim() != "" || Fail("Please enter the server and the database name.");
        }
    }
}
