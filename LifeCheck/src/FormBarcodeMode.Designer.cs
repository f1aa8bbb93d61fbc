namespace CALDARIO.LifeCheck
{
    partial class FormBarcodeMode
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBarcodeMode));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("MfrPartNumber");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("lifecode");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("batchnumber");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("issuenumber");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn5 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("PartClass");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn6 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("status");
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._subtitleLabel = new System.Windows.Forms.Label();
            this.bnClose = new Infragistics.Win.Misc.UltraButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lvComponents = new Infragistics.Win.UltraWinListView.UltraListView();
            this.lblAction = new Infragistics.Win.Misc.UltraLabel();
            this.panelLocation = new System.Windows.Forms.Panel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblNextAction = new Infragistics.Win.Misc.UltraLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.tbBarcodeData = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lvResults = new Infragistics.Win.UltraWinListView.UltraListView();
            this.label7 = new System.Windows.Forms.Label();
            this.comboActions = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.lvComponents)).BeginInit();
            this.panelLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboActions)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox.AutoSize = true;
            this.ultraPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox.BackColorInternal = System.Drawing.Color.Transparent;
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.BorderShadowDepth = ((byte)(0));
            this.ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox.Image = ((object)(resources.GetObject("ultraPictureBox.Image")));
            this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ultraPictureBox.Location = new System.Drawing.Point(218, 9);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(48, 48);
            this.ultraPictureBox.TabIndex = 1;
            this.ultraPictureBox.UseAppStyling = false;
            // 
            // _subtitleLabel
            // 
            this._subtitleLabel.BackColor = System.Drawing.Color.Transparent;
            this._subtitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._subtitleLabel.Location = new System.Drawing.Point(12, 19);
            this._subtitleLabel.Name = "_subtitleLabel";
            this._subtitleLabel.Size = new System.Drawing.Size(237, 26);
            this._subtitleLabel.TabIndex = 0;
            this._subtitleLabel.Text = "Bar Code Entry Mode";
            // 
            // bnClose
            // 
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnClose.Appearance = appearance1;
            this.bnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnClose.Location = new System.Drawing.Point(590, 587);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(90, 28);
            this.bnClose.TabIndex = 10;
            this.bnClose.Text = "&Close";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Selected Action :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 214);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Selected Components";
            // 
            // lvComponents
            // 
            this.lvComponents.ItemSettings.DefaultImage = global::CALDARIO.LifeCheck.Properties.Resources.component_16;
            this.lvComponents.Location = new System.Drawing.Point(13, 230);
            this.lvComponents.MainColumn.Text = "Part Number";
            this.lvComponents.MainColumn.VisiblePositionInDetailsView = 0;
            this.lvComponents.Name = "lvComponents";
            this.lvComponents.Size = new System.Drawing.Size(667, 154);
            ultraListViewSubItemColumn1.Key = "MfrPartNumber";
            ultraListViewSubItemColumn1.Text = "Mfr Part Number";
            ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 1;
            ultraListViewSubItemColumn2.Key = "lifecode";
            ultraListViewSubItemColumn2.Text = "Life Code";
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumn3.Key = "batchnumber";
            ultraListViewSubItemColumn3.Text = "Batch Number";
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 4;
            ultraListViewSubItemColumn4.Key = "issuenumber";
            ultraListViewSubItemColumn4.Text = "Issue Number";
            ultraListViewSubItemColumn4.VisiblePositionInDetailsView = 5;
            ultraListViewSubItemColumn5.Key = "PartClass";
            ultraListViewSubItemColumn5.Text = "Part Class";
            ultraListViewSubItemColumn5.VisiblePositionInDetailsView = 2;
            this.lvComponents.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4,
            ultraListViewSubItemColumn5});
            this.lvComponents.TabIndex = 8;
            this.lvComponents.Text = "lvComponents";
            this.lvComponents.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = true;
            this.lblAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAction.Location = new System.Drawing.Point(106, 81);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(160, 17);
            this.lblAction.TabIndex = 4;
            this.lblAction.Text = "<Please Scan an Action>";
            // 
            // panelLocation
            // 
            this.panelLocation.Controls.Add(this.lblLocation);
            this.panelLocation.Controls.Add(this.label4);
            this.panelLocation.Location = new System.Drawing.Point(12, 104);
            this.panelLocation.Name = "panelLocation";
            this.panelLocation.Size = new System.Drawing.Size(295, 31);
            this.panelLocation.TabIndex = 9;
            this.panelLocation.Visible = false;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.Location = new System.Drawing.Point(91, 9);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(78, 16);
            this.lblLocation.TabIndex = 1;
            this.lblLocation.Text = "<location>";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Target Location :";
            // 
            // lblNextAction
            // 
            this.lblNextAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNextAction.Location = new System.Drawing.Point(106, 147);
            this.lblNextAction.Name = "lblNextAction";
            this.lblNextAction.Size = new System.Drawing.Size(574, 64);
            this.lblNextAction.TabIndex = 6;
            this.lblNextAction.Text = "<Please Scan an Action>";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Next Action :";
            // 
            // tbBarcodeData
            // 
            this.tbBarcodeData.Location = new System.Drawing.Point(100, 390);
            this.tbBarcodeData.Name = "tbBarcodeData";
            this.tbBarcodeData.Size = new System.Drawing.Size(100, 20);
            this.tbBarcodeData.TabIndex = 0;
            this.tbBarcodeData.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbBarcodeData_KeyUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 411);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Results";
            // 
            // lvResults
            // 
            this.lvResults.ItemSettings.DefaultImage = global::CALDARIO.LifeCheck.Properties.Resources.component_16;
            this.lvResults.Location = new System.Drawing.Point(13, 427);
            this.lvResults.MainColumn.Key = "action";
            this.lvResults.MainColumn.Text = "Action";
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(667, 154);
            ultraListViewSubItemColumn6.Key = "status";
            ultraListViewSubItemColumn6.Text = "Status";
            ultraListViewSubItemColumn6.Width = 300;
            this.lvResults.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn6});
            this.lvResults.TabIndex = 12;
            this.lvResults.Text = "ultraListView1";
            this.lvResults.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(291, 83);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "or select";
            // 
            // comboActions
            // 
            this.comboActions.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboActions.Location = new System.Drawing.Point(357, 80);
            this.comboActions.Name = "comboActions";
            this.comboActions.Size = new System.Drawing.Size(251, 21);
            this.comboActions.TabIndex = 14;
            this.comboActions.SelectionChanged += new System.EventHandler(this.comboActions_SelectionChanged);
            // 
            // FormBarcodeMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 627);
            this.Controls.Add(this.ultraPictureBox);
            this.Controls.Add(this._subtitleLabel);
            this.Controls.Add(this.comboActions);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lvResults);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbBarcodeData);
            this.Controls.Add(this.lblNextAction);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panelLocation);
            this.Controls.Add(this.lblAction);
            this.Controls.Add(this.lvComponents);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormBarcodeMode";
            this.Text = "Barcode Entry Mode";
            this.Activated += new System.EventHandler(this.FormBarcodeMode_Activated);
            this.Load += new System.EventHandler(this.FormBarcodeMode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvComponents)).EndInit();
            this.panelLocation.ResumeLayout(false);
            this.panelLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboActions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
        protected System.Windows.Forms.Label _subtitleLabel;
        private Infragistics.Win.Misc.UltraButton bnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinListView.UltraListView lvComponents;
        private Infragistics.Win.Misc.UltraLabel lblAction;
        private System.Windows.Forms.Panel panelLocation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblLocation;
        private Infragistics.Win.Misc.UltraLabel lblNextAction;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbBarcodeData;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinListView.UltraListView lvResults;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboActions;
    }
}
