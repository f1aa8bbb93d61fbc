/*
 * Dialog for creating or editing one user account and its abilities. The constructor stores the
 * user (null when adding) and counts the existing read-only and standard users once. Load fills
 * the controls from that user. The name and logon boxes gate the OK button, and the access-level
 * combo greys out the abilities group. OK checks the logon for a clash and the licence limits,
 * then writes every control back onto a User and calls Add. The counts are not recounted while the
 * dialog is open, so they reflect the list passed in.
 */
using System;
using CALDARIO.Common;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
  public partial class FormUserProperties : ShadedForm
  {
    /// <summary>
    /// Null means a new user is being added; bnOK_Click may replace it with a matching deleted user
    /// or a newly built User.
    /// </summary>
    User _user;
    Users _allUsers;
    /// <summary>
    /// These limits come from the product key. A licensed read-only count of 0 turns off every
    /// licence check in bnOK_Click.
    /// </summary>
    int _readOnlyUsers;
    int _licencedReadOnlyUsers;
    int _standardUsers;
    int _licencedStandardUsers;
    
    public FormUserProperties(User user, Users allUsers)
    {
      InitializeComponent();
      _user = user;
      _allUsers = allUsers;
      _licencedReadOnlyUsers = GlobalSettings.Instance.ProductKey.LicensedReadOnlyUsers;
      _licencedStandardUsers = GlobalSettings.Instance.ProductKey.LicensedUsers;
      // Each user falls into exactly one bucket. For example, 3 read-only and 5 others give counts
      // of 3 and 5.
      _readOnlyUsers = _allUsers.Count(U => U.IsReadOnly);
      _standardUsers = _allUsers.Count(U => !U.IsReadOnly);
    }

    private void FormUserProperties_Load(object sender, EventArgs e)
    {
      // ValueMember "ID" is the value that Load finds with FindByDataValue and that OK reads back
      // as DataValue.
      comboDepartment.DataSource = Departments.GetLoginDepartments(null);
      comboDepartment.DisplayMember = "DetailedName";
      comboDepartment.ValueMember = "ID";

      if( _user == null )
      {
        // Setting the index fires SelectionChanged, so value 0 leaves the abilities group enabled
        // for a new user.
        comboAccessLevel.SelectedIndex = 0;
        comboDepartment.SelectedIndex = 0;
        bnOK.Appearance.Image = Properties.Resources.add16;
      }
      else
      {
        comboDepartment.SelectedItem = comboDepartment.ValueList.FindByDataValue(_user.DepartmentId);
        tbName.Text = _user.Name;
        tbEmail.Text = _user.Email;
        tbLogon.Text = _user.Login;
        cbCanEditUsers.Checked = _user.CanUsers;
        cbCanRunDetached.Checked = _user.CanDetach;
        cbCanBuildChassis.Checked = _user.CanBuildChassis;
        cbCanAddMiles.Checked = _user.CanAddSessions;
        cbCanPurchase.Checked = _user.CanPurchase;
        cbCanEditCircuits.Checked = _user.CanCircuit;
        cbCanEditTemplates.Checked = _user.CanTemplate;
        cbCanLock.Checked = _user.CanLock;
        cbCanSeal.Checked = _user.CanSeal;
        cbCanLockLocations.Checked = _user.CanLockLocation;
        cbCanEditSessionDetails.Checked = _user.CanEditSession;
        cbCanAddFaults.Checked = _user.CanAddFaults;
        cbCanDeleteFaults.Checked = _user.CanDeleteFaults;
        cbCanAddComponents.Checked = _user.CanAddComponents;
        cbCanChassis.Checked = _user.CanAccessChassisNumbers;
        cbCanRemote.Checked = _user.CanAccessRemoteDatabase;
        cbCanDatabaseMaintenance.Checked = _user.CanAccessDatabaseMaintenance;
        cbCanDeleteParts.Checked = _user.CanDeleteParts;

        
        // FindString matches display text, so the string must equal one of the combo's captions.
        // Anything unmatched falls back to index 0, Administrator.
        int Index = comboAccessLevel.FindString(_user.AccessLevelAsString);
        comboAccessLevel.SelectedIndex = (Index == -1) ? 0 : Index;
        ucpOwnerColour.Color = _user.OwnerColor;
        cbCanAccessUiilSettings.Checked = _user.CanAccessUiilSettings;
        cbCanGenerateUiil.Checked = _user.CanGenerateUiil;
        cbCanUploadUiil.Checked = _user.CanUploadUiil;
        // Called directly to fill the encrypted credentials box; _user is non-null on this branch.
        bnCredentialRefresh_Click(sender, e);
        bnOK.Appearance.Image = Properties.Resources.Save_16;
      }

      // Runs in both modes, replacing the designer caption "Can Build".
      cbCanBuildChassis.Text = "Can Build " + GlobalSettings.Instance.PrimaryContainerName;
    }

    private void bnSetPassword_Click(object sender, EventArgs e)
    {
      // A password can only be set for an existing user; for a new one the button does nothing.
      if( _user == null )
        return;

      new FormSetPassword( _user ).ShowDialog();
    }

    private void comboAccessLevel_SelectionChanged(object sender, EventArgs e)
    {
      // Value is the item's DataValue 0, 1 or 2. Read-only disables the whole group and clears
      // only six boxes, so abilities such as lock, seal or faults keep their ticks. Switching back
      // re-enables the group but does not restore the cleared boxes.
      switch((int)comboAccessLevel.Value)
      {
        case 0:   //Administrator
        case 1:   //User
          gbAbilities.Enabled = true;
          cbCanAddMiles.Enabled = true;
          cbCanBuildChassis.Enabled = true;
          cbCanPurchase.Enabled = true;
          cbCanRunDetached.Enabled = true;
          break;
        case 2:   //Read Only
          gbAbilities.Enabled = false;
          this.cbCanRunDetached.Checked = this.cbCanPurchase.Checked = this.cbCanBuildChassis.Checked = this.cbCanAddMiles.Checked = this.cbCanEditCircuits.Checked = this.cbCanEditTemplates.Checked = false;
          break;
      }
    }

    private void tbName_TextChanged(object sender, EventArgs e)
    {
      // Shared by the name and logon boxes, so OK is enabled only while both are non-empty.
      bnOK.Enabled = tbName.Text != "" && tbLogon.Text != "";
    }

    private void bnOK_Click(object sender, EventArgs e)
    {
      try
      {
        // A record with this logon clashes unless it is the user being edited. DepartmentId 0 is
        // treated as deleted: the user may restore it, and that record then takes all the form's
        // values.
        User OwnerCheck = User.GetDetails(tbLogon.Text);
        if( OwnerCheck != null )
        {
          if( _user == null || _user.Id != OwnerCheck.Id )
          {
            if( OwnerCheck.DepartmentId == 0 )
            {
              if( MessageBox.Show("A user with this logon already exists but is marked as deleted.  Would you like to un-delete this user.", "User Deleted", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) != DialogResult.Yes )
              {
                // The button has no DialogResult of its own, so None keeps the dialog open for
                // correction.
                this.DialogResult = DialogResult.None;
                return;
              }
              else
              {
                _user = OwnerCheck;
              }
            }
            else
              throw new Exception("A user with this logon has already been specified.");
          }
        }

        // With OwnerCheck null the logon is new and counts against its bucket. For example, with 5
        // licensed and 5 existing read-only users, choosing read-only is refused.
        if( _licencedReadOnlyUsers != 0 )
        {
          Department.AccessLevels Selected = (Department.AccessLevels)comboAccessLevel.Value;
          if( OwnerCheck == null )
          {
            if( Selected == Department.AccessLevels.ReadOnly && _readOnlyUsers >= _licencedReadOnlyUsers )
              throw new Exception(string.Format("You are licenced for {0} read only users and you already have {1} read only users.  You cannot add any more read only users.", _licencedReadOnlyUsers, _readOnlyUsers));
            else if( Selected != Department.AccessLevels.ReadOnly && _standardUsers >= _licencedStandardUsers)
              throw new Exception(string.Format("You are licenced for {0} standard users and you already have {1} standard users.  You cannot add any more standard users.", _licencedStandardUsers, _standardUsers));
          }
          else
          {
            // An existing record is blocked only when it crosses between read-only and standard.
            // Editing a standard user who stays standard passes even at the limit.
            if( OwnerCheck.AccessLevel != Department.AccessLevels.ReadOnly && Selected == Department.AccessLevels.ReadOnly && _readOnlyUsers >= _licencedReadOnlyUsers )
              throw new Exception(string.Format("You are licenced for {0} read only users and you already have {1} read only users.  You cannot add any more read only users.", _licencedReadOnlyUsers, _readOnlyUsers));
            else if( OwnerCheck.AccessLevel == Department.AccessLevels.ReadOnly && Selected != Department.AccessLevels.ReadOnly && _standardUsers >= _licencedStandardUsers)
              throw new Exception(string.Format("You are licenced for {0} standard users and you already have {1} standard users.  You cannot add any more standard users.", _licencedStandardUsers, _standardUsers));
          }
        }
      }
      catch( Exception X )
      {
        // Every exception in the block, including the duplicate-logon one, is shown under this
        // caption and keeps the dialog open.
        MessageBox.Show( X.Message, "Licence Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        this.DialogResult = DialogResult.None;
        return;
      }


      // The department object comes from the bound list item, while the edit path copies only its
      // ID.
      if( _user == null )
        _user = new User((Department)comboDepartment.SelectedItem.ListObject, tbName.Text, tbLogon.Text);
      else
      {
        _user.Name = tbName.Text;
        _user.Login = tbLogon.Text;
        _user.DepartmentId = (int)comboDepartment.SelectedItem.DataValue;
      }

      _user.AccessLevel = (Department.AccessLevels)comboAccessLevel.Value;
      _user.CanUsers = cbCanEditUsers.Checked;
      _user.CanDetach = cbCanRunDetached.Checked;
      _user.CanBuildChassis = cbCanBuildChassis.Checked;
      _user.CanAddSessions = cbCanAddMiles.Checked;
      _user.CanCircuit = cbCanEditCircuits.Checked;
      _user.CanTemplate = cbCanEditTemplates.Checked;
      _user.CanLock = cbCanLock.Checked;
      _user.CanSeal = cbCanSeal.Checked;
      _user.CanLockLocation = cbCanLockLocations.Checked;
      _user.CanEditSession = cbCanEditSessionDetails.Checked;
      _user.CanAddFaults = cbCanAddFaults.Checked;
      _user.CanDeleteFaults = cbCanDeleteFaults.Checked;
      _user.CanPurchase = cbCanPurchase.Checked;
      _user.CanAddComponents = cbCanAddComponents.Checked;
      _user.CanAccessChassisNumbers = cbCanChassis.Checked;
      _user.CanAccessRemoteDatabase = cbCanRemote.Checked;
      _user.CanAccessDatabaseMaintenance = cbCanDatabaseMaintenance.Checked;
      _user.CanDeleteParts = cbCanDeleteParts.Checked;
      _user.CanAccessUiilSettings = cbCanAccessUiilSettings.Checked;
      _user.CanGenerateUiil = cbCanGenerateUiil.Checked;
      _user.CanUploadUiil = cbCanUploadUiil.Checked;
      _user.Email = tbEmail.Text;
      _user.OwnerColor = ucpOwnerColour.Color;
      // Add is called for both new and existing users after every field has been copied.
      _user.Add();
      this.DialogResult = DialogResult.OK;
    }

    private void bnCredentialRefresh_Click(object sender, EventArgs e)
    {
      if( _user == null )
        return;

      // This uses the stored Login and Pwd, not the text boxes, so unsaved logon edits are not
      // reflected until after saving.
      string encrypted = SuperLightEncrypt.Encrypt(_user.Login + "*LCHK*" + _user.Pwd);
      tbEncrypted.Text = encrypted;
    }
  }
}
