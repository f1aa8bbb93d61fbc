using System.Collections.Generic;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Chooses locations in a SelectLocationsControl, starting from the selection text handed in.
    /// SelectedItems gives the selection as text and as location ids.
    /// </summary>
    public class FormSelectLocations : EditDialog
    {
        private readonly SelectLocationsControl selectLocationsControl;

        public FormSelectLocations(string selectedItems, bool includeSelectAll, bool includeHolding)
        {
            Text = "Select Locations";
            selectLocationsControl = AddField(null, new SelectLocationsControl { ShowHoldingAreaLocations = includeHolding }, 360);
            // the control fills its tree as it loads; the selection is restored after that
            selectLocationsControl.Load += (s, e) => selectLocationsControl.RestoreSelections(selectedItems);
            if (includeSelectAll)
            {
                Button bnSelectAll = AddField(null, new Button { Text = "Select All" });
                bnSelectAll.Click += (s, e) => selectLocationsControl.RestoreSelections(LifeReport.ALL);
            }
        }

        public (string, List<int>) SelectedItems()
        {
            return selectLocationsControl.GetSelectedItems();
        }
    }
}
