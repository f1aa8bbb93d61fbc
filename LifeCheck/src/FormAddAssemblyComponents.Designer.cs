namespace CALDARIO.LifeCheck
{
	partial class FormAddAssemblyComponents
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PartNumber");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LastLifeCode", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Life Code");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Create");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PartNumber");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(Constants.DescriptionColumn);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LastLifeCode");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Life Code");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Create");
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddAssemblyComponents));
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.bnOk = new Infragistics.Win.Misc.UltraButton();
			this.tbFirstLifeCode = new System.Windows.Forms.TextBox();
			this.lbLifeCode = new System.Windows.Forms.Label();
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
			this.label6 = new System.Windows.Forms.Label();
			this.cbTemporaryLifeCodes = new System.Windows.Forms.CheckBox();
			this.rdUseChassisTemplate = new System.Windows.Forms.RadioButton();
			this.rdUseExistingAssembly = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this.panelUseChassisTemplate = new System.Windows.Forms.Panel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.comboChassisTemplate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraActivityIndicator1 = new Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator();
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
			appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
			this.bnCancel.Appearance = appearance1;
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
			appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
			this.bnOk.Appearance = appearance2;
			this.bnOk.Location = new System.Drawing.Point(633, 471);
			this.bnOk.Name = "bnOk";
			this.bnOk.Size = new System.Drawing.Size(75, 28);
			this.bnOk.TabIndex = 20;
			this.bnOk.Text = "&Add";
			this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
			// 
			// tbFirstLifeCode
			// 
			this.tbFirstLifeCode.Location = new System.Drawing.Point(695, 21);
			this.tbFirstLifeCode.Name = "tbFirstLifeCode";
			this.tbFirstLifeCode.ReadOnly = true;
			this.tbFirstLifeCode.Size = new System.Drawing.Size(78, 20);
			this.tbFirstLifeCode.TabIndex = 24;
			// 
			// lbLifeCode
			// 
			this.lbLifeCode.AutoSize = true;
			this.lbLifeCode.BackColor = System.Drawing.Color.Transparent;
			this.lbLifeCode.Location = new System.Drawing.Point(631, 24);
			this.lbLifeCode.Name = "lbLifeCode";
			this.lbLifeCode.Size = new System.Drawing.Size(58, 13);
			this.lbLifeCode.TabIndex = 23;
			this.lbLifeCode.Text = "Life Code :";
			// 
			// gridComponents
			// 
			this.gridComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gridComponents.DataSource = this.dsSubComponents;
			appearance3.BackColor = System.Drawing.SystemColors.Window;
			appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.gridComponents.DisplayLayout.Appearance = appearance3;
			this.gridComponents.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.Header.Caption = "Part Number";
			ultraGridColumn1.Header.VisiblePosition = 1;
			ultraGridColumn2.Header.VisiblePosition = 2;
			ultraGridColumn2.Width = 277;
			ultraGridColumn3.Header.Caption = "Last Life Code";
			ultraGridColumn3.Header.VisiblePosition = 4;
			ultraGridColumn3.Width = 102;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn5.Header.Caption = "Create ?";
			ultraGridColumn5.Header.VisiblePosition = 0;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
			this.gridComponents.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.gridComponents.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridComponents.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance4.BorderColor = System.Drawing.SystemColors.Window;
			this.gridComponents.DisplayLayout.GroupByBox.Appearance = appearance4;
			appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridComponents.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
			this.gridComponents.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.gridComponents.DisplayLayout.GroupByBox.Hidden = true;
			appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance6.BackColor2 = System.Drawing.SystemColors.Control;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridComponents.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
			this.gridComponents.DisplayLayout.MaxColScrollRegions = 1;
			this.gridComponents.DisplayLayout.MaxRowScrollRegions = 1;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
			this.gridComponents.DisplayLayout.Override.ActiveCellAppearance = appearance7;
			appearance8.BackColor = System.Drawing.SystemColors.Highlight;
			appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridComponents.DisplayLayout.Override.ActiveRowAppearance = appearance8;
			this.gridComponents.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridComponents.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
			this.gridComponents.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridComponents.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.gridComponents.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.gridComponents.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridComponents.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance9.BackColor = System.Drawing.SystemColors.Window;
			this.gridComponents.DisplayLayout.Override.CardAreaAppearance = appearance9;
			appearance10.BorderColor = System.Drawing.Color.Silver;
			appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.gridComponents.DisplayLayout.Override.CellAppearance = appearance10;
			this.gridComponents.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridComponents.DisplayLayout.Override.CellPadding = 0;
			appearance11.BackColor = System.Drawing.SystemColors.Control;
			appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance11.BorderColor = System.Drawing.SystemColors.Window;
			this.gridComponents.DisplayLayout.Override.GroupByRowAppearance = appearance11;
			appearance12.TextHAlignAsString = "Left";
			this.gridComponents.DisplayLayout.Override.HeaderAppearance = appearance12;
			this.gridComponents.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.gridComponents.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			appearance13.BorderColor = System.Drawing.Color.Silver;
			this.gridComponents.DisplayLayout.Override.RowAppearance = appearance13;
			this.gridComponents.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gridComponents.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.gridComponents.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gridComponents.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
			this.gridComponents.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridComponents.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridComponents.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridComponents.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridComponents.Location = new System.Drawing.Point(16, 257);
			this.gridComponents.Name = "gridComponents";
			this.gridComponents.Size = new System.Drawing.Size(778, 208);
			this.gridComponents.TabIndex = 25;
			this.gridComponents.Text = "ultraGrid1";
			this.gridComponents.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridComponents_InitializeRow);
			// 
			// dsSubComponents
			// 
			ultraDataColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn2.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn3.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn4.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
			ultraDataColumn4.DefaultValue = "";
			ultraDataColumn4.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
			ultraDataColumn5.DataType = typeof(bool);
			ultraDataColumn5.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
			this.dsSubComponents.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5});
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(13, 241);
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
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(12, 181);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(562, 41);
			this.label6.TabIndex = 40;
			this.label6.Text = resources.GetString("label6.Text");
			// 
			// cbTemporaryLifeCodes
			// 
			this.cbTemporaryLifeCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbTemporaryLifeCodes.AutoSize = true;
			this.cbTemporaryLifeCodes.Location = new System.Drawing.Point(618, 181);
			this.cbTemporaryLifeCodes.Name = "cbTemporaryLifeCodes";
			this.cbTemporaryLifeCodes.Size = new System.Drawing.Size(176, 17);
			this.cbTemporaryLifeCodes.TabIndex = 41;
			this.cbTemporaryLifeCodes.Text = "Generate Temporary Life Codes";
			this.cbTemporaryLifeCodes.UseVisualStyleBackColor = true;
			this.cbTemporaryLifeCodes.CheckedChanged += new System.EventHandler(this.cbTemporaryLifeCodes_CheckedChanged);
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
			appearance15.TextHAlignAsString = "Left";
			this.ultraLabel1.Appearance = appearance15;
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
			this.comboChassisTemplate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboChassisTemplate.LimitToList = true;
			this.comboChassisTemplate.Location = new System.Drawing.Point(67, 2);
			this.comboChassisTemplate.Name = "comboChassisTemplate";
			this.comboChassisTemplate.Size = new System.Drawing.Size(236, 21);
			this.comboChassisTemplate.TabIndex = 54;
			this.comboChassisTemplate.ValueMember = "ID";
			this.comboChassisTemplate.SelectionChanged += new System.EventHandler(this.comboChassisTemplate_SelectionChanged);
			// 
			// ultraActivityIndicator1
			// 
			this.ultraActivityIndicator1.AnimationSpeed = 25;
			this.ultraActivityIndicator1.CausesValidation = true;
			this.ultraActivityIndicator1.Location = new System.Drawing.Point(17, 476);
			this.ultraActivityIndicator1.Name = "ultraActivityIndicator1";
			this.ultraActivityIndicator1.Size = new System.Drawing.Size(610, 23);
			this.ultraActivityIndicator1.TabIndex = 46;
			this.ultraActivityIndicator1.TabStop = true;
			this.ultraActivityIndicator1.Text = "Creating Sub-Components, please wait...";
			this.ultraActivityIndicator1.Visible = false;
			// 
			// FormAddAssemblyComponents
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(804, 511);
			this.Controls.Add(this.ultraActivityIndicator1);
			this.Controls.Add(this.panelUseChassisTemplate);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.panelExistingAssembly);
			this.Controls.Add(this.rdUseExistingAssembly);
			this.Controls.Add(this.rdUseChassisTemplate);
			this.Controls.Add(this.cbTemporaryLifeCodes);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.tbManufacturerNumber);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tbDescription);
			this.Controls.Add(this.tbPartNumber);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.gridComponents);
			this.Controls.Add(this.tbFirstLifeCode);
			this.Controls.Add(this.lbLifeCode);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.bnOk);
			this.MinimumSize = new System.Drawing.Size(820, 550);
			this.Name = "FormAddAssemblyComponents";
			this.Text = "Add Assembly Components";
			this.Load += new System.EventHandler(this.FormAddAssemblyComponents_Load);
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
		private System.Windows.Forms.TextBox tbFirstLifeCode;
		private System.Windows.Forms.Label lbLifeCode;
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
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox cbTemporaryLifeCodes;
		private System.Windows.Forms.RadioButton rdUseChassisTemplate;
		private System.Windows.Forms.RadioButton rdUseExistingAssembly;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panelUseChassisTemplate;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassisTemplate;
		private Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator ultraActivityIndicator1;
	}
}
