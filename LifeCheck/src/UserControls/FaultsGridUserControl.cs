/*
 * Shows a list of faults in a grid, either flat or with child faults nested under their parent.
 * Each call to LoadFaults rebuilds a DataSet from the faults. The Faults table holds one row per
 * fault, with the Fault object kept in a hidden column. When not flat, a copy of that table is
 * linked by ParentId so each row can expand to show its children. SelectedFault reads the Fault
 * object back from the active row, and double-clicking a row opens it in FormAddFault. DisplayFlat
 * must be set before LoadFaults to take effect.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace CALDARIO.LifeCheck.UserControls
{
    /// <summary>
    /// A grid of faults. Flat, every fault is a row; otherwise a fault's children are shown below
    /// it. Double-clicking a fault opens it; SelectedFault is the active one.
    /// </summary>
    public class FaultsGridUserControl : UserControl
    {
        private readonly UltraGrid gridFaults;
        private DataSet _data;

        public bool DisplayFlat { get; set; }

        public Fault SelectedFault
        {
            get
            {
                UltraGridRow row = gridFaults.ActiveRow;
                // This works in both bands, since the Children copy also has the Fault column. It
                // returns null when no row is active or the row is not bound to a DataRowView.
                return row == null || !(row.ListObject is DataRowView view) ? null : (Fault)view.Row["Fault"];
            }
        }

        public FaultsGridUserControl()
        {
            gridFaults = new UltraGrid { Name = "gridFaults", Dock = DockStyle.Fill };
            gridFaults.DoubleClickRow += gridFaults_DoubleClickRow;
            ContextMenuStrip = new ContextMenuStrip();
            // The control and the grid share one context menu, so items added to the control's
            // menu also appear on a right-click in the grid.
            gridFaults.ContextMenuStrip = ContextMenuStrip;
            Controls.Add(gridFaults);
        }

        /// <summary>
        /// Shows the faults given; the part and component, when given, are the ones the faults were
        /// found for.
        /// </summary>
        public void LoadFaults(Faults faults, Part part = null, Component component = null)
        {
            _data = new DataSet();
            DataTable table = _data.Tables.Add("Faults");
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("ParentId", typeof(int));
            table.Columns.Add("Number", typeof(string));
            table.Columns.Add("Title", typeof(string));
            table.Columns.Add("Created", typeof(DateTime));
            table.Columns.Add("Created By", typeof(string));
            table.Columns.Add("Assigned To", typeof(string));
            table.Columns.Add("Closed", typeof(bool));
            // The Fault object itself is stored in the row so that SelectedFault can return it;
            // the column is hidden below.
            table.Columns.Add("Fault", typeof(Fault));
            foreach (Fault fault in faults)
                table.Rows.Add(fault.Id, fault.ParentId, fault.FaultNumber, fault.Title, fault.CreatedOn, fault.CreatorName, fault.AssignedToName, fault.IsClosed, fault);

            if (!DisplayFlat)
            {
                // Children hang below their parent; a fault whose parent is not in the list stays
                // at the top.
                DataTable children = table.Copy();
                children.TableName = "Children";
                _data.Tables.Add(children);
                // Passing false creates no constraints, so Id need not be unique and a ParentId
                // that matches no Id is allowed.
                _data.Relations.Add("Linked Faults", table.Columns["Id"], children.Columns["ParentId"], false);
            }

            gridFaults.DataSource = _data;
            gridFaults.DataMember = "Faults";
            // Every band is visited, so the internal columns are hidden in the child band as well.
            foreach (UltraGridBand band in gridFaults.DisplayLayout.Bands)
            {
                if (band.Columns.Exists("Fault"))
                    band.Columns["Fault"].Hidden = true;
                if (band.Columns.Exists("Id"))
                    band.Columns["Id"].Hidden = true;
                if (band.Columns.Exists("ParentId"))
                    band.Columns["ParentId"].Hidden = true;
            }
            if (!DisplayFlat)
            {
                foreach (UltraGridRow row in gridFaults.Rows)
                    row.Hidden = (int)row.Cells["ParentId"].Value != 0 && table.Select("Id = " + row.Cells["ParentId"].Value).Length > 0;
            }
        }

        public void LoadLayout()
        {
            WindowSizes.RestoreGridColumnSizes(gridFaults);
        }

        public void SaveLayout()
        {
            WindowSizes.SaveGridColumnSizes(gridFaults);
        }

        private void gridFaults_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            Fault fault = SelectedFault;
            if (fault == null)
                return;
            // The grid is redrawn only when the dialog returns OK.
            if (new FormAddFault(fault).ShowDialog(this) == DialogResult.OK)
                ((UltraGrid)sender).Refresh();
        }
    }
}
