/*
 * Shows a list of data-import errors in a dialog and lets the user filter them to hard errors
 * only. The constructor stores the error collection, and the Load event and every checkbox toggle
 * rebuild the list from it. Double-clicking a row raises OnSelectError with that row's error, so
 * whoever shows the dialog can react to the choice.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CALDARIO.LifeCheck.Code;
using CALDARIO.LifeCheck.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Syncfusion.XlsIO;

namespace CALDARIO.LifeCheck.Forms.Admin
{
	public class FormDataImportErrors : CALDARIO.Common.ShadedForm
	{
		private System.ComponentModel.IContainer components;

		public delegate void SelectError(DataImportError error);
		public event SelectError OnSelectError;

		/// <summary>
		/// Set once in the constructor and re-read on every refresh, so filtering never changes the
		/// collection itself.
		/// </summary>
		DataImportErrors _errors;

		private Infragistics.Win.Misc.UltraButton bnOK;
		private Infragistics.Win.UltraWinListView.UltraListView lvErrors;
		private CheckBox cbShowAllErrors;

		public FormDataImportErrors(DataImportErrors errors)
		{
			InitializeComponent();
			// The checkbox is set to checked inside InitializeComponent before its CheckedChanged
			// handler is attached, so no refresh runs while this field is still null.
			_errors = errors;
		}

		private void FormDataImportErrors_Load(object sender, EventArgs e)
		{
			UpdateDisplay();
		}

		private void cbShowAllErrors_CheckedChanged(object sender, EventArgs e)
		{
			UpdateDisplay();
		}

		private void UpdateDisplay()
		{
			// Clearing first keeps repeated toggles from adding the same rows again.
			lvErrors.Items.Clear();

			foreach (DataImportError error in _errors)
			{
				// Despite its name, the checkbox (checked by default) means "only hard errors":
				// unchecked shows every error, and checked keeps only those with HardError set.
				if (!cbShowAllErrors.Checked || error.HardError)
				{
					// Sub-items fill the SubItemColumns in order, Column then Error Text, after
					// the Row main column.
					UltraListViewItem lvi = new UltraListViewItem(error.RowIndex, new UltraListViewSubItem[]
			        {
				        new UltraListViewSubItem() { Value = error.ColumnId },
				        new UltraListViewSubItem() { Value = error.Text },
			        });
					// Storing the error in the Tag lets the double-click handler get it back.
					lvi.Tag = error;
					lvErrors.Items.Add(lvi);
				}
			}
		}

		private void FormDataImportErrors_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void bnOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		// Event handler for UltraListView's ItemDoubleClick event.
		private void lvErrors_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
		{
			// Nothing is raised when there are no subscribers or the item's Tag is not a
			// DataImportError.
			if (OnSelectError != null)
			{
				DataImportError error = e.Item.Tag as DataImportError;
				if (error != null)
				{
					OnSelectError(error);
				}
			}
		}


		#region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDataImportErrors));
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Column");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Error Text");
			this.bnOK = new Infragistics.Win.Misc.UltraButton();
			this.lvErrors = new Infragistics.Win.UltraWinListView.UltraListView();
			this.cbShowAllErrors = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.lvErrors)).BeginInit();
			this.SuspendLayout();
			// 
			// bnOK
			// 
			this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			this.bnOK.Appearance = appearance1;
			this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnOK.Location = new System.Drawing.Point(424, 344);
			this.bnOK.Name = "bnOK";
			this.bnOK.Size = new System.Drawing.Size(90, 28);
			this.bnOK.TabIndex = 19;
			this.bnOK.Text = "Close";
			this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// lvErrors
			// 
			this.lvErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvErrors.ItemSettings.DefaultImage = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
			this.lvErrors.Location = new System.Drawing.Point(12, 37);
			this.lvErrors.MainColumn.DataType = typeof(string);
			this.lvErrors.MainColumn.Key = "Row Number";
			this.lvErrors.MainColumn.Text = "Row";
			this.lvErrors.MainColumn.Width = 75;
			this.lvErrors.Name = "lvErrors";
			this.lvErrors.Size = new System.Drawing.Size(502, 301);
			ultraListViewSubItemColumn1.Key = "Column";
			ultraListViewSubItemColumn1.Width = 75;
			ultraListViewSubItemColumn2.Key = "Error Text";
			ultraListViewSubItemColumn2.Width = 500;
			this.lvErrors.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
			this.lvErrors.TabIndex = 20;
			this.lvErrors.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this.lvErrors.ViewSettingsDetails.AllowColumnMoving = false;
			this.lvErrors.ViewSettingsDetails.AllowColumnSorting = false;
			this.lvErrors.ViewSettingsDetails.FullRowSelect = true;
			this.lvErrors.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.lvErrors_ItemDoubleClick);
			// 
			// cbShowAllErrors
			// 
			this.cbShowAllErrors.AutoSize = true;
			this.cbShowAllErrors.BackColor = System.Drawing.Color.Transparent;
			this.cbShowAllErrors.Checked = true;
			this.cbShowAllErrors.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbShowAllErrors.Location = new System.Drawing.Point(12, 12);
			this.cbShowAllErrors.Name = "cbShowAllErrors";
			this.cbShowAllErrors.Size = new System.Drawing.Size(251, 17);
			this.cbShowAllErrors.TabIndex = 47;
			this.cbShowAllErrors.Text = "Only show Hard Errors which will stop the import";
			this.cbShowAllErrors.UseVisualStyleBackColor = false;
			this.cbShowAllErrors.CheckedChanged += new System.EventHandler(this.cbShowAllErrors_CheckedChanged);
			// 
			// FormDataImportErrors
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(526, 384);
			this.Controls.Add(this.cbShowAllErrors);
			this.Controls.Add(this.lvErrors);
			this.Controls.Add(this.bnOK);
			this.Name = "FormDataImportErrors";
			this.Text = "Data Import Errors";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDataImportErrors_FormClosing);
			this.Load += new System.EventHandler(this.FormDataImportErrors_Load);
			((System.ComponentModel.ISupportInitialize)(this.lvErrors)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
