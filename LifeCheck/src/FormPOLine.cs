/*
 * Edits one purchase order line in a dialog that handles three kinds of line: a part line, a
 * miscellaneous line with PartID 0, and a comment line marked by OrderedCount -1. Load fills the
 * combos and copies the line into the controls, and the radio handler swaps between the parts
 * panel and the comment panel. Typing a part number, Next/Prev and the Part Finder all end in
 * DisplayPart, which fills the description, issue numbers and last price paid. OK validates the
 * input, writes the control values back into the line, updates it if it is already stored, and
 * sets DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class FormPOLine : ShadedForm
    {
        /// <summary>
        /// Read in Load and written back in bnOK_Click, except that bnSelectEvent_Click sets
        /// EventID on it as soon as an event is chosen.
        /// </summary>
        private PurchaseOrderLine _poLine;
        /// <summary>
        /// Created in Load; every part lookup and the Next/Prev stepping go through it, so the part
        /// handlers need Load to have run first.
        /// </summary>
        private PartListCache _cachePartsList;
        /// <summary>
        /// Kept as a field so that Load can add the line's own cost centre to it when that name is
        /// missing from the list.
        /// </summary>
        private CostCentreList _listCostCentres;

        public FormPOLine(PurchaseOrderLine poLine)
        {
            InitializeComponent();

            _poLine = poLine;

            // An ID of 0 marks a line that is not yet stored; the same test decides whether
            // bnOK_Click calls Update.
            this.Text = _poLine.ID == 0 ? "New Purchase Order Line" : "Edit Purchase Order Line";
        }

        private void FormPOLine_Load(object sender, EventArgs e)
        {
            _cachePartsList = new PartListCache();

            _listCostCentres = CostCentreList.GetAll();
            comboCostCentres.DataSource = _listCostCentres;
            comboCostCentres.DisplayMember = "Name";
            comboCostCentres.ValueMember = "ID";

            // The "<None>" entry at index 0 is what bnOK_Click reads back through DataValue when
            // no team is picked.
            var teams = Teams.GetAll();
            teams.Insert(0, new Team("<None>"));
            comboTeam.DataSource = teams;
            comboTeam.DisplayMember = "Name";
            comboTeam.ValueMember = "Id";
            comboTeam.Value = _poLine.TeamId;

            _cachePartsList.Reset();

            // The order of the tests matters: ID 0 comes first, then OrderedCount -1 marks a
            // comment, then PartID 0 marks a misc line, and anything else is a part line.
            if (_poLine.ID == 0)
            {
                // Newly created line
                //
                rdAddPart.Checked = true;
            }
            else if (_poLine.OrderedCount == -1)
            {
                // We are editing a comment line
                //
                rdAddComment.Checked = true;
                tbCommentText.Text = _poLine.Description;
            }
            else if (_poLine.PartID == 0)
            {
                // We are editing a misc line
                //
                rdAddMisc.Checked = true;
                // rdAddPart_CheckedChanged looks for this "-" when the user switches a misc line
                // to a part line.
                tbPartNumber.Text = "-";
                tbDescription.Text = _poLine.Description;
            }
            else
            {
                // We are editing a part line
                //
                rdAddPart.Checked = true;
                DisplayPart(_poLine.Part);
            }

            // Comment lines carry none of these fields, so the controls keep their designer
            // defaults.
            if (_poLine.OrderedCount != -1)
            {
                // We are editing a part or misc line
                //
                if (_poLine.EventID != 0)
                {
                    CalendarEvent ev = CalendarEvent.Get(_poLine.EventID);
                    tbEvent.Text = ev.Subject;
                }

                // The contract date is set before the expected date because its ValueChanged
                // handler copies it into the expected date, which would overwrite a stored
                // expected date set earlier.
                dteContractDeliveryDate.DateTime = _poLine.ContractDate;
                dteExpectedDeliveryDate.DateTime = _poLine.ExpectedDate;
                // NumericUpDown throws unless the value lies within the 1 to 9999 range set in the
                // designer.
                nupQuantity.Value = _poLine.OrderedCount;
                uceUnitPrice.Value = _poLine.UnitCost;
                comboIssueNumbers.Text = _poLine.IssueNumber;
                tbRequestNumber.Text = _poLine.RequestNumber;
                // A cost centre missing from the list is added by name, so that FindStringExact
                // can find it. FindStringExact returns -1 when nothing matches, which leaves no
                // item selected.
                if (_listCostCentres.Find(_poLine.CostCentre) == null)
                {
                    _listCostCentres.Add(new CostCentre(_poLine.CostCentre));
                }
                comboCostCentres.SelectedIndex = comboCostCentres.FindStringExact(_poLine.CostCentre);
                tbInvoiceNumber.Text = _poLine.InvoiceNumber;
                cbPaid.Checked = _poLine.Paid;
            }
        }

        private void tbPartNumber_Leave(object sender, EventArgs e)
        {
            // If the lookup misses, DisplayPart gets null, so the description is cleared and
            // becomes editable for the new part that bnOK_Click may offer to define.
            DisplayPart(_cachePartsList.FindMatchingPart(tbPartNumber.Text));
        }

        private void bnNextPart_Click(object sender, EventArgs e)
        {
            // Returns null past the end of the cache.
            Part part = _cachePartsList.NextPart();
            if (part == null)
            {
                MessageBox.Show("No more parts on file");
            }
            else
            {
                DisplayPart(part);
            }
        }

        private void bnPreviousPart_Click(object sender, EventArgs e)
        {
            Part part = _cachePartsList.PreviousPart();
            if (part == null)
            {
                MessageBox.Show("No previous parts on file");
            }
            else
            {
                DisplayPart(part);
            }
        }

        /// <summary>
        /// With null, clears the description and unlocks it for typing. With a part, fills the
        /// number, description, issue list and unit cost, and locks the description.
        /// </summary>
        private void DisplayPart(Part part)
        {
            if (part == null)
            {
                tbDescription.Text = "";
                tbDescription.ReadOnly = false;
            }
            else
            {
                tbPartNumber.Text = part.PartNumber;
                tbDescription.Text = part.Description;
                tbDescription.ReadOnly = true;
                comboIssueNumbers.DataSource = part.IssueNumbers();
                // Looks at this part's orders of any status from 1 Jan 2010 up to now. The last
                // price paid then overwrites any unit cost already entered.
                PurchaseOrderList poList = PurchaseOrderList.Populate(
                        0,
                        part.ID,
                        new DateTime(2010, 1, 1),
                        DateTime.Now,
                        PurchaseOrder.STATUS.All
                    );
                uceUnitPrice.Value = poList.GetLastPricePaid();
            }
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            Part part = null;

            if (rdAddPart.Checked)
            {
                if (tbPartNumber.Text == "")
                {
                    MessageBox.Show("You must specify the Part Number being ordered", "Validation Error");
                    // Setting None keeps the dialog open after a failed check; each early return
                    // below does the same.
                    DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    part = _cachePartsList.FindMatchingPart(tbPartNumber.Text);
                    if (part == null)
                    {
                        if (MessageBox.Show("Part Number [" + tbPartNumber.Text + "] does not exist.  Would you like to create a new part definition?", "Confirm Define Part", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            DialogResult = DialogResult.None;
                            return;
                        }
                        // The new part is seeded with the typed number and description and
                        // completed in FormDefinePart. Add stores it, and the cache gets it so
                        // that later lookups find it.
                        part = new Part();
                        part.PartNumber = tbPartNumber.Text;
                        part.Description = tbDescription.Text;
                        FormDefinePart frm = new FormDefinePart(part);
                        if (frm.ShowDialog() != DialogResult.OK)
                        {
                            DialogResult = DialogResult.None;
                            return;
                        }
                        part.Add();
                        _cachePartsList.Add(part);
                    }
                }
            }
            else if (rdAddMisc.Checked)
            {
                if (tbDescription.Text == "")
                {
                    MessageBox.Show("You must specify the Description for miscellaneous items", "Validation Error");
                    DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    _poLine.Description = tbDescription.Text;
                }
            }
            else
            {
                _poLine.Description = tbCommentText.Text;
                _poLine.OrderedCount = -1;
            }

            if (!rdAddComment.Checked)
            {
                // Asks only when the order itself is stored, and compares whole dates. For
                // example, a contract date of 3 March against an order created on 5 March triggers
                // the question.
                if (_poLine.PurchaseOrder.ID != 0 && dteContractDeliveryDate.DateTime.Date < _poLine.PurchaseOrder.CreatedDate.Date)
                {
                    // Check for contracted delivery date before Purchase Order date - make sure they mean it
                    //
                    var ok = MessageBox.Show("The Contracted Delivery Date for this line is before the date of the Purchase Order - are you sure that you want to do this?", "Confirm Delivery Date", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ok == DialogResult.No)
                    {
                        dteContractDeliveryDate.Focus();
                        DialogResult = DialogResult.None;
                        return;
                    }
                }

                // part is not null here for a part line, because every path that leaves it null
                // has already returned.
                _poLine.PartID = rdAddPart.Checked ? part.ID : 0;
                _poLine.OrderedCount = (int)nupQuantity.Value;
                _poLine.UnitCost = uceUnitPrice.Value;
                _poLine.ContractDate = dteContractDeliveryDate.DateTime.Date;
                _poLine.ExpectedDate = dteExpectedDeliveryDate.DateTime.Date;
                _poLine.IssueNumber = comboIssueNumbers.Text;
                // Both combos need a selected item; the team combo always has "<None>" available.
                _poLine.CostCentre = ((CostCentre)comboCostCentres.SelectedItem.ListObject).Name;
                _poLine.RequestNumber = tbRequestNumber.Text;
                _poLine.InvoiceNumber = tbInvoiceNumber.Text;
                _poLine.Paid = cbPaid.Checked;
                _poLine.TeamId = (int)comboTeam.SelectedItem.DataValue;
            }

            // A new line is not stored here; it is handed back changed, with DialogResult.OK.
            if (_poLine.ID != 0)
            {
                _poLine.Update();
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Wired to all three radio buttons, so it runs both for the button being unchecked and for
        /// the one being checked.
        /// </summary>
        private void rdAddPart_CheckedChanged(object sender, EventArgs e)
        {
            if (rdAddPart.Checked)
            {
                tbDescription.ReadOnly = true;
                if (tbPartNumber.Text == "-")
                {
                    // Switching from a misc line puts a real part in place of the "-" by stepping
                    // to the next part.
                    bnNextPart_Click(this, null);
                }
            }
            else if (!rdAddComment.Checked)
            {
                tbDescription.ReadOnly = false;
            }

            panelParts.Visible = !rdAddComment.Checked;
            // The comment panel is shown exactly when the parts panel is hidden.
            panelComment.Visible = !panelParts.Visible;
        }

        private void egbPartFinder_ExpandedStateChanged(object sender, EventArgs e)
        {

        }

        private void bnFind_Click(object sender, EventArgs e)
        {
            // Each search replaces the previous results.
            lvMatches.Items.Clear();

            // rdFindByName is the Part Number option, checked at start; the third option is Part
            // Description.
            FindEventArgs.FINDBY findBy = rdFindByName.Checked ? FindEventArgs.FINDBY.FindByPartNumber
                                       : rdFindByManufacturer.Checked ? FindEventArgs.FINDBY.FindByManufacturerPartNumber
                                       : FindEventArgs.FINDBY.FindByDescription;
            var parts = PartList.GetAll(
                false,
                0,
                null,
                false,
                findBy,
                tbSearchString.Text,
                null,
                0,
                0,
                false
                );
            foreach (Part part in parts)
            {
                var item = new Infragistics.Win.UltraWinListView.UltraListViewItem(
                    part.PartNumber,
                    new Infragistics.Win.UltraWinListView.UltraListViewSubItem[2] {
                        new Infragistics.Win.UltraWinListView.UltraListViewSubItem() { Value = part.ManufacturerNumber },
                        new Infragistics.Win.UltraWinListView.UltraListViewSubItem() { Value = part.Description },
                    });
                // Tag keeps the Part so that bnSelect_Click can read its number.
                item.Tag = part;
                item.Appearance.Image = PartIcon.GetIconForPart(part);
                lvMatches.Items.Add(item);
            }
        }

        private void lvMatches_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            // The list allows extended multi-select, but Select works on SelectedItems[0], so it
            // is enabled only for a single selection.
            bnSelect.Enabled = lvMatches.SelectedItems.Count == 1;
        }

        private void bnSelect_Click(object sender, EventArgs e)
        {
            Part part = lvMatches.SelectedItems[0].Tag as Part;
            tbPartNumber.Text = part.PartNumber;
            // The part is looked up again through the cache instead of using the tagged Part; a
            // cache miss goes to DisplayPart as null.
            DisplayPart(_cachePartsList.FindMatchingPart(tbPartNumber.Text));
        }

        private void egbPartFinder_ExpandedStateChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void bnSelectEvent_Click(object sender, EventArgs e)
        {
            var frm = new CALDARIO.LifeCheck.FormSelectEvent();
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CalendarEvent evt = frm.SelectedEvent;
                // A null selection counts as id 0, and the line and text change only when the id
                // differs from the current one.
                int id = evt == null ? 0 : evt.Id;
                if (_poLine.EventID != id)
                {
                    if (evt == null)
                    {
                        _poLine.EventID = 0;
                        tbEvent.Text = "<select>";
                    }
                    else
                    {
                        _poLine.EventID = evt.Id;
                        tbEvent.Text = evt.Subject;
                    }
                }
            }
        }

        private void dteContractDeliveryDate_ValueChanged(object sender, EventArgs e)
        {
            // Every change to the contract date, including the one made by Load, resets the
            // expected date to match.
            dteExpectedDeliveryDate.DateTime = dteContractDeliveryDate.DateTime;
        }
    }
}
