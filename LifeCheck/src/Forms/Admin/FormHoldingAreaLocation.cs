/*
 * A dialog that creates or edits one holding-department location. The constructor stores the
 * parent and target location and loads the names used for the duplicate check. Load fills the
 * name, the parent caption, three combos (each with a placeholder at index 0) and the note
 * checkbox. OK stays disabled until a name is typed. bnOK_Click either rejects a duplicate name
 * and keeps the dialog open, or copies the control values into a new or existing Location,
 * persists it with Add or Update, and closes with OK.
 */
using System;
using System.Windows.Forms;
using CALDARIO.LifeCheck.Code;
using CALDARIO.LifeCheck.Forms;
using Infragistics.Win.Misc;

namespace CALDARIO.LifeCheck.Forms.Admin
{
	/// <summary>
	/// Constructed with a null location it creates one; otherwise it edits the given one. Changes
	/// are saved only in bnOK_Click.
	/// </summary>
	public class FormHoldingAreaLocation : CALDARIO.Common.ShadedForm
	{
		private Label label2;
        private UltraButton bnCancel;
        private UltraButton bnOK;
        private TextBox tbName;
		private System.ComponentModel.IContainer components = null;

		private LocationList _exclusions;
		/// <summary>
		/// Null means a top-level location: the caption says so, and a new location gets ParentId
		/// 0.
		/// </summary>
		private Location _parentLocation;
		/// <summary>
		/// Null in add mode until bnOK_Click creates and adds a Location; from then on it holds the
		/// saved object.
		/// </summary>
		private Location _location;
		private Label lblParentLocationName;
        private ComboBox comboServiceSheetsOut;
        private Label label1;
        private Label label3;
        private ComboBox comboInStatus;
        private ComboBox comboOutStatus;
        private Label label4;
        private CheckBox cbRequireNote;

        public FormHoldingAreaLocation(Location parentLocation, Location location)
		{
			InitializeComponent();

			_parentLocation = parentLocation;
			_location = location;
			// Existing holding-department locations, loaded once, are used for the duplicate-name
			// check on OK.
			_exclusions = LocationList.GetLocations(Department.HoldingDepartment, -1, false);
            // InitializeComponent runs first and sets the title to "Add Location", so this line
            // replaces it with a title that matches the mode.
            Text = location == null ? "New Holding Area Location" : "Holding Area Location Properties";
        }

		private void FormAddLocation_Load(object sender, EventArgs e)
		{
			lblParentLocationName.Text = _parentLocation == null ? "Top Level Location" : "Parent Location is " + _parentLocation.Name;
			if (_location != null)
			{
				tbName.Text = _location.Name;
			}

            // Service Sheets combo
            ServiceSheetList servicesheets = ServiceSheetList.GetAll();
            // The placeholder at index 0 stands for "none". On save, index 0 or no selection (-1)
            // is stored as id 0, and a stored id of 0 selects index 0 again on load.
            servicesheets.Insert(0, new ServiceSheet("<Select>"));
            comboServiceSheetsOut.DataSource = servicesheets;
            if (_location == null || _location.ServiceSheetOutId == 0)
            {
                comboServiceSheetsOut.SelectedIndex = 0;
            }
            else
            {
                // The stored id is looked up in the freshly loaded list, so the selected item is
                // one of the bound objects.
                ServiceSheet servicesheet = servicesheets.Find(_location.ServiceSheetOutId);
                comboServiceSheetsOut.SelectedItem = servicesheet ?? null;
            }

            // Component Status combos
            ComponentStatusList statii = ComponentStatusList.GetAll();
            // "<Do Not Change>" at index 0 is saved as id 0 for both status combos.
            statii.Insert(0, new ComponentStatus("<Do Not Change>"));
            comboInStatus.DataSource = statii;
            comboInStatus.DisplayMember = "Name";
            comboInStatus.ValueMember = "Id";
            // With no location, or no list entry matching the stored id, this is null and the next
            // branch falls back to the placeholder.
            ComponentStatus selectedIn = _location == null ? null : statii.Find(_location.ComponentStatusInId);
            if (selectedIn == null || selectedIn.Id == 0)
            {
                comboInStatus.SelectedIndex = 0;
            }
            else
            {
                comboInStatus.SelectedItem = selectedIn;
            }
            // The out combo gets its own list. Two combos bound to the same list share one
            // currency manager, so picking in one would change the other.
            ComponentStatusList statii2 = new ComponentStatusList();
            // AddRange adds the same ComponentStatus objects, including the placeholder, to a
            // separate list. Index 0 therefore still means "<Do Not Change>" in both combos.
            statii2.AddRange(statii);
            comboOutStatus.DataSource = statii2;
            comboOutStatus.DisplayMember = "Name";
            comboOutStatus.ValueMember = "Id";
            ComponentStatus selectedOut = _location == null ? null : statii2.Find(_location.ComponentStatusOutId);
            if (selectedOut == null || selectedOut.Id == 0)
            {
                comboOutStatus.SelectedIndex = 0;
            }
            else
            {
                comboOutStatus.SelectedItem = selectedOut;
            }

            // A new location starts with the checkbox cleared.
            cbRequireNote.Checked = (_location != null && _location.RequiresNote);
		}

		private void tbName_TextChanged(object sender, EventArgs e)
		{
			// OK starts disabled, so it stays off until a name is typed. Setting an existing name
			// in Load fires this and enables it.
			bnOK.Enabled = (tbName.Text != "");
		}

		private void bnOK_Click(object sender, EventArgs e)
		{
			// A match only counts as a clash when it is a different location. Editing without
			// renaming finds the location itself and passes.
			Location existingLocation = _exclusions.FindByName(tbName.Text, 0);
			if (existingLocation != null)
			{
				if (_location == null || _location.Id != existingLocation.Id)
				{
					MessageBox.Show("A Holding area location with this name already exists. Names must be unique", "Duplicate");
					// bnOK sets no DialogResult in the designer, so resetting it to None keeps the
					// dialog open for the name to be changed.
					DialogResult = DialogResult.None;
					return;
				}
			}

			if (_location == null)
			{
				// Adding
				_location = new Location();
				// New locations always belong to the holding department.
				_location.DepartmentId = Department.HoldingDepartment.Id;
				// Top-level locations are stored with ParentId 0.
				_location.ParentId = _parentLocation == null ? 0 : _parentLocation.Id;
				_location.Name = tbName.Text;
                // A SelectedIndex of 0 or below covers both the placeholder and no selection. For
                // example, index 2 stores the Id of the list's second real sheet. The cast relies
                // on the combo being bound to the ServiceSheetList from Load.
                _location.ServiceSheetOutId = (comboServiceSheetsOut.SelectedIndex <= 0) ? 0 : ((ServiceSheet)comboServiceSheetsOut.SelectedItem).Id;
                _location.ComponentStatusInId = (comboInStatus.SelectedIndex <= 0) ? 0 : ((ComponentStatus)comboInStatus.SelectedItem).Id;
                _location.ComponentStatusOutId = (comboOutStatus.SelectedIndex <= 0) ? 0 : ((ComponentStatus)comboOutStatus.SelectedItem).Id;
                _location.RequiresNote = cbRequireNote.Checked;
				// Add persists the new object, which stays in _location.
				_location.Add();
			}
			else
			{
				// Updating
				_location.Name = tbName.Text;
                // Only these fields change on edit. DepartmentId and ParentId keep their stored
                // values.
                _location.ServiceSheetOutId = (comboServiceSheetsOut.SelectedIndex <= 0) ? 0 : ((ServiceSheet)comboServiceSheetsOut.SelectedItem).Id;
                _location.ComponentStatusInId = (comboInStatus.SelectedIndex <= 0) ? 0 : ((ComponentStatus)comboInStatus.SelectedItem).Id;
                _location.ComponentStatusOutId = (comboOutStatus.SelectedIndex <= 0) ? 0 : ((ComponentStatus)comboOutStatus.SelectedItem).Id;
                _location.RequiresNote = cbRequireNote.Checked;
                _location.Update();
			}
			// Setting DialogResult on a form shown modally closes it. Both branches reach this
			// line only after Add or Update has returned.
			DialogResult = DialogResult.OK;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call. On the finalizer path the
			// managed components are not touched, and only the base cleanup runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHoldingAreaLocation));
			this.label2 = new System.Windows.Forms.Label();
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.bnOK = new Infragistics.Win.Misc.UltraButton();
			this.tbName = new System.Windows.Forms.TextBox();
			this.lblParentLocationName = new System.Windows.Forms.Label();
            this.comboServiceSheetsOut = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboInStatus = new System.Windows.Forms.ComboBox();
            this.comboOutStatus = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbRequireNote = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(13, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 52;
            this.label2.Text = "Location Name";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(256, 327);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 55;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.bnOK.Appearance = appearance2;
            this.bnOK.Enabled = false;
            this.bnOK.Location = new System.Drawing.Point(160, 327);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 54;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(16, 58);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(315, 20);
            this.tbName.TabIndex = 56;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // lblParentLocationName
            // 
            this.lblParentLocationName.AutoSize = true;
            this.lblParentLocationName.BackColor = System.Drawing.Color.Transparent;
            this.lblParentLocationName.Location = new System.Drawing.Point(12, 18);
            this.lblParentLocationName.Name = "lblParentLocationName";
            this.lblParentLocationName.Size = new System.Drawing.Size(109, 13);
            this.lblParentLocationName.TabIndex = 57;
            this.lblParentLocationName.Text = "Parent location Name";
            // 
            // comboServiceSheetsOut
            // 
            this.comboServiceSheetsOut.DisplayMember = "Name";
            this.comboServiceSheetsOut.FormattingEnabled = true;
            this.comboServiceSheetsOut.Location = new System.Drawing.Point(16, 115);
            this.comboServiceSheetsOut.Name = "comboServiceSheetsOut";
            this.comboServiceSheetsOut.Size = new System.Drawing.Size(315, 21);
            this.comboServiceSheetsOut.TabIndex = 62;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(13, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(242, 13);
            this.label1.TabIndex = 61;
            this.label1.Text = "Service Sheet when Moving OUT of this Location";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(13, 159);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(281, 13);
            this.label3.TabIndex = 63;
            this.label3.Text = "Set the Status of Components moved TO this location to...";
            // 
            // comboInStatus
            // 
            this.comboInStatus.DisplayMember = "Name";
            this.comboInStatus.FormattingEnabled = true;
            this.comboInStatus.Location = new System.Drawing.Point(16, 181);
            this.comboInStatus.Name = "comboInStatus";
            this.comboInStatus.Size = new System.Drawing.Size(203, 21);
            this.comboInStatus.TabIndex = 64;
            // 
            // comboOutStatus
            // 
            this.comboOutStatus.DisplayMember = "Name";
            this.comboOutStatus.FormattingEnabled = true;
            this.comboOutStatus.Location = new System.Drawing.Point(15, 243);
            this.comboOutStatus.Name = "comboOutStatus";
            this.comboOutStatus.Size = new System.Drawing.Size(203, 21);
            this.comboOutStatus.TabIndex = 66;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(12, 218);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(297, 13);
            this.label4.TabIndex = 65;
            this.label4.Text = "Set the Status of Components moved FROM this location to...";
            // 
            // cbRequireNote
            // 
            this.cbRequireNote.AutoSize = true;
            this.cbRequireNote.Location = new System.Drawing.Point(16, 286);
            this.cbRequireNote.Name = "cbRequireNote";
            this.cbRequireNote.Size = new System.Drawing.Size(299, 17);
            this.cbRequireNote.TabIndex = 80;
            this.cbRequireNote.Text = "Require a Note to be added for component(s) moved here";
            this.cbRequireNote.UseVisualStyleBackColor = true;
            // 
            // FormHoldingAreaLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 367);
            this.Controls.Add(this.cbRequireNote);
            this.Controls.Add(this.comboOutStatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboInStatus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboServiceSheetsOut);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblParentLocationName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormHoldingAreaLocation";
            this.Text = "Add Location";
            this.Load += new System.EventHandler(this.FormAddLocation_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
