/*
 * Edits one PurchaseOrder and its lines in an Infragistics tab dialog: the Details tab holds the
 * header fields and the line list, and the Documents tab holds the order's attached documents.
 * Load fills the combos from suppliers, cost centres and personnel and copies the order into the
 * controls. ValidateForm copies the controls back, and bnOK_Click stores the order and, for a new
 * order, then inserts the lines held in memory. While the order has ID 0, added lines and event
 * changes stay in memory; once it is stored, most actions write at once. Printing, receiving and
 * viewing print-outs use files in a configured output folder.
 */
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Dialog for creating or editing one purchase order. An order with ID 0 has not been saved
    /// yet; its lines stay in memory until Save.
    /// </summary>
    public class FormPurchaseOrder : CALDARIO.Common.ShadedForm
    {
        /// <summary>
        /// Every handler reads and writes this one object, and whether its ID is 0 decides whether
        /// changes go to the database at once or wait for the first save.
        /// </summary>
        private PurchaseOrder _purchaseOrder = null;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteCreated;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSupplier;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboStatus;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        /// <summary>
        /// One row per order line; each row's Tag holds its PurchaseOrderLine.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView lvPOLines;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private System.Windows.Forms.TextBox tbPONumber;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private Infragistics.Win.Misc.UltraButton bnClose;
        private Infragistics.Win.Misc.UltraButton bnReceiveComponents;
        private Infragistics.Win.Misc.UltraButton bnDeletePO;
        private Infragistics.Win.Misc.UltraButton bnPrint;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        /// <summary>
        /// Currency symbols are matched by display text, never by item value.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ddCurrency;
        /// <summary>
        /// Symbol placed in front of every cost shown in the list. Load starts it from the order's
        /// currency, and it then follows the currency combo.
        /// </summary>
        private string _currencySymbol = "";
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraButton bnAddSupplier;
        /// <summary>
        /// This combo and the two below are bound to the same list of names in Load.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboAuthorizedBy;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboRequiredBy;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboRequestedBy;
        /// <summary>
        /// Bound to comboSupplier. Load replaces it with the stored suppliers plus a placeholder at
        /// index 0, and bnAddSupplier_Click appends to it before rebinding.
        /// </summary>
        private SupplierList _suppliers = new SupplierList();
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCostCentres;
        private Infragistics.Win.Misc.UltraButton bnEditLine;
        private Infragistics.Win.Misc.UltraButton bnDeleteLine;
        private Infragistics.Win.Misc.UltraButton bnAddLine;
        private System.Windows.Forms.TextBox tbNotes;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraButton bnSearchSupplier;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraButton bnViewPrintouts;
        private Infragistics.Win.Misc.UltraButton bnViewGRN;
        /// <summary>
        /// Read-only YES/NO display of the order's Printed flag, shown green or red.
        /// </summary>
        private System.Windows.Forms.TextBox tbPrinted;
        private Infragistics.Win.Misc.UltraButton bnCompleteLine;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private DocumentsControl documentsControl1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private System.Windows.Forms.TextBox tbEvent;
        private Infragistics.Win.Misc.UltraButton bnSelectEvent;
        private System.Windows.Forms.TextBox tbInvoiceNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        /// <summary>
        /// Three-state display of payment: the order or all of its lines paid, some lines paid, or
        /// none paid.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPaid;
        private System.Windows.Forms.TextBox tbRequestNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private System.Windows.Forms.TextBox tbRaisedBy;
        private Infragistics.Win.Misc.UltraPanel panelVATRate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private System.Windows.Forms.TextBox tbVatRate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        /// <summary>
        /// Its state becomes VATPayable when the order is validated, and it also enables
        /// panelVATRate.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbApplyVAT;
        /// <summary>
        /// Loaded once when the form is constructed and bound to comboCostCentres; Load may append
        /// the order's own cost centre when it is missing.
        /// </summary>
        private CostCentreList _costcentres = CostCentreList.GetAll();
        /// <summary>
        /// Only stores the order; all filling of controls waits for Load, which reads the order's
        /// lines, supplier and currency.
        /// </summary>
        public FormPurchaseOrder(PurchaseOrder purchaseOrder)
        {
            InitializeComponent();
            _purchaseOrder = purchaseOrder;
        }
        /// <summary>
        /// Load first fills the lookup lists, then either sets defaults for a new order or copies a
        /// stored order into the controls. Last, it sets the printed, paid, VAT and number fields
        /// that apply to both.
        /// </summary>
        private void FormPurchaseOrder_Load(object sender, EventArgs e)
        {
            Personnel staff = null;
            // Staff for the three person combos come from Personnel.GetAll with a null group.
            staff = Personnel.GetAll((Group)null);
            // The symbol is set before any line rows are built, so the first rows already carry
            // it.
            _currencySymbol = _purchaseOrder.Currency;
            // A currency saved on the order that is not one of the fixed symbols is added as an
            // item, so FindStringExact on the next line always finds a match.
            if (ddCurrency.FindStringExact(_currencySymbol) == -1)
            {
                // The item's value and display text are both the symbol.
                ddCurrency.Items.Add(_currencySymbol, _currencySymbol);
            }
            // Selecting the item raises ddCurrency_ValueChanged when the value changes, which
            // takes the symbol from the combo text and rebuilds the line list.
            ddCurrency.SelectedIndex = ddCurrency.FindStringExact(_currencySymbol);
            _suppliers = SupplierList.GetAll(0);
            // The placeholder sits at index 0. ValidateForm rejects index 0 as "no supplier
            // chosen", so nothing else may be inserted ahead of it.
            _suppliers.Insert(0, new Supplier("<Select Supplier>"));
            // Each supplier shows by its Name, the combo's DisplayMember.
            comboSupplier.DataSource = _suppliers;
            // Any empty lookup list makes the dialog report the problem and set its result to
            // Cancel.
            if (_suppliers.Count == 0 || _costcentres.Count == 0 || staff.Count == 0)
            {
                MessageBox.Show("You cannot create a Purchase Order without creating at least one Supplier/Cost Centre/Person", "Create Failed");
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            // The person combos are bound to plain name strings, so a person is stored on the
            // order by name, not by id.
            List<string> staffNames = new List<string>();
            foreach (Person person in staff)
            {
                staffNames.Add(person.Name);
            }
            if (_purchaseOrder.ID != 0)
            {
                // Names saved on an existing order may belong to staff no longer returned by the
                // personnel list. They are added here so the combos can still show and select them
                // when restricted to the list.
                if (!staffNames.Contains(_purchaseOrder.RequiredBy))
                {
                    staffNames.Add(_purchaseOrder.RequiredBy);
                }
                if (!staffNames.Contains(_purchaseOrder.CreatedBy))
                {
                    staffNames.Add(_purchaseOrder.CreatedBy);
                }
                if (!staffNames.Contains(_purchaseOrder.AuthorisedBy))
                {
                    staffNames.Add(_purchaseOrder.AuthorisedBy);
                }
            }
            // Each list setting that reads YES, the default, limits its combo to the list; any
            // other value lets a name be typed.
            comboAuthorizedBy.DataSource = staffNames;
            comboAuthorizedBy.DropDownStyle = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingAuthorisedByList, "YES") == "YES" ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown;
            comboRequestedBy.DataSource = staffNames;
            comboRequestedBy.DropDownStyle = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingRequestedByList, "YES") == "YES" ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown;
            comboRequiredBy.DataSource = staffNames;
            comboRequiredBy.DropDownStyle = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingRequiredByList, "YES") == "YES" ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown;
            // Raised-by is read-only and shows the stored creator; ValidateForm never writes it
            // back.
            tbRaisedBy.Text = _purchaseOrder.CreatedBy;
            // Cost centres show by Name.
            comboCostCentres.DataSource = _costcentres;
            // A new order starts on status index 0 (Open), on the placeholder supplier and the
            // first cost centre. The print, receive and view buttons stay off until it is saved.
            if (_purchaseOrder.ID == 0)
            {
                this.Text = "New Purchase Order";
                dteCreated.DateTime = DateTime.Now;
                comboStatus.SelectedIndex = 0;
                comboSupplier.SelectedIndex = 0;
                comboCostCentres.SelectedIndex = 0;
                bnDeletePO.Visible = false;
                bnPrint.Enabled = bnReceiveComponents.Enabled = bnViewPrintouts.Enabled = bnViewGRN.Enabled = false;
            }
            else
            {
                this.Text = "Edit Purchase Order";
                tbPONumber.Text = _purchaseOrder.Number;
                dteCreated.DateTime = _purchaseOrder.CreatedDate;
                tbRequestNumber.Text = _purchaseOrder.RequestNumber;
                tbNotes.Text = _purchaseOrder.Notes;
                // FindStringExact gives -1 for a name not in the list, and index 0 is used in that
                // case.
                int idx = comboRequestedBy.FindStringExact(_purchaseOrder.RequestedBy);
                comboRequestedBy.SelectedIndex = idx == -1 ? 0 : idx;
                idx = comboRequestedBy.FindStringExact(_purchaseOrder.AuthorisedBy);
                comboAuthorizedBy.SelectedIndex = idx == -1 ? 0 : idx;
                idx = comboRequestedBy.FindStringExact(_purchaseOrder.RequiredBy);
                comboRequiredBy.SelectedIndex = idx == -1 ? 0 : idx;
                // A cost centre saved on the order but missing from the current list is appended,
                // so FindStringExact on the next line can still select it.
                if (_costcentres.Find(_purchaseOrder.CostCentre) == null)
                {
                    _costcentres.Add(new CostCentre(_purchaseOrder.CostCentre));
                }
                comboCostCentres.SelectedIndex = comboCostCentres.FindStringExact(_purchaseOrder.CostCentre);
                // The combo's items carry the values 0 (Open) and 1 (Closed), so the status's
                // integer value selects the item.
                comboStatus.Value = (int)_purchaseOrder.Status;
                comboSupplier.SelectedIndex = comboSupplier.FindStringExact(_purchaseOrder.Supplier.Name);
                // On a stored order, the add-supplier button is hidden from read-only users.
                bnAddSupplier.Visible = !GlobalSettings.Instance.LoggedInUser.IsReadOnly;
                PopulatePurchaseOrderLines();
                if (_purchaseOrder.EventID != 0)
                {
                    // The linked event's subject replaces the designer's '<select>' text; event 0
                    // leaves '<select>' in place.
                    CalendarEvent c = CalendarEvent.Get(_purchaseOrder.EventID);
                    tbEvent.Text = c.Subject;
                }
                bnDeletePO.Visible = true;
                bnReceiveComponents.Enabled = bnPrint.Enabled = true;
                bnViewGRN.Enabled = true;
                documentsControl1.LoadDocuments(Document.OWNER.PURCHASE_ORDER, _purchaseOrder.ID, true);
            }
            // Printed decides both the YES/NO box and whether stored print-outs can be viewed.
            if (_purchaseOrder.Printed)
            {
                tbPrinted.Text = "YES";
                tbPrinted.BackColor = Color.PaleGreen;
                bnViewPrintouts.Enabled = true;
            }
            else
            {
                tbPrinted.Text = "NO";
                tbPrinted.BackColor = Color.PaleVioletRed;
                bnViewPrintouts.Enabled = false;
            }
            // Setting the text raises tbInvoiceNumber_TextChanged when the text changes, and that
            // handler enables Paid only for a number that is not empty; the designer starts Paid
            // disabled.
            tbInvoiceNumber.Text = _purchaseOrder.InvoiceNumber;
            // Paid shows as checked when the order itself is flagged paid or when every line is
            // paid; an order with no lines never counts as fully paid through its lines. Some but
            // not all lines paid gives the indeterminate state, for example 2 of 5 lines paid.
            if (_purchaseOrder.Paid || (_purchaseOrder.Lines.Count != 0 && _purchaseOrder.LinesPaid() == _purchaseOrder.Lines.Count))
            {
                cbPaid.CheckState = CheckState.Checked;
            }
            else if (_purchaseOrder.LinesPaid() > 0)
            {
                cbPaid.CheckState = CheckState.Indeterminate;
            }
            else
            {
                cbPaid.CheckState = CheckState.Unchecked;
            }
            // VAT is switched off for orders with no supplier, or whose supplier has no country,
            // before the checkbox is bound to the flag.
            if (_purchaseOrder.SupplierID == 0 || _purchaseOrder.Supplier.CountryId == 0)
            {
                // Only the in-memory flag changes here; what ValidateForm later stores is the
                // checkbox value.
                _purchaseOrder.VATPayable = false;
            }
            // Setting Checked raises cbApplyVAT_CheckedChanged on a change, so the VAT rate panel
            // ends up enabled only when VAT applies.
            cbApplyVAT.Checked = _purchaseOrder.VATPayable;
            // With auto-numbering off, the number can be typed only while it is still empty, so a
            // saved number cannot be changed. With auto-numbering on, the box is never editable
            // and ValidateForm fills it in on the first save.
            if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AutoPONumbering, "NO") == "NO")
            {
                tbPONumber.Enabled = _purchaseOrder.Number == "";
            }
            else
            {
                if (_purchaseOrder.ID == 0)
                {
                    // This placeholder text is replaced in ValidateForm before it can be stored as
                    // the order number.
                    tbPONumber.Text = "Click 'Save' to Auto-Generate";
                    tbPONumber.Enabled = false;
                }
                else
                {
                    tbPONumber.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Focus starts on the order lines.
        /// </summary>
        private void FormPurchaseOrder_Shown(object sender, System.EventArgs e)
        {
            lvPOLines.Focus();
        }
        /// <summary>
        /// The list is rebuilt from the order's lines between BeginUpdate and EndUpdate, so it
        /// repaints only once.
        /// </summary>
        protected void PopulatePurchaseOrderLines()
        {
            lvPOLines.BeginUpdate();
            lvPOLines.Items.Clear();
            foreach (PurchaseOrderLine line in _purchaseOrder.Lines)
            {
                // False adds a new row for each line.
                AddLineToListView(line, false);
            }
            lvPOLines.EndUpdate();
        }
        /// <summary>
        /// Adds a row for the line when update is false, or rewrites the selected row when it is
        /// true. The edit, complete and delete handlers read the line back from the row's Tag.
        /// </summary>
        protected void AddLineToListView(PurchaseOrderLine poline, bool update)
        {
            if (!update)
            {
                // Twelve sub-items, in the same order as the sub-item columns added in
                // InitializeComponent: description, issue, quantity, unit cost, total, expected
                // date, received, cost centre, ID, complete, contracted date and team. The
                // on-screen order comes separately from VisiblePositionInDetailsView.
                UltraListViewSubItem[] subItems = new UltraListViewSubItem[12];
                // A line with no part (PartID 0) uses its own description; any other line uses its
                // part's description.
                subItems[0] = new UltraListViewSubItem() { Value = poline.PartID == 0 ? poline.Description : poline.Part.Description };
                // OrderedCount of -1 marks a line that shows only its description; every other
                // column stays blank for it.
                subItems[1] = new UltraListViewSubItem() { Value = (poline.OrderedCount == -1 ? "" : poline.IssueNumber) };
                subItems[2] = new UltraListViewSubItem() { Value = (poline.OrderedCount == -1 ? "" : poline.OrderedCount.ToString()) };
                // "###,###.00" groups thousands and keeps two decimals, for example 1234.5 becomes
                // "1,234.50". A value under 1 has no leading zero, so 0.5 becomes ".50".
                subItems[3] = new UltraListViewSubItem() { Value = (poline.OrderedCount == -1 ? "" : _currencySymbol + string.Format("{0:###,###.00}", poline.UnitCost)) };
                // Total is ordered count times unit cost; for example, 3 at 1,234.50 gives
                // "3,703.50".
                subItems[4] = new UltraListViewSubItem() { Value = (poline.OrderedCount == -1 ? "" : _currencySymbol + string.Format("{0:###,###.00}", poline.OrderedCount * poline.UnitCost)) };
                // Dates use the current culture's short date format, with no time.
                subItems[5] = new UltraListViewSubItem() { Value = (poline.OrderedCount == -1 ? "" : poline.ExpectedDate.Date.ToShortDateString()) };
                subItems[6] = new UltraListViewSubItem() { Value = (poline.OrderedCount == -1 ? "" : poline.ReceivedCount.ToString()) };
                subItems[7] = new UltraListViewSubItem() { Value = (poline.OrderedCount == -1 ? "" : poline.CostCentre) };
                // A line not yet stored shows ID "0".
                subItems[8] = new UltraListViewSubItem() { Value = (poline.OrderedCount == -1 ? "" : poline.ID.ToString()) };
                subItems[9] = new UltraListViewSubItem() { Value = (poline.OrderedCount == -1 ? "" : (poline.IsComplete ? "Yes" : "No")) };
                subItems[10] = new UltraListViewSubItem() { Value = (poline.OrderedCount == -1 ? "" : poline.ContractDate.Date.ToShortDateString()) };
                // Team 0 means no team, and no lookup is made for it.
                subItems[11] = new UltraListViewSubItem() { Value = poline.TeamId == 0 ? "" : Team.GetDetails(poline.TeamId).Name };
                // The main column shows the part number, or '-' for a line with no part.
                UltraListViewItem item = new UltraListViewItem(poline.PartID == 0 ? "-" : poline.Part.PartNumber, subItems) { Tag = poline };
                // A line without a part gets a generic icon; any other line gets an icon chosen
                // for its part.
                if (poline.Part == null)
                {
                    item.Appearance.Image = CALDARIO.LifeCheck.Properties.Resources.Miscellaneous_16;
                }
                else
                {
                    item.Appearance.Image = PartIcon.GetIconForPart(poline.Part);
                }
                lvPOLines.Items.Add(item);
            }
            else
            {
                // Update mode rewrites the currently selected row in place, so callers must pass
                // the line that belongs to that row. Only the columns that editing or completing
                // can change are refreshed.
                UltraListViewItem item = lvPOLines.SelectedItems[0];
                item.SubItems[0].Value = poline.PartID == 0 ? poline.Description : poline.Part.Description;
                item.SubItems[1].Value = poline.IssueNumber;
                item.SubItems[2].Value = poline.OrderedCount;
                item.SubItems[3].Value = _currencySymbol + string.Format("{0:###,###.00}", poline.UnitCost);
                item.SubItems[4].Value = _currencySymbol + string.Format("{0:###,###.00}", poline.OrderedCount * poline.UnitCost);
                item.SubItems[5].Value = poline.ExpectedDate.Date.ToShortDateString();
                item.SubItems[6].Value = poline.ReceivedCount;
                item.SubItems[7].Value = poline.CostCentre;
                item.SubItems[11].Value = poline.TeamId <= 0 ? "" : Team.GetDetails(poline.TeamId).Name;
            }
        }
        private void ddCurrency_ValueChanged(object sender, EventArgs e)
        {
            // Every row carries the symbol as part of its formatted cost text, so the whole list
            // is rebuilt when the currency changes.
            _currencySymbol = ddCurrency.Text;
            PopulatePurchaseOrderLines();
        }
        private void lvPOLines_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Edit, delete and complete need a selected line. The designer sets single selection,
            // so at most one row is ever selected.
            bnDeleteLine.Enabled = bnEditLine.Enabled = bnCompleteLine.Enabled = lvPOLines.SelectedItems.Count != 0;
        }
        private void bnSelectEvent_Click(object sender, EventArgs e)
        {
            // Any result other than OK leaves the event as it is.
            FormSelectEvent frmSelectEvent = new FormSelectEvent();
            if (frmSelectEvent.ShowDialog() == DialogResult.OK)
            {
                CalendarEvent selectedEvent = frmSelectEvent.SelectedEvent;
                // The old event id is kept so that only lines still following the order's event
                // are moved to the new one. Lines that were given a different event keep it.
                int currentEventID = _purchaseOrder.EventID;
                // A null selection maps to event 0, so clearing an event that is already clear
                // changes nothing.
                int newEventID = selectedEvent == null ? 0 : selectedEvent.Id;
                if (currentEventID != newEventID)
                {
                    if (selectedEvent == null)
                    {
                        _purchaseOrder.EventID = 0;
                        tbEvent.Text = "<select>";
                    }
                    else
                    {
                        _purchaseOrder.EventID = selectedEvent.Id;
                        tbEvent.Text = selectedEvent.Subject;
                    }
                    // An unsaved order, or an unsaved line, is changed in memory only; it reaches
                    // the database when the order is first saved.
                    if (_purchaseOrder.ID != 0)
                    {
                        _purchaseOrder.Update();
                    }
                    foreach (PurchaseOrderLine pol in _purchaseOrder.Lines)
                    {
                        // For example, moving the order from event 5 to event 8 moves lines on 5
                        // to 8 and leaves a line on event 3 as it is.
                        if (pol.EventID == currentEventID)
                        {
                            pol.EventID = _purchaseOrder.EventID;
                            if (pol.ID != 0)
                            {
                                pol.Update();
                            }
                        }
                    }
                }
            }
        }
        private void bnAddLine_Click(object sender, EventArgs e)
        {
            // The order's cost centre is taken from the combo before the line dialog opens, so new
            // lines start from the cost centre currently shown.
            if (_purchaseOrder.CostCentre != ((CostCentre)comboCostCentres.SelectedItem.ListObject).Name)
            {
                _purchaseOrder.CostCentre = ((CostCentre)comboCostCentres.SelectedItem.ListObject).Name;
            }
            // Edit passes the selected line where this passes null; after OK, each line in
            // PurchaseOrderLines is shown as a new row.
            FormPurchaseOrderLine frm = new FormPurchaseOrderLine(_purchaseOrder, null);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                foreach (PurchaseOrderLine pol in frm.PurchaseOrderLines)
                {
                    // On a new order, lines are held in memory and written by bnOK_Click once the
                    // order has an ID.
                    if (_purchaseOrder.ID != 0)
                    {
                        pol.Add();
                    }
                    // Each new line is appended as a row, without rebuilding the list.
                    AddLineToListView(pol, false);
                }
            }
        }
        private void bnEditLine_Click(object sender, EventArgs e)
        {
            if (lvPOLines.SelectedItems.Count == 0)
            {
                return;
            }
            // The row's Tag is the line object itself, so the line dialog edits it in place and
            // the row is then refreshed from it.
            PurchaseOrderLine line = lvPOLines.SelectedItems[0].Tag as PurchaseOrderLine;
            // Lines that have received goods or are complete are locked against editing; the same
            // rule guards deletion.
            if (line.ReceivedCount != 0 || line.IsComplete)
            {
                MessageBox.Show("You cannot edit a Purchase Order Line for which components have already been received or has been completed.", "Error");
                return;
            }
            FormPurchaseOrderLine frm = new FormPurchaseOrderLine(_purchaseOrder, line);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // True refreshes the row that is still selected instead of adding one.
                AddLineToListView(line, true);
            }
        }
        private void bnCompleteLine_Click(object sender, EventArgs e)
        {
            if (lvPOLines.SelectedItems.Count == 0)
            {
                return;
            }
            PurchaseOrderLine line = lvPOLines.SelectedItems[0].Tag as PurchaseOrderLine;
            if (line.IsComplete)
            {
                return;
            }
            if (MessageBox.Show("Are you certain that you want to complete this Purchase Order Line - no further goods on this line will be able to be received.", "Confirm Complete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Completion is written to the database at once, even on an order that has not been
            // saved yet.
            line.IsComplete = true;
            line.Update();
            AddLineToListView(line, true);
        }
        private void lvPOLines_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            // A double-click on a row acts as Edit, with the same locks.
            bnEditLine_Click(sender, null);
        }
        private void bnDeleteLine_Click(object sender, EventArgs e)
        {
            if (lvPOLines.SelectedItems.Count == 0)
            {
                return;
            }
            PurchaseOrderLine line = lvPOLines.SelectedItems[0].Tag as PurchaseOrderLine;
            // This is the same lock as for editing: any goods received, or completion, blocks
            // deletion.
            if (line.ReceivedCount != 0 || line.IsComplete)
            {
                MessageBox.Show("You cannot delete a Purchase Order Line for which components have already been received or it has been marked as complete.", "Error");
                return;
            }
            // Button2 makes No the default, so pressing Enter keeps the line.
            if (MessageBox.Show("Are you sure that you want to delete this Purchase Order Line?", CALDARIO.LifeCheck.Properties.Resources.ConfirmDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            // The row is removed before the line is deleted, and the line is dropped from the
            // order's list so a later save of a new order does not add it.
            lvPOLines.Items.Remove(lvPOLines.SelectedItems[0]);
            // A line with ID 0 exists only in memory and needs no database delete.
            if (line.ID != 0)
            {
                line.Delete();
            }
            _purchaseOrder.Lines.Remove(line);
        }
        private void bnReceiveComponents_Click(object sender, EventArgs e)
        {
            // Receiving needs a saved order, a print-out folder, and GRN template and layout files
            // that exist on disk. Each missing item stops the action with its own message.
            if (_purchaseOrder.ID == 0)
            {
                MessageBox.Show("You cannot receive on a P.O. before it has been created", "Invalid P.O.");
                return;
            }
            if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingOutputFolder, "") == "")
            {
                MessageBox.Show("Please define an Output Folder for Purchasing Printouts under Administration>Purchasing Settings", "No Output Folder");
                return;
            }
            string receiveToTemplate = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.GRNPrintTemplate, "");
            string receiveToLayout = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.GRNPrintLayout, "");
            if (receiveToLayout == "" || receiveToTemplate == "")
            {
                MessageBox.Show("Please define a GRN Print Template and Print Layout File under Administration>Purchasing Settings before receiving component", "No Template");
                return;
            }
            if (!File.Exists(receiveToTemplate))
            {
                MessageBox.Show("The specified GRN Print template file [" + receiveToTemplate + "] Could not be found.", "No Template File");
                return;
            }
            if (!File.Exists(receiveToLayout))
            {
                MessageBox.Show("The specified GRN Print layout file [" + receiveToLayout + "] Could not be found.", "No Template File");
                return;
            }
            FormReceiveComponents frm = new FormReceiveComponents(_purchaseOrder);
            frm.ShowDialog();
            // The receive dialog changes received counts on the lines, so the list is rebuilt
            // before the counts are checked.
            PopulatePurchaseOrderLines();
            // The order counts as fully received only when every line's received count equals its
            // ordered count; an order with no lines also counts as fully received.
            bool allposreceived = true;
            foreach (PurchaseOrderLine pol in _purchaseOrder.Lines)
            {
                // For example, a line ordered 10 with 6 received stops the loop, and no close is
                // offered.
                if (pol.OrderedCount != pol.ReceivedCount)
                {
                    allposreceived = false;
                    break;
                }
            }
            if (allposreceived)
            {
                // Answering No leaves the order's status as it is and the dialog open.
                if (MessageBox.Show("All items on this P.O. have been received.  Would you like to close this P.O. now?", "Close P.O.", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _purchaseOrder.Status = PurchaseOrder.STATUS.CLOSED;
                    _purchaseOrder.Update();
                    // Setting DialogResult closes this dialog after the order is closed.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        private void bnOK_Click(object sender, EventArgs e)
        {
            // The add flag must be taken before ValidateForm, because saving gives the order an
            // ID.
            bool add = _purchaseOrder.ID == 0;
            if (!ValidateForm())
            {
                // DialogResult.None keeps the dialog open after a failed validation.
                this.DialogResult = DialogResult.None;
                return;
            }
            // The invoice step runs only when the typed number differs from the stored one, and it
            // runs before the order is updated.
            if (_purchaseOrder.InvoiceNumber != tbInvoiceNumber.Text)
            {
                // Replacing an existing invoice number, or one already set on lines, needs
                // confirmation. Answering No abandons the whole save, not just the invoice change.
                if (!string.IsNullOrEmpty(_purchaseOrder.InvoiceNumber) && MessageBox.Show("An invoice number has already been entered for this Purchase Order.\n\nDo you want to update the Invoice Number for this P.O.?", "Update P.O.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // bnOK has no DialogResult of its own, so returning here keeps the dialog
                    // open.
                    return;
                }
                // A nonzero LinesInvoiced asks for a second confirmation, which also defaults to
                // No.
                if (_purchaseOrder.LinesInvoiced() != 0 && MessageBox.Show("One or more lines on this P.O. already have an Invoice Number specified.  Continuing will update their Invoice Number!\n\nDo you want to continue?", "Update P.O.", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                _purchaseOrder.Invoice(tbInvoiceNumber.Text);
            }
            // A declined confirmation above returns before this point, so nothing is written, even
            // though ValidateForm has already copied the fields into the order object.
            _purchaseOrder.Update();
            if (add)
            {
                // Lines built in memory for a new order get the new order ID and are inserted only
                // after the order row exists.
                foreach (PurchaseOrderLine pol in _purchaseOrder.Lines)
                {
                    pol.PurchaseOrderID = _purchaseOrder.ID;
                    pol.Add();
                }
                MessageBox.Show("Purchase Order Created", CALDARIO.LifeCheck.Properties.Resources.Success);
                // Documents can be loaded only once the order has an ID.
                documentsControl1.LoadDocuments(Document.OWNER.PURCHASE_ORDER, _purchaseOrder.ID, true);
            }
            else
            {
                MessageBox.Show("Purchase Order Updated", CALDARIO.LifeCheck.Properties.Resources.Success);
            }
            // Paid state is applied after the save, on every save.
            _purchaseOrder.PayInvoice(cbPaid.Checked, 0);
            // Print and receive become available once the order is stored.
            bnReceiveComponents.Enabled = bnPrint.Enabled = true;
        }
        /// <summary>
        /// ValidateForm also copies the form fields into the order and, for a new order with
        /// auto-numbering, allocates a number. A later failure, such as a duplicate number, still
        /// leaves the earlier fields applied.
        /// </summary>
        private bool ValidateForm()
        {
            // Each failed check throws an Exception whose message the catch shows, so the checks
            // run in order and stop at the first failure.
            try
            {
                // Each person field is required only while its mandatory setting reads YES, the
                // default.
                if (comboAuthorizedBy.Text == "" && GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingAuthorisedByMandatory, "YES") == "YES")
                {
                    throw new Exception("You must specify the name of the user who has authorized the Purchase Order");
                }
                if (comboRequestedBy.Text == "" && GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingRequestedByMandatory, "YES") == "YES")
                {
                    throw new Exception("You must specify the name of the user requesting the items on the Purchase Order");
                }
                if (comboRequiredBy.Text == "" && GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingRequiredByMandatory, "YES") == "YES")
                {
                    throw new Exception("You must specify the name of the user requiring the items on the Purchase Order");
                }
                if (comboSupplier.SelectedIndex == 0)
                {
                    throw new Exception("You must specify a Supplier");
                }
                // Worked out here as well as by the caller, because both bnOK_Click and
                // bnPrint_Click call this method.
                bool add = _purchaseOrder.ID == 0;
                // The created date is set only for a new order; edits keep the stored date.
                if (add)
                {
                    _purchaseOrder.CreatedDate = dteCreated.DateTime;
                }
                if (add)
                {
                    // The setting is read on every save. For example, with the default prefix
                    // 'PO#' and an allocated 42, the number becomes 'PO#42'.
                    if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AutoPONumbering, "NO") == "YES")
                    {
                        // The number is allocated on each save attempt of a new order. If the
                        // duplicate check below then fails, that number is used up.
                        tbPONumber.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.POPrefix, "PO#") + PurchaseOrder.AllocatePurchaseOrderNumber().ToString();
                    }
                    else if (tbPONumber.Text == "")
                    {
                        throw new Exception("You must specify the Purchase Order Number");
                    }
                    // Uniqueness is checked only when the order is created, because the number
                    // cannot change afterwards.
                    if (PurchaseOrder.GetPurchaseOrder(tbPONumber.Text) != null)
                    {
                        throw new Exception("This Purchase Order Number is already in use.  Please enter a unique Purchase Order Number");
                    }
                }
                _purchaseOrder.Number = tbPONumber.Text;
                // The combo's value is cast to the status enum, so only the item values 0 and 1
                // can be stored.
                _purchaseOrder.Status = (PurchaseOrder.STATUS)comboStatus.Value;
                // ListObject is the bound Supplier, so its Id, not the shown name, goes on the
                // order; the cost centre, by contrast, is stored by its name.
                _purchaseOrder.SupplierID = ((Supplier)comboSupplier.SelectedItem.ListObject).Id;
                _purchaseOrder.CostCentre = ((CostCentre)comboCostCentres.SelectedItem.ListObject).Name;
                _purchaseOrder.RequestNumber = tbRequestNumber.Text;
                _purchaseOrder.Notes = tbNotes.Text;
                _purchaseOrder.RequestedBy = comboRequestedBy.Text;
                _purchaseOrder.RequiredBy = comboRequiredBy.Text;
                _purchaseOrder.AuthorisedBy = comboAuthorizedBy.Text;
                // The currency is stored as the symbol text shown.
                _purchaseOrder.Currency = ddCurrency.Text;
                _purchaseOrder.VATPayable = cbApplyVAT.Checked;
            }
            catch (Exception ex)
            {
                // The message is shown as it is; this method never writes to the database.
                MessageBox.Show(ex.Message, "Validation Error");
                return false;
            }
            return true;
        }
        private void bnDeletePO_Click(object sender, EventArgs e)
        {
            // An unsaved order has nothing stored, so Delete only closes the dialog with OK.
            if (_purchaseOrder.ID == 0)
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            // An order that has received any goods cannot be deleted, and the dialog stays open.
            foreach (PurchaseOrderLine line in _purchaseOrder.Lines)
            {
                if (line.ReceivedCount != 0)
                {
                    MessageBox.Show("You cannot delete a Purchase Order for which one or more components have already been received.", "Delete Error");
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // No is the default button, and answering No keeps the dialog open through
            // DialogResult.None.
            if (MessageBox.Show("Are you sure that you want to delete this Purchase Order?\n\nThis action cannot be undone and if using P.O. auto-numbering there will be a gap in the sequence!", CALDARIO.LifeCheck.Properties.Resources.ConfirmDelete, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            // Lines are deleted before the order that owns them.
            foreach (PurchaseOrderLine line in _purchaseOrder.Lines)
            {
                line.Delete();
            }
            _purchaseOrder.Delete();
            // OK closes the dialog once the lines and the order are deleted.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Loads the template workbook, lets POLayout write the order into its first worksheet,
        /// saves the workbook under a name built from the order, opens it, and then marks the order
        /// printed.
        /// </summary>
        private void bnPrint_Click(object sender, EventArgs e)
        {
            // The checks run in order: the folder setting, then both file settings, then both
            // files on disk. Each missing item shows its own message and stops.
            string printOutPath = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingOutputFolder, "");
            if (printOutPath == "")
            {
                MessageBox.Show("Please define an Output Folder for Purchasing Print-outs Administration>Purchasing Settings", "No Output Folder");
                return;
            }
            string inputTemplate = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.POPrintTemplate, "");
            string layoutFile = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.POPrintLayout, "");
            if (layoutFile == "" || inputTemplate == "")
            {
                MessageBox.Show("Please define a PO Print Template and Print Layout File under Administration>Purchasing Settings", "No Template");
                return;
            }
            if (!File.Exists(inputTemplate))
            {
                MessageBox.Show("The specified PO Print template file [" + inputTemplate + "] Could not be found.", "No Template File");
                return;
            }
            if (!File.Exists(layoutFile))
            {
                MessageBox.Show("The specified PO Print layout file [" + layoutFile + "] Could not be found.", "No Template File");
                return;
            }
            Workbook outputWorkbook = null;
            try
            {
                // A template that cannot be read stops printing before anything on the order
                // changes.
                outputWorkbook = Workbook.Load(inputTemplate);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to read the Purchase Order Template file [" + inputTemplate + "].  The error was " + ex.Message, "Print Error");
                return;
            }
            Worksheet outputWorksheet = null;
            // Only the first worksheet of the template is filled.
            outputWorksheet = outputWorkbook.Worksheets[0];
            // ValidateForm runs after the template loads, so the print-out reflects the values on
            // screen. It does not save them to the database.
            if (!ValidateForm())
            {
                return;
            }
            // The current symbol is passed so that costs in the print-out match the list.
            new POLayout(layoutFile).DisplayPO(_purchaseOrder, outputWorksheet, _currencySymbol);
            // The file name is built from the order, so printing the same order again can write to
            // the same path.
            string outputPath = _purchaseOrder.GeneratePOFileName(printOutPath);
            try
            {
                // A failed save stops here, before the order is marked printed.
                outputWorkbook.Save(outputPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to create the output Purchase Order file [" + outputPath + "].  The error was " + ex.Message, "Print Failed");
                return;
            }
            // Starting the saved file opens it in whatever program the system associates with the
            // extension; where none opens it, the print-out stays in the folder, as View
            // Print-outs allows.
            try
            {
                // Any exception from starting the file is caught and ignored, so the order is
                // still marked printed.
                System.Diagnostics.Process p = new System.Diagnostics.Process() { EnableRaisingEvents = false, StartInfo = { FileName = outputPath } };
                p.Start();
            }
            catch (System.Exception)
            {
            }
            // The printed flag is saved only after the file is written.
            _purchaseOrder.Printed = true;
            _purchaseOrder.Update();
            tbPrinted.Text = "YES";
            tbPrinted.BackColor = Color.PaleGreen;
        }
        private void bnAddSupplier_Click(object sender, EventArgs e)
        {
            Supplier newSupplier = new Supplier();
            // The dialog opens with this name.
            newSupplier.Name = "<New Supplier>";
            FormSupplierProperties frm = new FormSupplierProperties(newSupplier);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                _suppliers.Add(newSupplier);
                // DataBind refreshes the combo from the longer list; the new supplier is not
                // selected.
                comboSupplier.DataBind();
            }
        }
        /// <summary>
        /// The Close button's DialogResult is OK. An unsaved new order with lines is offered a save
        /// first; an unsaved order with no lines closes without asking.
        /// </summary>
        private void bnClose_Click(object sender, EventArgs e)
        {
            if (_purchaseOrder.ID == 0 && _purchaseOrder.Lines.Count != 0 && MessageBox.Show("This Purchase Order has not been saved - would you like to save changes now?", "Save Changes", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.bnOK_Click(sender, e);
                // bnOK_Click sets None only when validation fails, which keeps the dialog open; in
                // every other case the result is forced to OK and the dialog closes.
                if (this.DialogResult != DialogResult.None)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        private void bnSearchSupplier_Click(object sender, EventArgs e)
        {
            FormSelectSupplier frm = new FormSelectSupplier();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // A null selection leaves the current supplier.
                Supplier selectedSupplier = frm.SupplierSelected();
                if (selectedSupplier != null)
                {
                    // The supplier is chosen by Id through the combo's Value.
                    comboSupplier.Value = selectedSupplier.Id;
                }
            }
        }
        private void bnViewPrintouts_Click(object sender, EventArgs e)
        {
            string printOutPath = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingOutputFolder, "");
            if (printOutPath == "")
            {
                MessageBox.Show("Please define an Output Folder for Purchasing Print-outs Administration>Purchasing Settings", "No Output Folder");
                return;
            }
            if (_purchaseOrder.Printed == false)
            {
                MessageBox.Show("This P.O. has not yet been printed", "Not Printed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            // Print-outs are looked up in the folder set on this machine, so a user whose folder
            // setting differs finds none.
            List<Printout> printOuts = _purchaseOrder.Printouts(printOutPath);
            if (printOuts.Count == 0)
            {
                MessageBox.Show("No print-outs found - this can be caused by an invalid print-out folder or one that differs from that specified for another user", "No Printouts", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            Printout printout;
            // A single print-out opens directly; several bring up a chooser.
            if (printOuts.Count == 1)
            {
                printout = printOuts[0];
            }
            else
            {
                FormSelectPrintout frmPrintOuts = new FormSelectPrintout(printOuts, CALDARIO.LifeCheck.Properties.Resources.po_16);
                if (frmPrintOuts.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                printout = frmPrintOuts.SelectedPrintout;
            }
            try
            {
                // Opens the chosen file in the program the system associates with it; failures to
                // start are ignored.
                System.Diagnostics.Process p = new System.Diagnostics.Process() { EnableRaisingEvents = false, StartInfo = { FileName = printout.FileName } };
                p.Start();
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// GRN print-outs are found from the order's received-component records: each record with a
        /// GRN names a file, and only files that exist are listed.
        /// </summary>
        private void bnViewGRN_Click(object sender, EventArgs e)
        {
            string printOutPath = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingOutputFolder, "");
            if (printOutPath == "")
            {
                MessageBox.Show("Please define an Output Folder for Purchasing Print-outs Administration>Purchasing Settings", "No Output Folder");
                return;
            }
            // An order with no received records stops here with a warning.
            ReceivedComponentList receivedComponents = ReceivedComponentList.Populate(_purchaseOrder);
            if (receivedComponents.Count == 0)
            {
                MessageBox.Show("No Items have been receieved on this Purchase Order and therefore no GRN's are present", "No Items Received", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<Printout> printOuts = new List<Printout>();
            Printout printout;
            foreach (ReceivedComponent receivedComponent in receivedComponents)
            {
                // A record with an empty GRN has no print-out and is skipped.
                if (receivedComponent.GRN != "")
                {
                    // GRN file names are the GRN text plus ".xlsx", with ':' and '\' replaced by
                    // '-'. For example "GRN:12" becomes "GRN-12.xlsx".
                    string pOName = receivedComponent.GRN + ".xlsx";
                    pOName = pOName.Replace(":", "-").Replace("\\", "-");
                    // Files are looked for only in the folder that is set now.
                    string outputPath = Path.Combine(printOutPath, pOName);
                    if (File.Exists(outputPath))
                    {
                        // When several records share one file, the description shows the first
                        // record's advice note.
                        string poFileDescription = receivedComponent.GRN + " / Advice Note : " + receivedComponent.AdviceNote;
                        printout = new Printout(outputPath, poFileDescription);
                        // Several received components can share one GRN, so each file is listed
                        // once.
                        if (printOuts.Find((findPrintout) => { return findPrintout.FileName == outputPath; }) == null)
                        {
                            printOuts.Add(printout);
                        }
                    }
                }
            }
            if (printOuts.Count == 0)
            {
                MessageBox.Show("No print-outs found - this can be caused by an invalid print-out folder or one that differs from that specified for another standard", "No Printouts", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            // As with order print-outs, one file opens directly and several bring up a chooser.
            if (printOuts.Count == 1)
            {
                printout = printOuts[0];
            }
            else
            {
                FormSelectPrintout frm = new FormSelectPrintout(printOuts, CALDARIO.LifeCheck.Properties.Resources.grn);
                if (frm.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                printout = frm.SelectedPrintout;
            }
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process() { EnableRaisingEvents = false, StartInfo = { FileName = printout.FileName } };
                p.Start();
            }
            catch (System.Exception)
            {
            }
        }
        private void tbInvoiceNumber_TextChanged(object sender, EventArgs e)
        {
            // Paid can be set only while an invoice number is entered.
            cbPaid.Enabled = tbInvoiceNumber.Text != "";
        }
        private void cbPaid_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// A supplier with a country turns VAT on and shows that country's rate; a supplier without
        /// one turns VAT off and clears the rate. When this runs during Load, Load sets the
        /// checkbox from the order afterwards, so the stored flag decides.
        /// </summary>
        private void comboSupplier_SelectionChanged(object sender, EventArgs e)
        {
            Supplier selectedSupplier = comboSupplier.SelectedItem.ListObject as Supplier;
            if (selectedSupplier.Country == null)
            {
                cbApplyVAT.Checked = false;
                tbVatRate.Text = "";
            }
            else
            {
                cbApplyVAT.Checked = true;
                tbVatRate.Text = selectedSupplier.Country.VATRate.ToString();
            }
        }
        private void cbApplyVAT_CheckedChanged(object sender, EventArgs e)
        {
            // The VAT rate panel follows the checkbox.
            panelVATRate.Enabled = cbApplyVAT.Checked;
        }
        /// <summary>
        /// Disposes the designer container, which owns the tooltip manager, and then lets the base
        /// class dispose the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds both tabs, the line list with its twelve sub-item columns, and the buttons, and
        /// connects every event handler used above. The status items carry the values 0 and 1, and
        /// the currency items are the fixed symbols that Load searches by text. Buttons that need a
        /// stored order or a selected line start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Mark the selected PO line as complete", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Edit the selected PO line", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Delete the selected PO line", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Add a new line to this purchase order", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Description");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("IssueNumber");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn5 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Quantity");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn6 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Unit Cost");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn7 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Total Cost");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn8 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("expecteddate");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn9 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Received");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn10 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("costcentre");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn11 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("ID");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn12 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("iscomplete");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn14 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Contracted Delivery");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Team");
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelVATRate = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.tbVatRate = new System.Windows.Forms.TextBox();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.cbApplyVAT = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbRequestNumber = new System.Windows.Forms.TextBox();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.cbPaid = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbInvoiceNumber = new System.Windows.Forms.TextBox();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.bnCompleteLine = new Infragistics.Win.Misc.UltraButton();
            this.tbPrinted = new System.Windows.Forms.TextBox();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.bnSearchSupplier = new Infragistics.Win.Misc.UltraButton();
            this.tbNotes = new System.Windows.Forms.TextBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.bnEditLine = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteLine = new Infragistics.Win.Misc.UltraButton();
            this.bnAddLine = new Infragistics.Win.Misc.UltraButton();
            this.comboCostCentres = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboAuthorizedBy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboRequiredBy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboRequestedBy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.bnAddSupplier = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.lvPOLines = new Infragistics.Win.UltraWinListView.UltraListView();
            this.comboStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.comboSupplier = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tbRaisedBy = new System.Windows.Forms.TextBox();
            this.bnSelectEvent = new Infragistics.Win.Misc.UltraButton();
            this.tbEvent = new System.Windows.Forms.TextBox();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ddCurrency = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.tbPONumber = new System.Windows.Forms.TextBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.dteCreated = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.bnViewPrintouts = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.bnClose = new Infragistics.Win.Misc.UltraButton();
            this.bnDeletePO = new Infragistics.Win.Misc.UltraButton();
            this.bnPrint = new Infragistics.Win.Misc.UltraButton();
            this.bnReceiveComponents = new Infragistics.Win.Misc.UltraButton();
            this.bnViewGRN = new Infragistics.Win.Misc.UltraButton();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.documentsControl1 = new CALDARIO.LifeCheck.DocumentsControl();
            this.ultraTabPageControl1.SuspendLayout();
            this.panelVATRate.ClientArea.SuspendLayout();
            this.panelVATRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbApplyVAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPaid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCostCentres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAuthorizedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRequiredBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRequestedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvPOLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSupplier)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCreated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.panelVATRate);
            this.ultraTabPageControl1.Controls.Add(this.cbApplyVAT);
            this.ultraTabPageControl1.Controls.Add(this.tbRequestNumber);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel12);
            this.ultraTabPageControl1.Controls.Add(this.cbPaid);
            this.ultraTabPageControl1.Controls.Add(this.tbInvoiceNumber);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel11);
            this.ultraTabPageControl1.Controls.Add(this.bnCompleteLine);
            this.ultraTabPageControl1.Controls.Add(this.tbPrinted);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel9);
            this.ultraTabPageControl1.Controls.Add(this.bnSearchSupplier);
            this.ultraTabPageControl1.Controls.Add(this.tbNotes);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel8);
            this.ultraTabPageControl1.Controls.Add(this.bnEditLine);
            this.ultraTabPageControl1.Controls.Add(this.bnDeleteLine);
            this.ultraTabPageControl1.Controls.Add(this.bnAddLine);
            this.ultraTabPageControl1.Controls.Add(this.comboCostCentres);
            this.ultraTabPageControl1.Controls.Add(this.comboAuthorizedBy);
            this.ultraTabPageControl1.Controls.Add(this.comboRequiredBy);
            this.ultraTabPageControl1.Controls.Add(this.comboRequestedBy);
            this.ultraTabPageControl1.Controls.Add(this.bnAddSupplier);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel17);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel15);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel6);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel13);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl1.Controls.Add(this.lvPOLines);
            this.ultraTabPageControl1.Controls.Add(this.comboStatus);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl1.Controls.Add(this.comboSupplier);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1087, 458);
            // 
            // panelVATRate
            // 
            // 
            // panelVATRate.ClientArea
            // 
            this.panelVATRate.ClientArea.Controls.Add(this.ultraLabel18);
            this.panelVATRate.ClientArea.Controls.Add(this.tbVatRate);
            this.panelVATRate.ClientArea.Controls.Add(this.ultraLabel14);
            this.panelVATRate.Location = new System.Drawing.Point(771, 5);
            this.panelVATRate.Name = "panelVATRate";
            this.panelVATRate.Size = new System.Drawing.Size(182, 37);
            this.panelVATRate.TabIndex = 67;
            // 
            // ultraLabel18
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel18.Appearance = appearance3;
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.Location = new System.Drawing.Point(146, 13);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(14, 14);
            this.ultraLabel18.TabIndex = 68;
            this.ultraLabel18.Text = "%";
            // 
            // tbVatRate
            // 
            this.tbVatRate.BackColor = System.Drawing.SystemColors.Window;
            this.tbVatRate.Location = new System.Drawing.Point(88, 10);
            this.tbVatRate.Name = "tbVatRate";
            this.tbVatRate.Size = new System.Drawing.Size(52, 20);
            this.tbVatRate.TabIndex = 67;
            // 
            // ultraLabel14
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel14.Appearance = appearance4;
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(23, 16);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(59, 14);
            this.ultraLabel14.TabIndex = 66;
            this.ultraLabel14.Text = "VAT Rate : ";
            // 
            // cbApplyVAT
            // 
            this.cbApplyVAT.BackColor = System.Drawing.Color.Transparent;
            this.cbApplyVAT.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbApplyVAT.Checked = true;
            this.cbApplyVAT.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbApplyVAT.Location = new System.Drawing.Point(627, 16);
            this.cbApplyVAT.Name = "cbApplyVAT";
            this.cbApplyVAT.Size = new System.Drawing.Size(138, 20);
            this.cbApplyVAT.TabIndex = 66;
            this.cbApplyVAT.Text = "VAT is Chargeable";
            this.cbApplyVAT.CheckedChanged += new System.EventHandler(this.cbApplyVAT_CheckedChanged);
            // 
            // tbRequestNumber
            // 
            this.tbRequestNumber.BackColor = System.Drawing.SystemColors.Window;
            this.tbRequestNumber.Location = new System.Drawing.Point(111, 150);
            this.tbRequestNumber.Name = "tbRequestNumber";
            this.tbRequestNumber.Size = new System.Drawing.Size(154, 20);
            this.tbRequestNumber.TabIndex = 61;
            // 
            // ultraLabel12
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Appearance = appearance5;
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(16, 153);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(96, 14);
            this.ultraLabel12.TabIndex = 60;
            this.ultraLabel12.Text = "Request Number : ";
            // 
            // cbPaid
            // 
            appearance38.TextHAlignAsString = "Left";
            this.cbPaid.CheckedAppearance = appearance38;
            this.cbPaid.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbPaid.Enabled = false;
            this.cbPaid.Location = new System.Drawing.Point(302, 173);
            this.cbPaid.Name = "cbPaid";
            this.cbPaid.Size = new System.Drawing.Size(111, 20);
            this.cbPaid.TabIndex = 48;
            this.cbPaid.Text = "Mark as Paid : ";
            this.cbPaid.CheckedChanged += new System.EventHandler(this.cbPaid_CheckedChanged);
            // 
            // tbInvoiceNumber
            // 
            this.tbInvoiceNumber.BackColor = System.Drawing.SystemColors.Window;
            this.tbInvoiceNumber.Location = new System.Drawing.Point(111, 176);
            this.tbInvoiceNumber.Name = "tbInvoiceNumber";
            this.tbInvoiceNumber.Size = new System.Drawing.Size(154, 20);
            this.tbInvoiceNumber.TabIndex = 45;
            this.tbInvoiceNumber.TextChanged += new System.EventHandler(this.tbInvoiceNumber_TextChanged);
            // 
            // ultraLabel11
            // 
            appearance39.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel11.Appearance = appearance39;
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(16, 179);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(90, 14);
            this.ultraLabel11.TabIndex = 44;
            this.ultraLabel11.Text = "Invoice Number : ";
            // 
            // bnCompleteLine
            // 
            this.bnCompleteLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance40.Image = CALDARIO.LifeCheck.Properties.Resources.Check_16;
            this.bnCompleteLine.Appearance = appearance40;
            this.bnCompleteLine.Enabled = false;
            this.bnCompleteLine.Location = new System.Drawing.Point(979, 349);
            this.bnCompleteLine.Name = "bnCompleteLine";
            this.bnCompleteLine.Size = new System.Drawing.Size(95, 30);
            this.bnCompleteLine.TabIndex = 40;
            this.bnCompleteLine.Text = "&Complete";
            ultraToolTipInfo1.ToolTipText = "Mark the selected PO line as complete";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnCompleteLine, ultraToolTipInfo1);
            this.bnCompleteLine.Click += new System.EventHandler(this.bnCompleteLine_Click);
            // 
            // tbPrinted
            // 
            this.tbPrinted.BackColor = System.Drawing.SystemColors.Window;
            this.tbPrinted.Location = new System.Drawing.Point(834, 120);
            this.tbPrinted.Name = "tbPrinted";
            this.tbPrinted.ReadOnly = true;
            this.tbPrinted.Size = new System.Drawing.Size(47, 20);
            this.tbPrinted.TabIndex = 39;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(684, 123);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(49, 14);
            this.ultraLabel9.TabIndex = 23;
            this.ultraLabel9.Text = "Printed ?";
            // 
            // bnSearchSupplier
            // 
            appearance37.Image = CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnSearchSupplier.Appearance = appearance37;
            this.bnSearchSupplier.Location = new System.Drawing.Point(302, 14);
            this.bnSearchSupplier.Name = "bnSearchSupplier";
            this.bnSearchSupplier.Size = new System.Drawing.Size(25, 28);
            this.bnSearchSupplier.TabIndex = 6;
            this.bnSearchSupplier.Text = "...";
            this.bnSearchSupplier.Click += new System.EventHandler(this.bnSearchSupplier_Click);
            // 
            // tbNotes
            // 
            this.tbNotes.BackColor = System.Drawing.SystemColors.Window;
            this.tbNotes.Location = new System.Drawing.Point(111, 97);
            this.tbNotes.Multiline = true;
            this.tbNotes.Name = "tbNotes";
            this.tbNotes.Size = new System.Drawing.Size(548, 47);
            this.tbNotes.TabIndex = 25;
            // 
            // ultraLabel8
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.Appearance = appearance35;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(16, 97);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel8.TabIndex = 38;
            this.ultraLabel8.Text = "Notes :";
            // 
            // bnEditLine
            // 
            this.bnEditLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance14.Image = CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditLine.Appearance = appearance14;
            this.bnEditLine.Enabled = false;
            this.bnEditLine.Location = new System.Drawing.Point(979, 277);
            this.bnEditLine.Name = "bnEditLine";
            this.bnEditLine.Size = new System.Drawing.Size(95, 30);
            this.bnEditLine.TabIndex = 29;
            this.bnEditLine.Text = "&Edit";
            ultraToolTipInfo2.ToolTipText = "Edit the selected PO line";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnEditLine, ultraToolTipInfo2);
            this.bnEditLine.Click += new System.EventHandler(this.bnEditLine_Click);
            // 
            // bnDeleteLine
            // 
            this.bnDeleteLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.Image = CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteLine.Appearance = appearance23;
            this.bnDeleteLine.Enabled = false;
            this.bnDeleteLine.Location = new System.Drawing.Point(979, 313);
            this.bnDeleteLine.Name = "bnDeleteLine";
            this.bnDeleteLine.Size = new System.Drawing.Size(95, 30);
            this.bnDeleteLine.TabIndex = 30;
            this.bnDeleteLine.Text = "&Delete";
            ultraToolTipInfo3.ToolTipText = "Delete the selected PO line";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnDeleteLine, ultraToolTipInfo3);
            this.bnDeleteLine.Click += new System.EventHandler(this.bnDeleteLine_Click);
            // 
            // bnAddLine
            // 
            this.bnAddLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance19.Image = CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddLine.Appearance = appearance19;
            this.bnAddLine.Location = new System.Drawing.Point(979, 241);
            this.bnAddLine.Name = "bnAddLine";
            this.bnAddLine.Size = new System.Drawing.Size(95, 30);
            this.bnAddLine.TabIndex = 28;
            this.bnAddLine.Text = "&New";
            ultraToolTipInfo4.ToolTipText = "Add a new line to this purchase order";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnAddLine, ultraToolTipInfo4);
            this.bnAddLine.Click += new System.EventHandler(this.bnAddLine_Click);
            // 
            // comboCostCentres
            // 
            this.comboCostCentres.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.comboCostCentres.DisplayMember = "Name";
            this.comboCostCentres.DropDownListWidth = -1;
            this.comboCostCentres.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboCostCentres.LimitToList = true;
            this.comboCostCentres.Location = new System.Drawing.Point(834, 93);
            this.comboCostCentres.Name = "comboCostCentres";
            this.comboCostCentres.Size = new System.Drawing.Size(168, 21);
            this.comboCostCentres.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboCostCentres.TabIndex = 22;
            this.comboCostCentres.ValueMember = "ID";
            // 
            // comboAuthorizedBy
            // 
            this.comboAuthorizedBy.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.comboAuthorizedBy.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.comboAuthorizedBy.DisplayMember = "";
            this.comboAuthorizedBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboAuthorizedBy.Location = new System.Drawing.Point(834, 66);
            this.comboAuthorizedBy.Name = "comboAuthorizedBy";
            this.comboAuthorizedBy.Size = new System.Drawing.Size(154, 21);
            this.comboAuthorizedBy.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboAuthorizedBy.TabIndex = 20;
            this.comboAuthorizedBy.ValueMember = "";
            // 
            // comboRequiredBy
            // 
            this.comboRequiredBy.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.comboRequiredBy.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.comboRequiredBy.DisplayMember = "";
            this.comboRequiredBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboRequiredBy.Location = new System.Drawing.Point(430, 70);
            this.comboRequiredBy.Name = "comboRequiredBy";
            this.comboRequiredBy.Size = new System.Drawing.Size(154, 21);
            this.comboRequiredBy.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboRequiredBy.TabIndex = 14;
            this.comboRequiredBy.ValueMember = "";
            // 
            // comboRequestedBy
            // 
            this.comboRequestedBy.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.comboRequestedBy.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.comboRequestedBy.DisplayMember = "";
            this.comboRequestedBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboRequestedBy.Location = new System.Drawing.Point(111, 70);
            this.comboRequestedBy.Name = "comboRequestedBy";
            this.comboRequestedBy.Size = new System.Drawing.Size(154, 21);
            this.comboRequestedBy.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboRequestedBy.TabIndex = 8;
            this.comboRequestedBy.ValueMember = "";
            // 
            // bnAddSupplier
            // 
            this.bnAddSupplier.Location = new System.Drawing.Point(271, 13);
            this.bnAddSupplier.Name = "bnAddSupplier";
            this.bnAddSupplier.Size = new System.Drawing.Size(25, 28);
            this.bnAddSupplier.TabIndex = 5;
            this.bnAddSupplier.Text = "...";
            this.bnAddSupplier.Click += new System.EventHandler(this.bnAddSupplier_Click);
            // 
            // ultraLabel17
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel17.Appearance = appearance8;
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Location = new System.Drawing.Point(684, 74);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(81, 14);
            this.ultraLabel17.TabIndex = 19;
            this.ultraLabel17.Text = "Authorised By : ";
            // 
            // ultraLabel15
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel15.Appearance = appearance6;
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Location = new System.Drawing.Point(347, 74);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(73, 14);
            this.ultraLabel15.TabIndex = 13;
            this.ultraLabel15.Text = "Required By : ";
            // 
            // ultraLabel6
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Appearance = appearance36;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(16, 74);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(81, 14);
            this.ultraLabel6.TabIndex = 7;
            this.ultraLabel6.Text = "Requested By : ";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(684, 97);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(110, 14);
            this.ultraLabel13.TabIndex = 21;
            this.ultraLabel13.Text = "Default Cost Centre :";
            // 
            // ultraLabel5
            // 
            appearance15.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance15;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(16, 221);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(76, 14);
            this.ultraLabel5.TabIndex = 26;
            this.ultraLabel5.Text = "Ordered Items";
            // 
            // lvPOLines
            // 
            this.lvPOLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPOLines.ItemSettings.HideSelection = false;
            this.lvPOLines.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvPOLines.Location = new System.Drawing.Point(16, 241);
            this.lvPOLines.MainColumn.Key = "Part Number";
            this.lvPOLines.MainColumn.Text = "Part Number";
            this.lvPOLines.MainColumn.VisiblePositionInDetailsView = 0;
            this.lvPOLines.MainColumn.Width = 100;
            this.lvPOLines.Name = "lvPOLines";
            this.lvPOLines.Size = new System.Drawing.Size(957, 204);
            ultraListViewSubItemColumn3.Key = "Description";
            ultraListViewSubItemColumn3.Text = "Description";
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 1;
            ultraListViewSubItemColumn3.Width = 150;
            ultraListViewSubItemColumn4.Key = "IssueNumber";
            ultraListViewSubItemColumn4.Text = "Issue";
            ultraListViewSubItemColumn4.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumn4.Width = 75;
            ultraListViewSubItemColumn5.DataType = typeof(int);
            ultraListViewSubItemColumn5.Key = "Quantity";
            ultraListViewSubItemColumn5.Text = "Quantity";
            ultraListViewSubItemColumn5.VisiblePositionInDetailsView = 4;
            ultraListViewSubItemColumn5.Width = 75;
            ultraListViewSubItemColumn6.DataType = typeof(string);
            ultraListViewSubItemColumn6.Key = "Unit Cost";
            ultraListViewSubItemColumn6.VisiblePositionInDetailsView = 5;
            ultraListViewSubItemColumn6.Width = 75;
            ultraListViewSubItemColumn7.DataType = typeof(string);
            ultraListViewSubItemColumn7.Key = "Total Cost";
            ultraListViewSubItemColumn7.Text = "Total Cost";
            ultraListViewSubItemColumn7.VisiblePositionInDetailsView = 6;
            ultraListViewSubItemColumn7.Width = 75;
            ultraListViewSubItemColumn8.DataType = typeof(string);
            ultraListViewSubItemColumn8.Key = "expecteddate";
            ultraListViewSubItemColumn8.Text = "Delivery Date";
            ultraListViewSubItemColumn8.VisiblePositionInDetailsView = 8;
            ultraListViewSubItemColumn9.DataType = typeof(int);
            ultraListViewSubItemColumn9.Key = "Received";
            ultraListViewSubItemColumn9.Text = "Received";
            ultraListViewSubItemColumn9.VisiblePositionInDetailsView = 9;
            ultraListViewSubItemColumn10.DataType = typeof(string);
            ultraListViewSubItemColumn10.Key = "costcentre";
            ultraListViewSubItemColumn10.Text = "Cost Centre";
            ultraListViewSubItemColumn10.VisiblePositionInDetailsView = 11;
            ultraListViewSubItemColumn10.Width = 75;
            ultraListViewSubItemColumn11.Key = "ID";
            ultraListViewSubItemColumn11.Text = "ID";
            ultraListViewSubItemColumn11.VisiblePositionInDetailsView = 2;
            ultraListViewSubItemColumn11.Width = 50;
            ultraListViewSubItemColumn12.Key = "iscomplete";
            ultraListViewSubItemColumn12.Text = "Is Complete?";
            ultraListViewSubItemColumn12.VisiblePositionInDetailsView = 12;
            ultraListViewSubItemColumn12.Width = 80;
            ultraListViewSubItemColumn14.DataType = typeof(string);
            ultraListViewSubItemColumn14.Key = "Contracted Delivery";
            ultraListViewSubItemColumn14.VisiblePositionInDetailsView = 7;
            ultraListViewSubItemColumn2.Key = "Team";
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 10;
            this.lvPOLines.SubItemColumns.Add(ultraListViewSubItemColumn3);
            this.lvPOLines.SubItemColumns.Add(ultraListViewSubItemColumn4);
            this.lvPOLines.SubItemColumns.Add(ultraListViewSubItemColumn5);
            this.lvPOLines.SubItemColumns.Add(ultraListViewSubItemColumn6);
            this.lvPOLines.SubItemColumns.Add(ultraListViewSubItemColumn7);
            this.lvPOLines.SubItemColumns.Add(ultraListViewSubItemColumn8);
            this.lvPOLines.SubItemColumns.Add(ultraListViewSubItemColumn9);
            this.lvPOLines.SubItemColumns.Add(ultraListViewSubItemColumn10);
            this.lvPOLines.SubItemColumns.Add(ultraListViewSubItemColumn11);
            this.lvPOLines.SubItemColumns.Add(ultraListViewSubItemColumn12);
            this.lvPOLines.SubItemColumns.Add(ultraListViewSubItemColumn14);
            this.lvPOLines.SubItemColumns.Add(ultraListViewSubItemColumn2);
            this.lvPOLines.TabIndex = 27;
            this.lvPOLines.Text = "ultraListView1";
            this.lvPOLines.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvPOLines.ViewSettingsDetails.FullRowSelect = true;
            this.lvPOLines.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.lvPOLines_ItemDoubleClick);
            this.lvPOLines.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvPOLines_ItemSelectionChanged);
            // 
            // comboStatus
            // 
            this.comboStatus.DataMember = "Name";
            this.comboStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem5.DataValue = 0;
            valueListItem5.DisplayText = "Open";
            valueListItem6.DataValue = 1;
            valueListItem6.DisplayText = "Closed";
            this.comboStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6});
            this.comboStatus.Location = new System.Drawing.Point(430, 16);
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.Size = new System.Drawing.Size(154, 21);
            this.comboStatus.TabIndex = 12;
            // 
            // ultraLabel4
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance7;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(378, 21);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel4.TabIndex = 11;
            this.ultraLabel4.Text = "Status : ";
            // 
            // comboSupplier
            // 
            this.comboSupplier.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.comboSupplier.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.comboSupplier.DisplayMember = "Name";
            this.comboSupplier.LimitToList = true;
            this.comboSupplier.Location = new System.Drawing.Point(111, 16);
            this.comboSupplier.MaxDropDownItems = 30;
            this.comboSupplier.Name = "comboSupplier";
            this.comboSupplier.Size = new System.Drawing.Size(154, 21);
            this.comboSupplier.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboSupplier.TabIndex = 4;
            this.comboSupplier.ValueMember = "ID";
            this.comboSupplier.SelectionChanged += new System.EventHandler(this.comboSupplier_SelectionChanged);
            // 
            // ultraLabel1
            // 
            appearance42.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance42;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(16, 20);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "Supplier : ";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.documentsControl1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1087, 458);
            // 
            // tbRaisedBy
            // 
            this.tbRaisedBy.BackColor = System.Drawing.SystemColors.Window;
            this.tbRaisedBy.Location = new System.Drawing.Point(501, 27);
            this.tbRaisedBy.Name = "tbRaisedBy";
            this.tbRaisedBy.ReadOnly = true;
            this.tbRaisedBy.Size = new System.Drawing.Size(150, 20);
            this.tbRaisedBy.TabIndex = 62;
            // 
            // bnSelectEvent
            // 
            this.bnSelectEvent.Location = new System.Drawing.Point(881, 22);
            this.bnSelectEvent.Name = "bnSelectEvent";
            this.bnSelectEvent.Size = new System.Drawing.Size(25, 28);
            this.bnSelectEvent.TabIndex = 43;
            this.bnSelectEvent.Text = "...";
            this.bnSelectEvent.Click += new System.EventHandler(this.bnSelectEvent_Click);
            // 
            // tbEvent
            // 
            this.tbEvent.BackColor = System.Drawing.SystemColors.Window;
            this.tbEvent.Enabled = false;
            this.tbEvent.Location = new System.Drawing.Point(721, 26);
            this.tbEvent.Name = "tbEvent";
            this.tbEvent.Size = new System.Drawing.Size(154, 20);
            this.tbEvent.TabIndex = 42;
            this.tbEvent.Text = "<select>";
            // 
            // ultraLabel10
            // 
            appearance41.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel10.Appearance = appearance41;
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(676, 31);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(39, 14);
            this.ultraLabel10.TabIndex = 41;
            this.ultraLabel10.Text = "Event :";
            // 
            // ddCurrency
            // 
            this.ddCurrency.DisplayMember = "Name";
            this.ddCurrency.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = "ValueListItem0";
            valueListItem1.DisplayText = "£";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "$";
            valueListItem3.DataValue = "ValueListItem2";
            valueListItem3.DisplayText = "€";
            valueListItem4.DataValue = " ";
            valueListItem4.DisplayText = " ";
            this.ddCurrency.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            this.ddCurrency.Location = new System.Drawing.Point(1010, 24);
            this.ddCurrency.Name = "ddCurrency";
            this.ddCurrency.Size = new System.Drawing.Size(47, 21);
            this.ddCurrency.TabIndex = 18;
            this.ddCurrency.ValueMember = "ID";
            this.ddCurrency.ValueChanged += new System.EventHandler(this.ddCurrency_ValueChanged);
            // 
            // ultraLabel16
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel16.Appearance = appearance9;
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.Location = new System.Drawing.Point(938, 31);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(56, 14);
            this.ultraLabel16.TabIndex = 17;
            this.ultraLabel16.Text = "Currency : ";
            // 
            // tbPONumber
            // 
            this.tbPONumber.BackColor = System.Drawing.SystemColors.Window;
            this.tbPONumber.Enabled = false;
            this.tbPONumber.Location = new System.Drawing.Point(103, 28);
            this.tbPONumber.Name = "tbPONumber";
            this.tbPONumber.Size = new System.Drawing.Size(154, 20);
            this.tbPONumber.TabIndex = 2;
            // 
            // ultraLabel7
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Appearance = appearance10;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(8, 31);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel7.TabIndex = 1;
            this.ultraLabel7.Text = "PO Number : ";
            // 
            // ultraLabel3
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance11;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(469, 31);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(16, 14);
            this.ultraLabel3.TabIndex = 15;
            this.ultraLabel3.Text = "by";
            // 
            // dteCreated
            // 
            this.dteCreated.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteCreated.Location = new System.Drawing.Point(362, 26);
            this.dteCreated.Name = "dteCreated";
            this.dteCreated.Size = new System.Drawing.Size(90, 21);
            this.dteCreated.TabIndex = 10;
            this.dteCreated.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // ultraLabel2
            // 
            appearance21.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance21;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(278, 31);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel2.TabIndex = 9;
            this.ultraLabel2.Text = "Date Created : ";
            // 
            // bnViewPrintouts
            // 
            this.bnViewPrintouts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance13.Image = CALDARIO.LifeCheck.Properties.Resources.po_16;
            this.bnViewPrintouts.Appearance = appearance13;
            this.bnViewPrintouts.Enabled = false;
            this.bnViewPrintouts.Location = new System.Drawing.Point(263, 557);
            this.bnViewPrintouts.Name = "bnViewPrintouts";
            this.bnViewPrintouts.Size = new System.Drawing.Size(107, 31);
            this.bnViewPrintouts.TabIndex = 33;
            this.bnViewPrintouts.Text = "&View Print-Out";
            this.bnViewPrintouts.Click += new System.EventHandler(this.bnViewPrintouts_Click);
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance25.Image = CALDARIO.LifeCheck.Properties.Resources.Save_16;
            this.bnOK.Appearance = appearance25;
            this.bnOK.Location = new System.Drawing.Point(895, 557);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(95, 31);
            this.bnOK.TabIndex = 36;
            this.bnOK.Text = "&Save";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnClose
            // 
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance24.Image = CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnClose.Appearance = appearance24;
            this.bnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnClose.Location = new System.Drawing.Point(996, 557);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(95, 31);
            this.bnClose.TabIndex = 37;
            this.bnClose.Text = "&Close";
            this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
            // 
            // bnDeletePO
            // 
            this.bnDeletePO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance30.Image = CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeletePO.Appearance = appearance30;
            this.bnDeletePO.Location = new System.Drawing.Point(779, 557);
            this.bnDeletePO.Name = "bnDeletePO";
            this.bnDeletePO.Size = new System.Drawing.Size(95, 31);
            this.bnDeletePO.TabIndex = 35;
            this.bnDeletePO.Text = "&Delete P.O.";
            this.bnDeletePO.Click += new System.EventHandler(this.bnDeletePO_Click);
            // 
            // bnPrint
            // 
            this.bnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance34.Image = CALDARIO.LifeCheck.Properties.Resources.Printer;
            this.bnPrint.Appearance = appearance34;
            this.bnPrint.Enabled = false;
            this.bnPrint.Location = new System.Drawing.Point(162, 557);
            this.bnPrint.Name = "bnPrint";
            this.bnPrint.Size = new System.Drawing.Size(95, 31);
            this.bnPrint.TabIndex = 32;
            this.bnPrint.Text = "&Print P.O.";
            this.bnPrint.Click += new System.EventHandler(this.bnPrint_Click);
            // 
            // bnReceiveComponents
            // 
            this.bnReceiveComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance31.Image = CALDARIO.LifeCheck.Properties.Resources.reset_16;
            this.bnReceiveComponents.Appearance = appearance31;
            this.bnReceiveComponents.Enabled = false;
            this.bnReceiveComponents.Location = new System.Drawing.Point(15, 557);
            this.bnReceiveComponents.Name = "bnReceiveComponents";
            this.bnReceiveComponents.Size = new System.Drawing.Size(141, 31);
            this.bnReceiveComponents.TabIndex = 31;
            this.bnReceiveComponents.Text = "Receive Components";
            this.bnReceiveComponents.Click += new System.EventHandler(this.bnReceiveComponents_Click);
            // 
            // bnViewGRN
            // 
            this.bnViewGRN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance12.Image = CALDARIO.LifeCheck.Properties.Resources.grn;
            this.bnViewGRN.Appearance = appearance12;
            this.bnViewGRN.Enabled = false;
            this.bnViewGRN.Location = new System.Drawing.Point(376, 557);
            this.bnViewGRN.Name = "bnViewGRN";
            this.bnViewGRN.Size = new System.Drawing.Size(107, 31);
            this.bnViewGRN.TabIndex = 34;
            this.bnViewGRN.Text = "&View GRN";
            this.bnViewGRN.Click += new System.EventHandler(this.bnViewGRN_Click);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance22.BackColor = System.Drawing.Color.Transparent;
            this.ultraTabControl1.Appearance = appearance22;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Location = new System.Drawing.Point(12, 67);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(1091, 484);
            this.ultraTabControl1.TabIndex = 41;
            appearance26.Image = CALDARIO.LifeCheck.Properties.Resources.po_16;
            ultraTab1.Appearance = appearance26;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Details";
            appearance27.Image = CALDARIO.LifeCheck.Properties.Resources.Document_16;
            ultraTab2.Appearance = appearance27;
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Documents";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(1087, 458);
            // 
            // documentsControl1
            // 
            this.documentsControl1.AllowEditing = false;
            this.documentsControl1.BackColor = System.Drawing.Color.Transparent;
            this.documentsControl1.Location = new System.Drawing.Point(4, 16);
            this.documentsControl1.Name = "documentsControl1";
            this.documentsControl1.Size = new System.Drawing.Size(1071, 401);
            this.documentsControl1.TabIndex = 0;
            // 
            // FormPurchaseOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1103, 600);
            this.Controls.Add(this.bnViewGRN);
            this.Controls.Add(this.bnViewPrintouts);
            this.Controls.Add(this.tbRaisedBy);
            this.Controls.Add(this.bnPrint);
            this.Controls.Add(this.bnDeletePO);
            this.Controls.Add(this.bnReceiveComponents);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnClose);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.bnSelectEvent);
            this.Controls.Add(this.tbPONumber);
            this.Controls.Add(this.tbEvent);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel10);
            this.Controls.Add(this.dteCreated);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ultraLabel16);
            this.Controls.Add(this.ddCurrency);
            this.MinimumSize = new System.Drawing.Size(900, 450);
            this.Name = "FormPurchaseOrder";
            this.Text = "New Purchase Order";
            this.Load += new System.EventHandler(this.FormPurchaseOrder_Load);
            this.Shown += new System.EventHandler(this.FormPurchaseOrder_Shown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.panelVATRate.ClientArea.ResumeLayout(false);
            this.panelVATRate.ClientArea.PerformLayout();
            this.panelVATRate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbApplyVAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPaid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCostCentres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAuthorizedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRequiredBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRequestedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvPOLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSupplier)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ddCurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteCreated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
