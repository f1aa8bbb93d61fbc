/*
 * Shows the given Printout objects in a single-column list, each item holding its Printout in Tag,
 * and preselects one. OK is enabled only while an item is selected. SelectedPrintout reads the
 * chosen object back from that item's Tag.
 */
#region Using Directives

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using CALDARIO.Common;

#endregion

namespace CALDARIO.LifeCheck
{
    public partial class FormSelectPrintout : ShadedForm
    {
        #region Private Member Variables

        private List<Printout> _listPrintouts;

        #endregion

        #region Public Properties

        public Printout SelectedPrintout {
            get {
                if (lvPrintouts.SelectedItems.Count == 0) {
                    return null;
                }
                // Only the first selected item is used; the cast relies on the constructor putting
                // a Printout in every Tag.
                return (Printout) lvPrintouts.SelectedItems[0].Tag;
            }
        }

        #endregion

        #region Constructors

        public FormSelectPrintout(List<Printout> listPrintouts, Bitmap image)
        {
            InitializeComponent();
            _listPrintouts = listPrintouts;
            // The passed image is set on the shared item appearance, so it applies to every item.
            lvPrintouts.ItemSettings.Appearance.Image = image;
            if (listPrintouts.Count == 0) {
                lvPrintouts.BeginUpdate();
            }
            foreach (Printout printout in _listPrintouts) {
                UltraListViewItem item = new UltraListViewItem(printout.DisplayText, null);
                item.Tag = printout;
                lvPrintouts.Items.Add(item);
            }
            lvPrintouts.EndUpdate();
            if (lvPrintouts.Items.Count > 0) {
                // Despite the variable name, this picks the last item; with three printouts, the
                // item at index 2 is selected.
                UltraListViewItem firstItem = lvPrintouts.Items[lvPrintouts.Items.Count - 1];
                lvPrintouts.SelectedItems.Add(firstItem);
            }
        }

        #endregion

        #region Private functions

        private void lvPrintouts_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            bnOk.Enabled = lvPrintouts.SelectedItems.Count != 0;
        }

        #endregion
    }
}
