/*
 * Provides the dialog that creates or edits a department's name, access level and owner colour,
 * with its locations shown through an embedded control. On load, the controls are filled from the
 * department. On OK, the name and colour are copied back and the name is checked against the
 * existing departments. For an existing department whose access level changed, the user can choose
 * to move the department's users to the new level, within licence limits. A clashing name keeps
 * the dialog open; otherwise the department is added or updated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Forms.UserControls;

namespace CALDARIO.LifeCheck
{
	public class FormDepartmentProperties : ShadedForm
	{
		private Department _department;
		/// <summary>
		/// Searched by name when OK is pressed, to reject a name already used by a different
		/// department.
		/// </summary>
		private Departments _existingDepartments;

		private IContainer components;
		private Label label5;
		private TextBox tbDepartmentName;
		private UltraButton ultraButton1;
		private UltraButton bnOK;
		private UltraComboEditor comboAccessLevel;
		private Label label1;
		private Label label2;
		private UltraColorPicker ucpOwnerColour;
		private DepartmentLocationsControl departmentLocationsControl;

		public FormDepartmentProperties(Department theDepartment, Departments existingDepartments)
		{
			InitializeComponent();
			_department = theDepartment;
			_existingDepartments = existingDepartments;
			// The locations control gets the department before the form loads, so it edits the
			// same object this dialog saves.
			departmentLocationsControl.Department = _department;
		}

		private void FormDepartmentProperties_Load(object sender, EventArgs e)
		{
			tbDepartmentName.Text = _department.Name;
			Text = (_department.Id == 0 ? "New Department" : "Edit Department");

			int index = comboAccessLevel.FindString(_department.AccessLevelAsString);
			// FindString returns -1 when the stored level text matches no item, and the combo then
			// falls back to the first item, Administrator (value 0).
			comboAccessLevel.SelectedIndex = index == -1 ? 0 : index;

			ucpOwnerColour.Color = _department.OwnerColor;
		}

		private void bnOK_Click(object sender, EventArgs e)
		{
			// The name must be copied before the lookup below, because Find searches by
			// _department.Name.
			_department.Name = tbDepartmentName.Text;
			_department.OwnerColor = ucpOwnerColour.Color;
			
			Department department = _existingDepartments.Find(_department.Name);
			int existingId = department == null ? 0 : department.Id;
			// A match is a clash only when it is another department: if department 5 is renamed to
			// the name of department 7, existingId is 7 and the name clashes, but keeping its own
			// name gives existingId 5 and no clash.
			bool duplicateName = existingId != 0 && existingId != _department.Id;

			// Only departments already stored (Id > 0) offer user propagation; the combo's Value
			// is the item's DataValue (0, 1 or 2) cast to the enum.
			if(!duplicateName && _department.Id > 0 && _department.AccessLevel != (Department.AccessLevels)comboAccessLevel.Value)
			{
				_department.AccessLevel = (Department.AccessLevels)comboAccessLevel.Value;
				if (MessageBox.Show("You have changed the Access Level for this department.  Would you like to update all users in the Department also?",
					"Access level Change", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					var newAccessLevel = (Department.AccessLevels)comboAccessLevel.Value;

					var allUsers = Users.FindAll(0);
					int licencedReadOnlyUsers = GlobalSettings.Instance.ProductKey.LicensedReadOnlyUsers;
					int licencedFullUsers = GlobalSettings.Instance.ProductKey.LicensedUsers;
					// Licence usage is counted over the list from Users.FindAll(0), then kept
					// current as users are changed below.
					int readOnlyUsersCount = allUsers.Count(U => U.IsReadOnly);
					int fullUsersCount = allUsers.Count(U => !U.IsReadOnly);
					bool exceededLicenceUsers = false;

					var users = Users.FindAll(_department.Id);
					foreach (var user in users)
					{
						if (user.AccessLevel != newAccessLevel)
						{
							var existingAccessLevel = user.AccessLevel;
							// A user is skipped when moving into read-only while the read-only
							// count has reached its licence, or moving out of it while the full
							// count has. Moves between Administrator and User are never blocked.
							if ((user.AccessLevel != Department.AccessLevels.Readonly && newAccessLevel == Department.AccessLevels.Readonly && readOnlyUsersCount >= licencedReadOnlyUsers) ||
								(user.AccessLevel == Department.AccessLevels.Readonly && newAccessLevel != Department.AccessLevels.Readonly && fullUsersCount >= licencedFullUsers))
							{
								exceededLicenceUsers = true;
							}
							else
							{
								user.AccessLevel = newAccessLevel;
								user.Update();
								// Counts shift after each change so later users see the new
								// totals: with 4 of 5 read-only licences used, the first user
								// moved makes it 5 and the next one is skipped.
								if (user.AccessLevel == Department.AccessLevels.Readonly)
								{
									readOnlyUsersCount++;
									fullUsersCount--;
								}
								else if(existingAccessLevel == Department.AccessLevels.Readonly)
								{
									readOnlyUsersCount--;
									fullUsersCount++;
								}
							}
							
						}
					}

					if (exceededLicenceUsers)
					{
						MessageBox.Show("Some users were not updated as they would exceed the number of licensed users", "Access Level Change");
					}
				}
			}


			if (existingId != 0 && existingId != _department.Id)
			{
				MessageBox.Show("There is already a Department with this name.  Please enter a different name for the new Department",
				                "Duplicate Name");
				// None stops the form from closing so the name can be corrected; the OK button has
				// no DialogResult of its own, so this handler decides it.
				DialogResult = DialogResult.None;
			}
			else
			{
				_department.AccessLevel = (Department.AccessLevels)comboAccessLevel.Value;
				// Id 0 marks a department not yet stored.
				if (_department.Id == 0)
				{
					_department.Add();
				}
				else
				{
					_department.Update();
				}

				// The global logged-in department is replaced with this edited object when their
				// Ids match.
				if (_department.Id == GlobalSettings.Instance.LoggedInDepartment.Id)
				{
					GlobalSettings.Instance.LoggedInDepartment = _department;
				}
				DialogResult = DialogResult.OK;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ValueListItem itemAdministrator = new ValueListItem();
			ValueListItem itemUser = new ValueListItem();
			ValueListItem itemReadOnly = new ValueListItem();
			Infragistics.Win.Appearance cancelAppearance = new Infragistics.Win.Appearance();
			label2 = new Label();
			ucpOwnerColour = new UltraColorPicker();
			comboAccessLevel = new UltraComboEditor();
			label1 = new Label();
			tbDepartmentName = new TextBox();
			label5 = new Label();
			ultraButton1 = new UltraButton();
			bnOK = new UltraButton();
			departmentLocationsControl = new DepartmentLocationsControl();
			((ISupportInitialize)ucpOwnerColour).BeginInit();
			((ISupportInitialize)comboAccessLevel).BeginInit();
			SuspendLayout();
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.BackColor = Color.Transparent;
			label2.Location = new Point(205, 75);
			label2.Name = "label2";
			label2.Size = new Size(71, 13);
			label2.TabIndex = 41;
			label2.Text = "Owner Colour";
			// 
			// ucpOwnerColour
			// 
			ucpOwnerColour.Location = new Point(208, 93);
			ucpOwnerColour.Name = "ucpOwnerColour";
			ucpOwnerColour.Size = new Size(170, 21);
			ucpOwnerColour.TabIndex = 40;
			ucpOwnerColour.Text = "Control";
			// 
			// comboAccessLevel
			// 
			comboAccessLevel.DropDownStyle = DropDownStyle.DropDownList;
			itemAdministrator.DataValue = 0;
			itemAdministrator.DisplayText = "Administrator";
			itemUser.DataValue = 1;
			itemUser.DisplayText = "User";
			itemReadOnly.DataValue = 2;
			itemReadOnly.DisplayText = "READ-ONLY";
			comboAccessLevel.Items.AddRange(new ValueListItem[] { itemAdministrator, itemUser, itemReadOnly });
			comboAccessLevel.Location = new Point(12, 93);
			comboAccessLevel.Name = "comboAccessLevel";
			comboAccessLevel.Size = new Size(170, 21);
			comboAccessLevel.TabIndex = 4;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.BackColor = Color.Transparent;
			label1.Location = new Point(12, 77);
			label1.Name = "label1";
			label1.Size = new Size(74, 13);
			label1.TabIndex = 3;
			label1.Text = "Access Level ";
			// 
			// tbDepartmentName
			// 
			tbDepartmentName.BackColor = SystemColors.Window;
			tbDepartmentName.Location = new Point(12, 40);
			tbDepartmentName.Name = "tbDepartmentName";
			tbDepartmentName.Size = new Size(253, 20);
			tbDepartmentName.TabIndex = 1;
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.BackColor = Color.Transparent;
			label5.Location = new Point(12, 24);
			label5.Name = "label5";
			label5.Size = new Size(35, 13);
			label5.TabIndex = 0;
			label5.Text = "Name";
			// 
			// ultraButton1
			// 
			ultraButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			cancelAppearance.Image = Properties.Resources.Cancel;
			ultraButton1.Appearance = cancelAppearance;
			ultraButton1.CausesValidation = false;
			ultraButton1.DialogResult = DialogResult.Cancel;
			ultraButton1.Location = new Point(314, 432);
			ultraButton1.Name = "ultraButton1";
			ultraButton1.Size = new Size(75, 28);
			ultraButton1.TabIndex = 3;
			ultraButton1.Text = "&Cancel";
			// 
			// bnOK
			// 
			bnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			bnOK.Location = new Point(218, 432);
			bnOK.Name = "bnOK";
			bnOK.Size = new Size(90, 28);
			bnOK.TabIndex = 2;
			bnOK.Text = "&OK";
			bnOK.Click += new EventHandler(bnOK_Click);
			// 
			// departmentLocationsControl
			// 
			departmentLocationsControl.Department = null;
			departmentLocationsControl.Location = new Point(11, 134);
			departmentLocationsControl.Name = "departmentLocationsControl";
			departmentLocationsControl.SelectedLocation = null;
			departmentLocationsControl.Size = new Size(378, 292);
			departmentLocationsControl.TabIndex = 42;
			// 
			// FormDepartmentProperties
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(401, 472);
			Controls.Add(departmentLocationsControl);
			Controls.Add(label2);
			Controls.Add(ultraButton1);
			Controls.Add(ucpOwnerColour);
			Controls.Add(comboAccessLevel);
			Controls.Add(bnOK);
			Controls.Add(label1);
			Controls.Add(tbDepartmentName);
			Controls.Add(label5);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Name = "FormDepartmentProperties";
			Text = "New Department";
			Load += new EventHandler(FormDepartmentProperties_Load);
			((ISupportInitialize)ucpOwnerColour).EndInit();
			((ISupportInitialize)comboAccessLevel).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
