/*
 * Asks which components a re-life should cover and reports the answer through RelifeType, Value1
 * and Value2. On load, the batch and issue boxes are filled from the given component, and both
 * life code combos are bound to lists built from its part's components. The radio buttons enable
 * only the input panel that matches the checked option. The OK button carries DialogResult.OK, so
 * the form closes once bnOk_Click has set the results.
 */
namespace CALDARIO.LifeCheck {

	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class FormComponentRelife : CALDARIO.Common.ShadedForm {

		private Component _component;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox tbBatchNumber;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.ComboBox comboEndLifeCode;
		private System.Windows.Forms.ComboBox comboStartLifeCode;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.RadioButton rdSingleComponent;
		private System.Windows.Forms.RadioButton rdForLifeCodes;
		private System.Windows.Forms.RadioButton rdBatchNumber;
		private System.Windows.Forms.RadioButton rdIssueNumber;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelLifeCodes;
		private System.Windows.Forms.Panel panelBatchNumber;
		private System.Windows.Forms.Panel panelIssueNumber;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbIssueNumber;
		private System.Windows.Forms.TextBox tbCurrentBatch;
		private Infragistics.Win.Misc.UltraButton bnOk;
		private System.Windows.Forms.TextBox tbNewBatch;
		private System.Windows.Forms.Label label3;
		private Infragistics.Win.Misc.UltraButton bnCancel;
		private Label label4;
		private Label label5;
		private Label label6;
		private RadioButton rdAllInstances;
		private CheckBox cbIncludePartClasses;

		public FormComponentRelife(Component component) {
			_component = component;
			InitializeComponent();	
		}

		public enum RELIFE {
			single,
			byLife,
			byBatch,
			byIssue,
			all,
			allandpartclass
		}

		/// <summary>
		/// These default to RELIFE.single and empty strings until OK is clicked; Value2 is only
		/// non-empty for the life code range.
		/// </summary>
		public RELIFE RelifeType { get; private set; }
		public string Value1 { get; private set; } = "";
		public string Value2 { get; private set; } = "";

		private void FormComponentRelife_Load(object sender, EventArgs e) {

			tbBatchNumber.Text = _component.BatchNumber;
			tbIssueNumber.Text = _component.IssueNumber;

			Part part = _component.Part;

			// Two separate lists are built so the start and end combos do not share one binding
			// position; with a single list, picking a start code would move the end combo to
			// match.
			ComponentList startList = new ComponentList(part.Components);
			ComponentList endList = new ComponentList(part.Components);

			comboStartLifeCode.DataSource = startList;
			comboEndLifeCode.DataSource = endList;

		}

		/// <summary>
		/// The four radios other than All Instances are wired here. Checking All unchecks one of
		/// them, so this still runs and updates the part class checkbox.
		/// </summary>
		private void rdLimit_CheckedChanged(object sender, EventArgs e) {

			cbIncludePartClasses.Enabled = rdAllInstances.Checked;
			panelBatchNumber.Enabled = rdBatchNumber.Checked;
			panelIssueNumber.Enabled = rdIssueNumber.Checked;
			panelLifeCodes.Enabled =  rdForLifeCodes.Checked;


		}

		/// <summary>
		/// The checks run in order, and issue number is the fallback when no earlier radio is
		/// checked.
		/// </summary>
		private void bnOk_Click(object sender, EventArgs e) {

			// Set results

			if (rdSingleComponent.Checked) {
				Value1 = Value2 = "";
				RelifeType = RELIFE.single;
				return;
			}

			if (rdForLifeCodes.Checked) {
				Value1 = ((Component)comboStartLifeCode.SelectedItem).LifeCode;
				Value2 = ((Component)comboEndLifeCode.SelectedItem).LifeCode;
				RelifeType = RELIFE.byLife;
				return;
			}
			
			if (rdBatchNumber.Checked) {
				Value1 = tbBatchNumber.Text;
				Value2 = "";
				RelifeType = RELIFE.byBatch;
				return;
			}

			if (rdAllInstances.Checked) {
				Value1 = Value2 = "";
				// The part class checkbox widens the All choice, giving allandpartclass instead of
				// all.
				RelifeType = cbIncludePartClasses.Checked ? RELIFE.allandpartclass : RELIFE.all;
				return;
			}

			// Rest must be rdIssueNumber.Checked so this is implied.
			Value1 = tbIssueNumber.Text;
			Value2 = "";
			RelifeType = RELIFE.byIssue;

		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, not during finalization.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormComponentRelife));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.tbBatchNumber = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.comboEndLifeCode = new System.Windows.Forms.ComboBox();
			this.comboStartLifeCode = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.rdSingleComponent = new System.Windows.Forms.RadioButton();
			this.rdForLifeCodes = new System.Windows.Forms.RadioButton();
			this.rdBatchNumber = new System.Windows.Forms.RadioButton();
			this.rdIssueNumber = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.panelLifeCodes = new System.Windows.Forms.Panel();
			this.panelBatchNumber = new System.Windows.Forms.Panel();
			this.panelIssueNumber = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.tbIssueNumber = new System.Windows.Forms.TextBox();
			this.tbCurrentBatch = new System.Windows.Forms.TextBox();
			this.bnOk = new Infragistics.Win.Misc.UltraButton();
			this.tbNewBatch = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.rdAllInstances = new System.Windows.Forms.RadioButton();
			this.cbIncludePartClasses = new System.Windows.Forms.CheckBox();
			this.panelLifeCodes.SuspendLayout();
			this.panelBatchNumber.SuspendLayout();
			this.panelIssueNumber.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbBatchNumber
			// 
			this.tbBatchNumber.Location = new System.Drawing.Point(104, 4);
			this.tbBatchNumber.Name = "tbBatchNumber";
			this.tbBatchNumber.Size = new System.Drawing.Size(136, 20);
			this.tbBatchNumber.TabIndex = 1;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.Location = new System.Drawing.Point(8, 7);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(81, 13);
			this.label22.TabIndex = 0;
			this.label22.Text = "Batch Number :";
			// 
			// comboEndLifeCode
			// 
			this.comboEndLifeCode.DisplayMember = "LifeCode";
			this.comboEndLifeCode.FormattingEnabled = true;
			this.comboEndLifeCode.Location = new System.Drawing.Point(208, 0);
			this.comboEndLifeCode.Name = "comboEndLifeCode";
			this.comboEndLifeCode.Size = new System.Drawing.Size(99, 21);
			this.comboEndLifeCode.TabIndex = 3;
			this.comboEndLifeCode.ValueMember = "ComponentID";
			// 
			// comboStartLifeCode
			// 
			this.comboStartLifeCode.DisplayMember = "LifeCode";
			this.comboStartLifeCode.FormattingEnabled = true;
			this.comboStartLifeCode.Location = new System.Drawing.Point(49, 0);
			this.comboStartLifeCode.Name = "comboStartLifeCode";
			this.comboStartLifeCode.Size = new System.Drawing.Size(99, 21);
			this.comboStartLifeCode.TabIndex = 1;
			this.comboStartLifeCode.ValueMember = "ComponentID";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Location = new System.Drawing.Point(170, 3);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(32, 13);
			this.label16.TabIndex = 2;
			this.label16.Text = "End :";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Location = new System.Drawing.Point(8, 3);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(35, 13);
			this.label15.TabIndex = 0;
			this.label15.Text = "Start :";
			// 
			// rdSingleComponent
			// 
			this.rdSingleComponent.AutoSize = true;
			this.rdSingleComponent.BackColor = System.Drawing.Color.Transparent;
			this.rdSingleComponent.Checked = true;
			this.rdSingleComponent.Location = new System.Drawing.Point(34, 51);
			this.rdSingleComponent.Name = "rdSingleComponent";
			this.rdSingleComponent.Size = new System.Drawing.Size(84, 17);
			this.rdSingleComponent.TabIndex = 1;
			this.rdSingleComponent.TabStop = true;
			this.rdSingleComponent.Text = "Just this one";
			this.rdSingleComponent.UseVisualStyleBackColor = false;
			this.rdSingleComponent.CheckedChanged += new System.EventHandler(this.rdLimit_CheckedChanged);
			// 
			// rdForLifeCodes
			// 
			this.rdForLifeCodes.AutoSize = true;
			this.rdForLifeCodes.BackColor = System.Drawing.Color.Transparent;
			this.rdForLifeCodes.Location = new System.Drawing.Point(34, 147);
			this.rdForLifeCodes.Name = "rdForLifeCodes";
			this.rdForLifeCodes.Size = new System.Drawing.Size(122, 17);
			this.rdForLifeCodes.TabIndex = 4;
			this.rdForLifeCodes.Text = "Specified Life Codes";
			this.rdForLifeCodes.UseVisualStyleBackColor = false;
			this.rdForLifeCodes.CheckedChanged += new System.EventHandler(this.rdLimit_CheckedChanged);
			// 
			// rdBatchNumber
			// 
			this.rdBatchNumber.AutoSize = true;
			this.rdBatchNumber.BackColor = System.Drawing.Color.Transparent;
			this.rdBatchNumber.Location = new System.Drawing.Point(34, 216);
			this.rdBatchNumber.Name = "rdBatchNumber";
			this.rdBatchNumber.Size = new System.Drawing.Size(93, 17);
			this.rdBatchNumber.TabIndex = 6;
			this.rdBatchNumber.Text = "Batch Number";
			this.rdBatchNumber.UseVisualStyleBackColor = false;
			this.rdBatchNumber.CheckedChanged += new System.EventHandler(this.rdLimit_CheckedChanged);
			// 
			// rdIssueNumber
			// 
			this.rdIssueNumber.AutoSize = true;
			this.rdIssueNumber.BackColor = System.Drawing.Color.Transparent;
			this.rdIssueNumber.Location = new System.Drawing.Point(34, 272);
			this.rdIssueNumber.Name = "rdIssueNumber";
			this.rdIssueNumber.Size = new System.Drawing.Size(90, 17);
			this.rdIssueNumber.TabIndex = 8;
			this.rdIssueNumber.Text = "Issue Number";
			this.rdIssueNumber.UseVisualStyleBackColor = false;
			this.rdIssueNumber.CheckedChanged += new System.EventHandler(this.rdLimit_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(12, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(306, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Which components would you like to change the Life Limit For?";
			// 
			// panelLifeCodes
			// 
			this.panelLifeCodes.Controls.Add(this.label15);
			this.panelLifeCodes.Controls.Add(this.comboStartLifeCode);
			this.panelLifeCodes.Controls.Add(this.label16);
			this.panelLifeCodes.Controls.Add(this.comboEndLifeCode);
			this.panelLifeCodes.Enabled = false;
			this.panelLifeCodes.Location = new System.Drawing.Point(61, 170);
			this.panelLifeCodes.Name = "panelLifeCodes";
			this.panelLifeCodes.Size = new System.Drawing.Size(317, 27);
			this.panelLifeCodes.TabIndex = 5;
			// 
			// panelBatchNumber
			// 
			this.panelBatchNumber.Controls.Add(this.label22);
			this.panelBatchNumber.Controls.Add(this.tbBatchNumber);
			this.panelBatchNumber.Enabled = false;
			this.panelBatchNumber.Location = new System.Drawing.Point(61, 239);
			this.panelBatchNumber.Name = "panelBatchNumber";
			this.panelBatchNumber.Size = new System.Drawing.Size(263, 27);
			this.panelBatchNumber.TabIndex = 7;
			// 
			// panelIssueNumber
			// 
			this.panelIssueNumber.Controls.Add(this.label2);
			this.panelIssueNumber.Controls.Add(this.tbIssueNumber);
			this.panelIssueNumber.Enabled = false;
			this.panelIssueNumber.Location = new System.Drawing.Point(61, 295);
			this.panelIssueNumber.Name = "panelIssueNumber";
			this.panelIssueNumber.Size = new System.Drawing.Size(263, 28);
			this.panelIssueNumber.TabIndex = 9;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(11, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(78, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Issue Number :";
			// 
			// tbIssueNumber
			// 
			this.tbIssueNumber.Location = new System.Drawing.Point(104, 5);
			this.tbIssueNumber.Name = "tbIssueNumber";
			this.tbIssueNumber.Size = new System.Drawing.Size(136, 20);
			this.tbIssueNumber.TabIndex = 1;
			// 
			// tbCurrentBatch
			// 
			this.tbCurrentBatch.Location = new System.Drawing.Point(118, -241);
			this.tbCurrentBatch.Name = "tbCurrentBatch";
			this.tbCurrentBatch.ReadOnly = true;
			this.tbCurrentBatch.Size = new System.Drawing.Size(136, 20);
			this.tbCurrentBatch.TabIndex = 74;
			// 
			// bnOk
			// 
			this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			this.bnOk.Appearance = appearance1;
			this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnOk.Location = new System.Drawing.Point(240, 344);
			this.bnOk.Name = "bnOk";
			this.bnOk.Size = new System.Drawing.Size(90, 28);
			this.bnOk.TabIndex = 10;
			this.bnOk.Text = "&Re-Life";
			this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
			// 
			// tbNewBatch
			// 
			this.tbNewBatch.Location = new System.Drawing.Point(118, -189);
			this.tbNewBatch.Name = "tbNewBatch";
			this.tbNewBatch.Size = new System.Drawing.Size(136, 20);
			this.tbNewBatch.TabIndex = 75;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(115, -206);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 13);
			this.label3.TabIndex = 73;
			this.label3.Text = "New Batch Code";
			// 
			// bnCancel
			// 
			this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
			this.bnCancel.Appearance = appearance2;
			this.bnCancel.CausesValidation = false;
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(336, 344);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 28);
			this.bnCancel.TabIndex = 11;
			this.bnCancel.Text = "&Cancel";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(115, -258);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(112, 13);
			this.label4.TabIndex = 72;
			this.label4.Text = "Current Batch Number";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(-61, -206);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(74, 13);
			this.label5.TabIndex = 69;
			this.label5.Text = "End Life Code";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(-61, -258);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(77, 13);
			this.label6.TabIndex = 68;
			this.label6.Text = "Start Life Code";
			// 
			// rdAllInstances
			// 
			this.rdAllInstances.AutoSize = true;
			this.rdAllInstances.BackColor = System.Drawing.Color.Transparent;
			this.rdAllInstances.Location = new System.Drawing.Point(33, 92);
			this.rdAllInstances.Name = "rdAllInstances";
			this.rdAllInstances.Size = new System.Drawing.Size(85, 17);
			this.rdAllInstances.TabIndex = 2;
			this.rdAllInstances.Text = "All Instances";
			this.rdAllInstances.UseVisualStyleBackColor = false;
			// 
			// cbIncludePartClasses
			// 
			this.cbIncludePartClasses.AutoSize = true;
			this.cbIncludePartClasses.BackColor = System.Drawing.Color.Transparent;
			this.cbIncludePartClasses.Enabled = false;
			this.cbIncludePartClasses.Location = new System.Drawing.Point(71, 116);
			this.cbIncludePartClasses.Name = "cbIncludePartClasses";
			this.cbIncludePartClasses.Size = new System.Drawing.Size(236, 17);
			this.cbIncludePartClasses.TabIndex = 3;
			this.cbIncludePartClasses.Text = "Include ALL Components with this Part Class";
			this.cbIncludePartClasses.UseVisualStyleBackColor = false;
			// 
			// FormComponentRelife
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(423, 384);
			this.Controls.Add(this.cbIncludePartClasses);
			this.Controls.Add(this.rdAllInstances);
			this.Controls.Add(this.tbCurrentBatch);
			this.Controls.Add(this.panelIssueNumber);
			this.Controls.Add(this.bnOk);
			this.Controls.Add(this.panelBatchNumber);
			this.Controls.Add(this.tbNewBatch);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.panelLifeCodes);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.rdIssueNumber);
			this.Controls.Add(this.rdBatchNumber);
			this.Controls.Add(this.rdForLifeCodes);
			this.Controls.Add(this.rdSingleComponent);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FormComponentRelife";
			this.Text = "Re-Life Component(s)";
			this.Load += new System.EventHandler(this.FormComponentRelife_Load);
			this.panelLifeCodes.ResumeLayout(false);
			this.panelLifeCodes.PerformLayout();
			this.panelBatchNumber.ResumeLayout(false);
			this.panelBatchNumber.PerformLayout();
			this.panelIssueNumber.ResumeLayout(false);
			this.panelIssueNumber.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}

}
