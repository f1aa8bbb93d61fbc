namespace CALDARIO.LifeCheck
{
    partial class FormSelectAssemblyComponents
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartNumber");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Create");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PartNumber");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Cost");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Create");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.gridComponents = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsSubComponents = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.tbManufacturerNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelExistingAssembly = new System.Windows.Forms.Panel();
            this.comboTemplateLifeCode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rdUseChassisTemplate = new System.Windows.Forms.RadioButton();
            this.rdUseExistingAssembly = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.panelUseChassisTemplate = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.comboChassisTemplate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.gridComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSubComponents)).BeginInit();
            this.panelExistingAssembly.SuspendLayout();
            this.panelUseChassisTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassisTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance23;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(714, 471);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 21;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance24.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnOk.Appearance = appearance24;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(633, 471);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 28);
            this.bnOk.TabIndex = 20;
            this.bnOk.Text = "&Add";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // gridComponents
            // 
            this.gridComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridComponents.DataSource = this.dsSubComponents;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridComponents.DisplayLayout.Appearance = appearance25;
            this.gridComponents.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn12.Header.Caption = "Part Number";
            ultraGridColumn12.Header.VisiblePosition = 1;
            ultraGridColumn13.Header.VisiblePosition = 2;
            ultraGridColumn13.Width = 277;
            ultraGridColumn14.Header.VisiblePosition = 3;
            ultraGridColumn1.Header.Caption = "Create ?";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn1});
            this.gridComponents.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gridComponents.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridComponents.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance21.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.gridComponents.DisplayLayout.GroupByBox.Appearance = appearance21;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridComponents.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.gridComponents.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridComponents.DisplayLayout.GroupByBox.Hidden = true;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridComponents.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.gridComponents.DisplayLayout.MaxColScrollRegions = 1;
            this.gridComponents.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridComponents.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance22.BackColor = System.Drawing.SystemColors.Highlight;
            appearance22.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridComponents.DisplayLayout.Override.ActiveRowAppearance = appearance22;
            this.gridComponents.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.gridComponents.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridComponents.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridComponents.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridComponents.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridComponents.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridComponents.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            this.gridComponents.DisplayLayout.Override.CardAreaAppearance = appearance15;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridComponents.DisplayLayout.Override.CellAppearance = appearance19;
            this.gridComponents.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridComponents.DisplayLayout.Override.CellPadding = 0;
            appearance28.BackColor = System.Drawing.SystemColors.Control;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.gridComponents.DisplayLayout.Override.GroupByRowAppearance = appearance28;
            appearance34.TextHAlignAsString = "Left";
            this.gridComponents.DisplayLayout.Override.HeaderAppearance = appearance34;
            this.gridComponents.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.gridComponents.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.gridComponents.DisplayLayout.Override.RowAppearance = appearance10;
            this.gridComponents.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridComponents.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridComponents.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridComponents.DisplayLayout.Override.TemplateAddRowAppearance = appearance35;
            this.gridComponents.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridComponents.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridComponents.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridComponents.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridComponents.Location = new System.Drawing.Point(16, 200);
            this.gridComponents.Name = "gridComponents";
            this.gridComponents.Size = new System.Drawing.Size(778, 265);
            this.gridComponents.TabIndex = 25;
            this.gridComponents.Text = "ultraGrid1";
            this.gridComponents.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridComponents_InitializeRow);
            // 
            // dsSubComponents
            // 
            ultraDataColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn2.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn3.DefaultValue = "0";
            ultraDataColumn3.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn4.DataType = typeof(bool);
            ultraDataColumn4.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
            this.dsSubComponents.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 172);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Components within Assembly";
            // 
            // tbManufacturerNumber
            // 
            this.tbManufacturerNumber.Location = new System.Drawing.Point(408, 21);
            this.tbManufacturerNumber.Name = "tbManufacturerNumber";
            this.tbManufacturerNumber.ReadOnly = true;
            this.tbManufacturerNumber.Size = new System.Drawing.Size(187, 20);
            this.tbManufacturerNumber.TabIndex = 30;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(309, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Manufacturer No :";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(92, 47);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ReadOnly = true;
            this.tbDescription.Size = new System.Drawing.Size(681, 20);
            this.tbDescription.TabIndex = 32;
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new System.Drawing.Point(92, 21);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.ReadOnly = true;
            this.tbPartNumber.Size = new System.Drawing.Size(187, 20);
            this.tbPartNumber.TabIndex = 28;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Description :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(12, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Part No :";
            // 
            // panelExistingAssembly
            // 
            this.panelExistingAssembly.Controls.Add(this.comboTemplateLifeCode);
            this.panelExistingAssembly.Controls.Add(this.label5);
            this.panelExistingAssembly.Location = new System.Drawing.Point(53, 127);
            this.panelExistingAssembly.Name = "panelExistingAssembly";
            this.panelExistingAssembly.Size = new System.Drawing.Size(349, 29);
            this.panelExistingAssembly.TabIndex = 36;
            this.panelExistingAssembly.Visible = false;
            // 
            // comboTemplateLifeCode
            // 
            this.comboTemplateLifeCode.DisplayMember = "LifeCode";
            this.comboTemplateLifeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTemplateLifeCode.FormattingEnabled = true;
            this.comboTemplateLifeCode.Location = new System.Drawing.Point(155, 5);
            this.comboTemplateLifeCode.Name = "comboTemplateLifeCode";
            this.comboTemplateLifeCode.Size = new System.Drawing.Size(191, 21);
            this.comboTemplateLifeCode.TabIndex = 36;
            this.comboTemplateLifeCode.ValueMember = "ID";
            this.comboTemplateLifeCode.SelectedIndexChanged += new System.EventHandler(this.comboTemplateLifeCode_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(-1, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "Template Assembly Life Code :";
            // 
            // rdUseChassisTemplate
            // 
            this.rdUseChassisTemplate.AutoSize = true;
            this.rdUseChassisTemplate.Location = new System.Drawing.Point(28, 104);
            this.rdUseChassisTemplate.Name = "rdUseChassisTemplate";
            this.rdUseChassisTemplate.Size = new System.Drawing.Size(69, 17);
            this.rdUseChassisTemplate.TabIndex = 42;
            this.rdUseChassisTemplate.TabStop = true;
            this.rdUseChassisTemplate.Text = "Template";
            this.rdUseChassisTemplate.UseVisualStyleBackColor = true;
            this.rdUseChassisTemplate.CheckedChanged += new System.EventHandler(this.rdAssemblyComponents_CheckChanged);
            // 
            // rdUseExistingAssembly
            // 
            this.rdUseExistingAssembly.AutoSize = true;
            this.rdUseExistingAssembly.Location = new System.Drawing.Point(161, 104);
            this.rdUseExistingAssembly.Name = "rdUseExistingAssembly";
            this.rdUseExistingAssembly.Size = new System.Drawing.Size(108, 17);
            this.rdUseExistingAssembly.TabIndex = 43;
            this.rdUseExistingAssembly.TabStop = true;
            this.rdUseExistingAssembly.Text = "Existing Assembly";
            this.rdUseExistingAssembly.UseVisualStyleBackColor = true;
            this.rdUseExistingAssembly.CheckedChanged += new System.EventHandler(this.rdAssemblyComponents_CheckChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(14, 79);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(190, 13);
            this.label7.TabIndex = 45;
            this.label7.Text = "Assembly Sub-Components Defined By";
            // 
            // panelUseChassisTemplate
            // 
            this.panelUseChassisTemplate.Controls.Add(this.ultraLabel1);
            this.panelUseChassisTemplate.Controls.Add(this.comboChassisTemplate);
            this.panelUseChassisTemplate.Location = new System.Drawing.Point(53, 126);
            this.panelUseChassisTemplate.Name = "panelUseChassisTemplate";
            this.panelUseChassisTemplate.Size = new System.Drawing.Size(349, 30);
            this.panelUseChassisTemplate.TabIndex = 45;
            // 
            // ultraLabel1
            // 
            appearance6.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance6;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel1.TabIndex = 55;
            this.ultraLabel1.Text = "Template  :";
            // 
            // comboChassisTemplate
            // 
            this.comboChassisTemplate.DisplayMember = "Name";
            this.comboChassisTemplate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboChassisTemplate.LimitToList = true;
            this.comboChassisTemplate.Location = new System.Drawing.Point(67, 2);
            this.comboChassisTemplate.Name = "comboChassisTemplate";
            this.comboChassisTemplate.Size = new System.Drawing.Size(279, 21);
            this.comboChassisTemplate.TabIndex = 54;
            this.comboChassisTemplate.ValueMember = "ID";
            this.comboChassisTemplate.SelectionChanged += new System.EventHandler(this.comboChassisTemplate_SelectionChanged);
            // 
            // FormSelectAssemblyComponents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 511);
            this.Controls.Add(this.panelUseChassisTemplate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panelExistingAssembly);
            this.Controls.Add(this.rdUseExistingAssembly);
            this.Controls.Add(this.rdUseChassisTemplate);
            this.Controls.Add(this.tbManufacturerNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.tbPartNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gridComponents);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.MinimumSize = new System.Drawing.Size(820, 550);
            this.Name = "FormSelectAssemblyComponents";
            this.Text = "Select Assembly Components";
            this.Load += new System.EventHandler(this.FormSelectAssemblyComponents_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSubComponents)).EndInit();
            this.panelExistingAssembly.ResumeLayout(false);
            this.panelExistingAssembly.PerformLayout();
            this.panelUseChassisTemplate.ResumeLayout(false);
            this.panelUseChassisTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassisTemplate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridComponents;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource dsSubComponents;
        private System.Windows.Forms.TextBox tbManufacturerNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbPartNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelExistingAssembly;
        private System.Windows.Forms.ComboBox comboTemplateLifeCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rdUseChassisTemplate;
        private System.Windows.Forms.RadioButton rdUseExistingAssembly;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panelUseChassisTemplate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassisTemplate;
    }
}
