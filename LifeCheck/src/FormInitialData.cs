/*
 * Shows a wizard page that lists the series whose SQL scripts sit in the application's Database
 * Scripts\Events folder, beneath a fixed "None" entry. When the user clicks Next with a series
 * selected, it runs that script against the database. It then sets the circuit and session order
 * columns from their ids before handing over to the base page. List index n maps to _files[n - 1],
 * because index 0 is "None".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    public class FormInitialData : CALDARIO.Common.InteriorWizardPage
    {
        #region Variables

        private IContainer components;
        private System.Windows.Forms.ListBox lbSeries;
        private System.Windows.Forms.Label label1;

        #endregion

        #region Member Variables

        /// <summary>
        /// Full script paths, kept in the same order as the list entries added after "None".
        /// </summary>
        private List<string> _files = new List<string>();

        #endregion

        #region Construction

        public FormInitialData()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void FormInitialData_Load(object sender, EventArgs e)
        {
            // Add default, which will be first thing in the list box
            lbSeries.Items.Add("None - I will define circuits and events myself");

            // Add available series from files in the Database Scripts/Events folder
            DirectoryInfo eventScripts = new DirectoryInfo(Path.Combine(Application.StartupPath, @"Database Scripts\Events"));
            foreach (FileInfo file in eventScripts.GetFiles("*.sql"))
            {
                // Split Filename on underscores, expecting three parts
                string[] name = file.Name.Split('_');
                // "A_B_C.sql" splits into A, B and C.sql and is shown as "A B"; a name with any
                // other number of underscores is skipped.
                if (name.Length == 3)
                {
                    _files.Add(file.FullName);
                    lbSeries.Items.Add(name[0] + " " + name[1]);
                }
            }

            // Default to null event - None
            lbSeries.SelectedIndex = 0;
        }

        #endregion

        #region Helper Functions

        protected override string OnWizardNext()
        {
            // Add initial data to database based on the selected SERIES
            if (lbSeries.SelectedIndex > 0)
            {
                LifeCheckDataAccess da = new LifeCheckDataAccess();

                // Run the appropriate sql script files to populate circuits and events table
                string file = _files[lbSeries.SelectedIndex - 1];
                using (SqlConnection cn = da.CreateOpenConnection())
                {
                    DataAccessBase.ExecuteScript(file, cn);
                }

                // Reorder events so they don't auto increment
                da.ExecuteNonQuery("UPDATE icircuit SET icircuit_order = icircuit_id");
                // Each row's order takes its id value, e.g. id 7 gets order 7, so display order
                // follows id order.
                da.ExecuteNonQuery("UPDATE isession SET isession_order = isession_id");
            }
            
            // Runs whether or not any data was added.
            return base.OnWizardNext();
        }

        #endregion

        #region Dispose Control

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called through Dispose(), not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Also hooks Load to FormInitialData_Load, which is what fills the list box.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbSeries = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // _titleLabel
            // 
            this._titleLabel.Text = "Add Initial Data";
            // 
            // _subtitleLabel
            // 
            this._subtitleLabel.Text = "This page of the Wizard will allow you to add some initial data such as circuits " +
    "and events for your particular Series to the Database.  ";
            // 
            // lbSeries
            // 
            this.lbSeries.FormattingEnabled = true;
            this.lbSeries.Location = new System.Drawing.Point(14, 104);
            this.lbSeries.Name = "lbSeries";
            this.lbSeries.Size = new System.Drawing.Size(470, 238);
            this.lbSeries.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(306, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Please select the Series in which you compete and click Next...";
            // 
            // FormInitialData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbSeries);
            this.Controls.Add(this.label1);
            this.Name = "FormInitialData";
            this.Load += new System.EventHandler(this.FormInitialData_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lbSeries, 0);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this._headerSeparator, 0);
            this.Controls.SetChildIndex(this._titleLabel, 0);
            this.Controls.SetChildIndex(this._subtitleLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this._headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
