/*
 * Edits a component status's name, display colour, strike-out flag and three option bits, then
 * adds or updates it and refreshes the application-wide status list. Between the colour picker and
 * Save the colour lives on the Colour button's BackColor, and the options are packed into one
 * integer bit mask. Callers read the saved object from Status.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds (null handed in) or edits a component status: name, colour, strike-out and options.
    /// Status is the status saved. The built-in statuses keep their names.
    /// </summary>
    public class FormComponentStatus : EditDialog
    {
        private readonly TextBox tbName;
        private readonly Button bnColour;
        private readonly CheckBox cbStrikeOut;
        private readonly CheckBox cbRequireNote;
        private readonly CheckBox cbRecordFailure;
        private readonly CheckBox cbHighlight;

        public ComponentStatus Status { get; private set; }

        public FormComponentStatus(ComponentStatus status)
        {
            Status = status ?? new ComponentStatus();
            Text = status == null ? "New Component Status" : "Edit Component Status";
            tbName = AddField("Name :", new TextBox { Text = Status.Name ?? "" });
            // Names listed in ComponentStatus.ProtectedStatuses cannot be edited; IndexOf gives -1
            // only for names not in that array.
            tbName.Enabled = System.Array.IndexOf(ComponentStatus.ProtectedStatuses, Status.Name) == -1;
            bnColour = AddField("Colour :", new Button { Text = "Choose..." });
            // An empty stored colour shows as white, otherwise the HTML colour string is parsed;
            // cancelling the picker keeps the current colour.
            bnColour.BackColor = string.IsNullOrEmpty(Status.DisplayColor) ? Color.White : ColorTranslator.FromHtml(Status.DisplayColor);
            bnColour.Click += (s, e) =>
            {
                using (ColorDialog dlg = new ColorDialog { Color = bnColour.BackColor })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        bnColour.BackColor = dlg.Color;
            };
            cbStrikeOut = AddField(null, new CheckBox { Text = "Strike out components of this status", Checked = Status.StrikeOut });
            cbRequireNote = AddField(null, new CheckBox { Text = "Require a note", Checked = IsSet(ComponentStatus.statusoption.requirenote) });
            cbRecordFailure = AddField(null, new CheckBox { Text = "Record a failure", Checked = IsSet(ComponentStatus.statusoption.recordfailure) });
            cbHighlight = AddField(null, new CheckBox { Text = "Highlight in allocations", Checked = IsSet(ComponentStatus.statusoption.highlightinallocations) });
        }

        /// <summary>
        /// Tests one bit of Options: with Options 5 (bits 1 and 4) and an option whose value is 4,
        /// 5 &amp; 4 = 4, so it reads as set.
        /// </summary>
        private bool IsSet(ComponentStatus.statusoption option)
        {
            return (Status.Options & (int)option) != 0;
        }

        protected override bool Save()
        {
            if (tbName.Text.Trim() == "")
                return Fail("Please enter the status name.");
            Status.Name = tbName.Text.Trim();
            Status.DisplayColor = ColorTranslator.ToHtml(bnColour.BackColor);
            Status.StrikeOut = cbStrikeOut.Checked;
            // Unticked boxes add 0, so Options ends up holding only the ticked bits and any other
            // bits it held before are dropped.
            Status.Options = (cbRequireNote.Checked ? (int)ComponentStatus.statusoption.requirenote : 0)
                | (cbRecordFailure.Checked ? (int)ComponentStatus.statusoption.recordfailure : 0)
                | (cbHighlight.Checked ? (int)ComponentStatus.statusoption.highlightinallocations : 0);
            if (Status.Id == 0)
                Status.Add();
            else
                Status.Update();
            // The refresh runs after Add or Update so the statuses held in GlobalSettings include
            // this change.
            GlobalSettings.Instance.RefreshStatuses();
            return true;
        }
    }
}
