/*
 * Lets the user pick one service sheet and one check, then assigns that pair to every part in the
 * list handed in.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Assigns a service sheet, for a check, to each of the parts handed in.
    /// </summary>
    public class FormAssignServiceSheet : EditDialog
    {
        /// <summary>
        /// Parts from the caller; Save walks them in list order.
        /// </summary>
        private readonly PartList _parts;
        private readonly ComboBox comboSheet;
        private readonly ComboBox comboCheck;

        public FormAssignServiceSheet(PartList parts)
        {
            _parts = parts;
            Text = "Assign Service Sheet (" + parts.Count + " parts)";
            // The drop-down lists hold the ServiceSheet and CheckName objects themselves, shown by
            // Name, so Save can cast SelectedItem back.
            comboSheet = AddField("Service Sheet :", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" });
            foreach (ServiceSheet sheet in ServiceSheetList.GetAll())
                comboSheet.Items.Add(sheet);
            comboCheck = AddField("Check :", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" });
            foreach (CheckName check in CheckNameList.GetAll())
                comboCheck.Items.Add(check);
        }

        protected override bool Save()
        {
            ServiceSheet sheet = comboSheet.SelectedItem as ServiceSheet;
            CheckName check = comboCheck.SelectedItem as CheckName;
            // Nothing is assigned unless both are chosen; with an empty part list Save still
            // returns true having assigned nothing.
            if (sheet == null || check == null)
                return Fail("Please choose the service sheet and the check.");
            foreach (Part part in _parts)
                sheet.AssignForPartAndCheck(part, check);
            return true;
        }
    }
}
