/*
 * Builds a report of received items for a chosen date range. Each received record is resolved to
 * its purchase-order line and part, given a count, and either merged into a matching grid row by
 * UpdateMatchingLine or added as a new row. udsReportItems is the shared state: the search fills
 * it and the grid displays it, while the export and context-menu actions read it back. The grid
 * layout is saved to a temp file on close and reloaded on the next Load. Each row's Tag holds the
 * received record that lets View Purchase Order and View GRN find their targets.
 */
namespace CALDARIO.LifeCheck
{
    #region Using Directives
    
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    using Infragistics.Documents.Excel;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinDataSource;
    using Infragistics.Win.UltraWinGrid.ExcelExport;

    using CALDARIO.Common;
    using CALDARIO.LifeCheck.Properties;

    #endregion 

    /// <summary>
    /// Report window listing components received within a date range. Lines sharing an advice note,
    /// GRN and part (or description) are merged into one row with a summed count.
    /// </summary>
    public class FormReceivedReport : ShadedForm
    {
        /// <summary>
        /// Container that owns the context menu and the data source created in InitializeComponent;
        /// Dispose releases it.
        /// </summary>
        private IContainer components;
        private UltraButton bnCancel;
        /// <summary>
        /// Bound to udsReportItems through DataMember "Band 0", so it shows exactly the rows the
        /// search adds to that source.
        /// </summary>
        private UltraGrid gridReportItems;
        private UltraDateTimeEditor dteTo;
        private UltraLabel ultraLabel4;
        private UltraDateTimeEditor dteFrom;
        private UltraLabel ultraLabel1;
        private UltraButton bnSearch;
        /// <summary>
        /// Its column names are used as string keys in bnSearch_Click and UpdateMatchingLine, so
        /// renaming a designer column means changing those keys too.
        /// </summary>
        private UltraDataSource udsReportItems;
        private ContextMenuStrip cmsReportItems;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem tsmiExportExcel;
        private ToolStripMenuItem tsmiExportPDF;
        private ToolStripMenuItem tsmiExportXPS;
        private ToolStripMenuItem tsmiProperties;
        private ToolStripMenuItem viewGRNToolStripMenuItem;

        /// <summary>
        /// Off-screen grid reused by every flattened Excel export; its data source is replaced each
        /// time.
        /// </summary>
        private UltraGrid _exportGrid = new UltraGrid();

        /// <summary>
        /// Only builds the controls. The date defaults and the saved grid layout are applied later,
        /// in Load.
        /// </summary>
        public FormReceivedReport()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        //-----------------------------------------------------------------------
        //
        // Events
        //
        //-----------------------------------------------------------------------

        private void FormReceivedReport_Load(object sender, System.EventArgs e)
        {
            // Both dates default to today, so the first search covers a single day.
            dteTo.DateTime = DateTime.Now.Date;
            dteFrom.DateTime = DateTime.Now.Date;

            try
            {
                // Same temp file that FormClosing writes. A missing or unreadable layout is
                // ignored and the designer layout stays.
                string layouttempfile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lifecheck_purchasingreport_layout.xml");
                if (File.Exists(layouttempfile))
                {
                    gridReportItems.DisplayLayout.LoadFromXml(layouttempfile);
                }
            }
            catch (Exception)
            {
            }
        }

        private void dteFrom_ValueChanged(object sender, EventArgs e)
        {
            // Moving the start date also moves the end date to match, so a later start can never
            // sit after the end. Set the end date after the start date.
            dteTo.DateTime = dteFrom.DateTime;
        }

        private void bnSearch_Click(object sender, System.EventArgs e)
        {
            // Paired with EndUpdate below so the grid redraws once, after all rows are added or
            // merged.
            gridReportItems.BeginUpdate();
            // Each search starts from an empty source, so rows are merged only within one search
            // and never with earlier results.
            udsReportItems.Rows.Clear();
            // Both bounds are reduced to midnight before querying.
            DateTime start = dteFrom.DateTime.Date;
            DateTime end = dteTo.DateTime;
            // Both arguments are midnight values, so any time picked in dteTo plays no part in the
            // query.
            List<ReceivedComponent> list = ReceivedComponentList.Populate(start, end.Date);
            foreach (ReceivedComponent received in list)
            {
                // A line object is built afresh for every received record, even when several
                // records share the same POLineID.
                PurchaseOrderLine poline = new PurchaseOrderLine(received.POLineID);
                Part part = poline.Part;
                int countreceived;
                // Without a part, for a product, or for any non-lifed part, the whole ordered
                // quantity counts as received. A lifed component counts as one per received
                // record, so three records for a line ordering 5 give 3, not 15.
                if (part == null || part.PartType == Part.PARTTYPE.Product || !part.Lifed)
                {
                    // if the purchase order item is a product or quantity item then we assume that all were received
                    // UNLESS the part is identified as lifed
                    countreceived = poline.OrderedCount;
                }
                else
                {
                    // if it is a component then we assume that one was received
                    countreceived = 1;
                }

                // does it already appear?
                bool updated = UpdateMatchingLine(received, poline, countreceived);
                // Only when no existing row matches is a new row created, so the first received
                // record of a group supplies its date, PO and other columns.
                if (!updated)
                {
                    // nope, so add a new one
                    UltraDataRow row = udsReportItems.Rows.Add();
                    // The row keeps only the first received record of its group. The View Purchase
                    // Order and View GRN actions read this Tag.
                    row.Tag = received;
                    row["PO Number"] = poline.PurchaseOrder.Number;
                    // "-" marks a line with no part. UpdateMatchingLine relies on this exact value
                    // to recognise part-less rows, so keep the two in step.
                    row["Part Number"] = part == null ? "-" : part.PartNumber;
                    row["Description"] = part == null ? poline.Description : part.Description;
                    row["Received On"] = received.ReceivedDate.ToShortDateString();
                    row["Count Received"] = countreceived;
                    row["Advice Note"] = received.AdviceNote;
                    row["GRN Number"] = received.GRN;
                    // Event and Supplier are looked up only when their IDs are non-zero. An ID of
                    // 0 shows "-", and so do Part Number and the other placeholders.
                    row["Event"] = poline.PurchaseOrder.EventID == 0 ? "-" : poline.PurchaseOrder.Event.Subject;
                    row["Notes"] = poline.PurchaseOrder.Notes;
                    row["Supplier"] = poline.PurchaseOrder.SupplierID == 0 ? "-" : poline.PurchaseOrder.Supplier.Name;
                    row["Cost Centre"] = poline.PurchaseOrder.CostCentre;
                }
            }

            gridReportItems.EndUpdate();
        }

        /// <summary>
        /// Adds count to the first row with the same advice note and GRN and the same part number.
        /// When the order line has no part, the row must show "-" as its part number and the same
        /// description. Returns false when nothing matched, and the caller then adds a row.
        /// </summary>
        protected bool UpdateMatchingLine(ReceivedComponent receivedComponent, PurchaseOrderLine poline, int count)
        {
            // does it already appear?
            foreach (UltraDataRow rw in udsReportItems.Rows)
            {
                // need to match GRN and Advice note
                if ((receivedComponent.AdviceNote == (string)rw["Advice Note"])
                    && (receivedComponent.GRN == (string)rw["GRN Number"])
                    )
                {
                    // check part number
                    if (poline.PartID == 0)
                    {
                        // no part number, match on description
                        if ((string)rw["Part Number"] != "-")
                        {
                            // Row belongs to a real part, so it cannot merge with a part-less
                            // line.
                            continue;
                        }

                        // check description
                        if (poline.Description != (string)rw["Description"])
                        {
                            // Part-less lines with different descriptions stay separate even under
                            // the same GRN.
                            continue;
                        }

                        // found a match here, so update the count, return true
                        int origCount = (int)rw["Count Received"];
                        // For example, a row showing 2 that matches a record with count 1 becomes
                        // 3.
                        origCount = origCount + count;
                        // Returning on the first hit means a received record adds to at most one
                        // row, even if several rows could match.
                        rw["Count Received"] = origCount;
                        return true;
                    }
                    else
                    {
                        // PartID is non-zero here, so poline.Part is expected to be loaded.
                        if (poline.Part.PartNumber == (string)rw["Part Number"])
                        {
                            // The match ignores PO number, so two order lines for the same part
                            // under one advice note and GRN share a row that shows the first
                            // line's PO. For example, lifed records from both lines add 1 each,
                            // giving 2. The string == here is an ordinal, case-sensitive
                            // comparison, so "ab-1" and "AB-1" stay on separate rows.
                            int origCount = (int)rw["Count Received"];
                            origCount = origCount + count;
                            rw["Count Received"] = origCount;
                            return true;
                        }
                    }
                }
            }

            // No row matched on advice note, GRN and part or description.
            return false;
        }

        private void gridReceivedItems_MouseDown(object sender, MouseEventArgs e)
        {
            // MouseEventArgs coordinates are relative to the grid, which is the sender, so they
            // can go straight to the grid's element hit test.
            Point pt = new Point(e.X, e.Y);
            // Selects the row under the cursor on any mouse press, so the context menu acts on the
            // clicked row rather than the previously active one.
            UltraGridCell cell = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(pt).GetContext(typeof(UltraGridCell)) as UltraGridCell;
            // A press on a header, scrollbar or empty area gives no cell and leaves the active row
            // unchanged.
            if (cell != null)
            {
                gridReportItems.ActiveRow = cell.Row;
                // Row selection is set to Single in the designer, so this row becomes the only
                // selected one.
                cell.Row.Selected = true;
            }
        }

        /// <summary>
        /// Each export menu item forwards to a public export method, and each of those methods
        /// checks for an empty report itself.
        /// </summary>
        private void tsmiExportXPS_Click(object sender, EventArgs e)
        {
            ExportHistoryToXPS();
        }

        private void tsmiExportPDF_Click(object sender, EventArgs e)
        {
            ExportHistoryToPDF();
        }

        private void tsmiExportExcel_Click(object sender, EventArgs e)
        {
            ExportHistoryToXLS();
        }

        /// <summary>
        /// The options dialog supplies the file name, the flatten choice and whether to open the
        /// result. The Excel exporter works from the grid, not from udsReportItems directly.
        /// </summary>
        public void ExportHistoryToXLS()
        {
            // An empty report is refused before any file dialog is shown.
            if (udsReportItems.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            // get a filename
            FormExportOptions opts = new FormExportOptions(
                Settings.Default.exportexceltemplate, 
                Settings.Default.exportexceltemplaterow, 
                Settings.Default.ExportFolder, 
                "received_items.xlsx",
                Resources.MicrosoftExcelSpecification,
                "",
                false,
                false,
                true
                );

            // Cancelling the options dialog exports nothing.
            if (opts.ShowDialog() != DialogResult.OK)
                return;

            // Set to either the off-screen copy or the visible grid; everything below exports
            // whichever one was chosen.
            UltraGrid grid;

            // Flattening is needed only when the grid has child bands. A single-band grid is
            // exported as shown.
            if (opts.ExportOptions.ExportFlat && gridReportItems.DisplayLayout.Bands.Count > 1)
            {
                UltraDataSource exportDS = UltraGridExporter.FlattenGrid(gridReportItems);
                // Assigning a new source replaces whatever the previous flattened export left in
                // the reused grid.
                _exportGrid.DataSource = exportDS;
                grid = _exportGrid;
            }
            else
                grid = this.gridReportItems;

            UltraGridExcelExporter toExcelExporter = new UltraGridExcelExporter();
            // Runs only after the options dialog returned OK, so ExportFileName has been through
            // that dialog.
            toExcelExporter.Export(grid, opts.ExportOptions.ExportFileName);

            MessageBox.Show(Resources.DataExported, Resources.Success);

            // Opens the exported file with whatever program the shell associates with its
            // extension.
            if (opts.ExportOptions.ViewExportedFile == true)
            {
                Process myProcess = new Process();
                // No Exited handler is attached; the viewer is started and left to run on its own.
                myProcess.EnableRaisingEvents = false;
                myProcess.StartInfo.FileName = opts.ExportOptions.ExportFileName;
                myProcess.Start();
            }
        }

        /// <summary>
        /// Exports the current grid to a Adobe PDF
        /// </summary>
        public void ExportHistoryToPDF()
        {
            // Same empty-report guard as the Excel export, placed before the fit style is touched.
            if (udsReportItems.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            // The current fit style is saved and forced to fill the page width for the export,
            // then restored below whether or not the user saved.
            AutoFitStyle fitStyle = gridReportItems.DisplayLayout.AutoFitStyle;
            gridReportItems.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = "received_items.pdf";
            // SaveFileDialog expects this resource in its "description|pattern" filter form.
            dialog.Filter = Resources.AdobePdfSpecification;

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                UltraGridExporter.Export(dialog.FileName, this.gridReportItems.Text, Resources.GeneratedBy, "", this.gridReportItems, Infragistics.Documents.Reports.Report.FileFormat.PDF);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }

            // Puts back the fit style saved above, whether the dialog returned OK or was
            // cancelled.
            gridReportItems.DisplayLayout.AutoFitStyle = fitStyle;
        }

        /// <summary>
        /// Exports the current grid to a XML Paper Specification file
        /// </summary>
        public void ExportHistoryToXPS()
        {
            if (udsReportItems.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            // Unlike the PDF export, this one leaves AutoFitStyle as it is, so columns export at
            // their current sizing.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = "received_items.xps";
            dialog.Filter = Resources.XmlSpecification;

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                UltraGridExporter.Export(dialog.FileName, this.gridReportItems.Text, Resources.GeneratedBy, "", this.gridReportItems, Infragistics.Documents.Reports.Report.FileFormat.XPS);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
        }

        private void tsmiProperties_Click(object sender, EventArgs e)
        {
            // With no active row, such as before any search or click, the menu item does nothing.
            if (this.gridReportItems.ActiveRow == null)
                return;

            // The grid is bound to udsReportItems, so ListObject is the UltraDataRow whose Tag was
            // set during the search.
            UltraDataRow row = this.gridReportItems.ActiveRow.ListObject as UltraDataRow;
            // Stays null when the row has no received record in its Tag, and then nothing opens.
            PurchaseOrder po = null;
            if (row != null && row.Tag is ReceivedComponent)
            {
                // The order is reached through the first received record's line, so a merged row
                // opens that record's purchase order.
                po = new PurchaseOrderLine((row.Tag as ReceivedComponent).POLineID).PurchaseOrder;
            }

            if (po != null)
            {
                FormPurchaseOrder form = new FormPurchaseOrder(po);
                // Results are reloaded only when the order form returns OK, since edits may change
                // what the report shows.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The refresh reads the date editors as they are now, not the dates used for
                    // the search the user started from.
                    bnSearch_Click(sender, e);
                }
            }
        }

        private void viewGRNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same active-row guard as View Purchase Order.
            if (this.gridReportItems.ActiveRow == null)
                return;

            UltraDataRow row = this.gridReportItems.ActiveRow.ListObject as UltraDataRow;
            if (row != null && row.Tag is ReceivedComponent)
            {
                // Only the GRN of the row's first received record is used; records merged into the
                // row share it by the matching rule.
                ReceivedComponent rc = row.Tag as ReceivedComponent;
                // The GRN document is expected in the configured repository as "<GRN>.xlsx". With
                // no setting, the path is the bare file name.
                string path = System.IO.Path.Combine(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingOutputFolder, string.Empty), rc.GRN + ".xlsx");
                // Shows the looked-up path so the user can see where the file was expected.
                if (!File.Exists(path))
                {
                    // Nothing is opened in this case; the message shows the full path that was
                    // checked.
                    MessageBox.Show("The GRN for this item could not be located at " + path + ".", "GRN Missing");
                    return;
                }

                Process myProcess = new Process();
                myProcess.EnableRaisingEvents = false;
                // The .xlsx path is handed to the shell, which opens it with whatever program is
                // associated with that extension.
                myProcess.StartInfo.FileName = path;
                myProcess.Start();
            }
        }

        /// <summary>
        /// Saves column layout to the temp file read on Load. Failures are swallowed so closing is
        /// never blocked.
        /// </summary>
        private void FormReceivedReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // save layout in temp file
            try
            {
                // Must stay identical to the path in Load, or a saved layout is never read back.
                string layouttempfile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "lifecheck_purchasingreport_layout.xml");
                // Writes the grid's display layout, including column order and widths, so
                // rearranged columns come back on the next Load.
                gridReportItems.DisplayLayout.SaveAsXml(layouttempfile);
            }
            catch (Exception)
            {
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the context menu and the data source, which were created against
                // components in InitializeComponent.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance423 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PO Number", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Part Number");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Received On");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Count Received");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Advice Note");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRN Number");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Event");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Notes");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Supplier");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost Centre");
            Infragistics.Win.Appearance appearance427 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance428 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance426 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance429 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance430 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance431 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance432 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance433 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance434 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance435 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance438 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(29928688);
            Infragistics.Win.ValueListItem dataValue7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem26 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn60 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PO Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn62 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Part Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn63 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn64 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Received On");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn65 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Count Received");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn66 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Advice Note");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn67 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GRN Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn68 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Event");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn69 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Notes");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn70 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Supplier");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn71 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Cost Centre");
            Infragistics.Win.Appearance appearance452 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance445 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance453 = new Infragistics.Win.Appearance();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.gridReportItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsReportItems = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportXPS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.viewGRNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.udsReportItems = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.dteTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.dteFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bnSearch = new Infragistics.Win.Misc.UltraButton();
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
            this.bnCancel.Location = new System.Drawing.Point(805, 566);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 27;
            this.bnCancel.Text = "&Close";
            // 
            // gridReportItems
            // 
            this.gridReportItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridReportItems.ContextMenuStrip = this.cmsReportItems;
            this.gridReportItems.DataMember = "Band 0";
            this.gridReportItems.DataSource = this.udsReportItems;
            appearance423.BackColor = System.Drawing.SystemColors.Window;
            appearance423.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridReportItems.DisplayLayout.Appearance = appearance423;
            this.gridReportItems.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn38.Header.VisiblePosition = 0;
            ultraGridColumn38.Width = 125;
            ultraGridColumn39.Header.VisiblePosition = 1;
            ultraGridColumn39.Width = 118;
            ultraGridColumn40.Header.VisiblePosition = 2;
            ultraGridColumn40.Width = 105;
            ultraGridColumn41.Header.VisiblePosition = 3;
            ultraGridColumn41.Width = 58;
            ultraGridColumn42.Header.VisiblePosition = 4;
            ultraGridColumn42.Width = 53;
            ultraGridColumn43.Header.VisiblePosition = 5;
            ultraGridColumn43.Width = 59;
            ultraGridColumn44.Header.VisiblePosition = 6;
            ultraGridColumn44.Width = 67;
            ultraGridColumn45.Header.VisiblePosition = 7;
            ultraGridColumn45.Width = 54;
            ultraGridColumn46.Header.VisiblePosition = 8;
            ultraGridColumn46.Width = 60;
            ultraGridColumn47.Header.VisiblePosition = 9;
            ultraGridColumn47.Width = 67;
            ultraGridColumn48.Header.VisiblePosition = 10;
            ultraGridColumn48.Width = 74;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48});
            this.gridReportItems.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridReportItems.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridReportItems.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance427.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance427.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance427.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance427.BorderColor = System.Drawing.SystemColors.Window;
            this.gridReportItems.DisplayLayout.GroupByBox.Appearance = appearance427;
            appearance428.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridReportItems.DisplayLayout.GroupByBox.BandLabelAppearance = appearance428;
            this.gridReportItems.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridReportItems.DisplayLayout.GroupByBox.Hidden = true;
            appearance426.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance426.BackColor2 = System.Drawing.SystemColors.Control;
            appearance426.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance426.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridReportItems.DisplayLayout.GroupByBox.PromptAppearance = appearance426;
            this.gridReportItems.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.gridReportItems.DisplayLayout.MaxColScrollRegions = 1;
            this.gridReportItems.DisplayLayout.MaxRowScrollRegions = 1;
            appearance429.BackColor = System.Drawing.SystemColors.Window;
            appearance429.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridReportItems.DisplayLayout.Override.ActiveCellAppearance = appearance429;
            appearance430.BackColor = System.Drawing.SystemColors.Highlight;
            appearance430.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridReportItems.DisplayLayout.Override.ActiveRowAppearance = appearance430;
            this.gridReportItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridReportItems.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridReportItems.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridReportItems.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridReportItems.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance431.BackColor = System.Drawing.SystemColors.Window;
            this.gridReportItems.DisplayLayout.Override.CardAreaAppearance = appearance431;
            appearance432.BorderColor = System.Drawing.Color.Silver;
            appearance432.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridReportItems.DisplayLayout.Override.CellAppearance = appearance432;
            this.gridReportItems.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridReportItems.DisplayLayout.Override.CellPadding = 0;
            appearance433.BackColor = System.Drawing.SystemColors.Control;
            appearance433.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance433.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance433.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance433.BorderColor = System.Drawing.SystemColors.Window;
            this.gridReportItems.DisplayLayout.Override.GroupByRowAppearance = appearance433;
            appearance434.TextHAlignAsString = "Left";
            this.gridReportItems.DisplayLayout.Override.HeaderAppearance = appearance434;
            this.gridReportItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridReportItems.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance435.BackColor = System.Drawing.SystemColors.Window;
            appearance435.BorderColor = System.Drawing.Color.Silver;
            this.gridReportItems.DisplayLayout.Override.RowAppearance = appearance435;
            this.gridReportItems.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridReportItems.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridReportItems.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridReportItems.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance438.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridReportItems.DisplayLayout.Override.TemplateAddRowAppearance = appearance438;
            this.gridReportItems.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridReportItems.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueList4.Key = "status";
            dataValue7.DataValue = 0;
            dataValue7.DisplayText = "Open";
            valueListItem26.DataValue = 1;
            valueListItem26.DisplayText = "Closed";
            valueList4.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            dataValue7,
            valueListItem26});
            this.gridReportItems.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList4});
            this.gridReportItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridReportItems.Location = new System.Drawing.Point(16, 74);
            this.gridReportItems.Name = "gridReportItems";
            this.gridReportItems.Size = new System.Drawing.Size(861, 486);
            this.gridReportItems.TabIndex = 29;
            this.gridReportItems.Text = "ultraGrid1";
            this.gridReportItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridReceivedItems_MouseDown);
            // 
            // cmsReportItems
            // 
            this.cmsReportItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.tsmiProperties,
            this.viewGRNToolStripMenuItem});
            this.cmsReportItems.Name = "contextMenuStrip1";
            this.cmsReportItems.Size = new System.Drawing.Size(184, 70);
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
            // viewGRNToolStripMenuItem
            // 
            this.viewGRNToolStripMenuItem.Name = "viewGRNToolStripMenuItem";
            this.viewGRNToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.viewGRNToolStripMenuItem.Text = "View GRN";
            this.viewGRNToolStripMenuItem.Click += new System.EventHandler(this.viewGRNToolStripMenuItem_Click);
            // 
            // udsReportItems
            // 
            this.udsReportItems.Band.Columns.AddRange(new object[] {
            ultraDataColumn60,
            ultraDataColumn62,
            ultraDataColumn63,
            ultraDataColumn64,
            ultraDataColumn65,
            ultraDataColumn66,
            ultraDataColumn67,
            ultraDataColumn68,
            ultraDataColumn69,
            ultraDataColumn70,
            ultraDataColumn71});
            ultraDataColumn64.DataType = typeof(System.DateTime);
            ultraDataColumn65.DataType = typeof(int);
            // 
            // dteTo
            // 
            this.dteTo.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteTo.Location = new System.Drawing.Point(135, 37);
            this.dteTo.Name = "dteTo";
            this.dteTo.Size = new System.Drawing.Size(94, 21);
            this.dteTo.TabIndex = 33;
            this.dteTo.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // ultraLabel4
            // 
            appearance452.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance452;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(12, 41);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(94, 14);
            this.ultraLabel4.TabIndex = 32;
            this.ultraLabel4.Text = "Received Before :";
            // 
            // dteFrom
            // 
            this.dteFrom.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteFrom.Location = new System.Drawing.Point(135, 10);
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.Size = new System.Drawing.Size(94, 21);
            this.dteFrom.TabIndex = 31;
            this.dteFrom.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteFrom.ValueChanged += new System.EventHandler(this.dteFrom_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance445.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance445;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 14);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel1.TabIndex = 30;
            this.ultraLabel1.Text = "Received After :";
            // 
            // bnSearch
            // 
            appearance453.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnSearch.Appearance = appearance453;
            this.bnSearch.Location = new System.Drawing.Point(235, 6);
            this.bnSearch.Name = "bnSearch";
            this.bnSearch.Size = new System.Drawing.Size(84, 30);
            this.bnSearch.TabIndex = 34;
            this.bnSearch.Text = "Update";
            this.bnSearch.Click += new System.EventHandler(this.bnSearch_Click);
            // 
            // FormReceivedReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 606);
            this.Controls.Add(this.bnSearch);
            this.Controls.Add(this.dteTo);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.dteFrom);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.gridReportItems);
            this.Controls.Add(this.bnCancel);
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "FormReceivedReport";
            this.Text = "Received Components Report";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormReceivedReport_FormClosing);
            this.Load += new System.EventHandler(this.FormReceivedReport_Load);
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
