/*
 * A generic modal picker. The constructor fills a checked list box with the given items and
 * pre-checks the ones that also appear in the optional selection. The OK handler copies the
 * checked rows into SelectedItems before closing. Select All and De-Select All set every row's
 * check state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    public partial class CheckedListDialog<T> : Form
    {
        private readonly List<T> _items;

        public List<T> SelectedItems { get; private set; }

        public CheckedListDialog(string title, string heading, IEnumerable<T> items, IEnumerable<T> selectedItems = null)
        {
            InitializeComponent();

            this.Text = title;
            lblHeading.Text = heading;

            // Build the UI list
            _items = items?.ToList() ?? new List<T>();

            // SelectedItems starts empty and changes only on OK, so after Cancel it stays empty
            // and does not hold the pre-checked items.
            SelectedItems = new List<T>();

            // Pre-check items that are already selected
            var selectedSet = selectedItems != null
                ? new HashSet<T>(selectedItems)
                : new HashSet<T>();

            clbItems.Items.Clear();
            foreach (var item in _items)
            {
                var isChecked = selectedSet.Contains(item);
                clbItems.Items.Add(item, isChecked);
            }

            bnOK.Click += BnOK_Click;
            bnCancel.Click += BnCancel_Click;
        }

        private void BnOK_Click(object sender, EventArgs e)
        {
            // Record checked items
            SelectedItems = clbItems.CheckedItems.Cast<T>().ToList();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }


        private void bnSelectAll_Click(object sender, EventArgs e)
        {
            SetCheckAll(true);
        }

        private void bnDeselectAll_Click(object sender, EventArgs e)
        {
            SetCheckAll(false);
        }
        private void SetCheckAll(bool state)
        {
            for (int i = 0; i < clbItems.Items.Count; i++)
            {
                clbItems.SetItemCheckState(i, state ? CheckState.Checked : CheckState.Unchecked);
            }
        }
    }
}
