/*
 * Offers check names and parts in two ticked lists and lets the user pick one of three due modes,
 * whose input group is enabled by a shared radio handler. On OK it checks the limit for the chosen
 * mode, requires at least one ticked part and one ticked check, and asks for confirmation. It then
 * calls the matching add method on each part for each check and reports the summed count. Each
 * failed step sets DialogResult to None, so the dialog stays open.
 */
using System;
using System.Windows.Forms;

using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Adds the chosen checks to the chosen parts, each due by distance, run time or calendar
	/// interval.
	/// </summary>
	public class FormAddCheck : CALDARIO.Common.ShadedForm {
		/// <summary>
		/// Parts handed to a constructor. Load fills clbParts from them, and their count drives the
		/// list filter and the confirmation wording, but the adding itself uses only the parts
		/// still ticked in clbParts.
		/// </summary>
		private PartList _parts;
		private Infragistics.Win.Misc.UltraButton bnCancel;
		private Infragistics.Win.Misc.UltraButton bnOK;
		private Label label1;
		private Label label34;
		private NumericUpDown nupDurationRunMinutes;
		private NumericUpDown nupDurationRunHours;
		private Label label32;
		private Label label33;
		private GroupBox gbCheckInterval;
		private GroupBox gbCheckTime;
		private RadioButton rbCheckAfterDistance;
		private RadioButton rbCheckAfterTime;
		private RadioButton rbCheckAfterInterval;
		private ComboBox comboIntervalUnits;
		private NumericUpDown nupCheckInterval;
		private Label label2;
		private GroupBox gbCheckDistance;
		private CALDARIO.Common.NumericTextBox ntbTestLimit;
		private Label lblRaceLimit;
		private CALDARIO.Common.NumericTextBox ntbRaceLimit;
		private Label label3;
		private CheckedListBox clbChecks;
		private Label label4;
		private CheckedListBox clbParts;
		private System.ComponentModel.IContainer components;

		public FormAddCheck(Part forPart) {
			InitializeComponent();
			// Wrapping the single part in a one-item list lets the rest of the form treat both
			// constructors the same way.
			_parts = new PartList { forPart };
		}

		public FormAddCheck(PartList parts) {
			InitializeComponent();
			_parts = parts;
		}

		private void FormAddCheck_Load(object sender, EventArgs e) {
			// With one part, checks it already has are left out of the list; with several parts
			// every check name is offered.
			var assignedChecks = _parts.Count > 1 ? new CheckNameList() : CheckNameList.GetAll(_parts[0]);
			foreach (var cn in CheckNameList.GetAll()) {
				// A name already assigned to the single part is found and skipped. For example, if
				// a part has A and B and the names are A, B and C, only C is listed.
				if (assignedChecks.Find(cn.Name) == null)
					clbChecks.Items.Add(cn);
			}
			foreach (var part in _parts) {
				var index = clbParts.Items.Add(part);
				// Every part starts ticked, so OK acts on all passed parts unless the user unticks
				// some.
				clbParts.SetItemChecked(index, true);
			}
			// Index 2 selects Months, which with the default interval of 12 gives a yearly check.
			comboIntervalUnits.SelectedIndex = 2;
		}

		private void comboChecks_SelectedIndexChanged(object sender, EventArgs e) {
			// Distance mode is ticked only for exactly one part with a nonzero DefaultLifeLimit1;
			// otherwise it is unticked. The next lines restore the designer defaults of 1000 and
			// 60 h 0 min.
			rbCheckAfterDistance.Checked = _parts.Count == 1 && _parts[0].DefaultLifeLimit1 != 0;
			ntbRaceLimit.Text = ntbTestLimit.Text = "1000";
			nupDurationRunHours.Value = 60;
			nupDurationRunMinutes.Value = 0;
		}

		private void bnOK_Click(object sender, EventArgs e) {
			// Only the limit for the chosen mode is checked, and only the race limit counts for
			// distance, so a zero test limit passes.
			if (rbCheckAfterDistance.Checked && ntbRaceLimit.IntValue == 0 || rbCheckAfterTime.Checked && nupDurationRunHours.Value + nupDurationRunMinutes.Value == 0 || rbCheckAfterInterval.Checked && nupCheckInterval.Value == 0) {
				DialogResult = DialogResult.None;
				MessageBox.Show(@"Please set a value for the selected limit", @"No Limit", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			var checks = new CheckNameList();
			foreach (int i in clbChecks.CheckedIndices) {
				checks.Add((CheckName)clbChecks.Items[i]);
			}
			var parts = new PartList();
			foreach (int i in clbParts.CheckedIndices) {
				parts.Add((Part) clbParts.Items[i]);
			}
			if (parts.Count == 0) {
				DialogResult = DialogResult.None;
				MessageBox.Show(@"You have not selected any Parts to add checks to!", @"No Checks", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (checks.Count == 0) {
				DialogResult = DialogResult.None;
				MessageBox.Show(@"You have not selected any checks to Add!", @"No Checks", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The plural here follows the count of parts passed in, not the ticked count, so it
			// reads "Parts" whenever more than one part was passed, even if only one is still
			// ticked.
			if (MessageBox.Show(@"Are you sure that you want to add the selected check" + (checks.Count > 1 ? @"s" : "") +
				@" to the selected Part" + (_parts.Count > 1 ? @"s" : "") + @" - all components instances will be updated", 
				@"Add Check", MessageBoxButtons.YesNo) == DialogResult.No) {
				DialogResult = DialogResult.None;
				return;
			}
			// Totals the counts returned by each add call, across every check and part pair.
			var compAdded = 0;
			// Each chosen check is added to each chosen part, so two checks on three parts makes
			// six calls.
			foreach (var checkName in checks) {
				foreach (var part in parts) {
					if (rbCheckAfterDistance.Checked) {
						compAdded += part.AddCheck(checkName, ntbRaceLimit.FloatValue, ntbTestLimit.FloatValue);
					}
					else if (rbCheckAfterTime.Checked) {
						// Run time is passed as whole minutes: hours * 60 + minutes, so 60 h 0 min
						// gives 3600 and 2 h 30 min gives 150.
						compAdded += part.AddTimedCheck(checkName, (int)(nupDurationRunHours.Value * 60 + nupDurationRunMinutes.Value));
					}
					else if (rbCheckAfterInterval.Checked) {
						// The unit goes as the combo index, so the item order Days, Weeks, Months
						// must stay fixed; 12 with index 2 means twelve months.
						compAdded += part.AddIntervalCheck(checkName, (int)nupCheckInterval.Value, comboIntervalUnits.SelectedIndex);
					}
				}
			}
			// For example, 2 checks landing on 5 components reads "2 Checks were added to 5
			// Components". A total of 0 or 1 gives the singular "Component".
			MessageBox.Show(checks.Count + @" Check" + (checks.Count > 1 ? "s were" : " was") + @" added to " + compAdded + @" Component" + (compAdded > 1 ? "s" : ""), Resources.Success);
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Shared by all three radio buttons, so only the chosen mode's group of inputs can be
		/// edited.
		/// </summary>
		private void rbCheckAfter_Changed(object sender, EventArgs e) {
			// The handler runs for both the button losing its tick and the one gaining it.
			// Recomputing all three groups from their current state leaves only the ticked mode's
			// group enabled. The designer starts with distance ticked and the other two groups
			// disabled, to match.
			gbCheckDistance.Enabled = rbCheckAfterDistance.Checked;
			gbCheckTime.Enabled = rbCheckAfterTime.Checked;
			gbCheckInterval.Enabled = rbCheckAfterInterval.Checked;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The designer's components are released only on an explicit Dispose, not from the
			// finalizer path.
			if( disposing ) {
				if( components != null ) {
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
		private void InitializeComponent() {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddCheck));
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.bnOK = new Infragistics.Win.Misc.UltraButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.nupDurationRunMinutes = new System.Windows.Forms.NumericUpDown();
			this.nupDurationRunHours = new System.Windows.Forms.NumericUpDown();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.gbCheckInterval = new System.Windows.Forms.GroupBox();
			this.comboIntervalUnits = new System.Windows.Forms.ComboBox();
			this.nupCheckInterval = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.gbCheckTime = new System.Windows.Forms.GroupBox();
			this.rbCheckAfterDistance = new System.Windows.Forms.RadioButton();
			this.rbCheckAfterTime = new System.Windows.Forms.RadioButton();
			this.rbCheckAfterInterval = new System.Windows.Forms.RadioButton();
			this.gbCheckDistance = new System.Windows.Forms.GroupBox();
			this.ntbTestLimit = new CALDARIO.Common.NumericTextBox();
			this.lblRaceLimit = new System.Windows.Forms.Label();
			this.ntbRaceLimit = new CALDARIO.Common.NumericTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.clbChecks = new System.Windows.Forms.CheckedListBox();
			this.label4 = new System.Windows.Forms.Label();
			this.clbParts = new System.Windows.Forms.CheckedListBox();
			((System.ComponentModel.ISupportInitialize)(this.nupDurationRunMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nupDurationRunHours)).BeginInit();
			this.gbCheckInterval.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupCheckInterval)).BeginInit();
			this.gbCheckTime.SuspendLayout();
			this.gbCheckDistance.SuspendLayout();
			this.SuspendLayout();
			// 
			// bnCancel
			// 
			this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
			this.bnCancel.Appearance = appearance1;
			this.bnCancel.CausesValidation = false;
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(403, 531);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 28);
			this.bnCancel.TabIndex = 45;
			this.bnCancel.Text = "&Cancel";
			// 
			// bnOK
			// 
			this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			this.bnOK.Appearance = appearance2;
			this.bnOK.Location = new System.Drawing.Point(307, 531);
			this.bnOK.Name = "bnOK";
			this.bnOK.Size = new System.Drawing.Size(90, 28);
			this.bnOK.TabIndex = 44;
			this.bnOK.Text = "&OK";
			this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(268, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(86, 13);
			this.label1.TabIndex = 48;
			this.label1.Text = "Check(s) to Add ";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.BackColor = System.Drawing.Color.Transparent;
			this.label34.Location = new System.Drawing.Point(25, 35);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(60, 13);
			this.label34.TabIndex = 52;
			this.label34.Text = "Time Limit :";
			// 
			// nupDurationRunMinutes
			// 
			this.nupDurationRunMinutes.Location = new System.Drawing.Point(217, 31);
			this.nupDurationRunMinutes.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
			this.nupDurationRunMinutes.Name = "nupDurationRunMinutes";
			this.nupDurationRunMinutes.Size = new System.Drawing.Size(36, 20);
			this.nupDurationRunMinutes.TabIndex = 55;
			// 
			// nupDurationRunHours
			// 
			this.nupDurationRunHours.Location = new System.Drawing.Point(107, 31);
			this.nupDurationRunHours.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.nupDurationRunHours.Name = "nupDurationRunHours";
			this.nupDurationRunHours.Size = new System.Drawing.Size(49, 20);
			this.nupDurationRunHours.TabIndex = 53;
			this.nupDurationRunHours.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.BackColor = System.Drawing.Color.Transparent;
			this.label32.Location = new System.Drawing.Point(162, 35);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(35, 13);
			this.label32.TabIndex = 54;
			this.label32.Text = "Hours";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.BackColor = System.Drawing.Color.Transparent;
			this.label33.Location = new System.Drawing.Point(259, 35);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(44, 13);
			this.label33.TabIndex = 56;
			this.label33.Text = "Minutes";
			// 
			// gbCheckInterval
			// 
			this.gbCheckInterval.BackColor = System.Drawing.Color.Transparent;
			this.gbCheckInterval.Controls.Add(this.comboIntervalUnits);
			this.gbCheckInterval.Controls.Add(this.nupCheckInterval);
			this.gbCheckInterval.Controls.Add(this.label2);
			this.gbCheckInterval.Enabled = false;
			this.gbCheckInterval.Location = new System.Drawing.Point(12, 453);
			this.gbCheckInterval.Name = "gbCheckInterval";
			this.gbCheckInterval.Size = new System.Drawing.Size(465, 69);
			this.gbCheckInterval.TabIndex = 57;
			this.gbCheckInterval.TabStop = false;
			// 
			// comboIntervalUnits
			// 
			this.comboIntervalUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboIntervalUnits.FormattingEnabled = true;
			this.comboIntervalUnits.Items.AddRange(new object[] {
            "Days",
            "Weeks",
            "Months"});
			this.comboIntervalUnits.Location = new System.Drawing.Point(168, 24);
			this.comboIntervalUnits.Name = "comboIntervalUnits";
			this.comboIntervalUnits.Size = new System.Drawing.Size(88, 21);
			this.comboIntervalUnits.TabIndex = 56;
			// 
			// nupCheckInterval
			// 
			this.nupCheckInterval.Location = new System.Drawing.Point(110, 25);
			this.nupCheckInterval.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.nupCheckInterval.Name = "nupCheckInterval";
			this.nupCheckInterval.Size = new System.Drawing.Size(49, 20);
			this.nupCheckInterval.TabIndex = 55;
			this.nupCheckInterval.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(28, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 13);
			this.label2.TabIndex = 54;
			this.label2.Text = "Interval :";
			// 
			// gbCheckTime
			// 
			this.gbCheckTime.Controls.Add(this.nupDurationRunHours);
			this.gbCheckTime.Controls.Add(this.label33);
			this.gbCheckTime.Controls.Add(this.label34);
			this.gbCheckTime.Controls.Add(this.label32);
			this.gbCheckTime.Controls.Add(this.nupDurationRunMinutes);
			this.gbCheckTime.Enabled = false;
			this.gbCheckTime.Location = new System.Drawing.Point(12, 346);
			this.gbCheckTime.Name = "gbCheckTime";
			this.gbCheckTime.Size = new System.Drawing.Size(465, 69);
			this.gbCheckTime.TabIndex = 58;
			this.gbCheckTime.TabStop = false;
			// 
			// rbCheckAfterDistance
			// 
			this.rbCheckAfterDistance.AutoSize = true;
			this.rbCheckAfterDistance.BackColor = System.Drawing.Color.Transparent;
			this.rbCheckAfterDistance.Checked = true;
			this.rbCheckAfterDistance.Location = new System.Drawing.Point(15, 214);
			this.rbCheckAfterDistance.Name = "rbCheckAfterDistance";
			this.rbCheckAfterDistance.Size = new System.Drawing.Size(92, 17);
			this.rbCheckAfterDistance.TabIndex = 59;
			this.rbCheckAfterDistance.TabStop = true;
			this.rbCheckAfterDistance.Text = "After Distance";
			this.rbCheckAfterDistance.UseVisualStyleBackColor = false;
			this.rbCheckAfterDistance.CheckedChanged += new System.EventHandler(this.rbCheckAfter_Changed);
			// 
			// rbCheckAfterTime
			// 
			this.rbCheckAfterTime.AutoSize = true;
			this.rbCheckAfterTime.BackColor = System.Drawing.Color.Transparent;
			this.rbCheckAfterTime.Location = new System.Drawing.Point(12, 323);
			this.rbCheckAfterTime.Name = "rbCheckAfterTime";
			this.rbCheckAfterTime.Size = new System.Drawing.Size(130, 17);
			this.rbCheckAfterTime.TabIndex = 60;
			this.rbCheckAfterTime.Text = "Check After Run Time";
			this.rbCheckAfterTime.UseVisualStyleBackColor = false;
			this.rbCheckAfterTime.CheckedChanged += new System.EventHandler(this.rbCheckAfter_Changed);
			// 
			// rbCheckAfterInterval
			// 
			this.rbCheckAfterInterval.AutoSize = true;
			this.rbCheckAfterInterval.BackColor = System.Drawing.Color.Transparent;
			this.rbCheckAfterInterval.Location = new System.Drawing.Point(12, 430);
			this.rbCheckAfterInterval.Name = "rbCheckAfterInterval";
			this.rbCheckAfterInterval.Size = new System.Drawing.Size(119, 17);
			this.rbCheckAfterInterval.TabIndex = 61;
			this.rbCheckAfterInterval.Text = "Check After Interval";
			this.rbCheckAfterInterval.UseVisualStyleBackColor = false;
			this.rbCheckAfterInterval.CheckedChanged += new System.EventHandler(this.rbCheckAfter_Changed);
			// 
			// gbCheckDistance
			// 
			this.gbCheckDistance.BackColor = System.Drawing.Color.Transparent;
			this.gbCheckDistance.Controls.Add(this.ntbTestLimit);
			this.gbCheckDistance.Controls.Add(this.lblRaceLimit);
			this.gbCheckDistance.Controls.Add(this.ntbRaceLimit);
			this.gbCheckDistance.Controls.Add(this.label3);
			this.gbCheckDistance.Location = new System.Drawing.Point(12, 238);
			this.gbCheckDistance.Name = "gbCheckDistance";
			this.gbCheckDistance.Size = new System.Drawing.Size(465, 69);
			this.gbCheckDistance.TabIndex = 62;
			this.gbCheckDistance.TabStop = false;
			// 
			// ntbTestLimit
			// 
			this.ntbTestLimit.AllowSpace = false;
			this.ntbTestLimit.Location = new System.Drawing.Point(259, 31);
			this.ntbTestLimit.Name = "ntbTestLimit";
			this.ntbTestLimit.Size = new System.Drawing.Size(72, 20);
			this.ntbTestLimit.TabIndex = 51;
			this.ntbTestLimit.Text = "1000";
			// 
			// lblRaceLimit
			// 
			this.lblRaceLimit.AutoSize = true;
			this.lblRaceLimit.BackColor = System.Drawing.Color.Transparent;
			this.lblRaceLimit.Location = new System.Drawing.Point(19, 35);
			this.lblRaceLimit.Name = "lblRaceLimit";
			this.lblRaceLimit.Size = new System.Drawing.Size(66, 13);
			this.lblRaceLimit.TabIndex = 46;
			this.lblRaceLimit.Text = "Race Limit  :";
			// 
			// ntbRaceLimit
			// 
			this.ntbRaceLimit.AllowSpace = false;
			this.ntbRaceLimit.Location = new System.Drawing.Point(97, 32);
			this.ntbRaceLimit.Name = "ntbRaceLimit";
			this.ntbRaceLimit.Size = new System.Drawing.Size(72, 20);
			this.ntbRaceLimit.TabIndex = 47;
			this.ntbRaceLimit.Text = "1000";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(192, 35);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(61, 13);
			this.label3.TabIndex = 50;
			this.label3.Text = "Test Limit  :";
			// 
			// clbChecks
			// 
			this.clbChecks.CheckOnClick = true;
			this.clbChecks.FormattingEnabled = true;
			this.clbChecks.Location = new System.Drawing.Point(271, 44);
			this.clbChecks.Name = "clbChecks";
			this.clbChecks.Size = new System.Drawing.Size(210, 154);
			this.clbChecks.TabIndex = 63;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(12, 19);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(82, 13);
			this.label4.TabIndex = 64;
			this.label4.Text = "Part(s) Selected";
			// 
			// clbParts
			// 
			this.clbParts.CheckOnClick = true;
			this.clbParts.FormattingEnabled = true;
			this.clbParts.Location = new System.Drawing.Point(15, 44);
			this.clbParts.Name = "clbParts";
			this.clbParts.Size = new System.Drawing.Size(210, 154);
			this.clbParts.TabIndex = 65;
			// 
			// FormAddCheck
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(490, 571);
			this.Controls.Add(this.clbParts);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.clbChecks);
			this.Controls.Add(this.gbCheckDistance);
			this.Controls.Add(this.rbCheckAfterDistance);
			this.Controls.Add(this.rbCheckAfterInterval);
			this.Controls.Add(this.gbCheckInterval);
			this.Controls.Add(this.gbCheckTime);
			this.Controls.Add(this.rbCheckAfterTime);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.bnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormAddCheck";
			this.Text = "Add Check";
			this.Load += new System.EventHandler(this.FormAddCheck_Load);
			((System.ComponentModel.ISupportInitialize)(this.nupDurationRunMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nupDurationRunHours)).EndInit();
			this.gbCheckInterval.ResumeLayout(false);
			this.gbCheckInterval.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupCheckInterval)).EndInit();
			this.gbCheckTime.ResumeLayout(false);
			this.gbCheckTime.PerformLayout();
			this.gbCheckDistance.ResumeLayout(false);
			this.gbCheckDistance.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
