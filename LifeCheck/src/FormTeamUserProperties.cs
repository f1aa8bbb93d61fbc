/*
 * Creates or edits a web portal user who belongs to the given team. With no user given, Save
 * builds a new TeamUser for the team's Id and adds it. Otherwise it writes the trimmed fields onto
 * the existing user and updates it.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds (user null) or edits a team's web portal user: name, logon, email, telephone and
    /// whether they administer the team.
    /// </summary>
    public class FormTeamUserProperties : EditDialog
    {
        private readonly Team _team;
        private readonly TeamUser _user;
        private readonly TextBox tbName, tbLogon, tbEmail, tbTelephone;
        private readonly CheckBox cbAdministrator;

        public FormTeamUserProperties(Team team, TeamUser user)
        {
            _team = team;
            _user = user;
            // The team name always goes into the title, so a team is needed even when the user is
            // new.
            Text = (user == null ? "New Team User" : "Team User - " + user.Name) + " (" + team.Name + ")";
            tbName = AddField("Name :", new TextBox { Text = user?.Name ?? "" });
            tbLogon = AddField("Logon :", new TextBox { Text = user?.Logon ?? "" });
            tbEmail = AddField("Email :", new TextBox { Text = user?.Email ?? "" });
            tbTelephone = AddField("Telephone :", new TextBox { Text = user?.Telephone ?? "" });
            // A new user starts with the administrator box ticked; an existing user shows their
            // current setting.
            cbAdministrator = AddField(null, new CheckBox { Text = "Team administrator", Checked = user == null || user.Administrator });
        }

        protected override bool Save()
        {
            // Telephone is optional; name, logon and email must hold more than whitespace.
            if (tbName.Text.Trim() == "" || tbLogon.Text.Trim() == "" || tbEmail.Text.Trim() == "")
                return Fail("Please enter the name, logon and email.");
            if (_user == null)
            {
                // The new user takes the team's Id and the trimmed values; the 'E' argument is
                // passed as given.
                new TeamUser(_team.Id, cbAdministrator.Checked, tbName.Text.Trim(), tbLogon.Text.Trim(), tbEmail.Text.Trim(), tbTelephone.Text.Trim(), 'E').Add();
                return true;
            }
            // An existing user is changed in place, and all four text fields are trimmed before
            // Update.
            _user.Name = tbName.Text.Trim();
            _user.Logon = tbLogon.Text.Trim();
            _user.Email = tbEmail.Text.Trim();
            _user.Telephone = tbTelephone.Text.Trim();
            _user.Administrator = cbAdministrator.Checked;
            _user.Update();
            return true;
        }
    }
}
