using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Finds another fault to link to the one handed in (as its parent or a child): faults whose
    /// details contain the search text, which starts as the fault's event name.
    /// </summary>
    public class FormSelectFault : EditDialog
    {
        private readonly Fault _fault;
        private readonly TextBox tbSearch;
        private readonly ListView lvFaults;

        public Fault SelectedFault => lvFaults.SelectedItems.Count == 0 ? null : (Fault)lvFaults.SelectedItems[0].Tag;

        public FormSelectFault(Fault fault, string eventName)
        {
            _fault = fault;
            Text = "Select Fault";
            tbSearch = AddField("Search :", new TextBox { Text = eventName ?? "" });
            Button bnSearch = AddField(null, new Button { Text = "Search" });
            bnSearch.Click += (s, e) => Search();
            lvFaults = AddField(null, new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false }, 260);
            lvFaults.Columns.Add("Number", 90);
            lvFaults.Columns.Add("Title", 300);
            lvFaults.DoubleClick += (s, e) => bnOk.PerformClick();
            Search();
        }

        private void Search()
        {
            lvFaults.Items.Clear();
            using (new WaitCursor())
            {
                foreach (Fault fault in Faults.FindAll(tbSearch.Text.Trim()))
                {
                    if (_fault != null && fault.Id == _fault.Id)
                        continue;
                    lvFaults.Items.Add(new ListViewItem(new[] { fault.FaultNumber, fault.Title }) { Tag = fault });
                }
            }
        }

        protected override bool Save()
        {
            return SelectedFault != null || Fail("Please select a fault.");
        }
    }
}
