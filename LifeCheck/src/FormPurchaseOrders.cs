/*
 * Lists purchase orders in a two-level grid: each top row is an order, and its child rows are that
 * order's lines, which are filled only when the order is first expanded. The Load handler sets
 * default filters and runs the same search as the Update Display button. That search rebuilds
 * every top row and stores each PurchaseOrder in the row's Tag. The view, receive and double-click
 * handlers read that Tag to find the order, open a dialog, and re-run the search when it returns
 * OK. The context menu and the grid feed three exports that all write the grid's current layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Shared;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class FormPurchaseOrders : ShadedForm
    {
        /// <summary>
        /// Optional part filter read by bnSearch_Click; null means no part restriction, sent to the
        /// query as ID 0.
        /// </summary>
        private Part _filterPart;

        /// <summary>
        /// Write-only, so set it before the form loads for the first search to use it.
        /// </summary>
        public Part FilterPart
        {
            set { _filterPart = value; }
        }

        public FormPurchaseOrders()
        {
            InitializeComponent();
        }

        private void FormPurchaseOrders_Load(object sender, EventArgs e)
        {
            // A placeholder "All" supplier is put at index 0, so the default selection covers
            // every supplier.
            SupplierList list = SupplierList.GetAll(0);
            Supplier all = new Supplier("All");
            list.Insert(0, all);

            comboSupplier.DataSource = list;
            comboSupplier.DisplayMember = "Name";
            comboSupplier.ValueMember = "ID";
            comboSupplier.SelectedIndex = 0;

            // Default window is the twelve months up to now, showing only open orders.
            dteTo.DateTime = DateTime.Now;
            dteFrom.DateTime = DateTime.Now.AddYears(-1);
            comboStatus.SelectedIndex = comboStatus.FindStringExact("Open");

            // Runs the first search before the detached-mode check, so the grid fills either way.
            this.bnSearch_Click(sender, null);
            // In detached mode both creating orders and the receive menu item are disabled; the
            // Receive button still follows row selection.
            bnNew.Enabled = !GlobalSettings.Instance.DetachedMode;
            tsmiReceiveComponents.Enabled = this.bnNew.Enabled;
        }

        private void bnSearch_Click(object sender, EventArgs e)
        {
            Supplier selectedSupplier = comboSupplier.SelectedItem.ListObject as Supplier;
            // Only the exact text "Open" maps to Open; any other choice, All included, passes
            // Closed.
            PurchaseOrder.STATUS status = comboStatus.SelectedItem.DisplayText == "Open"
                                              ? PurchaseOrder.STATUS.Open
                                              : PurchaseOrder.STATUS.Closed;
            // The To date is cut to midnight and moved one day on, e.g. 5 March 14:30 becomes 6
            // March 00:00, so the bound lies past every time on the To day.
            PurchaseOrderList poList = PurchaseOrderList.Populate
                                       (selectedSupplier.Id,
                                        (null == _filterPart ? 0 : _filterPart.ID),
                                        dteFrom.DateTime.Date,
                                        dteTo.DateTime.Date.AddDays(1), status);
            // Clearing also drops any child line rows built earlier; they are rebuilt on demand
            // when an order is expanded again.
            udsPurchaseOrders.Rows.Clear();
            foreach (PurchaseOrder po in poList)
            {
                UltraDataRow ultraRow = udsPurchaseOrders.Rows.Add();
                // The Tag is how the other handlers get from a grid row back to its PurchaseOrder.
                ultraRow.Tag = po;
                ultraRow["PO Number"] = po.Number;
                ultraRow["Supplier"] = po.Supplier.Name;
                ultraRow["Date Created"] = po.CreatedDate.ToString();
                ultraRow["Number of Parts"] = po.PartCount();
                ultraRow["Number of Components"] = po.ComponentCount();
                // Stored as an int so the grid's status value list shows 0 as Open and 1 as
                // Closed.
                ultraRow["Status"] = (int)po.Status;
            }
        }

        private void bnNew_Click(object sender, EventArgs e)
        {
            FormPurchaseOrder dialog = new FormPurchaseOrder(new PurchaseOrder());
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Any OK result refreshes the whole list rather than updating one row.
                this.bnSearch_Click(sender, e); //lazy
            }
        }

        private void bnViewPurchaseOrder_Click(object sender, EventArgs e)
        {
            tsmiProperties_Click(sender, e);
        }

        private void bnReceiveComponents_Click(object sender, EventArgs e)
        {
            tsmiReceiveComponents_Click(sender, e);
        }

        private void tsmiProperties_Click(object sender, EventArgs e)
        {
            // Does nothing without a selection, so calls from the button or menu are harmless when
            // no row is chosen.
            if (gridPurchaseOrders.Selected.Rows.Count == 0) { return; }

            UltraDataRow ultraRow = gridPurchaseOrders.Selected.Rows[0].ListObject as UltraDataRow;
            PurchaseOrder po = null;

            // A selected line row resolves to the order in its parent row's Tag, so viewing works
            // from either level.
            if (ultraRow.Tag is PurchaseOrderLine)
            {
                po = ultraRow.ParentRow.Tag as PurchaseOrder;
            }
            else if (ultraRow.Tag is PurchaseOrder)
            {
                po = ultraRow.Tag as PurchaseOrder;
            }

            if (null != po)
            {
                FormPurchaseOrder dialog = new FormPurchaseOrder(po);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.bnSearch_Click(sender, e); //lazy
                }
            }
        }

        private void tsmiReceiveComponents_Click(object sender, EventArgs e)
        {
            // Same row-to-order lookup as tsmiProperties_Click, but opens the receiving dialog.
            if (gridPurchaseOrders.Selected.Rows.Count == 0) { return; }

            UltraDataRow ultraRow = gridPurchaseOrders.Selected.Rows[0].ListObject as UltraDataRow;
            PurchaseOrder po = null;
            if (ultraRow.Tag is PurchaseOrderLine)
            {
                po = ultraRow.ParentRow.Tag as PurchaseOrder;
            }
            else if (ultraRow.Tag is PurchaseOrder)
            {
                po = ultraRow.Tag as PurchaseOrder;
            }

            if (null != po)
            {
                FormReceiveComponents dialog = new FormReceiveComponents(po);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.bnSearch_Click(sender, e); //lazy
                }
            }
        }

        private void tsmiExportXPS_Click(object sender, EventArgs e)
        {
            ExportHistoryToXPS();
        }

        private void tsmiExportPDF_Click(object sender, EventArgs e)
        {
            ExportHistoryToPDF();
        }

        private void tsmiExportXLS_Click(object sender, EventArgs e)
        {
            ExportHistoryToXLS();
        }

        public void ExportHistoryToXLS()
        {
            // Only top-level rows are counted, so any non-empty search result allows export.
            if (0 == udsPurchaseOrders.Rows.Count)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "purchase_orders.xlsx";
            dlg.Filter = Properties.Resources.MicrosoftExcelSpecification;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                UltraGridExcelExporter exporter = new UltraGridExcelExporter();
                exporter.Export(gridPurchaseOrders, dlg.FileName);
                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }
        }

        public void ExportHistoryToPDF()
        {
            if (0 == udsPurchaseOrders.Rows.Count)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }
            // Columns are stretched to fit only for the PDF output; the old style is restored
            // afterwards, even if the save dialog is cancelled.
            AutoFitStyle previousAutoFitStyle = gridPurchaseOrders.DisplayLayout.AutoFitStyle;
            gridPurchaseOrders.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "purchase_orders.pdf";
            dlg.Filter = Properties.Resources.AdobePdfSpecification;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The grid's Text is passed as the document title.
                UltraGridExporter.Export(dlg.FileName, gridPurchaseOrders.Text, Properties.Resources.GeneratedBy, "", gridPurchaseOrders, Infragistics.Documents.Reports.Report.FileFormat.PDF);
                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }
            gridPurchaseOrders.DisplayLayout.AutoFitStyle = previousAutoFitStyle;
        }

        public void ExportHistoryToXPS()
        {
            if (0 == udsPurchaseOrders.Rows.Count)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "purchase_orders.xps";
            dlg.Filter = Properties.Resources.XmlSpecification;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                UltraGridExporter.Export(dlg.FileName, gridPurchaseOrders.Text, Properties.Resources.GeneratedBy, "", gridPurchaseOrders, Infragistics.Documents.Reports.Report.FileFormat.XPS);
                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }
        }

        /// <summary>
        /// Uses the clicked row rather than the selection, resolving line rows to their parent
        /// order as the menu handlers do.
        /// </summary>
        private void ultraGrid1_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            PurchaseOrder po = null;
            UltraDataRow ultraRow = e.Row.ListObject as UltraDataRow;

            if (ultraRow.Tag is PurchaseOrderLine)
            {
                po = ultraRow.ParentRow.Tag as PurchaseOrder;
            }
            else if (ultraRow.Tag is PurchaseOrder)
            {
                po = ultraRow.Tag as PurchaseOrder;
            }
            if (null != po)
            {
                FormPurchaseOrder dialog = new FormPurchaseOrder(po);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.bnSearch_Click(sender, e); //lazy
                }
            }
        }

        /// <summary>
        /// Fills an order's line rows the first time its child collection is created, in line with
        /// the grid's load-on-demand setting.
        /// </summary>
        private void ultraGrid1_InitializeRowsCollection(object sender, InitializeRowsCollectionEventArgs e)
        {
            UltraGridRow parentRow = e.Rows.ParentRow;
            // The root collection has no parent row and needs nothing here.
            if (null == parentRow) { return; } //get the child rows

            UltraDataRow ultraRow = parentRow.ListObject as UltraDataRow;

            if (ultraRow.Tag is PurchaseOrder)
            {
                // Without this check, each re-initialisation of an expanded order would append its
                // lines again.
                if (0 != ultraRow.GetChildRows(0).Count)
                {
                    //child data is already populated
                    return;
                }

                PurchaseOrder po = ultraRow.Tag as PurchaseOrder;
                foreach (PurchaseOrderLine pol in po.Lines)
                {
                    UltraDataRow childRow = ultraRow.GetChildRows(0).Add();
                    childRow.Tag = pol;
                    childRow["Part Number"] = pol.Part.PartNumber;
                    childRow["Ordered"] = pol.OrderedCount;
                    // The currency is joined directly before the amount; the optional-digit format
                    // turns 1234.5 into "1,234.50" and 0.5 into ".50".
                    childRow["Unit Cost"] = po.Currency + string.Format("{0:###,###.00}", pol.UnitCost);
                    childRow["Contracted Delivery"] = pol.ContractDate;
                    childRow["Delivery Date"] = pol.ExpectedDate;
                    childRow["Received Count"] = pol.ReceivedCount;
                }
            }
        }

        private void gridPurchaseOrders_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point point = new Point(e.X, e.Y);
                // Finds the cell under the pointer; a right-click on headers or empty space
                // returns null, so no menu is shown.
                UltraGridCell cell = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(point).GetContext(typeof(UltraGridCell)) as UltraGridCell;

                if (null != cell)
                {
                    // Selecting the row first makes the menu actions work on the row under the
                    // pointer.
                    gridPurchaseOrders.ActiveRow = cell.Row;
                    cell.Row.Selected = true;
                    cmsPurchaseOrders.Show(this.gridPurchaseOrders, point);
                }
            }
        }

        private void gridPurchaseOrders_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Both buttons need exactly one selected row, which matches the grid's single-row
            // selection.
            bnReceiveComponents.Enabled = gridPurchaseOrders.Selected.Rows.Count == 1;
            bnViewPurchaseOrder.Enabled = gridPurchaseOrders.Selected.Rows.Count == 1;
        }

        private void cmsPurchaseOrders_Opening(object sender, CancelEventArgs e)
        {

        }
    }
}
