/*
 * Lists every part class from the global settings by full name, pre-ticking those in the list
 * passed in, and SelectedItems reads the ticked names back.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Ticks the part classes a report covers; SelectedItems gives their full names (none ticked
    /// means all).
    /// </summary>
    public class FormSelectPartClasses : EditDialog
    {
        private readonly CheckedListBox clbPartClasses;

        public FormSelectPartClasses(List<string> selected)
        {
            Text = "Select Part Classes";
            clbPartClasses = AddField(null, new CheckedListBox { CheckOnClick = true }, 320);
            // The list passed in must not be null, since Contains is called on it for each part
            // class.
            foreach (PartClass partClass in GlobalSettings.Instance.PartClasses)
                clbPartClasses.Items.Add(partClass.FullName, selected.Contains(partClass.FullName));
        }

        public List<string> SelectedItems()
        {
            List<string> items = new List<string>();
            // The cast holds because the constructor adds only full-name strings as items.
            foreach (object item in clbPartClasses.CheckedItems)
                items.Add((string)item);
            return items;
        }
    }
}
