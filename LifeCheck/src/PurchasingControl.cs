/*
 * Lists purchase orders in a two-level grid, one row per order with its lines as child rows, and
 * shows per-currency totals for what is listed. OnPanelOpening fills each filter combo with an
 * "<All>" placeholder at index 0. bnSearch_Click reads the filters, rebuilds the order rows and
 * tags each row with its PurchaseOrder. Line rows are tagged with their PurchaseOrderLine and are
 * only built when an order's child collection is initialised. The view, receive, invoice, pay and
 * double-click handlers all recover the order from a row's Tag; for a line row they use the parent
 * row's Tag. The grid layout is kept in a temp XML file between sessions, and a single modeless
 * find form raises events that walk the top-level rows.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class PurchasingControl : LifeCheckMainPanel
    {
        /// <summary>
        ///     Selects the part to filter by and refreshes the purchase order list
        /// </summary>
        public Part SelectPart
        {
            // The property can only be set. It stores the part and switches the option set to
            // "Selected Part" (value 1), which through optsetPartFilter_ValueChanged enables the
            // part panel. It then shows the part and runs the search. With a null part,
            // DisplayPart only clears the description, so the search runs with whatever part
            // tbPartNumber.Tag already holds, or asks for a part if it holds none.
            set
            {
                _filterPart = value;
                optsetPartFilter.Value = 1;
                DisplayPart(value);
                // This must come last, because bnSearch_Click branches on the option value being 1
                // and reads the part from tbPartNumber.Tag, and both are set by the two lines
                // above.
                bnSearch_Click(null, null);
            }
        }

        public PurchasingControl()
        {
            InitializeComponent();
        }

        void PurchasingControl_Load(object sender, EventArgs e)
        {
            // The part cache holds the position used by the next and previous part buttons and the
            // lookup done when leaving the part number box; it is reset each time the control
            // loads.
            _cachePartsList.Reset();

            dteTo.DateTime = DateTime.Now;
            // Sets the default date filter to a window of one year ending now. OnPanelOpening uses
            // the same range to fetch the events for the event combo.
            dteFrom.DateTime = DateTime.Now.AddYears(-1);
            // Index 0 is "<All>", whose DataValue is -1 in the designer's status list.
            // bnSearch_Click later casts that value to PurchaseOrder.STATUS.
            comboStatus.SelectedIndex = 0;
            bnNewPurchaseOrder.Enabled = !GlobalSettings.Instance.DetachedMode;
            // In detached mode, both creating orders and the context menu's receive item are
            // disabled through the same flag.
            tsmiReceiveComponents.Enabled = bnNewPurchaseOrder.Enabled;
            _exportGrid.Visible = false;
            _exportGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            // Parent must already be set when Load fires. The invisible grid is added to the
            // parent's controls, and ExportHistoryToXLS binds flattened data to it for flat
            // exports.
            Parent.Controls.Add(_exportGrid);

            try
            {
                // The same fixed file name in the temp folder is used here and in OnPanelClosing.
                // A missing file skips loading, and any load error is swallowed, so the designer
                // layout stays in effect.
                string pathLayout = Path.Combine(Path.GetTempPath(), "lifecheck_purchasingcontrol_layout.xml");
                if (File.Exists(pathLayout))
                {
                    gridPurchaseOrders.DisplayLayout.LoadFromXml(pathLayout);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves the grid layout (column order, widths, sorting) to the temp file so that the next
        /// Load can restore it. Any failure to write is ignored.
        /// </summary>
        public override void OnPanelClosing()
        {
            try
            {
                string pathLayout = Path.Combine(Path.GetTempPath(), "lifecheck_purchasingcontrol_layout.xml");
                gridPurchaseOrders.DisplayLayout.SaveAsXml(pathLayout);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each combo is bound to a list whose first item is an "&lt;All&gt;" placeholder.
        /// bnSearch_Click treats SelectedIndex 0 as "no filter" for cost centre, required-by and
        /// event. For supplier, it passes the selected item's Id to PurchaseOrderList.Populate
        /// unchanged, placeholder included.
        /// </summary>
        public override void OnPanelOpening()
        {
            // populate supplier combo
            SupplierList supplierList = SupplierList.GetAll(0);
            Supplier allItem = new Supplier("<All>");
            supplierList.Insert(0, allItem);
            comboSupplier.DataSource = supplierList;
            comboSupplier.DisplayMember = "Name";
            comboSupplier.ValueMember = "ID";
            comboSupplier.SelectedIndex = 0;
            // Replaces the Suggest autocomplete mode set in the designer with Append for the
            // supplier combo only.
            comboSupplier.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;

            // cost centres
            CostCentreList centreList = CostCentreList.GetAll();
            centreList.Insert(0, new CostCentre("<All>"));
            comboCostCentre.DataSource = centreList;
            comboCostCentre.DisplayMember = "Name";
            comboCostCentre.ValueMember = "ID";
            comboCostCentre.SelectedIndex = 0;

            // personnell filter
            Personnel perList = Personnel.GetAll((Group) null);
            perList.Insert(0, new Person {Name = "<All>"});
            comboRequiredBy.DataSource = perList;
            comboRequiredBy.DisplayMember = "Name";
            comboRequiredBy.ValueMember = "ID";
            comboRequiredBy.SelectedIndex = 0;

            // Trac Events List
            CalendarEventList eventList = CalendarEventList.GetAll(dteFrom.DateTime, dteTo.DateTime, false, false);
            // The events come from the date range the pickers hold at opening. Changing the dates
            // later does not reload this list until the panel opens again.
            eventList.Insert(0, new CalendarEvent("<All>"));
            comboEvents.DataSource = eventList;
            comboEvents.DisplayMember = "Subject";
            comboEvents.ValueMember = "ID";
            comboEvents.SelectedIndex = 0;

            // Searches automatically only in "Selected Part" mode, for example after SelectPart
            // was set. In "All Parts" mode the list is left as it is until Update is pressed.
            if ((int) optsetPartFilter.Value == 1)
            {
                bnSearch_Click(this, null);
            }
        }

        /// <summary>
        /// Only defers to the base class. The grid layout itself is handled by the Load and
        /// OnPanelClosing temp-file logic.
        /// </summary>
        public override void RestoreLayout()
        {
            base.RestoreLayout();
        }

        public override void SaveLayout()
        {
            base.SaveLayout();
        }

        void optsetPartFilter_ValueChanged(object sender, EventArgs e)
        {
            // Value 1 is "Selected Part" and value 0 is "All Parts" in the designer's option list.
            // The part controls are usable only in the first case.
            panelSelectPart.Enabled = (int) optsetPartFilter.Value == 1;
        }

        void tbPartNumber_Leave(object sender, EventArgs e)
        {
            // Looks up the typed part number in the cache when focus leaves the box. When no part
            // matches, DisplayPart receives null, so the typed text and the previously chosen part
            // in Tag are kept.
            DisplayPart(_cachePartsList.FindMatchingPart(tbPartNumber.Text));
        }

        void bnNextPart_Click(object sender, EventArgs e)
        {
            // NextPart returns null once the cache has no further part. The current part then
            // stays displayed and a message is shown instead.
            Part part = _cachePartsList.NextPart();
            if (part == null)
            {
                MessageBox.Show("No more parts on file");
                return;
            }
            DisplayPart(part);
        }

        void bnPreviousPart_Click(object sender, EventArgs e)
        {
            // Mirrors bnNextPart_Click: a null from PreviousPart means the start of the cache was
            // reached.
            Part part = _cachePartsList.PreviousPart();
            if (part == null)
            {
                MessageBox.Show("No previous parts on file");
                return;
            }
            DisplayPart(part);
        }

        /// <summary>
        /// Shows a part and stores it in tbPartNumber.Tag, which is the part that bnSearch_Click
        /// filters on. A null part clears only the description; the part number text and Tag keep
        /// their old values.
        /// </summary>
        void DisplayPart(Part part)
        {
            if (part != null)
            {
                tbPartNumber.Text = part.PartNumber;
                tbDescription.Text = part.Description;
                tbPartNumber.Tag = part;
            }
            else
            {
                tbDescription.Text = "";
            }
        }

        /// <summary>
        /// Rebuilds the order rows. The supplier, part, date and status filters go to
        /// PurchaseOrderList.Populate. The overdue, cost centre, required-by and event filters are
        /// then applied in memory to each returned order, and each kept order's value is added to
        /// one of three currency totals.
        /// </summary>
        void bnSearch_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                // get pos that are filtered
                PurchaseOrderList poList = new PurchaseOrderList();
                // SelectedItem is read without a null check. OnPanelOpening sets index 0, so an
                // item is selected as long as the panel was opened first.
                var supplier = comboSupplier.SelectedItem.ListObject as Supplier;
                PurchaseOrder.STATUS status = (PurchaseOrder.STATUS) comboStatus.SelectedItem.DataValue;

                // In "All Parts" mode a part id of 0 is passed; otherwise the id of the Part held
                // in tbPartNumber.Tag.
                if ((int) optsetPartFilter.Value == 0)
                {
                    // The upper bound is the day after the To date at midnight, so the bound lies
                    // after every time on the To day. For example, To at 15:30 on day D gives D
                    // 00:00 plus one day, which is D+1 00:00. The lower bound is the From date at
                    // midnight.
                    poList = PurchaseOrderList.Populate(supplier.Id, 0, dteFrom.DateTime.Date,
                        dteTo.DateTime.Date.AddDays(1.0), status);
                }
                else
                {
                    if (tbPartNumber.Tag == null)
                    {
                        // The search stops here with the grid and totals unchanged when "Selected
                        // Part" is chosen but no part has been picked yet.
                        MessageBox.Show("Please select a part", "No Part");
                        return;
                    }
                    poList = PurchaseOrderList.Populate(supplier.Id, ((Part) tbPartNumber.Tag).ID,
                        dteFrom.DateTime.Date, dteTo.DateTime.Date.AddDays(1.0), status);
                }

                // Clearing the root rows also drops their child line rows. Lines are rebuilt per
                // order by ultraGrid1_InitializeRowsCollection when the new rows' child
                // collections are initialised.
                udsPurchaseOrders.Rows.Clear();

                decimal totalGBP = 0;
                decimal totalUSD = 0;
                decimal totalEUR = 0;

                // Index 0 is the "<All>" placeholder, so null here means that filter is off.
                var centre = comboCostCentre.SelectedIndex == 0 ? null : comboCostCentre.SelectedItem.ListObject as CostCentre;
                var per = comboRequiredBy.SelectedIndex == 0 ? null : comboRequiredBy.SelectedItem.ListObject as Person;
                var evt = comboEvents.SelectedIndex == 0 ? null : comboEvents.SelectedItem.ListObject as CalendarEvent;

                foreach (PurchaseOrder po in poList)
                {
                    // The overdue test runs first, using the day count from nupOverdueDays, and
                    // only when the Overdue box is ticked.
                    if (cbFilterOverdue.Checked == false || po.IsOverdue((int) nupOverdueDays.Value))
                    {
                        string centreName = "";
                        if (centre != null)
                        {
                            centreName = centre.Name;
                            // An order is skipped when none of its lines belong to the chosen cost
                            // centre. Its centre name is also passed to TotalValue below; it is ""
                            // when no centre is chosen.
                            if (po.FilterForCostCentre(centre.Name).Count == 0)
                            {
                                continue;
                            }
                        }
                        // Required-by matching compares the person's Name string with the order's
                        // RequiredBy text, not an id.
                        if (@per == null || @per.Name == po.RequiredBy)
                        {
                            if (@evt == null || po.FilterForEvent(@evt.Id))
                            {
                                UltraDataRow newRow = udsPurchaseOrders.Rows.Add();
                                // The Tag is how every other handler gets back to the
                                // PurchaseOrder behind a grid row.
                                newRow.Tag = po;
                                SetDataRowValues(newRow, po);
                                // Totals are routed by the currency symbol. "£" goes to GBP and
                                // "$" goes to USD. Any other value, including empty, is counted as
                                // EUR; for example an order in "€" worth 250 adds 250 to the EUR
                                // total.
                                if (po.Currency == "£")
                                {
                                    totalGBP += po.TotalValue(centreName);
                                }
                                else if (po.Currency == "$")
                                {
                                    totalUSD += po.TotalValue(centreName);
                                }
                                else
                                {
                                    totalEUR += po.TotalValue(centreName);
                                }
                            }
                        }
                    }
                }

                // N2 gives two decimals with group separators, for example 1234.5 becomes
                // "1,234.50" under an English culture.
                tbTotalGBP.Text = string.Format("{0:N2}", totalGBP);
                tbTotalEUR.Text = string.Format("{0:N2}", totalEUR);
                tbTotalUSD.Text = string.Format("{0:N2}", totalUSD);
            }
        }

        /// <summary>
        /// Writes the order-level columns of a PO band row. It is called for new rows from the
        /// search and again after an order dialog returns OK. The cost centre is re-read from the
        /// combo so that the shown value matches the search's filter.
        /// </summary>
        void SetDataRowValues(UltraDataRow row, PurchaseOrder po)
        {
            var centre = comboCostCentre.SelectedIndex == 0 ? null : comboCostCentre.SelectedItem.ListObject as CostCentre;
            string centreName = "";
            if (centre != null)
            {
                centreName = centre.Name;
            }

            row["PO Number"] = po.Number;
            row["Supplier"] = po.Supplier.Name;
            row["Date Created"] = po.CreatedDate.ToString();
            // The value is prefixed with the currency symbol and formatted with "###,###.00". For
            // example, "£" and 1234.5 give "£1,234.50", while a zero value gives "£.00" because
            // the optional digits drop the leading zero.
            row["P.O. Value"] = po.Currency + string.Format("{0:###,###.00}", po.TotalValue(centreName));
            row["Status"] = po.StatusText;
            row["Requested By"] = po.RequestedBy;
            row["Required By"] = po.RequiredBy;
            row["Authorized By"] = po.AuthorisedBy;
            row["Placed By"] = po.CreatedBy;
            // A dash stands in for an order with no event or no invoice number, so those cells are
            // never blank.
            row["Event Code"] = (po.Event == null ? "-" : po.Event.Subject);
            row["Request No"] = po.RequestNumber;
            row["GRNI Status"] = po.GRNIStatus();
            row["Invoice Number"] = (string.IsNullOrEmpty(po.InvoiceNumber) ? "-" : po.InvoiceNumber);
            row["Paid?"] = po.Paid ? "Yes" : "No";
            row["Cost Centre"] = (po.CostCentre);
        }

        void bnNewPurchaseOrder_Click(object sender, EventArgs e)
        {
            // The dialog gets a fresh PurchaseOrder. The list is searched again only when the
            // dialog returns OK.
            var form = new FormPurchaseOrder(new PurchaseOrder());
            if (form.ShowDialog() == DialogResult.OK)
            {
                bnSearch_Click(sender, e);
            }
        }

        void bnViewPurchaseOrder_Click(object sender, EventArgs e)
        {
            // The context menu's "View Purchase Order" item is wired straight to this handler in
            // the designer, so both paths end in tsmiProperties_Click, which acts on the active
            // row.
            tsmiProperties_Click(sender, e);
        }

        void bnReceiveComponents_Click(object sender, EventArgs e)
        {
            // Receiving acts on the first selected row. The button is enabled only when exactly
            // one row is selected.
            tsmiReceiveComponents_Click(sender, e);
        }

        /// <summary>
        /// Runs before the context menu appears. gridPurchaseOrders_MouseUp has already made the
        /// clicked row active. "Mark as Paid" is enabled only when the clicked order or line
        /// already has an invoice number.
        /// </summary>
        void cmsPurchaseOrders_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var row = gridPurchaseOrders.ActiveRow.ListObject as UltraDataRow;
            PurchaseOrder po = null;
            if (row.Tag is PurchaseOrderLine)
            {
                PurchaseOrderLine poLine = row.Tag as PurchaseOrderLine;
                markAsPaidToolStripMenuItem.Enabled = !string.IsNullOrEmpty(poLine.InvoiceNumber);
            }
            else if (row.Tag is PurchaseOrder)
            {
                po = row.Tag as PurchaseOrder;
                markAsPaidToolStripMenuItem.Enabled = !string.IsNullOrEmpty(po.InvoiceNumber);
            }
        }

        void tsmiProperties_Click(object sender, EventArgs e)
        {
            // A line row resolves to its parent order through ParentRow.Tag, while an order row
            // uses its own Tag. Any other tag leaves po null and nothing opens.
            var row = gridPurchaseOrders.ActiveRow.ListObject as UltraDataRow;
            PurchaseOrder po = null;
            if (row.Tag is PurchaseOrderLine)
            {
                po = row.ParentRow.Tag as PurchaseOrder;
            }
            else if (row.Tag is PurchaseOrder)
            {
                po = row.Tag as PurchaseOrder;
            }

            if (po != null)
            {
                FormPurchaseOrder form = new FormPurchaseOrder(po);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    SetDataRowValues(row, po);
                }
            }
        }

        void tsmiReceiveComponents_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is selected.
            if (gridPurchaseOrders.Selected.Rows.Count == 0)
            {
                return;
            }

            var row = gridPurchaseOrders.Selected.Rows[0].ListObject as UltraDataRow;
            PurchaseOrder po = null;
            if (row.Tag is PurchaseOrderLine)
            {
                po = row.ParentRow.Tag as PurchaseOrder;
            }
            else if (row.Tag is PurchaseOrder)
            {
                po = row.Tag as PurchaseOrder;
            }

            if (po != null)
            {
                FormReceiveComponents form = new FormReceiveComponents(po);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The whole list is searched again after a receipt, because received counts,
                    // completion and GRNI status can all change.
                    bnSearch_Click(sender, e);
                }
            }
        }

        void tsmiExportXPS_Click(object sender, EventArgs e)
        {
            ExportHistoryToXPS();
        }

        void tsmiExportPDF_Click(object sender, EventArgs e)
        {
            ExportHistoryToPDF();
        }

        void tsmiExportXLS_Click(object sender, EventArgs e)
        {
            ExportHistoryToXLS();
        }

        /// <summary>
        ///     Exports the purchase order list to excel
        /// </summary>
        public void ExportHistoryToXLS()
        {
            // Stops with a message when the data source has no rows.
            if (udsPurchaseOrders.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            // Show dialog to allow user to select options / destination for export
            FormExportOptions form = new FormExportOptions(Properties.Settings.Default.exportexceltemplate,
                Properties.Settings.Default.exportexceltemplaterow, Properties.Settings.Default.ExportFolder,
                "purchase_orders.xlsx", Properties.Resources.MicrosoftExcelSpecification, "", false, false, true);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            UltraGrid exportGrid;
            // A flat export copies the hierarchy into a single-level data source bound to the
            // hidden _exportGrid. Otherwise the visible grid is exported with its order and line
            // bands.
            if (form.ExportOptions.ExportFlat)
            {
                UltraDataSource exportSource = UltraGridExporter.FlattenGrid(gridPurchaseOrders);
                _exportGrid.DataSource = exportSource;
                exportGrid = _exportGrid;
            }
            else
            {
                exportGrid = gridPurchaseOrders;
            }
                    
            var xlExport = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();

            try
            {
                xlExport.Export(exportGrid, form.ExportOptions.ExportFileName);
            }
            catch (Exception ex)
            {
                // A failed export shows the exception message and returns before the success
                // message and before the file is opened.
                MessageBox.Show(
                    "Failed to create the output export file '" + form.ExportOptions.ExportFileName +
                    "'.\n\nThe error was " + ex.Message, "Export Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);

            if (form.ExportOptions.ViewExportedFile == true)
            {
                // The file is started by name, so the program associated with its extension opens
                // it.
                Process process = new Process {EnableRaisingEvents = false, StartInfo = {FileName = form.ExportOptions.ExportFileName}};
                process.Start();
            }
        }

        /// <summary>
        ///     Exports the purchase order list to pdf
        /// </summary>
        public void ExportHistoryToPDF()
        {
            if (udsPurchaseOrders.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            // Temporarily set autofit calls to fit all columns
            AutoFitStyle autoFitStyle = gridPurchaseOrders.DisplayLayout.AutoFitStyle;
            gridPurchaseOrders.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            // Export
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "purchase_orders.pdf";
            saveFileDialog.Filter = Properties.Resources.AdobePdfSpecification;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The grid's Text is passed as the title, with an empty fourth argument, and the
                // file format selects PDF.
                UltraGridExporter.Export(saveFileDialog.FileName, gridPurchaseOrders.Text,
                    Properties.Resources.GeneratedBy, "", gridPurchaseOrders, Infragistics.Documents.Reports.Report.FileFormat.PDF);
                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }

            // Restore autofit style
            gridPurchaseOrders.DisplayLayout.AutoFitStyle = autoFitStyle;
        }

        /// <summary>
        ///     Exports the purchase order list to xps
        /// </summary>
        public void ExportHistoryToXPS()
        {
            // This follows the same steps as the PDF export, but uses the XPS format and leaves
            // the grid's fit style unchanged.
            if (udsPurchaseOrders.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "purchase_orders.xps";
            saveFileDialog.Filter = Properties.Resources.XmlSpecification;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                UltraGridExporter.Export(saveFileDialog.FileName, gridPurchaseOrders.Text,
                    Properties.Resources.GeneratedBy, "", gridPurchaseOrders, Infragistics.Documents.Reports.Report.FileFormat.XPS);
                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }
        }

        void enterInvoiceNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing without a selection. The grid allows only single row selection, so the
            // first selected row is the one the user picked.
            if (gridPurchaseOrders.Selected.Rows.Count == 0)
            {
                return;
            }

            var gridRow = gridPurchaseOrders.Selected.Rows[0];
            if (gridRow == null)
            {
                return;
            }
            var row = gridRow.ListObject as UltraDataRow;
            PurchaseOrder po = null;
            if (row.Tag is PurchaseOrderLine)
            {
                po = row.ParentRow.Tag as PurchaseOrder;
            }
            else if (row.Tag is PurchaseOrder)
            {
                po = row.Tag as PurchaseOrder;
            }

            // The prompt starts empty. On OK, the entered text is applied to the order or to the
            // line, depending on which kind of row is selected.
            var form = new FormSingleInput("Enter Invoice Number for PO " + po.Number, "Invoice Number", "", null);
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (row.Tag is PurchaseOrder)
                {
                    // Entering the same number the order already has does nothing. Otherwise, an
                    // existing order number and any invoiced lines each need a Yes before the
                    // order is invoiced; No is the default button in both prompts.
                    if (po.InvoiceNumber != form.InputValue)
                    {
                        if (!string.IsNullOrEmpty(po.InvoiceNumber))
                        {
                            DialogResult result = MessageBox.Show("An invoice number has already been entered for this Purchase Order.\n\nDo you want to update the Invoice Number for this P.O.?", "Update P.O.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.No)
                            {
                                return;
                            }
                        }
                        if (po.LinesInvoiced() != 0)
                        {
                            // LinesInvoiced returning anything other than 0 means at least one
                            // line already has a number, which po.Invoice will overwrite.
                            DialogResult result = MessageBox.Show("One or more lines on this P.O. already have an Invoice Number specified.  Continuing will update their Invoice Number!\n\nDo you want to continue?", "Update P.O.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.No)
                            {
                                return;
                            }
                        }
                        // user has selected Purchase Order
                        po.Invoice(form.InputValue);
                    }
                }
                else
                {
                    // user has selected Purchase Order Line
                    PurchaseOrderLine line = row.Tag as PurchaseOrderLine;
                    // Overwriting a line's existing invoice number needs a Yes, with No as the
                    // default. The line is then saved through Update and the list is searched
                    // again.
                    if (!string.IsNullOrEmpty(line.InvoiceNumber))
                    {
                        DialogResult result = MessageBox.Show("An invoice number has already been entered for this Purchase Order Line.\n\nAre you sure that you want to update it?", "Update P.O. Line", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.No)
                        {
                            return;
                        }
                    }
                    line.InvoiceNumber = form.InputValue;
                    line.Update();
                    bnSearch_Click(sender, e);
                }
            }
        }

        void markAsPaidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridPurchaseOrders.Selected.Rows.Count == 0)
            {
                return;
            }

            var gridRow = gridPurchaseOrders.Selected.Rows[0];
            if (gridRow == null)
            {
                return;
            }
            var row = gridRow.ListObject as UltraDataRow;
            PurchaseOrder po = null;
            PurchaseOrderLine poLine = null;
            // A line row pays through its parent order, but the line is also handed to the payment
            // form. An order row passes a null line.
            if (row.Tag is PurchaseOrderLine)
            {
                po = row.ParentRow.Tag as PurchaseOrder;
                poLine = row.Tag as PurchaseOrderLine;
                // Rows without an invoice number return silently. This matches the check in
                // cmsPurchaseOrders_Opening that disables the menu item.
                if (string.IsNullOrEmpty(poLine.InvoiceNumber))
                {
                    // Have to have an invoice number set to be able to mark it as paid
                    return;
                }
            }
            else if (row.Tag is PurchaseOrder)
            {
                po = row.Tag as PurchaseOrder;
                if (string.IsNullOrEmpty(po.InvoiceNumber))
                {
                    // Have to have an invoice number set to be able to mark it as paid
                    return;
                }
            }

            var form = new FormPurchaseOrderPaid(po, poLine);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Payment is recorded on the order with the amount from the form, saved with
                // Update, and the list is searched again so the Paid columns refresh.
                po.PayInvoice(true, form.Amount);
                po.Update();
                bnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// Double-clicking either kind of row opens its order. After OK, only an order row is
        /// rewritten, because SetDataRowValues writes the PO band's columns.
        /// </summary>
        void ultraGrid1_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            var row = e.Row.ListObject as UltraDataRow;
            PurchaseOrder po = null;
            if (row.Tag is PurchaseOrderLine)
            {
                po = row.ParentRow.Tag as PurchaseOrder;
            }
            else if (row.Tag is PurchaseOrder)
            {
                po = row.Tag as PurchaseOrder;
            }
            if (po != null)
            {
                FormPurchaseOrder form = new FormPurchaseOrder(po);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (row.Tag is PurchaseOrder)
                    {
                        SetDataRowValues(row, po);
                    }
                }
            }
        }

        /// <summary>
        /// Builds an order's line rows when its child collection is initialised, so lines are
        /// created only for orders that are expanded. Group-by rows and the root collection, which
        /// has no parent row, are skipped.
        /// </summary>
        void ultraGrid1_InitializeRowsCollection(object sender, InitializeRowsCollectionEventArgs e)
        {
            RowsCollection rowCollection = e.Rows;
            if (rowCollection.ParentRow is UltraGridGroupByRow)
            {
                return;
            }
            UltraGridRow gridRow = rowCollection.ParentRow;
            if (gridRow == null)
            {
                return;
            }
            var row = gridRow.ListObject as UltraDataRow;
            if (row.Tag is PurchaseOrder)
            {
                // Returns if the order already has line rows, so initialising the same collection
                // again does not add duplicate lines.
                if (row.GetChildRows(0).Count != 0)
                {
                    return;
                }
                var po = row.Tag as PurchaseOrder;
                PurchaseOrderLineList lines;
                // Uses the same cost centre rule as the search. Index 0 shows every line;
                // otherwise only the lines in the chosen centre are shown.
                if (comboCostCentre.SelectedIndex == 0)
                {
                    lines = po.Lines;
                }
                else
                {
                    lines = po.FilterForCostCentre((comboCostCentre.SelectedItem.ListObject as CostCentre).Name);
                }
                foreach (PurchaseOrderLine line in lines)
                {
                    UltraDataRow newRow2 = row.GetChildRows(0).Add();
                    newRow2.Tag = line;
                    // A PartID of 0 means a line with no part record. It shows a dash for the part
                    // number and the line's own description.
                    newRow2["Part Number"] = (line.PartID == 0 ? "-" : line.Part.PartNumber);
                    newRow2["Description"] = (line.PartID == 0 ? line.Description : line.Part.Description);
                    newRow2["ID"] = line.ID;
                    // A line whose OrderedCount is -1 gets only its part, description and ID.
                    // Every other column is left empty.
                    if (line.OrderedCount != -1)
                    {
                        newRow2["Cost Centre"] = line.CostCentre;
                        newRow2["Ordered"] = line.OrderedCount;
                        newRow2["Unit Cost"] = po.Currency + string.Format("{0:###,###.00}", line.UnitCost);
                        newRow2["Contracted Delivery"] = line.ContractDate;
                        newRow2["Delivery Date"] = line.ExpectedDate;
                        newRow2["Received Count"] = line.ReceivedCount;
                        newRow2["IsComplete"] = line.IsComplete ? "Yes" : "No";
                        newRow2["Event Code"] = (line.Event == null ? "-" : line.Event.Subject);
                        newRow2["Request Number"] = (line.RequestNumber);
                        newRow2["Payment Due On"] = line.PaymentDueDateAsString();
                        newRow2["Invoice Number"] = (string.IsNullOrEmpty(line.InvoiceNumber) ? "-" : line.InvoiceNumber);
                        newRow2["Paid"] = line.Paid ? "Yes" : "No";
                    }
                }
            }
        }

        /// <summary>
        /// Colours overdue rows as they are initialised. A line's contracted delivery cell turns
        /// red once the contract date is more than a day past: a date two days ago is red, while
        /// yesterday plus one day equals today, which is not earlier than today. An order's number
        /// turns red when IsOverdue(1) is true.
        /// </summary>
        void gridPurchaseOrders_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            var row = e.Row.ListObject as UltraDataRow;
            UltraGridRow gridRow = e.Row;
            if (row.Tag is PurchaseOrderLine)
            {
                var pol = row.Tag as PurchaseOrderLine;
                if (pol.ContractDate.AddDays(1.0) < DateTime.Today)
                {
                    gridRow.Cells["Contracted Delivery"].Appearance.BackColor = Color.Red;
                }
            }
            else if (row.Tag is PurchaseOrder)
            {
                var po = row.Tag as PurchaseOrder;
                if (po.IsOverdue(1))
                {
                    gridRow.Cells["PO Number"].Appearance.BackColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// A right-click on a cell makes that cell's row active and selected, then shows the
        /// context menu at the pointer. Right-clicks on headers or empty space find no cell, so no
        /// menu is shown.
        /// </summary>
        void gridPurchaseOrders_MouseUp(object sender, MouseEventArgs e)
        {
            // select the item that was right clicked
            if (e.Button == MouseButtons.Right)
            {
                System.Drawing.Point pt = new Point(e.X, e.Y);
                UltraGridCell cell = ((UltraGrid) sender).DisplayLayout.UIElement.ElementFromPoint(pt).GetContext(typeof (UltraGridCell)) as UltraGridCell;
                if (cell != null)
                {
                    gridPurchaseOrders.ActiveRow = cell.Row;
                    cell.Row.Selected = true;
                    cmsPurchaseOrders.Show(gridPurchaseOrders, pt);
                }
            }
        }

        /// <summary>
        /// Both buttons require exactly one selected row, because their handlers read a single row.
        /// </summary>
        void gridPurchaseOrders_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            bnReceiveComponents.Enabled = gridPurchaseOrders.Selected.Rows.Count == 1;
            bnViewPurchaseOrder.Enabled = gridPurchaseOrders.Selected.Rows.Count == 1;
        }

        /// <summary>
        /// Recomputes the currency totals from the top-level rows that the row filter leaves
        /// visible. The "£", "$" and other split matches bnSearch_Click, but "" is passed to
        /// TotalValue instead of the chosen cost centre name.
        /// </summary>
        void gridPurchaseOrders_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
        {
            decimal totalGBP = 0;
            decimal totalUSD = 0;
            decimal totalEUR = 0;

            foreach (UltraGridRow row in gridPurchaseOrders.Rows)
            {
                if (!row.IsFilteredOut)
                {
                    var po = row.ListObject as UltraDataRow;
                    PurchaseOrder poInstance = (po.Tag as PurchaseOrder);
                    if (poInstance.Currency == "£")
                    {
                        totalGBP += poInstance.TotalValue("");
                    }
                    else if (poInstance.Currency == "$")
                    {
                        totalUSD += poInstance.TotalValue("");
                    }
                    else
                    {
                        totalEUR += poInstance.TotalValue("");
                    }
                }
            }

            tbTotalGBP.Text = string.Format("{0:N2}", totalGBP);
            tbTotalEUR.Text = string.Format("{0:N2}", totalEUR);
            tbTotalUSD.Text = string.Format("{0:N2}", totalUSD);
        }

        void tbPartNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.I && e.Alt && e.Control)
            {
                FormImportPurchaseOrders form = new FormImportPurchaseOrders();
                form.ShowDialog();
                e.Handled = true;
            }
        }

        void bnReceived_Click(object sender, EventArgs e)
        {
            FormReceivedReport form = new FormReceivedReport();
            form.ShowDialog();
        }

        void bnAccountsReport_Click(object sender, EventArgs e)
        {
            FormAccountsReport form = new FormAccountsReport();
            form.ShowDialog();
        }

        /// <summary>
        /// The designer wires the "Accounts" button in the Reports group to this handler.
        /// </summary>
        void bnFinanceReport_Click(object sender, EventArgs e)
        {
            FormFinanceReport form = new FormFinanceReport();
            form.ShowDialog();
        }

        /// <summary>
        /// Opens the delivery report modally. As with the other report buttons, nothing in the list
        /// is refreshed afterwards.
        /// </summary>
        void bnDelivery_Click(object sender, EventArgs e)
        {
            FormDeliveryPerformanceReport form = new FormDeliveryPerformanceReport();
            form.ShowDialog();
        }
        private void bnFind_Click(object sender, EventArgs e)
        {
            CreateFindForm();
        }

        /// <summary>
        /// Listen for the Control - F key when this user content is visible
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Ctrl+F opens the find form on both normal and system key-down messages. The key
            // still goes on to the base class, whose result is returned.
            if (msg.Msg == Constants.WM_KEYDOWN || msg.Msg == Constants.WM_SYSKEYDOWN)
            {
                if (keyData == (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F))
                {
                    CreateFindForm();
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Find Purchase Orders

        /// <summary>
        /// Holds the open find form, or null when none is open. findPurchaseOrderForm_Closed and
        /// CloseFindForm reset it to null.
        /// </summary>
        FormFindPurchaseOrder _formFindPurchaseOrder;

        /// <summary>
        /// Creates and shows the find purchase order form
        /// </summary>
        public void CreateFindForm()
        {
            // only allow one to be opened at once
            if (_formFindPurchaseOrder == null)
            {
                // While a find form is open, further calls do nothing, so at most one form exists
                // at a time.
                _formFindPurchaseOrder = new FormFindPurchaseOrder();
                _formFindPurchaseOrder.StartPosition = FormStartPosition.CenterParent;

                // wire its close event
                _formFindPurchaseOrder.RaiseFindNextEvent += new EventHandler<FindEventArgs>(findPurchaseOrderForm_RaiseFindNextEvent);
                _formFindPurchaseOrder.Closed += new EventHandler(findPurchaseOrderForm_Closed);
                // Shown modeless with this control as owner, so the user can keep working in the
                // grid while searching.
                _formFindPurchaseOrder.Show(this);
            }
        }

        private void findPurchaseOrderForm_Closed(object sender, EventArgs e)
        {
            _formFindPurchaseOrder = null;
        }

        private void findPurchaseOrderForm_RaiseFindNextEvent(object sender, FindEventArgs e)
        {
            // The search text is upper-cased once here. CheckPurchasingOrder upper-cases each
            // order's values, which makes matching case-insensitive.
            string findText = e.FindText.ToUpper();

            // if no rows do nothing
            if (gridPurchaseOrders.Rows.Count == 0)
            {
                MessageBox.Show("There are no Purchase Orders in the list to search", "No Items");
            }
            else
            {
                UltraGridRow startingRow;

                // start from the first row
                if (e.Direction == FindEventArgs.DIRECTION.DOWN)
                {
                    // DOWN always starts from the first row. Any other direction continues after
                    // the last selected row, or starts from the first row when nothing is
                    // selected.
                    startingRow = gridPurchaseOrders.Rows[0];
                }
                // start at the current selected row, or the first one
                else
                {
                    // if no selection then use the first row
                    if (gridPurchaseOrders.Selected.Rows.Count == 0)
                    {
                        startingRow = gridPurchaseOrders.Rows[0];
                    }
                    else
                    {
                        // start from following on from the selected row
                        startingRow = gridPurchaseOrders.Selected.Rows[gridPurchaseOrders.Selected.Rows.Count - 1].GetSibling(SiblingRow.Next);
                    }
                }

                // find the next purchase order with a matching number
                UltraGridRow currentRow = null;

                bool wrapped = false;

                // search from the starting row, then optionally wrap round to the top
                do
                {
                    // Scans siblings from the start row to the end. If the search began below the
                    // top, the user is offered a restart from the first row. For example, with row
                    // 5 of 10 selected and no match in rows 6 to 10, Yes scans rows 1 to 10, and a
                    // further miss ends with "No More Matches".
                    currentRow = startingRow;
                    // loop through the grid rows and search for a matching purchase order
                    while (currentRow != null)
                    {
                        if (CheckPurchasingOrder(currentRow, findText, e.FindBy))
                        {
                            return;
                        }
                        currentRow = currentRow.GetSibling(SiblingRow.Next);
                    }

                    // only ask to search from the first row if the search did not start there
                    if (startingRow != gridPurchaseOrders.Rows[0])
                    {
                        // no more matches found, ask to search from the top
                        if (MessageBox.Show("No more matches, would you like to search from the top of the list?", "No Matches", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            startingRow = gridPurchaseOrders.Rows[0];
                            wrapped = true;
                        }
                        else
                        {
                            wrapped = false;
                        }
                    }
                    else
                    {
                        // the whole list has been searched from the top
                        MessageBox.Show("No More Matches", "No Matches");
                        wrapped = false;
                    }
                }
                while (wrapped);
            }
        }

        /// <summary>
        /// Checks if the row is a match, and if it is selects it
        /// </summary>
        protected bool CheckPurchasingOrder(UltraGridRow row, string upcfindtext, FindEventArgs.FINDBY findby)
        {
            // Assumes top-level rows tagged with a PurchaseOrder. A match is a substring of the
            // order number or of the request number, depending on findby.
            var purchaseorderdataRow = row.ListObject as UltraDataRow;
            PurchaseOrder po = purchaseorderdataRow.Tag as PurchaseOrder;

            bool foundItem = false;

            // find matching records
            if ((findby == FindEventArgs.FINDBY.PONumber && po.Number.ToUpper().Contains(upcfindtext)) ||
                (findby == FindEventArgs.FINDBY.RequestNumber && po.RequestNumber.ToUpper().Contains(upcfindtext)))
            {
                foundItem = true;
                //select the current row
                gridPurchaseOrders.Selected.Rows.Clear();
                row.Selected = true;
                gridPurchaseOrders.ActiveRow = row;
                gridPurchaseOrders.ActiveRowScrollRegion.ScrollRowIntoView(row);
            }

            return foundItem;
        }

        /// <summary>
        /// Closes the find message form
        /// </summary>
        public void CloseFindForm()
        {
            // Closing the form also raises Closed, which nulls the field. Setting it here as well
            // leaves the field null right after the call.
            if (_formFindPurchaseOrder != null)
            {
                _formFindPurchaseOrder.Close();
                _formFindPurchaseOrder = null;
            }
        }
        #endregion

        /// <summary>
        /// The part cache is shared by the next and previous buttons and by the part number lookup,
        /// and it is reset on each Load.
        /// </summary>
        PartListCache _cachePartsList = new PartListCache();
        private Part _filterPart;

        /// <summary>
        /// This grid is created with the control, hidden, and added to the parent on Load. It is
        /// used only as the target of flat Excel exports.
        /// </summary>
        private UltraGrid _exportGrid = new UltraGrid();

        void cbFilterOverdue_CheckedChanged(object sender, EventArgs e)
        {
            // The overdue day count can be edited only while the box is ticked. bnSearch_Click
            // reads the count only in that case.
            panelOverdueBy.Enabled = cbFilterOverdue.Checked;
        }

    }
}
