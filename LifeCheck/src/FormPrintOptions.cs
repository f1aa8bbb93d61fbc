/*
 * A print-options dialog that turns a tree into grid data and then prints or previews that grid.
 * The constructor keeps the caller's tree and grid. Print and Preview each call SetGrid first,
 * which expands the tree, exports it with the chosen scope and flat setting, and binds the result
 * to the grid. One PrintDocument is shared by Setup, Print and Preview, so page settings chosen in
 * Setup carry into later prints from the same dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Summary description for FormPrintOptions.
	/// </summary>
	public class FormPrintOptions : ShadedForm
	{
		/// <summary>
		/// Setup edits this document's page settings, and both the print and preview paths pass it
		/// on, so those settings are the ones used.
		/// </summary>
		private System.Drawing.Printing.PrintDocument _printDocument = new System.Drawing.Printing.PrintDocument();

		/// <summary>
		/// Both belong to the caller: SetGrid expands this tree and replaces the grid's DataSource,
		/// so both stay changed after the dialog closes.
		/// </summary>
		private UltraTree _treeToPrint;
		private UltraGrid _gridToPrint;

		#region ConstructionDestruction
		// ==================================================================================
		public FormPrintOptions(UltraTree tree, UltraGrid grid)
		{
			InitializeComponent();

			// hold onto the tree and grid we are going to print
			_treeToPrint = tree;
			_gridToPrint = grid;

		}

		// ==================================================================================
		private void SetGrid()
		{
			using (WaitCursor c = new WaitCursor())
			{
				// check if we need to export over all nodes by expanding all nodes first
				_treeToPrint.ExpandAll(ExpandAllType.Always);
				// get the flat tree to output as a grid, scope is deterimined by a user selection, and export style determined by format
				bool scope = ((int)optsetPrintScope.CheckedItem.DataValue == 0) ? true : false;

				// DataValue 0 is the "Print All Items" item, so scope is true for all items and
				// false for "Print Selected Item".
				UltraWinTreeExporter exporter = new UltraWinTreeExporter();
				UltraDataSource ds = exporter.CreateDataSourceFromTree(_treeToPrint, scope, cbPrintFlat.Checked);

				_gridToPrint.DataSource = ds;

			}

		}
		#endregion

		#region EventHandlers
		// ==================================================================================
		private void bnOk_Click(object sender, System.EventArgs e)
		{

			// bnPrint has DialogResult.OK, so the dialog closes after this handler. The grid is
			// filled first because Print uses its current layout and data.
			SetGrid();
			_gridToPrint.Print(_gridToPrint.DisplayLayout, _printDocument);
		}

		private void bnSetup_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception from the setup dialog is shown in a message box and not rethrown.
				PageSetupDialog psd = new PageSetupDialog();
				psd.Document = _printDocument;

				psd.ShowDialog();
			}
			catch (Exception ex)
			{
				MessageBox.Show("An exception occured while displaying the print setup dialog.  The error was " + ex.Message, "Error");
			}
		}

		private void bnPreview_Click(object sender, System.EventArgs e)
		{

			// Preview has no DialogResult, so the dialog stays open and the user can change the
			// options and preview again.
			SetGrid();
			_gridToPrint.PrintPreview(_gridToPrint.DisplayLayout, _printDocument);
		}
		#endregion

		#region Designer generated code
		// ==================================================================================
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Infragistics.Win.UltraWinEditors.UltraOptionSet optsetPrintScope;
		private Infragistics.Win.Misc.UltraButton bnCancel;
		private Infragistics.Win.Misc.UltraButton bnPrint;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPrintFlat;
		private Infragistics.Win.Misc.UltraButton bnSetup;
		private Infragistics.Win.Misc.UltraButton bnPreview;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.optsetPrintScope = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.bnPrint = new Infragistics.Win.Misc.UltraButton();
			this.cbPrintFlat = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.bnSetup = new Infragistics.Win.Misc.UltraButton();
			this.bnPreview = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.optsetPrintScope)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPrintFlat)).BeginInit();
			this.SuspendLayout();
			// 
			// optsetPrintScope
			// 
			this.optsetPrintScope.BackColor = System.Drawing.Color.Transparent;
			this.optsetPrintScope.BackColorInternal = System.Drawing.Color.Transparent;
			this.optsetPrintScope.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.optsetPrintScope.CheckedIndex = 0;
			valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
			valueListItem1.DataValue = 0;
			valueListItem1.DisplayText = "Print All Items";
			valueListItem2.DataValue = 1;
			valueListItem2.DisplayText = "Print Selected Item";
			this.optsetPrintScope.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			this.optsetPrintScope.Location = new System.Drawing.Point(13, 21);
			this.optsetPrintScope.Name = "optsetPrintScope";
			this.optsetPrintScope.Size = new System.Drawing.Size(320, 19);
			this.optsetPrintScope.TabIndex = 3;
			this.optsetPrintScope.Text = "Print All Items";
			// 
			// bnCancel
			// 
			this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bnCancel.CausesValidation = false;
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(262, 83);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 28);
			this.bnCancel.TabIndex = 18;
			this.bnCancel.Text = "&Cancel";
			// 
			// bnPrint
			// 
			this.bnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bnPrint.Appearance = appearance1;
			this.bnPrint.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnPrint.Location = new System.Drawing.Point(181, 83);
			this.bnPrint.Name = "bnPrint";
			this.bnPrint.Size = new System.Drawing.Size(75, 28);
			this.bnPrint.TabIndex = 17;
			this.bnPrint.Text = "&Print";
			this.bnPrint.Click += new System.EventHandler(this.bnOk_Click);
			// 
			// cbPrintFlat
			// 
			this.cbPrintFlat.BackColor = System.Drawing.Color.Transparent;
			this.cbPrintFlat.BackColorInternal = System.Drawing.Color.Transparent;
			this.cbPrintFlat.Location = new System.Drawing.Point(12, 46);
			this.cbPrintFlat.Name = "cbPrintFlat";
			this.cbPrintFlat.Size = new System.Drawing.Size(191, 20);
			this.cbPrintFlat.TabIndex = 19;
			this.cbPrintFlat.Text = "Export as a Flat Structure";
			// 
			// bnSetup
			// 
			this.bnSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bnSetup.CausesValidation = false;
			this.bnSetup.Location = new System.Drawing.Point(262, 7);
			this.bnSetup.Name = "bnSetup";
			this.bnSetup.Size = new System.Drawing.Size(75, 28);
			this.bnSetup.TabIndex = 20;
			this.bnSetup.Text = "&Setup";
			this.bnSetup.Click += new System.EventHandler(this.bnSetup_Click);
			// 
			// bnPreview
			// 
			this.bnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bnPreview.CausesValidation = false;
			this.bnPreview.Location = new System.Drawing.Point(262, 41);
			this.bnPreview.Name = "bnPreview";
			this.bnPreview.Size = new System.Drawing.Size(75, 28);
			this.bnPreview.TabIndex = 21;
			this.bnPreview.Text = "P&review";
			this.bnPreview.Click += new System.EventHandler(this.bnPreview_Click);
			// 
			// FormPrintOptions
			// 
			this.AcceptButton = this.bnPrint;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bnCancel;
			this.ClientSize = new System.Drawing.Size(349, 121);
			this.Controls.Add(this.bnPreview);
			this.Controls.Add(this.bnSetup);
			this.Controls.Add(this.cbPrintFlat);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.bnPrint);
			this.Controls.Add(this.optsetPrintScope);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormPrintOptions";
			this.Text = "Print Options";
			((System.ComponentModel.ISupportInitialize)(this.optsetPrintScope)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbPrintFlat)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
