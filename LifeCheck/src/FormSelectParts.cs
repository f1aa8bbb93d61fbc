/*
 * Lets the user build a list of part-number strings. The constructor takes a starting list, and
 * Load shows it in the list view. The upper box looks up parts, or steps through them, using a
 * PartListCache. Add and Delete edit only the list view. Only OK copies the item texts into a new
 * list for PartsSelected. After Cancel, PartsSelected still returns the list passed in, or an
 * empty list if null was given.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CALDARIO.Common;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;

#endregion

namespace CALDARIO.LifeCheck
{
    public partial class FormSelectParts : ShadedForm
    {
        private PartListCache _availablePartsList = new PartListCache();
        private List<string> _selectedParts = new List<string>();

        /// <summary>
        /// Read this after the dialog closes: it returns the constructor's list until bnOk_Click
        /// replaces it.
        /// </summary>
        public List<string> PartsSelected {
            get { return _selectedParts;}
        }

        #region Constructors

        public FormSelectParts(List<string> selectedParts)
        {
            InitializeComponent();
            if (selectedParts != null) {
                // The caller's reference is kept, but bnOk_Click assigns a new list instead of
                // editing it, so the caller's list keeps its contents.
                _selectedParts = selectedParts;
            }
        }

        #endregion

        #region Private functions

        private void FormSelectParts_Load(object sender, EventArgs e)
        {
            PartList.GetAll();
            foreach (string partString in _selectedParts) {
                UltraListViewItem item = new UltraListViewItem(partString, null);
                ulvSelectedParts.Items.Add(item);
            }
            _availablePartsList.Reset();
        }

        private void tbPartNumber_Leave(object sender, EventArgs e)
        {
            // The lookup runs when focus leaves the box. A null result clears only the
            // description.
            DisplayPart(_availablePartsList.FindMatchingPart(tbPartNumber.Text));
        }

        private void bnNextPart_Click(object sender, EventArgs e)
        {
            Part part = _availablePartsList.NextPart();
            if (part == null) {
                MessageBox.Show("No more parts on file");
                return;
            }
            DisplayPart(part);
        }

        private void bnPreviousPart_Click(object sender, EventArgs e)
        {
            Part part = _availablePartsList.PreviousPart();
            if (part == null) {
                MessageBox.Show("No previous parts on file");
                return;
            }
            DisplayPart(part);
        }

        private void DisplayPart(Part part)
        {
            if (part != null) {
                tbPartNumber.Text = part.PartNumber;
                tbDescription.Text = part.Description;
            } else {
                // The part number is left as typed, so a failed lookup doesn't erase the user's
                // input.
                tbDescription.Text = "";
            }
        }

        private void ulvSelectedParts_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            bnDeletePart.Enabled = (ulvSelectedParts.SelectedItems.Count != 0);
        }

        private void bnAddPart_Click(object sender, EventArgs e)
        {
            UltraListViewItem item = new UltraListViewItem(tbPartNumber.Text, null);
            ulvSelectedParts.Items.Add(item);
        }

        private void bnDeletePart_Click(object sender, EventArgs e)
        {
            // Selected items are gathered into an array before any removal. BeginUpdate and
            // EndUpdate hold back redrawing until every removal is done.
            object[] itemsSelected = ulvSelectedParts.SelectedItems.All;
            ulvSelectedParts.BeginUpdate();
            for (int loop = 0; loop < itemsSelected.Length; loop++) {
                UltraListViewItem item = itemsSelected[loop] as UltraListViewItem;
                ulvSelectedParts.Items.Remove(item);
            }
            ulvSelectedParts.EndUpdate();
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            // The new list follows list-view order; for example, items shown as A then B give [A,
            // B].
            _selectedParts = new List<string>();
            foreach (UltraListViewItem item in ulvSelectedParts.Items) {
                _selectedParts.Add(item.Text);
            }
        }

        #endregion
    }
}
