/*
 * A report window that lists the purchase order lines returned by
 * PurchaseOrderLineList.PopulateExceededContractDate for a chosen contract-date range, with each
 * line's first and last delivery dates and working days late. The Load handler presets the range,
 * and the Update button refills udsReportItems, which the designer binds to gridReportItems. A
 * right-click first makes the row under the cursor active, so the context menu's View Purchase
 * Order acts on that row, the same as a double-click. Either way FormPurchaseOrder opens, and when
 * it returns OK the search runs again. The export menu items write the grid to Excel, PDF or XPS,
 * and each one stops with a message when the data source holds no rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinDataSource;

using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Reports purchase order lines whose contracted delivery date falls within a date range, compared with the actual delivery dates
	/// </summary>
	public class FormDeliveryPerformanceReport : ShadedForm
	{
		/// <summary>
		/// Owns the context menu and the data source, which are both constructed with this
		/// container, so Dispose releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private UltraButton bnCancel;
		protected System.Windows.Forms.Panel _headerPanel;
		private UltraPictureBox ultraPictureBox;
		protected System.Windows.Forms.Label _subtitleLabel;
		private UltraGrid gridReportItems;
        private UltraDateTimeEditor dteTo;
        private UltraLabel ultraLabel4;
        private UltraDateTimeEditor dteFrom;
        private UltraLabel ultraLabel1;
		private UltraButton bnSearch;
		/// <summary>
		/// Backs gridReportItems; its row count decides whether an export may run, and each row's
		/// Tag carries the PurchaseOrderLine that the row actions open.
		/// </summary>
		private UltraDataSource udsReportItems;
		private ContextMenuStrip cmsReportItems;
		private ToolStripMenuItem exportToolStripMenuItem;
		private ToolStripMenuItem tsmiExportExcel;
		private ToolStripMenuItem tsmiExportPDF;
		private ToolStripMenuItem tsmiExportXPS;
		private ToolStripMenuItem tsmiProperties;
		/// <summary>
		/// Separate grid used only by the Excel export to hold a flattened copy of a multi-band
		/// layout; InitializeComponent never adds it to Controls.
		/// </summary>
		private UltraGrid _exportGrid = new UltraGrid();

		/// <summary>
		/// Initializes a new instance of the <see cref="FormDeliveryPerformanceReport"/> class.
		/// </summary>
		public FormDeliveryPerformanceReport()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}

		/// <summary>
		/// Handles the Load event of the FormDeliveryPerformanceReport control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void FormDeliveryPerformanceReport_Load(object sender, EventArgs e)
		{
			// Replaces the designer's placeholder dates with a one-week window at midnight, so a
			// form opened on the 10th shows the 3rd to the 10th.
			this.dteTo.DateTime = DateTime.Now.Date;
			this.dteFrom.DateTime = DateTime.Now.Date.AddDays(-7);
		}

		/// <summary>
		/// Handles the Click event of the bnSearch control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void bnSearch_Click(object sender, EventArgs e)
		{
			// Painting stays suspended while the old rows are cleared and the new ones added, and
			// resumes only at EndUpdate after the loop.
			this.gridReportItems.BeginUpdate();
			this.udsReportItems.Rows.Clear();

			// The editor values go to the query as they are, time of day included, with the From
			// editor first and the To editor second.
			foreach (PurchaseOrderLine reportItem in PurchaseOrderLineList.PopulateExceededContractDate(dteFrom.DateTime, dteTo.DateTime)) {
				UltraDataRow row = this.udsReportItems.Rows.Add();
				// Keeping the line object on the row lets the properties menu and double-click
				// reach its purchase order without another lookup.
				row.Tag = reportItem;
				row["PO Number"] = reportItem.PurchaseOrder.Number;
				row["PO Line ID"] = reportItem.ID;
				row["Contract Delivery"] = reportItem.ContractDate;
                // Complete only when the received count equals the ordered count exactly, so 8
                // received out of 10 ordered shows "No".
                row["Complete?"] = (reportItem.ReceivedCount == reportItem.OrderedCount ? "Yes" : "No");
                row["Supplier"] = reportItem.PurchaseOrder.Supplier.Name;

                DateTime startReceivedDate;
                DateTime endReceivedDate;
                // Both out values are filled by the line itself; the .Date calls below drop their
                // time of day before display.
                reportItem.GetDeliveredDates(out startReceivedDate, out endReceivedDate);
                row["First Delivery"] = startReceivedDate.Date;
                row["Last Delivery"] = endReceivedDate.Date;

                // Lateness is measured from the contract date to the first delivery, not the last,
                // and is stored in the column typed as int.
                int working_days_late = Utility.BusinessDaysBetween(reportItem.ContractDate, startReceivedDate);
                row["Late by Days (Working)"] = working_days_late;
            }
			this.gridReportItems.EndUpdate();
		}

		/// <summary>
		/// Handles the MouseDown event of the gridReceivedItems control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		/// <remarks>
		/// Changes the active row to the row underneath the RightClick mouse event - otherwise
		/// Properties option can be performed on random rows and there isn't any information
		/// in the UI that shows the user which row is being targeted for action.
		/// </remarks>
		private void gridReceivedItems_MouseDown(object sender, MouseEventArgs e)
		{
			// Hit-tests the click: ElementFromPoint finds the element under the mouse and
			// GetContext climbs to its cell, giving null over headers or empty space.
			Point p = new Point( e.X, e.Y );
			UltraGridCell cell = ( (UltraGrid)sender ).DisplayLayout.UIElement.ElementFromPoint( p ).GetContext( typeof( UltraGridCell ) ) as UltraGridCell;

			// This runs for any mouse button; with no cell under the pointer, the active row stays
			// as it was.
			if ( cell != null ) {
				this.gridReportItems.ActiveRow = cell.Row;
				cell.Row.Selected = true;
			}
		}

		/// <summary>
		/// Handles the Click event of the tsmiExportXPS control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void tsmiExportXPS_Click(object sender, EventArgs e)
		{
			this.ExportHistoryToXPS();
		}

		/// <summary>
		/// Handles the Click event of the tsmiExportPDF control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void tsmiExportPDF_Click(object sender, EventArgs e)
		{
			this.ExportHistoryToPDF();
		}

		/// <summary>
		/// Handles the Click event of the tsmiExportExcel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void tsmiExportExcel_Click(object sender, EventArgs e)
		{
			this.ExportHistoryToXLS();
		}

		/// <summary>
		/// Exports the report items to Microsoft Excel.
		/// </summary>
		public void ExportHistoryToXLS()
		{
			// The row count of the data source, not of the grid, gates the export.
			if(this.udsReportItems.Rows.Count == 0)
			{
				MessageBox.Show("There is no data to Export", "Export Error");
				return;
			}
			
			// The options dialog starts from the saved Excel template, row and folder settings,
			// with a default file name; any result other than OK aborts the export.
			FormExportOptions exportForm = new FormExportOptions(Settings.Default.exportexceltemplate, Settings.Default.exportexceltemplaterow, Settings.Default.ExportFolder, "received_items.xlsx", 
				Resources.MicrosoftExcelSpecification, "", false, false, true);

			if(exportForm.ShowDialog() != DialogResult.OK)
				return;

			UltraGrid gridToExport;

			// Flattening happens only when the user asks for it and the layout has more than one
			// band; this form defines one band, so the report grid itself is normally exported.
			if(exportForm.ExportOptions.ExportFlat && this.gridReportItems.DisplayLayout.Bands.Count > 1)
			{
				UltraDataSource udsFlattenedGrid = UltraGridExporter.FlattenGrid(this.gridReportItems);
				this._exportGrid.DataSource = udsFlattenedGrid;
				
				gridToExport = this._exportGrid;
			}
			else
				gridToExport = this.gridReportItems;
				
			UltraGridExcelExporter excelExporter = new UltraGridExcelExporter();
			excelExporter.Export(gridToExport, exportForm.ExportOptions.ExportFileName);
			
			MessageBox.Show( Resources.DataExported, Resources.Success );

			// Hands the exported file name to the shell, which opens it with whatever application
			// is associated with the extension.
			if(exportForm.ExportOptions.ViewExportedFile)
				new System.Diagnostics.Process{ EnableRaisingEvents = false, StartInfo = {FileName = exportForm.ExportOptions.ExportFileName}}.Start();
		}

		/// <summary>
		/// Exports the report items to Portable Document Format.
		/// </summary>
		public void ExportHistoryToPDF()
		{
			if(this.udsReportItems.Rows.Count == 0)
			{
				MessageBox.Show("There is no data to Export", "Export Error");
				return;
			}

			// The current AutoFitStyle is saved and ResizeAllColumns forced for the export, then
			// restored at the end whether the user saved or cancelled.
			Infragistics.Win.UltraWinGrid.AutoFitStyle autofit = this.gridReportItems.DisplayLayout.AutoFitStyle;
			this.gridReportItems.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

			SaveFileDialog exportDialog = new SaveFileDialog();
			exportDialog.FileName = "received_items.pdf";
			exportDialog.Filter = Resources.AdobePdfSpecification;

			if( exportDialog.ShowDialog( this ) == DialogResult.OK ) {
                // The grid's Text, set to "ultraGrid1" by the designer, is passed as the document
                // title.
                UltraGridExporter.Export(exportDialog.FileName, this.gridReportItems.Text, Resources.GeneratedBy, "", this.gridReportItems, Infragistics.Documents.Reports.Report.FileFormat.PDF);
                MessageBox.Show(Resources.DataExported, Resources.Success);
			}

			this.gridReportItems.DisplayLayout.AutoFitStyle = autofit;
		}

		/// <summary>
		/// Exports the report items to XML Paper Specification.
		/// </summary>
		public void ExportHistoryToXPS()
		{
			if(this.udsReportItems.Rows.Count == 0)
			{
				MessageBox.Show("There is no data to Export", "Export Error");
				return;
			}
			
			// Works like the PDF export but leaves AutoFitStyle untouched.
			SaveFileDialog exportDialog = new SaveFileDialog();
			exportDialog.FileName = "received_items.xps";
			exportDialog.Filter = Resources.XmlSpecification;

			if( exportDialog.ShowDialog( this ) == DialogResult.OK ) {
				UltraGridExporter.Export( exportDialog.FileName, this.gridReportItems.Text, Resources.GeneratedBy, "", this.gridReportItems, Infragistics.Documents.Reports.Report.FileFormat.XPS );
                MessageBox.Show(Resources.DataExported, Resources.Success);
			}
		}

		/// <summary>
		/// Handles the Click event of the tsmiProperties control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void tsmiProperties_Click(object sender, EventArgs e)
		{
			// Nothing happens when no row has been made active by a click.
			if(this.gridReportItems.ActiveRow == null)
				return;

			// Open selected Purchase Order.
			UltraDataRow gridRow = this.gridReportItems.ActiveRow.ListObject as UltraDataRow;
			// ListObject is the bound UltraDataRow, and its Tag is type-checked so a row without a
			// PurchaseOrderLine does nothing.
			PurchaseOrder purchaseOrder = null;

			if(gridRow.Tag is PurchaseOrderLine)
				purchaseOrder = (gridRow.Tag as PurchaseOrderLine).PurchaseOrder;

			if(purchaseOrder != null) {
				FormPurchaseOrder formPurchaseOrder = new FormPurchaseOrder(purchaseOrder);

				// An OK result reruns the search so the grid reflects any edits; the handler's
				// sender and event arguments are passed through unchanged.
				if(formPurchaseOrder.ShowDialog() == DialogResult.OK)
					this.bnSearch_Click(sender, e);
			}
		}

		/// <summary>
		/// Handles the DoubleClickRow event of the gridReportItems control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs"/> instance containing the event data.</param>
		private void gridReportItems_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			// Open selected Purchase Order.
			UltraDataRow gridRow = e.Row.ListObject as UltraDataRow;
			// Same path as the properties menu, but it takes the row from the event, so it needs
			// no active row.
			PurchaseOrder purchaseOrder = null;

			if(gridRow.Tag is PurchaseOrderLine)
				purchaseOrder = (gridRow.Tag as PurchaseOrderLine).PurchaseOrder;

			if(purchaseOrder != null) {
				FormPurchaseOrder formPurchaseOrder = new FormPurchaseOrder(purchaseOrder);

				if(formPurchaseOrder.ShowDialog() == DialogResult.OK)
					this.bnSearch_Click(sender, e);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases the component container; the base form is disposed
			// in both cases.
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
			components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDeliveryPerformanceReport));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PO Number");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PO Line ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Contract Delivery");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("First Delivery");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Last Delivery");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Complete?");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Late by Days (Working)");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Supplier");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(29928688);
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PO Number");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PO Line ID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Contract Delivery");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("First Delivery");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Last Delivery");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Complete?");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Late by Days (Working)");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Supplier");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this._headerPanel = new System.Windows.Forms.Panel();
			this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this._subtitleLabel = new System.Windows.Forms.Label();
			this.gridReportItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.cmsReportItems = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiExportExcel = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiExportPDF = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiExportXPS = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.udsReportItems = new Infragistics.Win.UltraWinDataSource.UltraDataSource( this.components );
			this.dteTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.dteFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.bnSearch = new Infragistics.Win.Misc.UltraButton();
			this._headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridReportItems)).BeginInit();
			this.cmsReportItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udsReportItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteFrom)).BeginInit();
			this.SuspendLayout();
			// 
			// bnCancel
			// 
			this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
			this.bnCancel.Appearance = appearance1;
			this.bnCancel.CausesValidation = false;
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(774, 566);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 28);
			this.bnCancel.TabIndex = 27;
			this.bnCancel.Text = "&Close";
			// 
			// _headerPanel
			// 
			this._headerPanel.BackColor = System.Drawing.Color.White;
			this._headerPanel.Controls.Add(this.ultraPictureBox);
			this._headerPanel.Controls.Add(this._subtitleLabel);
			this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._headerPanel.Location = new System.Drawing.Point(0, 0);
			this._headerPanel.Name = "_headerPanel";
			this._headerPanel.Size = new System.Drawing.Size(861, 58);
			this._headerPanel.TabIndex = 25;
			// 
			// ultraPictureBox
			// 
			this.ultraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox.BorderShadowDepth = 0;
			this.ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraPictureBox.Image = ( (object)( resources.GetObject( "ultraPictureBox.Image" ) ) );
			this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ultraPictureBox.Location = new System.Drawing.Point(798, 7);
			this.ultraPictureBox.Name = "ultraPictureBox";
			this.ultraPictureBox.Size = new System.Drawing.Size(48, 48);
			this.ultraPictureBox.TabIndex = 7;
			this.ultraPictureBox.UseAppStyling = false;
			// 
			// _subtitleLabel
			// 
			this._subtitleLabel.BackColor = System.Drawing.Color.White;
			this._subtitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._subtitleLabel.ForeColor = System.Drawing.Color.Gray;
			this._subtitleLabel.Location = new System.Drawing.Point(12, 18);
			this._subtitleLabel.Name = "_subtitleLabel";
			this._subtitleLabel.Size = new System.Drawing.Size(476, 26);
			this._subtitleLabel.TabIndex = 6;
			this._subtitleLabel.Text = "Report on Contracted vs Actual Delivery Dates";
			// 
			// gridReportItems
			// 
			this.gridReportItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridReportItems.ContextMenuStrip = this.cmsReportItems;
			this.gridReportItems.DataMember = "Band 0";
			this.gridReportItems.DataSource = this.udsReportItems;
			appearance3.BackColor = System.Drawing.SystemColors.Window;
			appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gridReportItems.DisplayLayout.Appearance = appearance3;
			this.gridReportItems.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 114;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 87;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.MaskInput = "{date}";
			ultraGridColumn3.Width = 107;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.MaskInput = "{date}";
			ultraGridColumn4.Width = 108;
			ultraGridColumn5.Header.VisiblePosition = 4;
			ultraGridColumn5.MaskInput = "{date}";
			ultraGridColumn5.Width = 102;
			ultraGridColumn6.Header.VisiblePosition = 5;
			ultraGridColumn6.Width = 79;
			ultraGridColumn7.Header.VisiblePosition = 6;
			ultraGridColumn7.Width = 133;
			ultraGridColumn9.Header.VisiblePosition = 7;
			ultraGridColumn9.Width = 98;
			ultraGridBand1.Columns.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridColumn[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn9});
			this.gridReportItems.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.gridReportItems.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridReportItems.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance4.BorderColor = System.Drawing.SystemColors.Window;
			this.gridReportItems.DisplayLayout.GroupByBox.Appearance = appearance4;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridReportItems.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
			this.gridReportItems.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridReportItems.DisplayLayout.GroupByBox.Hidden = true;
			appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance6.BackColor2 = System.Drawing.SystemColors.Control;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridReportItems.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
			this.gridReportItems.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
			this.gridReportItems.DisplayLayout.MaxColScrollRegions = 1;
			this.gridReportItems.DisplayLayout.MaxRowScrollRegions = 1;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridReportItems.DisplayLayout.Override.ActiveCellAppearance = appearance7;
			appearance8.BackColor = System.Drawing.SystemColors.Highlight;
			appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridReportItems.DisplayLayout.Override.ActiveRowAppearance = appearance8;
			this.gridReportItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridReportItems.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridReportItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridReportItems.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridReportItems.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance9.BackColor = System.Drawing.SystemColors.Window;
			this.gridReportItems.DisplayLayout.Override.CardAreaAppearance = appearance9;
			appearance10.BorderColor = System.Drawing.Color.Silver;
			appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gridReportItems.DisplayLayout.Override.CellAppearance = appearance10;
			this.gridReportItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.gridReportItems.DisplayLayout.Override.CellPadding = 0;
			appearance11.BackColor = System.Drawing.SystemColors.Control;
			appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance11.BorderColor = System.Drawing.SystemColors.Window;
			this.gridReportItems.DisplayLayout.Override.GroupByRowAppearance = appearance11;
			appearance13.TextHAlignAsString = "Left";
			this.gridReportItems.DisplayLayout.Override.HeaderAppearance = appearance13;
			this.gridReportItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridReportItems.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.BorderColor = System.Drawing.Color.Silver;
			this.gridReportItems.DisplayLayout.Override.RowAppearance = appearance2;
			this.gridReportItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gridReportItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.gridReportItems.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.gridReportItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gridReportItems.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.gridReportItems.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridReportItems.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			valueListItem1.DataValue = 0;
			valueListItem1.DisplayText = "Open";
			valueListItem2.DataValue = 1;
			valueListItem2.DisplayText = "Closed";
			valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
			valueList1.Key = "status";
			this.gridReportItems.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
			this.gridReportItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridReportItems.Location = new System.Drawing.Point(16, 106);
			this.gridReportItems.Name = "gridReportItems";
			this.gridReportItems.Size = new System.Drawing.Size(830, 454);
			this.gridReportItems.TabIndex = 29;
			this.gridReportItems.Text = "ultraGrid1";
			this.gridReportItems.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridReportItems_DoubleClickRow);
			this.gridReportItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridReceivedItems_MouseDown);
			// 
			// cmsReportItems
			// 
			this.cmsReportItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.tsmiProperties});
			this.cmsReportItems.Name = "contextMenuStrip1";
			this.cmsReportItems.Size = new System.Drawing.Size(184, 48);
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportExcel,
            this.tsmiExportPDF,
            this.tsmiExportXPS});
			this.exportToolStripMenuItem.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			this.exportToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
			this.exportToolStripMenuItem.Text = "&Export Data to...";
			// 
			// tsmiExportExcel
			// 
			this.tsmiExportExcel.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
			this.tsmiExportExcel.Name = "tsmiExportExcel";
			this.tsmiExportExcel.Size = new System.Drawing.Size(250, 22);
			this.tsmiExportExcel.Text = "&Excel";
			this.tsmiExportExcel.Click += new System.EventHandler(this.tsmiExportExcel_Click);
			// 
			// tsmiExportPDF
			// 
			this.tsmiExportPDF.Image = global::CALDARIO.LifeCheck.Properties.Resources.pdf;
			this.tsmiExportPDF.Name = "tsmiExportPDF";
			this.tsmiExportPDF.Size = new System.Drawing.Size(250, 22);
			this.tsmiExportPDF.Text = "Portable Document Format (PDF)";
			this.tsmiExportPDF.Click += new System.EventHandler(this.tsmiExportPDF_Click);
			// 
			// tsmiExportXPS
			// 
			this.tsmiExportXPS.Image = global::CALDARIO.LifeCheck.Properties.Resources.xps_16;
			this.tsmiExportXPS.Name = "tsmiExportXPS";
			this.tsmiExportXPS.Size = new System.Drawing.Size(250, 22);
			this.tsmiExportXPS.Text = "XML Paper Specification (XPS)";
			this.tsmiExportXPS.Click += new System.EventHandler(this.tsmiExportXPS_Click);
			// 
			// tsmiProperties
			// 
			this.tsmiProperties.Name = "tsmiProperties";
			this.tsmiProperties.Size = new System.Drawing.Size(183, 22);
			this.tsmiProperties.Text = "&View Purchase Order";
			this.tsmiProperties.Click += new System.EventHandler(this.tsmiProperties_Click);
			// 
			// udsReportItems
			// 
			this.udsReportItems.Band.Columns.AddRange(new object[] {
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10});
			ultraDataColumn4.DataType = typeof(int);
			ultraDataColumn5.DataType = typeof(System.DateTime);
			ultraDataColumn6.DataType = typeof(System.DateTime);
			ultraDataColumn7.DataType = typeof(System.DateTime);
			ultraDataColumn9.DataType = typeof(int);
			// 
			// dteTo
			// 
			this.dteTo.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
			this.dteTo.Location = new System.Drawing.Point(433, 74);
			this.dteTo.Name = "dteTo";
			this.dteTo.Size = new System.Drawing.Size(94, 21);
			this.dteTo.TabIndex = 33;
			this.dteTo.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
			// 
			// ultraLabel4
			// 
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(293, 78);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(134, 14);
			this.ultraLabel4.TabIndex = 32;
			this.ultraLabel4.Text = "Contract Delivery Before :";
			// 
			// dteFrom
			// 
			this.dteFrom.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
			this.dteFrom.Location = new System.Drawing.Point(147, 74);
			this.dteFrom.Name = "dteFrom";
			this.dteFrom.Size = new System.Drawing.Size(94, 21);
			this.dteFrom.TabIndex = 31;
			this.dteFrom.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(17, 78);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(124, 14);
			this.ultraLabel1.TabIndex = 30;
			this.ultraLabel1.Text = "Contract Delivery After :";
			// 
			// bnSearch
			// 
			appearance14.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
			this.bnSearch.Appearance = appearance14;
			this.bnSearch.Location = new System.Drawing.Point(542, 70);
			this.bnSearch.Name = "bnSearch";
			this.bnSearch.Size = new System.Drawing.Size(84, 30);
			this.bnSearch.TabIndex = 34;
			this.bnSearch.Text = "Update";
			this.bnSearch.Click += new System.EventHandler(this.bnSearch_Click);
			// 
			// FormDeliveryPerformanceReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(861, 606);
			this.Controls.Add(this.dteTo);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.bnSearch);
			this.Controls.Add(this.dteFrom);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.gridReportItems);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this._headerPanel);
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "FormDeliveryPerformanceReport";
			this.Text = "Received Components Report";
			this.Load += new System.EventHandler(this.FormDeliveryPerformanceReport_Load);
			this._headerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridReportItems)).EndInit();
			this.cmsReportItems.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udsReportItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteFrom)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
