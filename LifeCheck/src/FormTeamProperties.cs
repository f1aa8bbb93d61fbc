/*
 * Edits a team's name, owner colour and web access, or creates a new team when none is given. The
 * colour is held only as the colour button's BackColor until Save copies it to the team. Save then
 * adds the team or updates it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds a team (none handed in) or edits one: its name, owner colour and web access.
    /// </summary>
    public class FormTeamProperties : EditDialog
    {
        private readonly Team _team;
        /// <summary>
        /// Taken before any edit and passed to Update, which then gets the name the team had when
        /// the dialog opened.
        /// </summary>
        private readonly string _oldName;
        private readonly TextBox tbName;
        private readonly Button bnColour;
        private readonly CheckBox cbWebEnabled;

        public FormTeamProperties(Team team = null)
        {
            // Without a team, a fresh Team is used; its Id is read in Save to decide between Add
            // and Update.
            _team = team ?? new Team();
            _oldName = _team.Name ?? "";
            Text = team == null ? "New Team" : "Team - " + team.Name;
            tbName = AddField("Name :", new TextBox { Text = _team.Name ?? "" });
            // An empty owner colour is shown as white, so saving without choosing a colour stores
            // white.
            bnColour = AddField("Owner Colour :", new Button { Text = "Choose...", BackColor = _team.OwnerColor.IsEmpty ? Color.White : _team.OwnerColor });
            bnColour.Click += (s, e) =>
            {
                // The dialog starts at the button's current colour, and the button changes only
                // when the user confirms with OK.
                using (ColorDialog dlg = new ColorDialog { Color = bnColour.BackColor })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        bnColour.BackColor = dlg.Color;
            };
            cbWebEnabled = AddField(null, new CheckBox { Text = "Web portal enabled", Checked = _team.WebEnabled });
        }

        protected override bool Save()
        {
            if (tbName.Text.Trim() == "")
                return Fail("Please enter the team name.");
            _team.Name = tbName.Text.Trim();
            _team.OwnerColor = bnColour.BackColor;
            _team.WebEnabled = cbWebEnabled.Checked;
            if (_team.Id == 0)
                _team.Add();
            else
                _team.Update(_oldName);
            // Returning true tells EditDialog the save succeeded; Fail is the path for a rejected
            // save.
            return true;
        }
    }
}
