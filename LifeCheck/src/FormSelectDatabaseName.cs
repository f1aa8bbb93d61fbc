using System;
using System.Data;
using System.Data.Sql;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Lists the SQL Server instances visible on the network; SelectedDatabaseName is the server
    /// chosen or typed.
    /// </summary>
    public class FormSelectDatabaseName : EditDialog
    {
        private readonly ComboBox comboServers;

        public string SelectedDatabaseName => comboServers.Text.Trim();

        public FormSelectDatabaseName()
        {
            Text = "Select Database Server";
            comboServers = AddField("Server :", new ComboBox());
            try
            {
                using (new WaitCursor())
                {
                    foreach (DataRow row in SqlDataSourceEnumerator.Instance.GetDataSources().Rows)
                    {
                        string instance = Convert.ToString(row["InstanceName"]);
                        comboServers.Items.Add(Convert.ToString(row["ServerName"]) + (instance == "" ? "" : "\\" + instance));
                    }
                }
            }
            catch (Exception)
            {
                // Browsing is not available everywhere; the server can still be typed in.
            }
        }

        protected override bool Save()
        {
            return SelectedDatabaseName != "" || Fail("Please choose or type the server name.");
        }
    }
}
