/*
 * Edits or creates an allocation status through a name box and a colour picker. The constructor
 * stores the status to edit, or null for a new one, and loads every existing status once. Load
 * copies the status into the controls. The OK handler checks the name against the loaded list,
 * then writes the status back with Update or Add. A caller reads the result from Status after the
 * dialog returns OK.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck.Forms.Admin
{
    public class FormAllocationStatus : ShadedForm
    {
        /// <summary>
        /// Filled once in the constructor, so statuses saved elsewhere while the dialog is open are
        /// not seen by the duplicate check.
        /// </summary>
        private AllocationStatuses _statuses;

        public FormAllocationStatus(AllocationStatus status)
        {
            InitializeComponent();
            this.Status = status;
            _statuses = AllocationStatuses.GetAll();
        }

        /// <summary>
        /// A null status means the dialog adds a new one; otherwise it edits the one passed in.
        /// </summary>
        private bool _editing => Status != null;

        public AllocationStatus Status { get; set; }

        private void FormAllocationStatus_Load(object sender, EventArgs e)
        {
            if (_editing)
            {
                this.tbName.Text = Status.Name;

                ucpStatusColour.ColorHtml = Status.DisplayColor;
            }

            // The designer leaves OK enabled, so this sets its first state: off for a new status,
            // whose name starts empty, and on when editing a status that has a name.
            bnOK.Enabled = tbName.Text != "";
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            bnOK.Enabled = tbName.Text != "";
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            // The lookup uses the list loaded when the dialog opened.
            var status = _statuses.Find(tbName.Text);

            if (status != null)
            {
                // A name match is allowed only when it is the record being edited.
                if (!_editing || (status.Id != Status.Id))
                {
                    MessageBox.Show("This name duplicates an existing status.  Status names must be unique", "Duplicate");

                    // The dialog stays open for correction.
                    this.DialogResult = DialogResult.None;

                    return;
                }
            }

            if (_editing)
            {
                Status.Name = tbName.Text;

                Status.DisplayColor = ucpStatusColour.ColorHtml;

                Status.Update();
            }
            else
            {
                // The caller reads the created status back through Status after the dialog closes.
                Status = new AllocationStatus(tbName.Text) { DisplayColor = ucpStatusColour.ColorHtml };

                Status.Add();
            }
            // OK has no DialogResult of its own in the designer, so this assignment is what closes
            // the dialog after a save.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.bnCancel = new UltraButton();
            this.bnOK = new UltraButton();
            this.label3 = new Label();
            this.tbName = new TextBox();
            this.ucpStatusColour = new UltraColorPicker();
            this.ultraLabel79 = new UltraLabel();
            ((ISupportInitialize)(this.ucpStatusColour)).BeginInit();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance1.Image = Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(257, 140);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new Size(75, 28);
            this.bnCancel.TabIndex = 73;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance2.Image = Resources.add16;
            this.bnOK.Appearance = appearance2;
            this.bnOK.Location = new Point(161, 140);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new Size(90, 28);
            this.bnOK.TabIndex = 72;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new EventHandler(this.bnOK_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(15, 23);
            this.label3.Name = "label3";
            this.label3.Size = new Size(35, 13);
            this.label3.TabIndex = 71;
            this.label3.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Location = new Point(15, 39);
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(317, 20);
            this.tbName.TabIndex = 70;
            this.tbName.TextChanged += new EventHandler(this.tbName_TextChanged);
            // 
            // ucpStatusColour
            // 
            this.ucpStatusColour.Location = new Point(15, 92);
            this.ucpStatusColour.Name = "ucpStatusColour";
            this.ucpStatusColour.Size = new Size(144, 21);
            this.ucpStatusColour.TabIndex = 75;
            this.ucpStatusColour.Text = "Control";
            // 
            // ultraLabel79
            // 
            appearance3.BackColor = Color.Transparent;
            this.ultraLabel79.Appearance = appearance3;
            this.ultraLabel79.AutoSize = true;
            this.ultraLabel79.Location = new Point(15, 72);
            this.ultraLabel79.Name = "ultraLabel79";
            this.ultraLabel79.Size = new Size(77, 14);
            this.ultraLabel79.TabIndex = 74;
            this.ultraLabel79.Text = "Colour Coding";
            // 
            // FormAllocationStatus
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(344, 180);
            this.Controls.Add(this.ucpStatusColour);
            this.Controls.Add(this.ultraLabel79);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbName);
            this.Name = "FormAllocationStatus";
            this.Text = "Allocation Status";
            this.Load += new EventHandler(this.FormAllocationStatus_Load);
            ((ISupportInitialize)(this.ucpStatusColour)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private UltraButton bnCancel;
        private UltraButton bnOK;
        private Label label3;
        private TextBox tbName;
        private UltraColorPicker ucpStatusColour;
        private UltraLabel ultraLabel79;
    }
}
