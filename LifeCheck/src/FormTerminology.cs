/*
 * Edits the LifeCheck terminology labels, eleven strings kept in the shared
 * GlobalSettings.Instance.LifeCheckSettings object. FormTerminology_Load fills the text boxes from
 * those settings. Every text box's TextChanged event goes to TerminologyChanged, which sets
 * _settingsAreDirty and enables OK. bnOk_Click reads that flag, checks that the limit and duration
 * label pairs differ, writes every label back, and offers to restart the application. Cancel
 * closes the dialog through its designer-set DialogResult and writes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace CALDARIO.LifeCheck {
    /// <summary>
    /// Dialog that edits the terminology labels stored in LifeCheckSettings and offers a restart
    /// once they are saved.
    /// </summary>
    public class FormTerminology : CALDARIO.Common.ShadedForm {

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent creates the controls and hooks up the Load, TextChanged and Click
        /// handlers, so no setting is read until the form is shown and Load fires.
        /// </summary>
        public FormTerminology() {
            InitializeComponent();
        }

        /// <summary>
        /// This flag is the only link between editing and saving. TerminologyChanged sets it and
        /// bnOk_Click reads it; nothing in this class clears it again.
        /// </summary>
        private bool _settingsAreDirty = false;

        private void FormTerminology_Load(object sender, EventArgs e) {
            // Each text box falls back to a default when no setting is stored. Assigning Text here
            // raises TextChanged, so _settingsAreDirty and bnOk.Enabled become true on load as
            // well.
            var primaryContainerName = GlobalSettings.Instance.LifeCheckSettings
                .GetSetting(LifeCheckSettings.LifeCheckSetting.PrimaryContainerName,
                LifeCheckSettings.DEF_PRIMARYCONTAINERNAME);
            tbPrimaryContainerName.Text = primaryContainerName;

            // lcs is the same settings object read just above. The remaining labels are filled in
            // the same order they are written back in bnOk_Click.
            var lcs = GlobalSettings.Instance.LifeCheckSettings;
            tbLimit1Label.Text = lcs.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);
            tbLimit2Label.Text = lcs.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);

            // The duration labels use the THIRDLIMIT and FOURTHLIMIT settings, with literal
            // defaults instead of LifeCheckSettings constants.
            tbDuration1Label.Text = lcs.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time");
            tbDuration2Label.Text = lcs.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2");

            tbAttribute1.Text = lcs.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute1, LifeCheckSettings.DefaultContainerAttribute1);
            tbAttribute2.Text = lcs.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute2, LifeCheckSettings.DefaultContainerAttribute2);
            tbAttribute3.Text = lcs.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute3, LifeCheckSettings.DefaultContainerAttribute3);
            tbAttribute4.Text = lcs.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute4, LifeCheckSettings.DefaultContainerAttribute4);
            tbAttribute5.Text = lcs.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute5, LifeCheckSettings.DefaultContainerAttribute5);
            tbAttribute6.Text = lcs.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute6, LifeCheckSettings.DefaultContainerAttribute6);
        }

        private void TerminologyChanged(object sender, System.EventArgs e) {
            // Every editable text box is wired to this handler, so any keystroke marks the form
            // dirty and enables OK. It stays set even if the text is typed back to its original
            // value.
            _settingsAreDirty = true;
            this.bnOk.Enabled = true;
        }

        private void tbLimit1Label_Leave(object sender, EventArgs e) {
        }


        /// <summary>
        /// bnOk has no designer DialogResult, so the dialog stays open unless this method sets one.
        /// It either sets None after a validation error or OK at the end.
        /// </summary>
        private void bnOk_Click(object sender, System.EventArgs e) {
            // When nothing was edited the dialog closes with OK without writing any setting.
            if (_settingsAreDirty) {
                // basic validation- limit/duration pairs must be different
                string err = "";
                // The comparison is ordinal and case-sensitive, so "Hours" and "hours" pass as
                // different names. Only the first failing pair is reported; a duration clash shows
                // up only once the limit names differ.
                if (tbLimit1Label.Text == tbLimit2Label.Text) {
                    err = "Limit 1 and 2 must have different names";
                }
                else if (tbDuration1Label.Text == tbDuration2Label.Text) {
                    err = "Duration 1 and 2 must have different names";
                }
                // err stays empty when both pairs differ. For example, Limit 1 and Limit 2 both
                // set to "Hours" fills err with the limit message, and the duration pair is not
                // checked.
                if (err != "") {
                    System.Windows.Forms.MessageBox.Show(err, "Validation Error");
                    // Setting None keeps the modal dialog open with the user's edits intact, and
                    // the early return skips every SetSetting call. This lets the user correct the
                    // clash and press OK again.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Every write passes false as the third argument. The settings object is fetched
                // again here rather than kept from Load.
                var lcs = GlobalSettings.Instance.LifeCheckSettings;
                // Every label is written, including unchanged ones, so any single edit rewrites
                // all eleven settings.
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.PrimaryContainerName, tbPrimaryContainerName.Text, false);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, tbLimit1Label.Text, false);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, tbLimit2Label.Text, false);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, tbDuration1Label.Text, false);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, tbDuration2Label.Text, false);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute1, tbAttribute1.Text, false);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute2, tbAttribute2.Text, false);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute3, tbAttribute3.Text, false);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute4, tbAttribute4.Text, false);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute5, tbAttribute5.Text, false);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute6, tbAttribute6.Text, false);
  
                // Declining the restart leaves the new labels saved while the running session
                // keeps the old wording.
                System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show(
                    "LifeCheck needs to be restarted to pick up changes to terminology settings. Would you like to do this now?", "Restart",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);
                // A No answer falls through to the OK result below, so the caller gets OK either
                // way.
                if (res == System.Windows.Forms.DialogResult.Yes) {
                    // Application.Restart shuts down and relaunches the process; the labels
                    // written above are what the new instance reads on load.
                    System.Windows.Forms.Application.Restart();
                }
            }
            // This line is reached both on the unchanged path and after the restart prompt is
            // answered No, so the caller cannot tell from the result whether anything was saved.
            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is only disposed when it was created. The base call then releases the
            // form's own controls.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTerminology));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.tbPrimaryContainerName = new System.Windows.Forms.TextBox();
            this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
            this.tbLimit2Label = new System.Windows.Forms.TextBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbLimit1Label = new System.Windows.Forms.TextBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbDuration2Label = new System.Windows.Forms.TextBox();
            this.tbDuration1Label = new System.Windows.Forms.TextBox();
            this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.tbAttribute3 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbAttribute1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbAttribute2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbAttribute4 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.gbContainerAttributes = new System.Windows.Forms.GroupBox();
            this.tbAttribute6 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbAttribute5 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.gbContainerAttributes.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbPrimaryContainerName
            // 
            this.tbPrimaryContainerName.Location = new System.Drawing.Point(23, 46);
            this.tbPrimaryContainerName.Name = "tbPrimaryContainerName";
            this.tbPrimaryContainerName.Size = new System.Drawing.Size(154, 20);
            this.tbPrimaryContainerName.TabIndex = 1;
            this.tbPrimaryContainerName.TextChanged += new System.EventHandler(this.TerminologyChanged);
            // 
            // ultraLabel34
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel34.Appearance = appearance1;
            this.ultraLabel34.AutoSize = true;
            this.ultraLabel34.Location = new System.Drawing.Point(23, 26);
            this.ultraLabel34.Name = "ultraLabel34";
            this.ultraLabel34.Size = new System.Drawing.Size(129, 14);
            this.ultraLabel34.TabIndex = 0;
            this.ultraLabel34.Text = "Primary Container Name";
            // 
            // tbLimit2Label
            // 
            this.tbLimit2Label.Location = new System.Drawing.Point(157, 52);
            this.tbLimit2Label.Name = "tbLimit2Label";
            this.tbLimit2Label.Size = new System.Drawing.Size(122, 20);
            this.tbLimit2Label.TabIndex = 3;
            this.tbLimit2Label.TextChanged += new System.EventHandler(this.TerminologyChanged);
            // 
            // ultraLabel2
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(157, 32);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(68, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Limit 2 Label";
            // 
            // tbLimit1Label
            // 
            this.tbLimit1Label.Location = new System.Drawing.Point(9, 52);
            this.tbLimit1Label.Name = "tbLimit1Label";
            this.tbLimit1Label.Size = new System.Drawing.Size(122, 20);
            this.tbLimit1Label.TabIndex = 1;
            this.tbLimit1Label.TextChanged += new System.EventHandler(this.TerminologyChanged);
            this.tbLimit1Label.Leave += new System.EventHandler(this.tbLimit1Label_Leave);
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 32);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(68, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Limit 1 Label";
            // 
            // tbDuration2Label
            // 
            this.tbDuration2Label.Location = new System.Drawing.Point(453, 52);
            this.tbDuration2Label.Name = "tbDuration2Label";
            this.tbDuration2Label.Size = new System.Drawing.Size(122, 20);
            this.tbDuration2Label.TabIndex = 7;
            this.tbDuration2Label.TextChanged += new System.EventHandler(this.TerminologyChanged);
            // 
            // tbDuration1Label
            // 
            this.tbDuration1Label.Location = new System.Drawing.Point(305, 52);
            this.tbDuration1Label.Name = "tbDuration1Label";
            this.tbDuration1Label.Size = new System.Drawing.Size(122, 20);
            this.tbDuration1Label.TabIndex = 5;
            this.tbDuration1Label.TextChanged += new System.EventHandler(this.TerminologyChanged);
            // 
            // ultraLabel36
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel36.Appearance = appearance4;
            this.ultraLabel36.AutoSize = true;
            this.ultraLabel36.Location = new System.Drawing.Point(453, 32);
            this.ultraLabel36.Name = "ultraLabel36";
            this.ultraLabel36.Size = new System.Drawing.Size(87, 14);
            this.ultraLabel36.TabIndex = 6;
            this.ultraLabel36.Text = "Duration 2 Label";
            // 
            // ultraLabel17
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel17.Appearance = appearance5;
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Location = new System.Drawing.Point(305, 32);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(87, 14);
            this.ultraLabel17.TabIndex = 4;
            this.ultraLabel17.Text = "Duration 1 Label";
            // 
            // tbAttribute3
            // 
            this.tbAttribute3.Location = new System.Drawing.Point(305, 50);
            this.tbAttribute3.Name = "tbAttribute3";
            this.tbAttribute3.Size = new System.Drawing.Size(122, 20);
            this.tbAttribute3.TabIndex = 5;
            this.tbAttribute3.TextChanged += new System.EventHandler(this.TerminologyChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(7, 34);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(55, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Attribute 1";
            // 
            // tbAttribute1
            // 
            this.tbAttribute1.Location = new System.Drawing.Point(9, 50);
            this.tbAttribute1.Name = "tbAttribute1";
            this.tbAttribute1.Size = new System.Drawing.Size(122, 20);
            this.tbAttribute1.TabIndex = 1;
            this.tbAttribute1.TextChanged += new System.EventHandler(this.TerminologyChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(154, 34);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(55, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Attribute 2";
            // 
            // tbAttribute2
            // 
            this.tbAttribute2.Location = new System.Drawing.Point(157, 50);
            this.tbAttribute2.Name = "tbAttribute2";
            this.tbAttribute2.Size = new System.Drawing.Size(122, 20);
            this.tbAttribute2.TabIndex = 3;
            this.tbAttribute2.TextChanged += new System.EventHandler(this.TerminologyChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(450, 34);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 13);
            this.label16.TabIndex = 6;
            this.label16.Text = "Attribute 4";
            // 
            // tbAttribute4
            // 
            this.tbAttribute4.Location = new System.Drawing.Point(453, 50);
            this.tbAttribute4.Name = "tbAttribute4";
            this.tbAttribute4.Size = new System.Drawing.Size(122, 20);
            this.tbAttribute4.TabIndex = 7;
            this.tbAttribute4.TextChanged += new System.EventHandler(this.TerminologyChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(302, 34);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "Attribute 3";
            // 
            // gbContainerAttributes
            // 
            this.gbContainerAttributes.Controls.Add(this.tbAttribute6);
            this.gbContainerAttributes.Controls.Add(this.label2);
            this.gbContainerAttributes.Controls.Add(this.tbAttribute5);
            this.gbContainerAttributes.Controls.Add(this.label1);
            this.gbContainerAttributes.Controls.Add(this.tbAttribute4);
            this.gbContainerAttributes.Controls.Add(this.tbAttribute3);
            this.gbContainerAttributes.Controls.Add(this.label15);
            this.gbContainerAttributes.Controls.Add(this.label18);
            this.gbContainerAttributes.Controls.Add(this.label16);
            this.gbContainerAttributes.Controls.Add(this.tbAttribute1);
            this.gbContainerAttributes.Controls.Add(this.tbAttribute2);
            this.gbContainerAttributes.Controls.Add(this.label17);
            this.gbContainerAttributes.Location = new System.Drawing.Point(13, 204);
            this.gbContainerAttributes.Name = "gbContainerAttributes";
            this.gbContainerAttributes.Size = new System.Drawing.Size(592, 140);
            this.gbContainerAttributes.TabIndex = 3;
            this.gbContainerAttributes.TabStop = false;
            this.gbContainerAttributes.Text = "Container Attribute Labels";
            // 
            // tbAttribute6
            // 
            this.tbAttribute6.Location = new System.Drawing.Point(157, 106);
            this.tbAttribute6.Name = "tbAttribute6";
            this.tbAttribute6.Size = new System.Drawing.Size(122, 20);
            this.tbAttribute6.TabIndex = 11;
            this.tbAttribute6.TextChanged += new System.EventHandler(this.TerminologyChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(155, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Attribute 6";
            // 
            // tbAttribute5
            // 
            this.tbAttribute5.Location = new System.Drawing.Point(9, 106);
            this.tbAttribute5.Name = "tbAttribute5";
            this.tbAttribute5.Size = new System.Drawing.Size(122, 20);
            this.tbAttribute5.TabIndex = 9;
            this.tbAttribute5.TextChanged += new System.EventHandler(this.TerminologyChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(7, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Attribute 5";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.tbDuration1Label);
            this.groupBox1.Controls.Add(this.ultraLabel17);
            this.groupBox1.Controls.Add(this.tbLimit2Label);
            this.groupBox1.Controls.Add(this.ultraLabel36);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.tbDuration2Label);
            this.groupBox1.Controls.Add(this.tbLimit1Label);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Location = new System.Drawing.Point(13, 90);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(592, 96);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lifing Attributes";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance6;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(530, 389);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 6;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.Image = ((object)(resources.GetObject("appearance7.Image")));
            this.bnOk.Appearance = appearance7;
            this.bnOk.Enabled = false;
            this.bnOk.Location = new System.Drawing.Point(434, 389);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 5;
            this.bnOk.Text = "&OK";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // ultraLabel3
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance8;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(13, 360);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(452, 14);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "*Changing these settings may require LifeCheck to be restarted before they are p" +
    "icked up";
            // 
            // FormTerminology
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 429);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbContainerAttributes);
            this.Controls.Add(this.tbPrimaryContainerName);
            this.Controls.Add(this.ultraLabel34);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormTerminology";
            this.Text = "LifeCheck System Terminology";
            this.Load += new System.EventHandler(this.FormTerminology_Load);
            this.gbContainerAttributes.ResumeLayout(false);
            this.gbContainerAttributes.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The designer fields below are created, positioned and event-wired in
        /// InitializeComponent. The tb text boxes are the controls that Load and bnOk_Click read
        /// and write.
        /// </summary>
        private System.Windows.Forms.TextBox tbPrimaryContainerName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel34;
        private System.Windows.Forms.TextBox tbLimit2Label;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.TextBox tbLimit1Label;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.TextBox tbDuration2Label;
        private System.Windows.Forms.TextBox tbDuration1Label;
        private Infragistics.Win.Misc.UltraLabel ultraLabel36;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private System.Windows.Forms.TextBox tbAttribute3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbAttribute1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbAttribute2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbAttribute4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox gbContainerAttributes;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbAttribute5;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// CausesValidation is false and DialogResult is Cancel, so this button closes the dialog
        /// without running bnOk_Click and without saving edits.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton bnCancel;
        /// <summary>
        /// Starts with Enabled false; TerminologyChanged turns it on after the first text change,
        /// including changes made by Load.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton bnOk;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.TextBox tbAttribute6;
        private System.Windows.Forms.Label label2;
    }
}
