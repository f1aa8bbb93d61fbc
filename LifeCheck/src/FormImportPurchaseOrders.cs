/*
 * Reads a comma-separated purchase order file into a list view, checks its rows, and creates
 * purchase orders, order lines and missing suppliers from them. Choosing or typing a path enables
 * Read File, which parses the header into _columnMappings and shows each data row as a list item
 * whose text is the PO number and whose sub-items hold the other columns. Read File must succeed
 * before Sanity Check or Import are enabled. Both of those walk the list view items and read cells
 * through GetColumnValue. Rows that share a PO number become lines on one purchase order, which is
 * found through _listPurchaseOrders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Imports purchase orders - the CSV file should be created using Excel using comma seperated values only
    /// </summary>
    public partial class FormImportPurchaseOrders : Form
    {
        public FormImportPurchaseOrders()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Allowed header names, in upper case. Headings from the file are upper-cased before
        /// comparison, so matching ignores case but not surrounding spaces. The first entry must
        /// head column 0.
        /// </summary>
        private List<string> _columnHeadings = new List<string>(new string[] 
        {   "PO NUMBER",
            "SUPPLIER",
            "DATE",
            "PLACED BY", 
            "REQUESTED BY", 
            "REQUIRED BY", 
            "AUTHORISED BY", 
            "PART NUMBER", 
            "ISSUE NUMBER", 
            "UNIT COST",
            "QUANTITY",
            "EXPECTED DATE",
            "COST CENTRE"
        });

        /// <summary>
        /// Maps each header after the first to its sub-item index, which is its file column minus
        /// one. For PO NUMBER,SUPPLIER,QUANTITY, SUPPLIER maps to 0 and QUANTITY to 1. The map is
        /// rebuilt on every Read File.
        /// </summary>
        private Dictionary<string, int> _columnMappings = new Dictionary<string, int>();
        /// <summary>
        /// Raw lines read so far, header included; used for the line counts in error messages and
        /// cleared on any abort.
        /// </summary>
        private List<string> _importedLines = new List<string>();
        
        // Cached entities
        private PartList _parts = new PartList();
        private SupplierList _listSuppliers = new SupplierList();
        /// <summary>
        /// Cost centres are loaded when the form is constructed, while personnel and suppliers
        /// start empty and are replaced in the Load handler.
        /// </summary>
        private CostCentreList _listCostCentres = CostCentreList.GetAll();
        private Personnel _listPersonnel = new Personnel();
        private PurchaseOrderList _listPurchaseOrders = new PurchaseOrderList();

        /// <summary>
        /// Incremented by ImportCreatePurchaseOrder and shown in the import summary.
        /// </summary>
        private int _purchaseOrdersCreated = 0;
        private int _purchaseOrderLinesCreated = 0;

        private void FormImportPurchaseOrders_Load(object sender, EventArgs e)
        {
            // Import checks _listPersonnel.Count before it reads the first entry of this list.
            _listPersonnel = Personnel.GetAll();
            _listSuppliers = SupplierList.GetAll();
        }

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbImportFile.Text = openFileDialog1.FileName;
            }
        }

        private void tbImportFile_TextChanged(object sender, EventArgs e)
        {
            // The path is not checked for existence until StreamReader opens it in
            // bnReadFile_Click.
            bnReadFile.Enabled = tbImportFile.Text != "";
        }

        private void bnReadFile_Click(object sender, EventArgs e)
        {
            // Import stays disabled until the whole file parses; it is re-enabled only at the end
            // of this method, after every line has passed.
            bnImport.Enabled = false;
            lvResults.Visible = true;
            lbImported.Visible = false;

            // Mappings and sub-item columns are rebuilt from this file's header, so an earlier
            // file's layout is dropped.
            _columnMappings.Clear();
            lvResults.BeginUpdate();
            lvResults.Items.Clear();
            lvResults.SubItemColumns.Clear();

            StreamReader sr = null;
            // -1 marks that the header has not been seen yet. After the header it holds the
            // header's column count, which every later row must match.
            int lastLineColumnCount = -1;
            _importedLines.Clear();

            try
            {
                sr = new StreamReader(tbImportFile.Text);
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    _importedLines.Add(line);

                    // Plain split on commas with no handling of quotes, so a field containing a
                    // comma yields an extra column and fails the count check below.
                    string[] lineParts = line.Split(',');
                    if (lastLineColumnCount == -1)
                    {
                        string error = "";
                        // A bad header is turned into an exception so the catch block reports it
                        // with the shared message, e.g. 'after reading 1 lines'.
                        if (!ProcessColumnHeadings(lineParts, ref error))
                        {
                            throw (new Exception(error));
                        }
                        // Header Line
                        lastLineColumnCount = lineParts.Length;
                    }
                    else
                    {
                        if (lastLineColumnCount != lineParts.Length)
                        {
                            MessageBox.Show("Line " + _importedLines.Count.ToString() + " has " + lineParts.Length.ToString() + " columns as is invalid as previous lines have had " + lastLineColumnCount.ToString() + " columns - import aborted", "Invalid Column Count");
                            _importedLines.Clear();
                            return;
                        }
                        // Not header line
                        AddLineToListView(lineParts);
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers open failures, read errors and header rejections. Rows added before the
                // failure remain in the list view, but Import stays disabled.
                MessageBox.Show("An exception occurred after reading " + _importedLines.Count.ToString() + " lines from the import file.  The error was " + ex.Message + " - import aborted", "Invalid File");
                _importedLines.Clear();
                return;
            }
            finally
            {
                // sr is still null when the StreamReader constructor threw, e.g. for a missing
                // file.
                if (sr != null)
                {
                    sr.Close();
                }
                lvResults.EndUpdate();
            }
            // The line count excludes the header, because only data rows become list items.
            tbColumnCount.Text = lastLineColumnCount.ToString();
            tbLineCount.Text = lvResults.Items.Count.ToString();
            bnSanityCheck.Enabled = true;
            bnImport.Enabled = true;
        }

        /// <summary>
        /// Validates the header and fills both _columnMappings and the list view sub-item columns.
        /// It returns false with error set on the first problem: a first heading other than PO
        /// NUMBER, an unknown heading or a repeated heading. Column 0 gets no mapping, because its
        /// value becomes the item text.
        /// </summary>
        private bool ProcessColumnHeadings(string[] lineParts, ref string error)
        {
            if (lineParts.Length == 0 || lineParts[0].ToUpper() != _columnHeadings[0])
            {
                error = "[" + _columnHeadings[0] + "] MUST be the first column!!!";
                return false;
            }
            for (int col = 1; col < lineParts.Length; col++)
            {
                string key = lineParts[col].ToUpper();
                if (!_columnHeadings.Contains(key))
                {
                    error = "Column heading [" + key + "] is not a valid heading";
                    return false;
                }
                if (_columnMappings.ContainsKey(key))
                {
                    error = "Column heading [" + key + "] is duplicated";
                    return false;
                }
                _columnMappings.Add(key, col - 1);

                if (key != _columnHeadings[0])
                {
                    Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn column = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn();
                    column.Key = key;
                    column.Text = key;
                    lvResults.SubItemColumns.Add(column);
                }
            }
            return true;
        }

        /// <summary>
        /// Creates one list item per data row: column 0 becomes the item text and column n becomes
        /// sub-item n-1, matching _columnMappings. The array size is the header width minus one,
        /// which every row has already matched. Always returns true.
        /// </summary>
        private bool AddLineToListView(string[] lineParts)
        {
            string number = lineParts[0];
            Infragistics.Win.UltraWinListView.UltraListViewSubItem[] subitem = new Infragistics.Win.UltraWinListView.UltraListViewSubItem[_columnMappings.Count];

            for (int col = 1; col < lineParts.Length; col++)
            {
                string value = lineParts[col];
                subitem[col - 1] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem();
                subitem[col - 1].Value = value;
            }
            Infragistics.Win.UltraWinListView.UltraListViewItem lvi = new Infragistics.Win.UltraWinListView.UltraListViewItem(number, subitem);
            lvResults.Items.Add(lvi);
            return true;
        }

        /// <summary>
        /// Checks every row without writing any records. Errors are collected in lbImported, which
        /// is shown while the check runs and hidden again at the end.
        /// </summary>
        private void bnSanityCheck_Click(object sender, EventArgs e)
        {
            lvResults.Visible = false;
            lbImported.Visible = true;
            lbImported.Items.Clear();

            _parts = PartList.GetAll(false);
            // count is the data row number, which is one less than the file line number because
            // the header is not a list item.
            int count = 0;
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvi in lvResults.Items)
            {
                count++;
                // GetColumnValue returns an empty string both for a blank cell and for a heading
                // missing from the file. A file with no QUANTITY column therefore fails every row
                // here.
                if (GetColumnValue(lvi, "SUPPLIER") == "" || GetColumnValue(lvi, "PART NUMBER") == "" || GetColumnValue(lvi, "COST CENTRE") == "" || GetColumnValue(lvi, "QUANTITY") == "")
                {
                    lbImported.Items.Add("*** IMPORT ERROR AT LINE " + count.ToString() + " MANDATORY COLUMNS MISSING ***");
                    continue;
                }
                string partNumber = GetColumnValue(lvi, "PART NUMBER");
                // Each failed check continues to the next row, so only the first problem in a row
                // is reported.
                Part part = Part.FindByName(partNumber);
                if (part == null)
                {
                    lbImported.Items.Add("*** IMPORT ERROR AT LINE " + count.ToString() + " PART [" + partNumber + "] DOES NOT EXIST ***");
                    continue;
                }
                string supplierName = GetColumnValue(lvi, "SUPPLIER");
                // Unknown suppliers are reported here as errors, whereas Import creates them.
                if (supplierName != "" && _listSuppliers.FindByName(supplierName) == null)
                {
                    lbImported.Items.Add("*** IMPORT ERROR AT LINE " + count.ToString() + " SUPPLIER [" + supplierName + " ] Does not exist***");
                    continue;
                }
            }
            // An empty list box means no row failed any check.
            if (lbImported.Items.Count == 0)
            {
                MessageBox.Show("The file seems to be valid so can be imported");
            }
            else if (MessageBox.Show("There were " + lbImported.Items.Count.ToString() + " validation errors in the import file - please correct these before attempting the import.  To save the errors to file click 'Yes'", "Validation Failed", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.FileName = "poimport.txt";
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    StreamWriter sw = new StreamWriter(dialog.FileName);
                    foreach (object o in lbImported.Items)
                    {
                        sw.WriteLine(o.ToString());
                    }
                    sw.Close();
                }
            }
            lvResults.Visible = true;
            lbImported.Visible = false;
        }

        /// <summary>
        /// Creates purchase orders and lines from each row that has the mandatory columns; rows
        /// without them are logged and skipped. A sanity check is not required first, so a missing
        /// part is reported per row inside ImportCreatePurchaseOrder.
        /// </summary>
        private void bnImport_Click(object sender, EventArgs e)
        {
            lvResults.Visible = false;
            lbImported.Visible = true;

            // Both checks come first because ImportCreatePurchaseOrder reads entry 0 of each list
            // for default purchase order values.
            if (_listCostCentres.Count == 0)
            {
                MessageBox.Show("A Cost Centre must have been defined under administration before Purchase Orders can be imported");
                return;
            }
            if (_listPersonnel.Count == 0)
            {
                MessageBox.Show("A Personnel Member must have been defined under administration before Purchase Orders can be imported");
                return;
            }

            _parts = PartList.GetAll(false);
            // Loading the existing orders lets a row whose PO number already exists become a new
            // line on that order rather than a new order.
            _listPurchaseOrders = PurchaseOrderList.Populate();
            int count = 0;
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvi in lvResults.Items)
            {
                count++;
                if (GetColumnValue(lvi, "SUPPLIER") == "" || GetColumnValue(lvi, "PART NUMBER") == "" || GetColumnValue(lvi, "COST CENTRE") == "" || GetColumnValue(lvi, "QUANTITY") == "")
                {
                    lbImported.Items.Add("*** IMPORT ERROR AT LINE " + count.ToString() + " MANDATORY COLUMNS MISSING ***");
                    continue;
                }
                ImportCreatePurchaseOrder(lvi);
            }
            // Example: rows P1, P1, P2 with known parts and no existing orders give 2 orders and 3
            // lines.
            if (MessageBox.Show("Import Completed - " + _purchaseOrdersCreated.ToString() + " Purchase Orders were Created, " + _purchaseOrderLinesCreated.ToString() + " Individual P.O. Lines were created,\n\nWould you like to save the results to a text file?", "Import Complete", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.FileName = "poimport.txt";
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    StreamWriter sw = new StreamWriter(dialog.FileName);
                    foreach (object o in lbImported.Items)
                    {
                        sw.WriteLine(o.ToString());
                    }
                    sw.Close();
                }
            }

            lvResults.Visible = true;
            lbImported.Visible = false;
        }

        /// <summary>
        /// Finds or creates the purchase order for the row's PO number, then adds one line for the
        /// row's part. It returns the order, or null when the part does not exist; the caller
        /// ignores the result.
        /// </summary>
        private PurchaseOrder ImportCreatePurchaseOrder(Infragistics.Win.UltraWinListView.UltraListViewItem lvi)
        {
            // Already validate
            string number = lvi.Text.Trim();
            // Orders created earlier in this run are added to _listPurchaseOrders below, so later
            // rows with the same number reuse them.
            PurchaseOrder po = _listPurchaseOrders.Find(number);
            if (po == null)
            {
                // Create PO - check for new supplier and create Supplier
                po = new PurchaseOrder();
                po.Number = number;
                // These defaults come from the first cost centre and person. The four person
                // fields are replaced below by the PLACED BY, REQUESTED BY, REQUIRED BY and
                // AUTHORISED BY values, which are empty strings when blank or absent, so only
                // CostCentre keeps its default.
                po.CostCentre = _listCostCentres[0].Name;
                po.AuthorisedBy = _listPersonnel[0].Name;
                po.RequestedBy = _listPersonnel[0].Name;
                po.RequiredBy = _listPersonnel[0].Name;
                po.CreatedBy = _listPersonnel[0].Name;

                if (GetColumnValue(lvi, "DATE") == "")
                {
                    po.CreatedDate = DateTime.Now;
                }
                else
                {
                    // Convert.ToDateTime parses with the current culture and throws
                    // FormatException on text it cannot read. Nothing in this form catches it, so
                    // the exception leaves the Import click handler at that row.
                    po.CreatedDate = Convert.ToDateTime(GetColumnValue(lvi, "DATE"));
                }

                string supplierName = GetColumnValue(lvi, "SUPPLIER");
                if (supplierName != "")
                {
                    Supplier supplier = _listSuppliers.FindByName(supplierName);
                    if (supplier == null)
                    {
                        // A missing supplier is created and added to the cache, so later rows that
                        // name it find it instead of creating it again.
                        supplier = new Supplier(supplierName);
                        supplier.Add();
                        _listSuppliers.Add(supplier);
                    }
                    po.SupplierID = supplier.Id;
                }
                po.CreatedBy = GetColumnValue(lvi, "PLACED BY");
                po.RequestedBy = GetColumnValue(lvi, "REQUESTED BY");
                po.RequiredBy = GetColumnValue(lvi, "REQUIRED BY");
                po.AuthorisedBy = GetColumnValue(lvi, "AUTHORISED BY");
                po.Add();
                lbImported.Items.Add("PURCHASE ORDER [" + po.Number + "] CREATED");
                _listPurchaseOrders.Add(po);
                _purchaseOrdersCreated++;
            }

            // Add line to PO
            PurchaseOrderLine pol = po.AddLine();
            string value = GetColumnValue(lvi, "PART NUMBER");
            Part part = Part.FindByName(value);
            // By this point the line has already been obtained from po.AddLine(), and a new order
            // has already been added. When the part is missing, pol.Add() is not called.
            if (part == null)
            {
                lbImported.Items.Add("*** IMPORT ERROR FOR PO [" + po.Number + " PART [" + value + "] DOES NOT EXIST ***");
                return null;
            }
            pol.PartID = part.ID;
            pol.IssueNumber = GetColumnValue(lvi, "ISSUE NUMBER");
            value = GetColumnValue(lvi, "UNIT COST");
            if (value != "")
            {
                // decimal.Parse and int.Parse use the current culture and throw on malformed text,
                // as the date parsing does.
                pol.UnitCost = decimal.Parse(value);
            }
            value = GetColumnValue(lvi, "QUANTITY");
            if (value != "")
            { 
                pol.OrderedCount = int.Parse(value);
            }
            value = GetColumnValue(lvi, "EXPECTED DATE");
            if (value != "")
            {
                pol.ExpectedDate = Convert.ToDateTime(value);
            }
            else
            {
                // Without an expected date, the line takes the order's creation date; for an order
                // found in _listPurchaseOrders that is its stored date, not this row's DATE.
                pol.ExpectedDate = po.CreatedDate;
            }
            
            // The line's cost centre comes from the row, unlike a new order's cost centre, which
            // is the first defined one.
            pol.CostCentre = GetColumnValue(lvi, "COST CENTRE");
            pol.Add();
            lbImported.Items.Add("PURCHASE ORDER LINE FOR PO [" + po.Number + "] PART [" + part.PartNumber + "] CREATED");
            _purchaseOrderLinesCreated++;
            return po;
        }

        /// <summary>
        /// Looks the heading up in _columnMappings and returns that sub-item's text, or an empty
        /// string when the file has no such heading. PO NUMBER has no mapping, so callers read
        /// lvi.Text for it instead. Example: with SUPPLIER mapped to 0, the row P1,Acme,X100
        /// returns Acme.
        /// </summary>
        protected string GetColumnValue(Infragistics.Win.UltraWinListView.UltraListViewItem lvi, string column)
        {
            if (!_columnMappings.ContainsKey(column))
            {
                return "";
            }
            return (lvi.SubItems[_columnMappings[column]].Text);
        }

        #region Standard

        /// <summary>
        /// Designer components are released only on an explicit Dispose, not from a finalizer; the
        /// base form then disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
