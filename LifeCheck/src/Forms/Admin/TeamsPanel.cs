/*
 * Shows every team with its users in a two-level grid and lets an administrator add, edit and
 * delete teams, add, promote or demote team administrators, send web portal invitations, manage
 * security questions, and set the team password policy and web portal settings. OnPanelOpening
 * loads the panel through InitialiseTeams and InitialiseSecurityQuestions. InitialiseTeams
 * rebuilds a DataSet of a team table and a user table joined on TeamId and binds it to the grid.
 * The _teams and _allTeamMembers fields hold the loaded objects, and the grid and button handlers
 * look them up from the TeamId and Id cells of the selected row. Every confirmed change made
 * through a dialog or message box is followed by a full reload.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck.Forms.Admin
{
  /// <summary>
  /// Admin panel that lists teams with their users and edits teams, team administrators, security
  /// questions, the password policy and the web portal name and address.
  /// </summary>
  public class TeamsPanel : LifeCheckMainPanel
  {
    #region Private Member Variables

    /// <summary>
    /// Teams from the last InitialiseTeams call. Handlers find a team here by the TeamId cell of
    /// the selected row, so the field must be reloaded whenever the grid is rebuilt.
    /// </summary>
    Teams _teams = null;
    /// <summary>
    /// Every team user from the last InitialiseTeams call, across all teams. InitializeRow,
    /// AfterSelectChange and the buttons find a user here by the hidden Id cell of a band 1 row.
    /// </summary>
    TeamUsers _allTeamMembers = null;
    /// <summary>
    /// The grid's data source: a team table and a "users" table joined by the "parentchild"
    /// relation. Each reload builds a new DataSet.
    /// </summary>
    DataSet _teamsDataSet = null;

    #endregion
    #region Controls

    private System.ComponentModel.IContainer components;
    private Infragistics.Win.Misc.UltraButton bnEdit;
    private Infragistics.Win.Misc.UltraButton bnDelete;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPasswordNonAlphanumeric;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPasswordAlphanumeric;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPasswordMixedCase;
    private System.Windows.Forms.NumericUpDown nupPasswordMinLength;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.NumericUpDown nupPasswordsExpireAfterDays;
    private System.Windows.Forms.Label lblPasswordsExpireAfterDays;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPasswordsExpire;
    private Infragistics.Win.Misc.UltraGroupBox gbPasswordPolicy;
    private System.Windows.Forms.Label label2;
    public Infragistics.Win.UltraWinGrid.UltraGrid gridTeams;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ListBox lbSecurityQuestions;
    private Infragistics.Win.Misc.UltraButton bnEditSecurityQuestion;
    private Infragistics.Win.Misc.UltraButton bnDeleteSecurityQuestion;
    private Infragistics.Win.Misc.UltraButton bnAddSecurityQuestion;
    private Infragistics.Win.Misc.UltraButton bnAddTeam;
    private Infragistics.Win.Misc.UltraButton bnSendInvite;
    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
    private Label label7;
    private Label label6;
    private NumericUpDown nupSecurityQuestions;
    private Infragistics.Win.Misc.UltraButton bnAddTeamAdmin;
    private Infragistics.Win.Misc.UltraButton bnPromote;
    private GroupBox groupBox1;
    private TextBox tbWebPortalSiteUrl;
    private Label label8;
    private TextBox tbWebPortalSystemName;
    private Label label4;
    #endregion
    #region Constructor

    public TeamsPanel()
    {
      InitializeComponent();
    }

    #endregion
    #region Public Methods

    /// <summary>
    /// Base handling runs first, and the data loads only when the Web API is not in use.
    /// </summary>
    public override void OnPanelOpening()
    {
      base.OnPanelOpening();

      // return if using WebAPI
      LifeCheckDataAccess lcda = new LifeCheckDataAccess();
      // While the Web API is in use, the teams and security questions are not loaded.
      if (lcda.UseWebAPI)
      {
        return;
      }

      InitialiseTeams();
      InitialiseSecurityQuestions();
    }

    #endregion
    #region Private Methods

    /// <summary>
    /// Binds a fresh list on each call, so the add, edit and delete handlers for questions call
    /// this to show their change. Questions are shown by their Question text and keyed by Id.
    /// </summary>
    private void InitialiseSecurityQuestions()
    {
      SecurityQuestions questions = SecurityQuestions.GetAll();
      lbSecurityQuestions.DataSource = questions;
      lbSecurityQuestions.DisplayMember = "Question";
      lbSecurityQuestions.ValueMember = "Id";
      // Selecting the first question raises SelectedIndexChanged, which enables the edit and
      // delete buttons.
      if (lbSecurityQuestions.Items.Count > 0)
        lbSecurityQuestions.SelectedIndex = 0;
    }

    private void InitialiseTeams()
    {
      // Rebuilds all grid data from scratch. Every add, edit, delete and promote calls this to
      // refresh, which moves the selection back to the first row.
      _teamsDataSet = new DataSet();

      // Both collections are replaced before the grid is rebound below. Binding raises
      // InitializeRow, which looks users up in _allTeamMembers, so the user list must already
      // match the new rows.
      _teams = Teams.GetAll();
      _allTeamMembers = TeamUsers.GetAll(0, true, true);

      // Only TeamId and Name are filled for team rows. The remaining columns stay DBNull, so team
      // rows show blanks there.
      DataTable dtTeams = new DataTable();
      dtTeams.Columns.Add("TeamId", typeof(int));
      dtTeams.Columns.Add("Name", typeof(string));
      dtTeams.Columns.Add("Logon", typeof(string));
      dtTeams.Columns.Add("Email", typeof(string));
      dtTeams.Columns.Add("Telephone", typeof(string));
      dtTeams.Columns.Add("2FA", typeof(string));
      dtTeams.Columns.Add("Invited", typeof(string));
      dtTeams.Columns.Add("Enabled", typeof(string));

      // One row per team, with the team's Id used as the key that user rows point to.
      foreach (Team team in _teams)
      {
        DataRow row = dtTeams.NewRow();
        row["TeamId"] = team.Id;
        row["Name"] = team.Name;
        dtTeams.Rows.Add(row);
      }

      _teamsDataSet.Tables.Add(dtTeams);

      // Clone copies the team table's columns but none of its rows, so both bands share Name,
      // Logon and the rest, with Id added for users. The copy needs its own name because a DataSet
      // will not hold two tables with the same name.
      DataTable dtUsers = dtTeams.Clone();
      dtUsers.Columns.Add("Id", typeof(int));
      dtUsers.TableName = "users";

      // One row per user. TeamId links the row to its team and Id links it back to the TeamUser
      // object in _allTeamMembers.
      foreach (TeamUser user in _allTeamMembers)
      {
        DataRow row = dtUsers.NewRow();
        row["TeamId"] = user.TeamId;
        row["Id"] = user.Id;
        row["Name"] = user.Name;
        row["Logon"] = user.Logon;
        row["Email"] = user.Email;
        row["Telephone"] = user.Telephone;
        row["2FA"] = user.TFA_Method;
        // DateTime.MinValue marks a user who has never been invited. Otherwise the short date and
        // short time are joined with a space.
        row["Invited"] = user.InviteSent == DateTime.MinValue ? "No" : user.InviteSent.ToShortDateString() + " " + user.InviteSent.ToShortTimeString();
        row["Enabled"] = user.Enabled ? "Yes" : "No";
        dtUsers.Rows.Add(row);
      }

      _teamsDataSet.Tables.Add(dtUsers);

      // This relation nests each user under the team with the same TeamId, which makes teams band
      // 0 and users band 1 in the grid. It also adds constraints by default, so duplicate team
      // ids, or a user whose TeamId matches no team row, make this call throw.
      DataRelation relation = new DataRelation("parentchild", dtTeams.Columns["TeamId"], dtUsers.Columns["TeamId"]);
      _teamsDataSet.Relations.Add(relation);

      // Binding raises InitializeLayout and InitializeRow. Both index band 1, which exists only
      // because the relation was added first.
      gridTeams.DataSource = _teamsDataSet;
      // Passing true expands child rows at every level, so each team's users are visible without
      // clicking.
      gridTeams.Rows.ExpandAll(true);

      // With no rows nothing can be selected, so edit, delete, add team admin, invite and promote
      // stay off.
      if (gridTeams.Rows.Count > 0)
        gridTeams.Rows[0].Selected = true;
      else
      {
        bnEdit.Enabled = false;
        bnDelete.Enabled = false;
        bnAddTeamAdmin.Enabled = false;
        bnSendInvite.Enabled = bnPromote.Enabled = false;
      }

      // The settings object is shared across the application through GlobalSettings.Instance. The
      // panel's handlers read and write this same instance.
      LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;

      // Each assignment below raises the control's change handler when the value differs, and that
      // handler writes the value straight back into the settings.
      cbPasswordsExpire.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordExpire, "N") == "Y";
      // The expiry days are read only when expiry is on; otherwise the control keeps its designer
      // value of 60.
      if (cbPasswordsExpire.Checked)
        nupPasswordsExpireAfterDays.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordExpiryDays, 60);
      // NumericUpDown throws if Value falls outside its range. The minimum length control allows 0
      // to 15, and the other two keep the default of 0 to 100, so stored settings must stay within
      // these limits.
      nupPasswordMinLength.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordMinLength, 6);
      // Each check box is ticked only when its stored value is exactly "Y". The default "N" and
      // any other value leave it clear.
      cbPasswordMixedCase.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordMixedCase, "N") == "Y";
      cbPasswordAlphanumeric.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordAlphaNumeric, "N") == "Y";
      cbPasswordNonAlphanumeric.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordNonAlphaNumeric, "N") == "Y";

      // Defaults to 3 required questions when no setting is stored. The value is written back only
      // in OnPanelClosing.
      nupSecurityQuestions.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalRequiredSecurityQuestions, 3);

      // The system name defaults to "LifeCheck". The site URL defaults to empty, and an empty URL
      // blocks sending invitations.
      tbWebPortalSystemName.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSystemName, "LifeCheck");
      tbWebPortalSiteUrl.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSiteUrl, "");
    }
    #endregion
    #region Event Handlers
    /// <summary>
    /// The security question count, site URL and system name are stored only here; the password
    /// policy controls write their settings as they change. With the Web API in use the panel
    /// loaded no settings, so none are written.
    /// </summary>
    public override void OnPanelClosing()
    {
      // Base handling runs before the Web API check, so it happens in both modes.
      base.OnPanelClosing();

      if (new LifeCheckDataAccess().UseWebAPI)
      {
        return;
      }

      LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;
      settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalRequiredSecurityQuestions, nupSecurityQuestions.Value);
      settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSiteUrl, tbWebPortalSiteUrl.Text);
      settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSystemName, tbWebPortalSystemName.Text);
      // UpdateSettings is called once, after all three values are set, and is reached only when
      // the Web API is not in use.
      GlobalSettings.Instance.LifeCheckSettings.UpdateSettings();
    }

    /// <summary>
    /// Runs when the grid is bound. It assumes the relation made band 1 and that band has an Id
    /// column.
    /// </summary>
    private void gridTeams_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
    {
      // Band 0 holds teams and band 1 holds users. The key columns are hidden and the user band
      // drops its headers, because it uses the team band's columns.
      e.Layout.Bands[0].Columns["TeamId"].Hidden = true;
      e.Layout.Bands[1].Columns["TeamId"].Hidden = true;
      e.Layout.Bands[1].Columns["Id"].Hidden = true;
      e.Layout.Bands[1].ColHeadersVisible = false;

      // Team rows and user rows get different icons in their Name cell.
      e.Layout.Bands[0].Columns["Name"].CellAppearance.Image = Resources.team_32;
      e.Layout.Bands[1].Columns["Name"].CellAppearance.Image = Resources.users_16;
    }

    private void gridTeams_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
    {
      // Only user rows have an Id; administrators are shaded green.
      if (e.Row.Band.Index == 1)
      {
        // The cell holds the boxed int set from user.Id in InitialiseTeams, so the cast matches
        // the column type.
        int id = (int)e.Row.Cells["Id"].Value;
        TeamUser user = _allTeamMembers.Find(id);
        if (user.Administrator)
          e.Row.Appearance.BackColor = Color.LightGreen;
      }
    }

    /// <summary>
    /// The designer sets SelectTypeRow to Single, so at most one row is selected and index 0 is
    /// that row.
    /// </summary>
    private void gridTeams_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
    {
      if (gridTeams.Selected.Rows.Count > 0)
      {
        Infragistics.Win.UltraWinGrid.UltraGridRow row = gridTeams.Selected.Rows[0];
        // Both bands carry TeamId, so this read works for team rows and user rows alike.
        int teamId = (int)row.Cells["TeamId"].Value;
        Team team = _teams.Find(teamId);

        // A team row has no Id cell, so the invite and promote buttons, which act on users, are
        // turned off.
        if (row.Band.Index == 0)
        {
          bnSendInvite.Enabled = false;
          bnPromote.Enabled = false;
          // On a team row, edit and delete act on the team, and Add Team Admin adds an
          // administrator to it.
          bnEdit.Enabled = bnDelete.Enabled = true;
          bnAddTeamAdmin.Enabled = true;
        }
        else
        {
          int id = (int)row.Cells["Id"].Value;
          TeamUser user = _allTeamMembers.Find(id);

          // Only administrators can be edited or invited; any member can be deleted, promoted or
          // demoted.
          bnSendInvite.Enabled = user.Administrator;
          bnEdit.Enabled = user.Administrator;
          bnDelete.Enabled = true;
          bnPromote.Enabled = true;

          // The same button demotes an administrator or promotes a member, and its text and image
          // follow the selected user.
          bnPromote.Text = user.Administrator ? "Demote" : "Promote";
          bnPromote.Appearance.Image = user.Administrator ? Resources.demote : Resources.promote_32;
        }
      }
      else
      {
        bnEdit.Enabled = false;
        bnDelete.Enabled = false;
        bnAddTeamAdmin.Enabled = false;
        bnSendInvite.Enabled = bnPromote.Enabled = false;
      }
    }

    /// <summary>
    /// Sends a web portal invitation to the selected team administrator. It needs an email address
    /// on the user and a site URL in the text box before anything is saved or sent.
    /// </summary>
    private void bnSendInvite_Click(object sender, EventArgs e)
    {
      // Returns for team rows and for members who are not administrators, matching the rule that
      // enables the button.
      Infragistics.Win.UltraWinGrid.UltraGridRow row = gridTeams.Selected.Rows[0];
      if (row.Band.Index == 0)
        return;
      int id = (int)row.Cells["Id"].Value;
      TeamUser user = _allTeamMembers.Find(id);
      if (!user.Administrator)
        return;
      // Only an exactly empty email is rejected here. Text made only of spaces passes this check.
      if (user.Email == string.Empty)
      {
        MessageBox.Show("An email address has not been set for this Team Administrator.  Please set an email address before sending an invitation", "No Email Address");
        return;
      }
      if (tbWebPortalSiteUrl.Text == string.Empty)
      {
        MessageBox.Show("The Team Portal Web Address has not been set.  Please set the address before sending an invitation", "No Web Address");
        return;
      }

      // Saves the site URL and system name from the text boxes first, so the invitation uses what
      // is on screen rather than the last saved values.
      OnPanelClosing();

      // The wait cursor is shown and the button disabled while InitialiseInvite runs. The finally
      // block restores both even if it throws.
      try
      {
        Cursor.Current = Cursors.WaitCursor;
        bnSendInvite.Enabled = false;

        // Any exception from InitialiseInvite is caught by the empty handler below, and the email
        // step still runs.
        user.InitialiseInvite();
      }
      catch (Exception) { }
      finally
      {
        Cursor.Current = Cursors.Default;
        bnSendInvite.Enabled = true;
      }

      // An empty result means the email was sent; any other text is the failure reason shown to
      // the user.
      string result = user.WebPortalSendEmail(TeamUser.WebPortalEmailType.Invitation);
      if (result == string.Empty) 
      {
        MessageBox.Show("A Web Portal Invitation email was sent to '" + user.Email + "'.", "Invitation Sent");
        // Reloads so the Invited column shows the new send time.
        InitialiseTeams();
      }
      else
        MessageBox.Show("The Web portal Invite send failed, reason: " + result + ".  Please check the email configuration settings", "Invite Failed");
    }

    /// <summary>
    /// The parameterless form creates a new team. The grid reloads only when the dialog returns OK.
    /// </summary>
    private void bnAddTeam_Click(object sender, EventArgs e)
    {
      FormTeamProperties fp = new FormTeamProperties();
      if (fp.ShowDialog() == DialogResult.OK)
      {
        InitialiseTeams();
      }
    }

    /// <summary>
    /// Opens the user form for a new administrator of the selected team, or of the team that owns
    /// the selected user.
    /// </summary>
    private void bnAddTeamAdmin_Click(object sender, EventArgs e)
    {
      // Both bands carry TeamId, so this works whether a team or one of its users is selected. A
      // row must be selected.
      int teamId = (int)gridTeams.Selected.Rows[0].Cells["TeamId"].Value;

      // A null user opens the form to create a new administrator for this team.
      FormTeamUserProperties tup = new FormTeamUserProperties(_teams.Find(teamId), null);
      // Only an OK result reloads the grid, so a cancelled dialog leaves the current selection in
      // place.
      if (tup.ShowDialog() == DialogResult.OK)
      {
        InitialiseTeams();
      }
    }

    /// <summary>
    /// On a team row this opens the team form for that team. On a user row it opens the user form,
    /// but only for administrators, which matches the rule that enables the button.
    /// </summary>
    private void bnEdit_Click(object sender, EventArgs e)
    {
      Infragistics.Win.UltraWinGrid.UltraGridRow row = gridTeams.Selected.Rows[0];
      int teamId = (int)row.Cells["TeamId"].Value;
      Team team = _teams.Find(teamId);

      if (row.Band.Index == 0)
      {
        FormTeamProperties fp = new FormTeamProperties(team);
        if (fp.ShowDialog() == DialogResult.OK)
        {
          InitialiseTeams();
        }
      }
      else
      {
        int id = (int)row.Cells["Id"].Value;
        TeamUser user = _allTeamMembers.Find(id);
        // Returns without a dialog when the Id is not found in _allTeamMembers.
        if (user == null)
          return;
        if (!user.Administrator)
          return;

        FormTeamUserProperties tup = new FormTeamUserProperties(team, user);
        if (tup.ShowDialog() == DialogResult.OK)
        {
          InitialiseTeams();
        }
      }
    }

    /// <summary>
    /// Each case asks for Yes/No confirmation and deletes only on Yes. On Yes the object is deleted
    /// and the grid is reloaded.
    /// </summary>
    private void bnDelete_Click(object sender, EventArgs e)
    {
      Infragistics.Win.UltraWinGrid.UltraGridRow row = gridTeams.Selected.Rows[0];
      int teamId = (int)row.Cells["TeamId"].Value;
      Team team = _teams.Find(teamId);

      if (row.Band.Index == 0)
      {
        if (MessageBox.Show("Are you sure you want to delete the Team '" + team.Name + "'?", "Delete Team", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          // The delete call runs before the reload, so the rebuilt grid no longer shows the team.
          team.Delete();
          InitialiseTeams();
        }
      }
      else
      {
        int id = (int)row.Cells["Id"].Value;
        TeamUser user = _allTeamMembers.Find(id);
        if (user == null)
          return;

        // Administrators and ordinary members are deleted the same way; only the confirmation text
        // differs.
        if (user.Administrator)
        {
          if (MessageBox.Show("Are you sure you want to delete the Team Administrator '" + user.Name + "'?", "Delete Team Administrator", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            user.Delete();
            InitialiseTeams();
          }
        }
        else
        {
          if (MessageBox.Show("Are you sure you want to delete user '" + user.Name + "' from Team '" + team.Name + "'?", "Delete Team User", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            user.Delete();
            InitialiseTeams();
          }
        }
      }
    }

    /// <summary>
    /// Switches the selected user's Administrator flag after confirmation and stores it with
    /// Update. A user who is an administrator is demoted and any other member is promoted.
    /// </summary>
    private void bnPromote_Click(object sender, EventArgs e)
    {
      // Only user rows have an Id cell; the button is enabled only after a user row has been
      // selected.
      int id = (int)gridTeams.Selected.Rows[0].Cells["Id"].Value;
      TeamUser user = _allTeamMembers.Find(id);
      if (user == null)
        return;

      if (user.Administrator)
      {
        if (MessageBox.Show("Are you sure you want to demote this Team Administrator?", "Demote", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          // Update stores the changed flag. On No the flag is never changed, so nothing is stored.
          user.Administrator = false;
          user.Update();
        }
      }
      else
      {
        if (MessageBox.Show("Are you sure you want to premote this user to be a Team Administrator?", "Preote", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          user.Administrator = true;
          user.Update();
        }
      }

      // Reloads whether or not the change was confirmed, so the row colour and button text always
      // match the stored state.
      InitialiseTeams();
    }

    /// <summary>
    /// On OK, a new SecurityQuestion is made from the entered text, stored with Add, and the list
    /// is reloaded.
    /// </summary>
    private void bnAddSecurityQuestion_Click(object sender, EventArgs e)
    {
      FormSingleInput fsi = new FormSingleInput("Add Security Question", "Enter the new security question:", "", null);
      if (fsi.ShowDialog() == DialogResult.OK)
      {
        SecurityQuestion question = new SecurityQuestion();
        question.Question = fsi.InputValue;
        question.Add();
        InitialiseSecurityQuestions();
      }
    }

    /// <summary>
    /// The question is edited in place. SelectedItem is the SecurityQuestion object bound in
    /// InitialiseSecurityQuestions, so the as-cast succeeds for any selected entry.
    /// </summary>
    private void bnEditSecurityQuestion_Click(object sender, EventArgs e)
    {
      SecurityQuestion question = lbSecurityQuestions.SelectedItem as SecurityQuestion;
      if (question == null)
        return;

      FormSingleInput fsi = new FormSingleInput("Edit Security Question", "Security question:", question.Question, null);
      if (fsi.ShowDialog() == DialogResult.OK)
      {
        // Stores the text only if it changed; the list is reloaded either way.
        if (question.Question != fsi.InputValue)
        {
          question.Question = fsi.InputValue;
          question.Update();
        }

        InitialiseSecurityQuestions();
      }
    }

    /// <summary>
    /// Deletes the selected question only after a Yes confirmation, then reloads the list.
    /// </summary>
    private void bnDeleteSecurityQuestion_Click(object sender, EventArgs e)
    {
      SecurityQuestion question = lbSecurityQuestions.SelectedItem as SecurityQuestion;
      if (question == null)
        return;

      if (MessageBox.Show("Are you sure you want to delete the Security Question '" + question.Question + "'?", "Delete Security Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        question.Delete();
        InitialiseSecurityQuestions();
      }
    }

    /// <summary>
    /// SelectedIndex is -1 when no question is selected, such as after an empty list is bound, so
    /// both buttons turn off.
    /// </summary>
    private void lbSecurityQuestions_SelectedIndexChanged(object sender, EventArgs e)
    {
      bnEditSecurityQuestion.Enabled = lbSecurityQuestions.SelectedIndex >= 0;
      bnDeleteSecurityQuestion.Enabled = lbSecurityQuestions.SelectedIndex >= 0;
    }

    private void nupSecurityQuestions_ValueChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Writes "Y" or "N" as the box changes. Turning expiry off leaves the stored day count as it
    /// was, while the day control and its label follow the box's state.
    /// </summary>
    private void cbPasswordsExpire_CheckedChanged(object sender, EventArgs e)
    {
      GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordExpire, cbPasswordsExpire.Checked ? "Y" : "N", false);
      nupPasswordsExpireAfterDays.Enabled = cbPasswordsExpire.Checked;
      lblPasswordsExpireAfterDays.Enabled = cbPasswordsExpire.Checked;
    }

    /// <summary>
    /// Also fires during InitialiseTeams when the loaded value differs from the control's value,
    /// which writes the same value straight back.
    /// </summary>
    private void nupPasswordsExpireAfterDays_ValueChanged(object sender, EventArgs e)
    {
      GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordExpiryDays, nupPasswordsExpireAfterDays.Value, false);
    }

    /// <summary>
    /// The control's maximum of 15 caps the minimum length that can be stored from here.
    /// </summary>
    private void nupPasswordMinLength_ValueChanged(object sender, EventArgs e)
    {
      GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordMinLength, nupPasswordMinLength.Value, false);
    }

    private void cbPasswordMixedCase_CheckedChanged(object sender, EventArgs e)
    {
      // Stored as "Y" or "N", the same form that InitialiseTeams compares against when loading.
      GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordMixedCase, cbPasswordMixedCase.Checked ? "Y" : "N", false);
    }

    private void cbPasswordAlphanumeric_CheckedChanged(object sender, EventArgs e)
    {
      GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordAlphaNumeric, cbPasswordAlphanumeric.Checked ? "Y" : "N", false);
    }

    private void cbPasswordNonAlphanumeric_CheckedChanged(object sender, EventArgs e)
    {
      // Stores the non-alphanumeric rule as "Y" or "N". The third argument is true here, while the
      // other policy handlers pass false.
      GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordNonAlphaNumeric, cbPasswordNonAlphanumeric.Checked ? "Y" : "N", true);
    }

    /// <summary>
    /// The components container holds the tooltip manager created in InitializeComponent, so
    /// disposing it also releases the tooltips.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    #endregion
    #region Windows Form Designer generated code

    /// <summary>
    /// Builds the layout and connects the event handlers. Edit, Delete, Promote and the question
    /// Edit and Delete buttons start disabled, and so do the expiry day control and its label. The
    /// minimum length control allows 0 to 15 and starts at 8, which loading then replaces with the
    /// stored setting or its default of 6.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Edit the details of the currently selected Team", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Delete the currently selected Team", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Edit the selected security question text", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Delete the currently selected security question", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Add a new Security Question", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Add a New Team", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Send a registration email to the email address associated with this Team", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Add a New Team", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Edit the details of the currently selected Team", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
      this.bnEdit = new Infragistics.Win.Misc.UltraButton();
      this.bnDelete = new Infragistics.Win.Misc.UltraButton();
      this.cbPasswordNonAlphanumeric = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbPasswordAlphanumeric = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbPasswordMixedCase = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.nupPasswordMinLength = new System.Windows.Forms.NumericUpDown();
      this.label1 = new System.Windows.Forms.Label();
      this.nupPasswordsExpireAfterDays = new System.Windows.Forms.NumericUpDown();
      this.lblPasswordsExpireAfterDays = new System.Windows.Forms.Label();
      this.cbPasswordsExpire = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.gbPasswordPolicy = new Infragistics.Win.Misc.UltraGroupBox();
      this.label2 = new System.Windows.Forms.Label();
      this.gridTeams = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.label3 = new System.Windows.Forms.Label();
      this.lbSecurityQuestions = new System.Windows.Forms.ListBox();
      this.bnEditSecurityQuestion = new Infragistics.Win.Misc.UltraButton();
      this.bnDeleteSecurityQuestion = new Infragistics.Win.Misc.UltraButton();
      this.bnAddSecurityQuestion = new Infragistics.Win.Misc.UltraButton();
      this.bnAddTeam = new Infragistics.Win.Misc.UltraButton();
      this.bnSendInvite = new Infragistics.Win.Misc.UltraButton();
      this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
      this.bnAddTeamAdmin = new Infragistics.Win.Misc.UltraButton();
      this.bnPromote = new Infragistics.Win.Misc.UltraButton();
      this.nupSecurityQuestions = new System.Windows.Forms.NumericUpDown();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.tbWebPortalSiteUrl = new System.Windows.Forms.TextBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label4 = new System.Windows.Forms.Label();
      this.tbWebPortalSystemName = new System.Windows.Forms.TextBox();
      ((System.ComponentModel.ISupportInitialize)(this.cbPasswordNonAlphanumeric)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbPasswordAlphanumeric)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbPasswordMixedCase)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupPasswordMinLength)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupPasswordsExpireAfterDays)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbPasswordsExpire)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gbPasswordPolicy)).BeginInit();
      this.gbPasswordPolicy.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridTeams)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupSecurityQuestions)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // bnEdit
      // 
      appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
      this.bnEdit.Appearance = appearance1;
      this.bnEdit.Enabled = false;
      this.bnEdit.Location = new System.Drawing.Point(885, 188);
      this.bnEdit.Name = "bnEdit";
      this.bnEdit.Size = new System.Drawing.Size(124, 29);
      this.bnEdit.TabIndex = 37;
      this.bnEdit.Text = "Edit...";
      ultraToolTipInfo1.ToolTipText = "Edit the details of the currently selected Team";
      this.ultraToolTipManager1.SetUltraToolTip(this.bnEdit, ultraToolTipInfo1);
      this.bnEdit.Click += new System.EventHandler(this.bnEdit_Click);
      // 
      // bnDelete
      // 
      appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
      this.bnDelete.Appearance = appearance2;
      this.bnDelete.Enabled = false;
      this.bnDelete.Location = new System.Drawing.Point(885, 223);
      this.bnDelete.Name = "bnDelete";
      this.bnDelete.Size = new System.Drawing.Size(124, 29);
      this.bnDelete.TabIndex = 38;
      this.bnDelete.Text = "Delete";
      ultraToolTipInfo2.ToolTipText = "Delete the currently selected Team";
      this.ultraToolTipManager1.SetUltraToolTip(this.bnDelete, ultraToolTipInfo2);
      this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
      // 
      // cbPasswordNonAlphanumeric
      // 
      this.cbPasswordNonAlphanumeric.AutoSize = true;
      this.cbPasswordNonAlphanumeric.Location = new System.Drawing.Point(21, 148);
      this.cbPasswordNonAlphanumeric.Name = "cbPasswordNonAlphanumeric";
      this.cbPasswordNonAlphanumeric.Size = new System.Drawing.Size(244, 17);
      this.cbPasswordNonAlphanumeric.TabIndex = 41;
      this.cbPasswordNonAlphanumeric.Text = "Must contain a Non-Alphanumeric Character";
      this.cbPasswordNonAlphanumeric.CheckedChanged += new System.EventHandler(this.cbPasswordNonAlphanumeric_CheckedChanged);
      // 
      // cbPasswordAlphanumeric
      // 
      this.cbPasswordAlphanumeric.AutoSize = true;
      this.cbPasswordAlphanumeric.Location = new System.Drawing.Point(21, 122);
      this.cbPasswordAlphanumeric.Name = "cbPasswordAlphanumeric";
      this.cbPasswordAlphanumeric.Size = new System.Drawing.Size(120, 17);
      this.cbPasswordAlphanumeric.TabIndex = 40;
      this.cbPasswordAlphanumeric.Text = "Must contain a Digit";
      this.cbPasswordAlphanumeric.CheckedChanged += new System.EventHandler(this.cbPasswordAlphanumeric_CheckedChanged);
      // 
      // cbPasswordMixedCase
      // 
      this.cbPasswordMixedCase.AutoSize = true;
      this.cbPasswordMixedCase.Location = new System.Drawing.Point(21, 96);
      this.cbPasswordMixedCase.Name = "cbPasswordMixedCase";
      this.cbPasswordMixedCase.Size = new System.Drawing.Size(242, 17);
      this.cbPasswordMixedCase.TabIndex = 39;
      this.cbPasswordMixedCase.Text = "Must contain Upper and Lower Case Letters";
      this.cbPasswordMixedCase.CheckedChanged += new System.EventHandler(this.cbPasswordMixedCase_CheckedChanged);
      // 
      // nupPasswordMinLength
      // 
      this.nupPasswordMinLength.Location = new System.Drawing.Point(123, 66);
      this.nupPasswordMinLength.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
      this.nupPasswordMinLength.Name = "nupPasswordMinLength";
      this.nupPasswordMinLength.Size = new System.Drawing.Size(36, 20);
      this.nupPasswordMinLength.TabIndex = 38;
      this.nupPasswordMinLength.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
      this.nupPasswordMinLength.ValueChanged += new System.EventHandler(this.nupPasswordMinLength_ValueChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(16, 68);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(87, 13);
      this.label1.TabIndex = 37;
      this.label1.Text = "Minimum Length:";
      // 
      // nupPasswordsExpireAfterDays
      // 
      this.nupPasswordsExpireAfterDays.Enabled = false;
      this.nupPasswordsExpireAfterDays.Location = new System.Drawing.Point(184, 32);
      this.nupPasswordsExpireAfterDays.Name = "nupPasswordsExpireAfterDays";
      this.nupPasswordsExpireAfterDays.Size = new System.Drawing.Size(55, 20);
      this.nupPasswordsExpireAfterDays.TabIndex = 36;
      this.nupPasswordsExpireAfterDays.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
      this.nupPasswordsExpireAfterDays.ValueChanged += new System.EventHandler(this.nupPasswordsExpireAfterDays_ValueChanged);
      // 
      // lblPasswordsExpireAfterDays
      // 
      this.lblPasswordsExpireAfterDays.AutoSize = true;
      this.lblPasswordsExpireAfterDays.Enabled = false;
      this.lblPasswordsExpireAfterDays.Location = new System.Drawing.Point(245, 34);
      this.lblPasswordsExpireAfterDays.Name = "lblPasswordsExpireAfterDays";
      this.lblPasswordsExpireAfterDays.Size = new System.Drawing.Size(31, 13);
      this.lblPasswordsExpireAfterDays.TabIndex = 35;
      this.lblPasswordsExpireAfterDays.Text = "Days";
      // 
      // cbPasswordsExpire
      // 
      this.cbPasswordsExpire.Location = new System.Drawing.Point(19, 32);
      this.cbPasswordsExpire.Name = "cbPasswordsExpire";
      this.cbPasswordsExpire.Size = new System.Drawing.Size(159, 20);
      this.cbPasswordsExpire.TabIndex = 2;
      this.cbPasswordsExpire.Text = "Passwords Expire After";
      this.cbPasswordsExpire.CheckedChanged += new System.EventHandler(this.cbPasswordsExpire_CheckedChanged);
      // 
      // gbPasswordPolicy
      // 
      this.gbPasswordPolicy.Controls.Add(this.lblPasswordsExpireAfterDays);
      this.gbPasswordPolicy.Controls.Add(this.cbPasswordAlphanumeric);
      this.gbPasswordPolicy.Controls.Add(this.cbPasswordNonAlphanumeric);
      this.gbPasswordPolicy.Controls.Add(this.cbPasswordsExpire);
      this.gbPasswordPolicy.Controls.Add(this.nupPasswordsExpireAfterDays);
      this.gbPasswordPolicy.Controls.Add(this.label1);
      this.gbPasswordPolicy.Controls.Add(this.cbPasswordMixedCase);
      this.gbPasswordPolicy.Controls.Add(this.nupPasswordMinLength);
      this.gbPasswordPolicy.Location = new System.Drawing.Point(606, 108);
      this.gbPasswordPolicy.Name = "gbPasswordPolicy";
      this.gbPasswordPolicy.Size = new System.Drawing.Size(370, 182);
      this.gbPasswordPolicy.TabIndex = 43;
      this.gbPasswordPolicy.Text = "Team && Team Member Password Policy";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 20);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(39, 13);
      this.label2.TabIndex = 45;
      this.label2.Text = "Teams";
      // 
      // gridTeams
      // 
      appearance3.BackColor = System.Drawing.SystemColors.Window;
      appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.gridTeams.DisplayLayout.Appearance = appearance3;
      this.gridTeams.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
      this.gridTeams.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.gridTeams.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      this.gridTeams.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance4.BorderColor = System.Drawing.SystemColors.Window;
      this.gridTeams.DisplayLayout.GroupByBox.Appearance = appearance4;
      this.gridTeams.DisplayLayout.MaxColScrollRegions = 1;
      this.gridTeams.DisplayLayout.MaxRowScrollRegions = 1;
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.gridTeams.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = System.Drawing.SystemColors.Highlight;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.gridTeams.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this.gridTeams.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
      this.gridTeams.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
      this.gridTeams.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
      this.gridTeams.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
      this.gridTeams.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.gridTeams.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
      this.gridTeams.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
      this.gridTeams.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.gridTeams.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance7.BackColor = System.Drawing.SystemColors.Window;
      this.gridTeams.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8.BorderColor = System.Drawing.Color.Silver;
      appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.gridTeams.DisplayLayout.Override.CellAppearance = appearance8;
      this.gridTeams.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      this.gridTeams.DisplayLayout.Override.CellPadding = 0;
      appearance9.BackColor = System.Drawing.SystemColors.Control;
      appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
      appearance9.BorderColor = System.Drawing.SystemColors.Window;
      this.gridTeams.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      appearance10.TextHAlignAsString = "Left";
      this.gridTeams.DisplayLayout.Override.HeaderAppearance = appearance10;
      this.gridTeams.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
      this.gridTeams.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
      this.gridTeams.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance11.BackColor = System.Drawing.SystemColors.Window;
      appearance11.BorderColor = System.Drawing.Color.Silver;
      this.gridTeams.DisplayLayout.Override.RowAppearance = appearance11;
      this.gridTeams.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      this.gridTeams.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
      this.gridTeams.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
      this.gridTeams.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Extended;
      this.gridTeams.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
      this.gridTeams.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
      this.gridTeams.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.gridTeams.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.gridTeams.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gridTeams.Location = new System.Drawing.Point(15, 45);
      this.gridTeams.Name = "gridTeams";
      this.gridTeams.Size = new System.Drawing.Size(864, 207);
      this.gridTeams.TabIndex = 47;
      this.gridTeams.Text = "ultraGrid1";
      this.gridTeams.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridTeams_InitializeLayout);
      this.gridTeams.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridTeams_InitializeRow);
      this.gridTeams.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridTeams_AfterSelectChange);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(24, 91);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(95, 13);
      this.label3.TabIndex = 48;
      this.label3.Text = "Security Questions";
      // 
      // lbSecurityQuestions
      // 
      this.lbSecurityQuestions.FormattingEnabled = true;
      this.lbSecurityQuestions.Location = new System.Drawing.Point(24, 109);
      this.lbSecurityQuestions.Name = "lbSecurityQuestions";
      this.lbSecurityQuestions.Size = new System.Drawing.Size(454, 160);
      this.lbSecurityQuestions.TabIndex = 49;
      this.lbSecurityQuestions.SelectedIndexChanged += new System.EventHandler(this.lbSecurityQuestions_SelectedIndexChanged);
      // 
      // bnEditSecurityQuestion
      // 
      appearance13.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
      this.bnEditSecurityQuestion.Appearance = appearance13;
      this.bnEditSecurityQuestion.Enabled = false;
      this.bnEditSecurityQuestion.Location = new System.Drawing.Point(484, 143);
      this.bnEditSecurityQuestion.Name = "bnEditSecurityQuestion";
      this.bnEditSecurityQuestion.Size = new System.Drawing.Size(90, 29);
      this.bnEditSecurityQuestion.TabIndex = 51;
      this.bnEditSecurityQuestion.Text = "Edit...";
      ultraToolTipInfo3.ToolTipText = "Edit the selected security question text";
      this.ultraToolTipManager1.SetUltraToolTip(this.bnEditSecurityQuestion, ultraToolTipInfo3);
      this.bnEditSecurityQuestion.Click += new System.EventHandler(this.bnEditSecurityQuestion_Click);
      // 
      // bnDeleteSecurityQuestion
      // 
      appearance14.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
      this.bnDeleteSecurityQuestion.Appearance = appearance14;
      this.bnDeleteSecurityQuestion.Enabled = false;
      this.bnDeleteSecurityQuestion.Location = new System.Drawing.Point(484, 178);
      this.bnDeleteSecurityQuestion.Name = "bnDeleteSecurityQuestion";
      this.bnDeleteSecurityQuestion.Size = new System.Drawing.Size(90, 29);
      this.bnDeleteSecurityQuestion.TabIndex = 52;
      this.bnDeleteSecurityQuestion.Text = "Delete";
      ultraToolTipInfo4.ToolTipText = "Delete the currently selected security question";
      this.ultraToolTipManager1.SetUltraToolTip(this.bnDeleteSecurityQuestion, ultraToolTipInfo4);
      this.bnDeleteSecurityQuestion.Click += new System.EventHandler(this.bnDeleteSecurityQuestion_Click);
      // 
      // bnAddSecurityQuestion
      // 
      appearance15.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
      this.bnAddSecurityQuestion.Appearance = appearance15;
      this.bnAddSecurityQuestion.Location = new System.Drawing.Point(484, 108);
      this.bnAddSecurityQuestion.Name = "bnAddSecurityQuestion";
      this.bnAddSecurityQuestion.Size = new System.Drawing.Size(90, 29);
      this.bnAddSecurityQuestion.TabIndex = 50;
      this.bnAddSecurityQuestion.Text = "Add";
      ultraToolTipInfo5.ToolTipText = "Add a new Security Question";
      this.ultraToolTipManager1.SetUltraToolTip(this.bnAddSecurityQuestion, ultraToolTipInfo5);
      this.bnAddSecurityQuestion.Click += new System.EventHandler(this.bnAddSecurityQuestion_Click);
      // 
      // bnAddTeam
      // 
      appearance16.Image = global::CALDARIO.LifeCheck.Properties.Resources.team_32;
      this.bnAddTeam.Appearance = appearance16;
      this.bnAddTeam.Location = new System.Drawing.Point(885, 44);
      this.bnAddTeam.Name = "bnAddTeam";
      this.bnAddTeam.Size = new System.Drawing.Size(124, 29);
      this.bnAddTeam.TabIndex = 36;
      this.bnAddTeam.Text = "Add Team...";
      ultraToolTipInfo6.ToolTipText = "Add a New Team";
      this.ultraToolTipManager1.SetUltraToolTip(this.bnAddTeam, ultraToolTipInfo6);
      this.bnAddTeam.Click += new System.EventHandler(this.bnAddTeam_Click);
      // 
      // bnSendInvite
      // 
      appearance17.Image = global::CALDARIO.LifeCheck.Properties.Resources.emailButton;
      this.bnSendInvite.Appearance = appearance17;
      this.bnSendInvite.Location = new System.Drawing.Point(885, 114);
      this.bnSendInvite.Name = "bnSendInvite";
      this.bnSendInvite.Size = new System.Drawing.Size(124, 29);
      this.bnSendInvite.TabIndex = 53;
      this.bnSendInvite.Text = "Send Invitation";
      ultraToolTipInfo7.ToolTipText = "Send a registration email to the email address associated with this Team";
      this.ultraToolTipManager1.SetUltraToolTip(this.bnSendInvite, ultraToolTipInfo7);
      this.bnSendInvite.Click += new System.EventHandler(this.bnSendInvite_Click);
      // 
      // ultraToolTipManager1
      // 
      this.ultraToolTipManager1.ContainingControl = this;
      // 
      // bnAddTeamAdmin
      // 
      appearance18.Image = global::CALDARIO.LifeCheck.Properties.Resources.team_admin;
      this.bnAddTeamAdmin.Appearance = appearance18;
      this.bnAddTeamAdmin.Location = new System.Drawing.Point(885, 79);
      this.bnAddTeamAdmin.Name = "bnAddTeamAdmin";
      this.bnAddTeamAdmin.Size = new System.Drawing.Size(124, 29);
      this.bnAddTeamAdmin.TabIndex = 79;
      this.bnAddTeamAdmin.Text = "Add Team Admin";
      ultraToolTipInfo8.ToolTipText = "Add a New Team";
      this.ultraToolTipManager1.SetUltraToolTip(this.bnAddTeamAdmin, ultraToolTipInfo8);
      this.bnAddTeamAdmin.Click += new System.EventHandler(this.bnAddTeamAdmin_Click);
      // 
      // bnPromote
      // 
      appearance19.Image = global::CALDARIO.LifeCheck.Properties.Resources.promote_32;
      this.bnPromote.Appearance = appearance19;
      this.bnPromote.Enabled = false;
      this.bnPromote.Location = new System.Drawing.Point(885, 149);
      this.bnPromote.Name = "bnPromote";
      this.bnPromote.Size = new System.Drawing.Size(124, 29);
      this.bnPromote.TabIndex = 80;
      this.bnPromote.Text = "Promote";
      ultraToolTipInfo9.ToolTipText = "Edit the details of the currently selected Team";
      this.ultraToolTipManager1.SetUltraToolTip(this.bnPromote, ultraToolTipInfo9);
      this.bnPromote.Click += new System.EventHandler(this.bnPromote_Click);
      // 
      // nupSecurityQuestions
      // 
      this.nupSecurityQuestions.Location = new System.Drawing.Point(209, 285);
      this.nupSecurityQuestions.Name = "nupSecurityQuestions";
      this.nupSecurityQuestions.Size = new System.Drawing.Size(55, 20);
      this.nupSecurityQuestions.TabIndex = 76;
      this.nupSecurityQuestions.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
      this.nupSecurityQuestions.ValueChanged += new System.EventHandler(this.nupSecurityQuestions_ValueChanged);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(24, 287);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(179, 13);
      this.label6.TabIndex = 77;
      this.label6.Text = "Team Admin and Users Must Select ";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(270, 287);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(95, 13);
      this.label7.TabIndex = 78;
      this.label7.Text = "Security Questions";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.BackColor = System.Drawing.Color.Transparent;
      this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label8.Location = new System.Drawing.Point(225, 31);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(106, 13);
      this.label8.TabIndex = 92;
      this.label8.Text = "Web Portal Site URL";
      // 
      // tbWebPortalSiteUrl
      // 
      this.tbWebPortalSiteUrl.ForeColor = System.Drawing.SystemColors.ControlText;
      this.tbWebPortalSiteUrl.Location = new System.Drawing.Point(228, 47);
      this.tbWebPortalSiteUrl.Name = "tbWebPortalSiteUrl";
      this.tbWebPortalSiteUrl.Size = new System.Drawing.Size(250, 20);
      this.tbWebPortalSiteUrl.TabIndex = 93;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.tbWebPortalSystemName);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.tbWebPortalSiteUrl);
      this.groupBox1.Controls.Add(this.label8);
      this.groupBox1.Controls.Add(this.lbSecurityQuestions);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.gbPasswordPolicy);
      this.groupBox1.Controls.Add(this.bnAddSecurityQuestion);
      this.groupBox1.Controls.Add(this.nupSecurityQuestions);
      this.groupBox1.Controls.Add(this.bnDeleteSecurityQuestion);
      this.groupBox1.Controls.Add(this.bnEditSecurityQuestion);
      this.groupBox1.Location = new System.Drawing.Point(15, 295);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(994, 324);
      this.groupBox1.TabIndex = 94;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "LifeCheck Web Portal";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label4.Location = new System.Drawing.Point(24, 31);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(128, 13);
      this.label4.TabIndex = 94;
      this.label4.Text = "Web Portal System Name";
      // 
      // tbWebPortalSystemName
      // 
      this.tbWebPortalSystemName.ForeColor = System.Drawing.SystemColors.ControlText;
      this.tbWebPortalSystemName.Location = new System.Drawing.Point(27, 47);
      this.tbWebPortalSystemName.Name = "tbWebPortalSystemName";
      this.tbWebPortalSystemName.Size = new System.Drawing.Size(179, 20);
      this.tbWebPortalSystemName.TabIndex = 95;
      // 
      // TeamsPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.bnPromote);
      this.Controls.Add(this.bnAddTeamAdmin);
      this.Controls.Add(this.bnSendInvite);
      this.Controls.Add(this.gridTeams);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.bnEdit);
      this.Controls.Add(this.bnDelete);
      this.Controls.Add(this.bnAddTeam);
      this.Name = "TeamsPanel";
      this.Size = new System.Drawing.Size(1024, 650);
      ((System.ComponentModel.ISupportInitialize)(this.cbPasswordNonAlphanumeric)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbPasswordAlphanumeric)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbPasswordMixedCase)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupPasswordMinLength)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupPasswordsExpireAfterDays)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbPasswordsExpire)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gbPasswordPolicy)).EndInit();
      this.gbPasswordPolicy.ResumeLayout(false);
      this.gbPasswordPolicy.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridTeams)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupSecurityQuestions)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
