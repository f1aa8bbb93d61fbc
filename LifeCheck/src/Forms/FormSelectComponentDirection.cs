/*
 * Dialog that asks the user to set a direction for the component passed to the constructor. On
 * load it fills the combo box with the direction entries and preselects the component's current
 * direction. The OK button is enabled only while the selected value is nonzero. The caller reads
 * Direction after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck.Forms

{
	/// <summary>
	/// Summary description for FormSelectComponentDirection.
	/// </summary>
	public class FormSelectComponentDirection : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton bnCancel;
		private Infragistics.Win.Misc.UltraButton bnOk;
		private System.Windows.Forms.Label lblComponent;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDirection;

		// The selected component
		public Component Component { get; set; }
        // The direction set by the combo box
        public Component.Direction Direction
		{
			// Casts the value of the selected combo item, which is the enum member added alongside
			// its display text.
			get { return (Component.Direction)comboDirection.Value; }
		}
		
        public FormSelectComponentDirection(Component component)
        {
            // Required for Windows Form Designer support.
            InitializeComponent();

            // Get the component
            Component = component;
        }

        private void FormSelectComponentDirection_Load(System.Object sender, System.EventArgs e)
        {
            lblComponent.Text = "Please set a Direction for the Component\n\n  '" + Component.PartNumber + " [" + Component.LifeCode + "]'";

            // Add Directions to the Selection Combo
            if (Component.CurrentDirection == Component.Direction.Unknown)
            {
                // Unknown is offered only when it is already the current direction, so the
                // preselection below still finds a matching item.
                comboDirection.Items.Add(Component.Direction.Unknown, CALDARIO.LifeCheck.Component.Directions[(int)Component.Direction.Unknown]);
            }

			comboDirection.Items.Add(Component.Direction.Port, CALDARIO.LifeCheck.Component.Directions[(int)Component.Direction.Port]);
			comboDirection.Items.Add(Component.Direction.Starboard, CALDARIO.LifeCheck.Component.Directions[(int)Component.Direction.Starboard]);

            // Matches by display text, so the Directions entry indexed by the enum's integer value
            // must equal the text added above.
            comboDirection.SelectedIndex = comboDirection.FindStringExact(CALDARIO.LifeCheck.Component.Directions[(int)Component.CurrentDirection]);
		}

        private void comboDirection_SelectionChanged(object sender, System.EventArgs e)
        {
            // A selected value whose integer is 0 keeps OK disabled, so the user must choose
            // another entry or cancel.
            bnOk.Enabled = (int)comboDirection.Value != 0;
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.bnOk = new Infragistics.Win.Misc.UltraButton();
			this.lblComponent = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.comboDirection = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			((System.ComponentModel.ISupportInitialize)(this.comboDirection)).BeginInit();
			this.SuspendLayout();
			// 
			// bnCancel
			//       
			this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
			this.bnCancel.Appearance = appearance1;
			this.bnCancel.CausesValidation = false;
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(199, 127);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 28);
			this.bnCancel.TabIndex = 68;
			this.bnCancel.Text = "&Cancel";
			// 
			// bnOk
			// 
			this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
			this.bnOk.Appearance = appearance2;
			this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnOk.Location = new System.Drawing.Point(118, 127);
			this.bnOk.Name = "bnOk";
			this.bnOk.Size = new System.Drawing.Size(75, 28);
			this.bnOk.TabIndex = 67;
			this.bnOk.Text = "&OK";
			// 
			// lblComponent
			// 
			this.lblComponent.BackColor = System.Drawing.Color.Transparent;
			this.lblComponent.Location = new System.Drawing.Point(13, 13);
			this.lblComponent.Name = "lblComponent";
			this.lblComponent.Size = new System.Drawing.Size(261, 60);
			this.lblComponent.TabIndex = 69;
			this.lblComponent.Text = "label1";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(12, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 13);
			this.label1.TabIndex = 71;
			this.label1.Text = "Direction:";
			// 
			// comboDirection
			// 
			this.comboDirection.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboDirection.Location = new System.Drawing.Point(102, 76);
			this.comboDirection.Name = "comboDirection";
			this.comboDirection.Size = new System.Drawing.Size(160, 21);
			this.comboDirection.TabIndex = 72;
			this.comboDirection.SelectionChanged += comboDirection_SelectionChanged;
			// 
			// FormSelectComponentDirection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(286, 167);
			this.Controls.Add(this.comboDirection);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblComponent);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.bnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSelectComponentDirection";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Component Direction";
			this.Load += FormSelectComponentDirection_Load;
			((System.ComponentModel.ISupportInitialize)(this.comboDirection)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

}
