/*
 * Defines a check's name and up to six related checks, each picked from a drop-down list of all
 * checks. Load gives each combo its own copy of the list with a None entry at index 0 and fills
 * the controls from the check. The chained SelectedIndexChanged handlers keep a slot reset and
 * disabled while the slot before it is None. The OK handler rejects a name taken by another check
 * and any related check chosen twice. It then copies the name and selected Ids into Check and
 * calls Update for both new and existing checks.
 */
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck.Forms.Admin
{
    public class FormCheckName : ShadedForm
    {
        /// <summary>
        /// Holds the check being edited. The constructor replaces a null argument with a new
        /// CheckName, so Load and OK use it without a null test, and the caller reads the saved
        /// values here after OK.
        /// </summary>
        public CheckName Check;

        public FormCheckName(CheckName check)
        {
            InitializeComponent();

            if (check == null)
                Check = new CheckName();
            else
                this.Check = check;
        }

        /// <summary>
        /// The lists must be bound before any SelectedValue is set, because SelectedValue is
        /// matched against the bound Ids.
        /// </summary>
        private void FormCheckName_Load(object sender, EventArgs e)
        {
            var checkNames = CheckNameList.GetAll();

            // Index 0 is the None entry, which the cascade and IsUnique treat as no related check.
            checkNames.Insert(0, new CheckName(Constants.None));

            // Each combo needs its own list, because combos bound to one list share a currency
            // manager and picking in one would move them all. The copies keep the order of
            // checkNames, which IsUnique relies on.
            var checkNames2 = new CheckNameList();
            checkNames2.AddRange(checkNames);

            var checkNames3 = new CheckNameList();
            checkNames3.AddRange(checkNames);

            var checkNames4 = new CheckNameList();
            checkNames4.AddRange(checkNames);

            var checkNames5 = new CheckNameList();
            checkNames5.AddRange(checkNames);

            var checkNames6 = new CheckNameList();
            checkNames6.AddRange(checkNames);

            // Binding combo1 raises its SelectedIndexChanged while combo2 has no source yet, hence
            // the null guard in that handler.
            this.comboRelatedCheck1.DataSource = checkNames;

            this.comboRelatedCheck2.DataSource = checkNames2;

            this.comboRelatedCheck3.DataSource = checkNames3;

            this.comboRelatedCheck4.DataSource = checkNames4;

            this.comboRelatedCheck5.DataSource = checkNames5;

            this.comboRelatedCheck6.DataSource = checkNames6;

            // An Id of 0 marks a new check.
            if (Check.Id == 0) 
                comboRelatedCheck1.SelectedIndex = 0;
            else
            {
                // Setting the text raises tbName_TextChanged, which enables combo1 and OK before
                // the related values are selected.
                this.tbName.Text = Check.Name;

                // Matches on Id, since ValueMember is "Id".
                this.comboRelatedCheck1.SelectedValue = Check.SubCheck1Id; ;

                // Slots are set in order from 1 to 6, so each handler enables the next slot before
                // that slot receives its stored value.
                this.comboRelatedCheck2.SelectedValue = Check.SubCheck2Id;

                this.comboRelatedCheck3.SelectedValue = Check.SubCheck3Id;

                this.comboRelatedCheck4.SelectedValue = Check.SubCheck4Id;

                this.comboRelatedCheck5.SelectedValue = Check.SubCheck5Id;

                this.comboRelatedCheck6.SelectedValue = Check.SubCheck6Id;

                // The service check keeps its name; only its related checks can be changed.
                if (Check.Name == CheckName.ServiceCheck)
                {
                    this.tbName.Enabled = false;
                }
            }
        }

        /// <summary>
        /// For example, picking None in combo1 while slots 2 and 3 hold checks sets combo2 to None,
        /// whose handler then sets combo3 to None and disables it.
        /// </summary>
        private void comboRelatedCheck1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the events raised while the lists are still being bound in Load.
            if (comboRelatedCheck2.DataSource == null)
                return;

            if (comboRelatedCheck1.SelectedIndex == 0)
            {
                // Resetting combo2 raises its own handler, so clearing one slot clears and
                // disables every later slot. Related checks therefore fill in order with no gaps.
                comboRelatedCheck2.SelectedIndex = 0;

                comboRelatedCheck2.Enabled = false;
            }
            else
                comboRelatedCheck2.Enabled = true;
        }

        private void comboRelatedCheck2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboRelatedCheck3.DataSource == null)
                return;

            if (comboRelatedCheck2.SelectedIndex == 0)
            {
                comboRelatedCheck3.SelectedIndex = 0;

                comboRelatedCheck3.Enabled = false;
            }
            else
                comboRelatedCheck3.Enabled = true;
        }

        private void comboRelatedCheck3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboRelatedCheck4.DataSource == null)
                return;

            if (comboRelatedCheck3.SelectedIndex == 0)
            {
                comboRelatedCheck4.SelectedIndex = 0;

                comboRelatedCheck4.Enabled = false;
            }
            else
                comboRelatedCheck4.Enabled = true;
        }

        private void comboRelatedCheck4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboRelatedCheck5.DataSource == null)
                return;

            if (comboRelatedCheck4.SelectedIndex == 0)
            {
                comboRelatedCheck5.SelectedIndex = 0;

                comboRelatedCheck5.Enabled = false;
            }
            else
                comboRelatedCheck5.Enabled = true;
        }

        private void comboRelatedCheck5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboRelatedCheck6.DataSource == null)
                return;

            if (comboRelatedCheck5.SelectedIndex == 0)
            {
                comboRelatedCheck6.SelectedIndex = 0;

                comboRelatedCheck6.Enabled = false;
            }
            else
                comboRelatedCheck6.Enabled = true;
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // The related checks stay unavailable until a name is entered.
            this.bnOK.Enabled = this.comboRelatedCheck1.Enabled = (tbName.Text != "");
        }

        /// <summary>
        /// Both uniqueness tests run before Check is changed, so a rejected click leaves the check
        /// untouched, and setting DialogResult to None keeps the dialog open.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            // A new check has Id 0, so a match with any other Id is rejected as a duplicate.
            var foundCheck = CheckName.Find(tbName.Text);

            // A name match is allowed only when it is the check being edited.
            if (foundCheck != null && Check.Id != foundCheck.Id)
            {
                MessageBox.Show("The name specified for this Check matches that of an existing Check.  Check names must be unique", "Duplicate Check");

                this.DialogResult = DialogResult.None;

                return;
            }

            // Example: combo1 and combo4 both at index 3 fail, while several combos left on None
            // pass, since index 0 is exempt.
            if (IsUnique(comboRelatedCheck1) == false ||
                IsUnique(comboRelatedCheck2) == false ||
                IsUnique(comboRelatedCheck3) == false ||
                IsUnique(comboRelatedCheck4) == false ||
                IsUnique(comboRelatedCheck5) == false ||
                IsUnique(comboRelatedCheck6) == false)
            {
                MessageBox.Show("Related checks must not be duplicated", "Duplicate Related Check");

                this.DialogResult = DialogResult.None;

                return;
            }

            // A slot left on None stores the None entry's Id in its SubCheck field.
            Check.Name = tbName.Text;

            // SelectedValue is the chosen check's Id.
            Check.SubCheck1Id = (int)this.comboRelatedCheck1.SelectedValue;

            Check.SubCheck2Id = (int)this.comboRelatedCheck2.SelectedValue;

            Check.SubCheck3Id = (int)this.comboRelatedCheck3.SelectedValue;

            Check.SubCheck4Id = (int)this.comboRelatedCheck4.SelectedValue;

            Check.SubCheck5Id = (int)this.comboRelatedCheck5.SelectedValue;

            Check.SubCheck6Id = (int)this.comboRelatedCheck6.SelectedValue;

            // Update is called whether the check is new or existing, and Check keeps the saved
            // values for the caller.
            Check.Update();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Compares positions rather than values, which holds only because every combo lists the
        /// same items in the same order. Index 0 is the None entry and may repeat freely. Only
        /// combos placed directly on the form are checked.
        /// </summary>
        private bool IsUnique(ComboBox checkCombo)
        {
            if (checkCombo.SelectedIndex == 0)
                return true;

            // Every other ComboBox on the form is compared, disabled ones included, and the first
            // shared index returns false.
            foreach (var control in this.Controls)
            {
                if (control is ComboBox)
                {
                    var combo = (ComboBox)control;

                    // The combo under test is identified by name so that it is not compared with
                    // itself.
                    if (combo != null && combo.Name != checkCombo.Name)
                        if (combo.SelectedIndex == checkCombo.SelectedIndex)
                            return false;
                }
            }

            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer starts OK and all six combos disabled, and tbName_TextChanged and the
        /// chained handlers enable them as slots are filled. combo6 gets no SelectedIndexChanged
        /// handler, and no later slot depends on it.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCheckName));
            this.bnCancel = new UltraButton();
            this.bnOK = new UltraButton();
            this.tbName = new TextBox();
            this.lblName = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.comboRelatedCheck1 = new ComboBox();
            this.comboRelatedCheck2 = new ComboBox();
            this.comboRelatedCheck3 = new ComboBox();
            this.comboRelatedCheck4 = new ComboBox();
            this.label5 = new Label();
            this.comboRelatedCheck5 = new ComboBox();
            this.label6 = new Label();
            this.comboRelatedCheck6 = new ComboBox();
            this.label7 = new Label();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance1.Image = Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(255, 478);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new Size(75, 28);
            this.bnCancel.TabIndex = 19;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance8.Image = resources.GetObject("appearance8.Image");
            this.bnOK.Appearance = appearance8;
            this.bnOK.Enabled = false;
            this.bnOK.Location = new Point(159, 478);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new Size(90, 28);
            this.bnOK.TabIndex = 18;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new EventHandler(this.bnOK_Click);
            // 
            // tbName
            // 
            this.tbName.Location = new Point(12, 37);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(318, 20);
            this.tbName.TabIndex = 21;
            this.tbName.TextChanged += new EventHandler(this.tbName_TextChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Location = new Point(9, 21);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(69, 13);
            this.lblName.TabIndex = 20;
            this.lblName.Text = "Check Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(9, 148);
            this.label1.Name = "label1";
            this.label1.Size = new Size(87, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Related Check 1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(9, 260);
            this.label2.Name = "label2";
            this.label2.Size = new Size(87, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Related Check 3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(9, 204);
            this.label3.Name = "label3";
            this.label3.Size = new Size(87, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Related Check 2";
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(12, 78);
            this.label4.Name = "label4";
            this.label4.Size = new Size(322, 63);
            this.label4.TabIndex = 25;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // comboRelatedCheck1
            // 
            this.comboRelatedCheck1.DisplayMember = "Name";
            this.comboRelatedCheck1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboRelatedCheck1.Enabled = false;
            this.comboRelatedCheck1.FormattingEnabled = true;
            this.comboRelatedCheck1.Location = new Point(12, 164);
            this.comboRelatedCheck1.Name = "comboRelatedCheck1";
            this.comboRelatedCheck1.Size = new Size(318, 21);
            this.comboRelatedCheck1.TabIndex = 26;
            this.comboRelatedCheck1.ValueMember = "Id";
            this.comboRelatedCheck1.SelectedIndexChanged += new EventHandler(this.comboRelatedCheck1_SelectedIndexChanged);
            // 
            // comboRelatedCheck2
            // 
            this.comboRelatedCheck2.DisplayMember = "Name";
            this.comboRelatedCheck2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboRelatedCheck2.Enabled = false;
            this.comboRelatedCheck2.FormattingEnabled = true;
            this.comboRelatedCheck2.Location = new Point(12, 220);
            this.comboRelatedCheck2.Name = "comboRelatedCheck2";
            this.comboRelatedCheck2.Size = new Size(318, 21);
            this.comboRelatedCheck2.TabIndex = 27;
            this.comboRelatedCheck2.ValueMember = "Id";
            this.comboRelatedCheck2.SelectedIndexChanged += new EventHandler(this.comboRelatedCheck2_SelectedIndexChanged);
            // 
            // comboRelatedCheck3
            // 
            this.comboRelatedCheck3.DisplayMember = "Name";
            this.comboRelatedCheck3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboRelatedCheck3.Enabled = false;
            this.comboRelatedCheck3.FormattingEnabled = true;
            this.comboRelatedCheck3.Location = new Point(12, 277);
            this.comboRelatedCheck3.Name = "comboRelatedCheck3";
            this.comboRelatedCheck3.Size = new Size(318, 21);
            this.comboRelatedCheck3.TabIndex = 28;
            this.comboRelatedCheck3.ValueMember = "Id";
            this.comboRelatedCheck3.SelectedIndexChanged += new EventHandler(this.comboRelatedCheck3_SelectedIndexChanged);
            // 
            // comboRelatedCheck4
            // 
            this.comboRelatedCheck4.DisplayMember = "Name";
            this.comboRelatedCheck4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboRelatedCheck4.Enabled = false;
            this.comboRelatedCheck4.FormattingEnabled = true;
            this.comboRelatedCheck4.Location = new Point(12, 332);
            this.comboRelatedCheck4.Name = "comboRelatedCheck4";
            this.comboRelatedCheck4.Size = new Size(318, 21);
            this.comboRelatedCheck4.TabIndex = 30;
            this.comboRelatedCheck4.ValueMember = "Id";
            this.comboRelatedCheck4.SelectedIndexChanged += new EventHandler(this.comboRelatedCheck4_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(9, 315);
            this.label5.Name = "label5";
            this.label5.Size = new Size(87, 13);
            this.label5.TabIndex = 29;
            this.label5.Text = "Related Check 4";
            // 
            // comboRelatedCheck5
            // 
            this.comboRelatedCheck5.DisplayMember = "Name";
            this.comboRelatedCheck5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboRelatedCheck5.Enabled = false;
            this.comboRelatedCheck5.FormattingEnabled = true;
            this.comboRelatedCheck5.Location = new Point(12, 390);
            this.comboRelatedCheck5.Name = "comboRelatedCheck5";
            this.comboRelatedCheck5.Size = new Size(318, 21);
            this.comboRelatedCheck5.TabIndex = 32;
            this.comboRelatedCheck5.ValueMember = "Id";
            this.comboRelatedCheck5.SelectedIndexChanged += new EventHandler(this.comboRelatedCheck5_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Location = new Point(9, 373);
            this.label6.Name = "label6";
            this.label6.Size = new Size(87, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "Related Check 5";
            // 
            // comboRelatedCheck6
            // 
            this.comboRelatedCheck6.DisplayMember = "Name";
            this.comboRelatedCheck6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboRelatedCheck6.Enabled = false;
            this.comboRelatedCheck6.FormattingEnabled = true;
            this.comboRelatedCheck6.Location = new Point(15, 451);
            this.comboRelatedCheck6.Name = "comboRelatedCheck6";
            this.comboRelatedCheck6.Size = new Size(318, 21);
            this.comboRelatedCheck6.TabIndex = 34;
            this.comboRelatedCheck6.ValueMember = "Id";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Location = new Point(12, 434);
            this.label7.Name = "label7";
            this.label7.Size = new Size(87, 13);
            this.label7.TabIndex = 33;
            this.label7.Text = "Related Check 6";
            // 
            // FormCheckName
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(342, 518);
            this.Controls.Add(this.comboRelatedCheck6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboRelatedCheck5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboRelatedCheck4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboRelatedCheck3);
            this.Controls.Add(this.comboRelatedCheck2);
            this.Controls.Add(this.comboRelatedCheck1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormCheckName";
            this.Text = "Define Check";
            this.Load += new EventHandler(this.FormCheckName_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private UltraButton bnCancel;
        private UltraButton bnOK;
        private TextBox tbName;
        private Label lblName;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox comboRelatedCheck1;
        private ComboBox comboRelatedCheck2;
        private ComboBox comboRelatedCheck3;
        private ComboBox comboRelatedCheck4;
        private Label label5;
        private ComboBox comboRelatedCheck5;
        private Label label6;
        private ComboBox comboRelatedCheck6;
        private Label label7;
    }
}
