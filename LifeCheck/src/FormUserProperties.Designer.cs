namespace CALDARIO.LifeCheck
{
  partial class FormUserProperties
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
      this.label4 = new System.Windows.Forms.Label();
      this.tbName = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.tbEmail = new System.Windows.Forms.TextBox();
      this.bnSetPassword = new Infragistics.Win.Misc.UltraButton();
      this.tbLogon = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.bnCancel = new Infragistics.Win.Misc.UltraButton();
      this.label3 = new System.Windows.Forms.Label();
      this.comboDepartment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.bnOK = new Infragistics.Win.Misc.UltraButton();
      this.gbAbilities = new System.Windows.Forms.GroupBox();
      this.cbCanSeal = new System.Windows.Forms.CheckBox();
      this.cbCanGenerateUiil = new System.Windows.Forms.CheckBox();
      this.cbCanUploadUiil = new System.Windows.Forms.CheckBox();
      this.cbCanAccessUiilSettings = new System.Windows.Forms.CheckBox();
      this.cbCanDatabaseMaintenance = new System.Windows.Forms.CheckBox();
      this.cbCanRemote = new System.Windows.Forms.CheckBox();
      this.cbCanChassis = new System.Windows.Forms.CheckBox();
      this.cbCanEditUsers = new System.Windows.Forms.CheckBox();
      this.cbCanAddComponents = new System.Windows.Forms.CheckBox();
      this.cbCanDeleteFaults = new System.Windows.Forms.CheckBox();
      this.cbCanAddFaults = new System.Windows.Forms.CheckBox();
      this.cbCanEditSessionDetails = new System.Windows.Forms.CheckBox();
      this.cbCanLockLocations = new System.Windows.Forms.CheckBox();
      this.cbCanLock = new System.Windows.Forms.CheckBox();
      this.cbCanEditCircuits = new System.Windows.Forms.CheckBox();
      this.cbCanEditTemplates = new System.Windows.Forms.CheckBox();
      this.cbCanPurchase = new System.Windows.Forms.CheckBox();
      this.cbCanAddMiles = new System.Windows.Forms.CheckBox();
      this.cbCanBuildChassis = new System.Windows.Forms.CheckBox();
      this.cbCanRunDetached = new System.Windows.Forms.CheckBox();
      this.comboAccessLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.tbEncrypted = new System.Windows.Forms.TextBox();
      this.bnCredentialRefresh = new Infragistics.Win.Misc.UltraButton();
      this.label6 = new System.Windows.Forms.Label();
      this.ucpOwnerColour = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
      this.cbCanDeleteParts = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.comboDepartment)).BeginInit();
      this.gbAbilities.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboAccessLevel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ucpOwnerColour)).BeginInit();
      this.SuspendLayout();
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.Location = new System.Drawing.Point(12, 74);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(38, 13);
      this.label4.TabIndex = 4;
      this.label4.Text = "Name:";
      // 
      // tbName
      // 
      this.tbName.Location = new System.Drawing.Point(12, 88);
      this.tbName.Name = "tbName";
      this.tbName.Size = new System.Drawing.Size(202, 20);
      this.tbName.TabIndex = 6;
      this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.BackColor = System.Drawing.Color.Transparent;
      this.label8.Location = new System.Drawing.Point(241, 125);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(35, 13);
      this.label8.TabIndex = 10;
      this.label8.Text = "Email:";
      // 
      // tbEmail
      // 
      this.tbEmail.Location = new System.Drawing.Point(244, 142);
      this.tbEmail.Name = "tbEmail";
      this.tbEmail.Size = new System.Drawing.Size(298, 20);
      this.tbEmail.TabIndex = 12;
      // 
      // bnSetPassword
      // 
      this.bnSetPassword.Location = new System.Drawing.Point(452, 88);
      this.bnSetPassword.Name = "bnSetPassword";
      this.bnSetPassword.Size = new System.Drawing.Size(90, 23);
      this.bnSetPassword.TabIndex = 8;
      this.bnSetPassword.Text = "Set &Password";
      this.bnSetPassword.Click += new System.EventHandler(this.bnSetPassword_Click);
      // 
      // tbLogon
      // 
      this.tbLogon.BackColor = System.Drawing.SystemColors.Window;
      this.tbLogon.Location = new System.Drawing.Point(244, 90);
      this.tbLogon.Name = "tbLogon";
      this.tbLogon.Size = new System.Drawing.Size(202, 20);
      this.tbLogon.TabIndex = 7;
      this.tbLogon.TextChanged += new System.EventHandler(this.tbName_TextChanged);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.BackColor = System.Drawing.Color.Transparent;
      this.label5.Location = new System.Drawing.Point(241, 74);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(40, 13);
      this.label5.TabIndex = 5;
      this.label5.Text = "Logon:";
      // 
      // bnCancel
      // 
      this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
      this.bnCancel.Appearance = appearance1;
      this.bnCancel.CausesValidation = false;
      this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bnCancel.Location = new System.Drawing.Point(477, 609);
      this.bnCancel.Name = "bnCancel";
      this.bnCancel.Size = new System.Drawing.Size(75, 28);
      this.bnCancel.TabIndex = 18;
      this.bnCancel.Text = "&Cancel";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.Location = new System.Drawing.Point(12, 24);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(62, 13);
      this.label3.TabIndex = 0;
      this.label3.Text = "Department";
      // 
      // comboDepartment
      // 
      this.comboDepartment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      valueListItem1.DataValue = 0;
      valueListItem1.DisplayText = "Administrator";
      valueListItem2.DataValue = 1;
      valueListItem2.DisplayText = "User";
      valueListItem3.DataValue = 2;
      valueListItem3.DisplayText = "READ-ONLY";
      this.comboDepartment.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
      this.comboDepartment.Location = new System.Drawing.Point(12, 40);
      this.comboDepartment.Name = "comboDepartment";
      this.comboDepartment.Size = new System.Drawing.Size(202, 21);
      this.comboDepartment.TabIndex = 2;
      // 
      // bnOK
      // 
      this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Save_16;
      this.bnOK.Appearance = appearance2;
      this.bnOK.Enabled = false;
      this.bnOK.Location = new System.Drawing.Point(381, 609);
      this.bnOK.Name = "bnOK";
      this.bnOK.Size = new System.Drawing.Size(90, 28);
      this.bnOK.TabIndex = 17;
      this.bnOK.Text = "&OK";
      this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
      // 
      // gbAbilities
      // 
      this.gbAbilities.Controls.Add(this.cbCanDeleteParts);
      this.gbAbilities.Controls.Add(this.cbCanSeal);
      this.gbAbilities.Controls.Add(this.cbCanGenerateUiil);
      this.gbAbilities.Controls.Add(this.cbCanUploadUiil);
      this.gbAbilities.Controls.Add(this.cbCanAccessUiilSettings);
      this.gbAbilities.Controls.Add(this.cbCanDatabaseMaintenance);
      this.gbAbilities.Controls.Add(this.cbCanRemote);
      this.gbAbilities.Controls.Add(this.cbCanChassis);
      this.gbAbilities.Controls.Add(this.cbCanEditUsers);
      this.gbAbilities.Controls.Add(this.cbCanAddComponents);
      this.gbAbilities.Controls.Add(this.cbCanDeleteFaults);
      this.gbAbilities.Controls.Add(this.cbCanAddFaults);
      this.gbAbilities.Controls.Add(this.cbCanEditSessionDetails);
      this.gbAbilities.Controls.Add(this.cbCanLockLocations);
      this.gbAbilities.Controls.Add(this.cbCanLock);
      this.gbAbilities.Controls.Add(this.cbCanEditCircuits);
      this.gbAbilities.Controls.Add(this.cbCanEditTemplates);
      this.gbAbilities.Controls.Add(this.cbCanPurchase);
      this.gbAbilities.Controls.Add(this.cbCanAddMiles);
      this.gbAbilities.Controls.Add(this.cbCanBuildChassis);
      this.gbAbilities.Controls.Add(this.cbCanRunDetached);
      this.gbAbilities.Location = new System.Drawing.Point(12, 232);
      this.gbAbilities.Name = "gbAbilities";
      this.gbAbilities.Size = new System.Drawing.Size(540, 363);
      this.gbAbilities.TabIndex = 16;
      this.gbAbilities.TabStop = false;
      this.gbAbilities.Text = "Abilities";
      // 
      // cbCanSeal
      // 
      this.cbCanSeal.AutoSize = true;
      this.cbCanSeal.Location = new System.Drawing.Point(22, 98);
      this.cbCanSeal.Name = "cbCanSeal";
      this.cbCanSeal.Size = new System.Drawing.Size(124, 17);
      this.cbCanSeal.TabIndex = 5;
      this.cbCanSeal.Text = "Can Seal Assemblies";
      this.cbCanSeal.UseVisualStyleBackColor = true;
      // 
      // cbCanGenerateUiil
      // 
      this.cbCanGenerateUiil.AutoSize = true;
      this.cbCanGenerateUiil.Location = new System.Drawing.Point(22, 332);
      this.cbCanGenerateUiil.Name = "cbCanGenerateUiil";
      this.cbCanGenerateUiil.Size = new System.Drawing.Size(145, 17);
      this.cbCanGenerateUiil.TabIndex = 19;
      this.cbCanGenerateUiil.Text = "Can create UIIL Revision";
      this.cbCanGenerateUiil.UseVisualStyleBackColor = true;
      // 
      // cbCanUploadUiil
      // 
      this.cbCanUploadUiil.AutoSize = true;
      this.cbCanUploadUiil.Location = new System.Drawing.Point(301, 308);
      this.cbCanUploadUiil.Name = "cbCanUploadUiil";
      this.cbCanUploadUiil.Size = new System.Drawing.Size(105, 17);
      this.cbCanUploadUiil.TabIndex = 18;
      this.cbCanUploadUiil.Text = "Can Upload UIIL";
      this.cbCanUploadUiil.UseVisualStyleBackColor = true;
      // 
      // cbCanAccessUiilSettings
      // 
      this.cbCanAccessUiilSettings.AutoSize = true;
      this.cbCanAccessUiilSettings.Location = new System.Drawing.Point(22, 308);
      this.cbCanAccessUiilSettings.Name = "cbCanAccessUiilSettings";
      this.cbCanAccessUiilSettings.Size = new System.Drawing.Size(147, 17);
      this.cbCanAccessUiilSettings.TabIndex = 17;
      this.cbCanAccessUiilSettings.Text = "Can Access UIIL Settings";
      this.cbCanAccessUiilSettings.UseVisualStyleBackColor = true;
      // 
      // cbCanDatabaseMaintenance
      // 
      this.cbCanDatabaseMaintenance.AutoSize = true;
      this.cbCanDatabaseMaintenance.Location = new System.Drawing.Point(22, 270);
      this.cbCanDatabaseMaintenance.Name = "cbCanDatabaseMaintenance";
      this.cbCanDatabaseMaintenance.Size = new System.Drawing.Size(197, 17);
      this.cbCanDatabaseMaintenance.TabIndex = 15;
      this.cbCanDatabaseMaintenance.Text = "Can Access Database Maintenance";
      this.cbCanDatabaseMaintenance.UseVisualStyleBackColor = true;
      // 
      // cbCanRemote
      // 
      this.cbCanRemote.AutoSize = true;
      this.cbCanRemote.Location = new System.Drawing.Point(301, 161);
      this.cbCanRemote.Name = "cbCanRemote";
      this.cbCanRemote.Size = new System.Drawing.Size(172, 17);
      this.cbCanRemote.TabIndex = 9;
      this.cbCanRemote.Text = "Can Access Remote Database";
      this.cbCanRemote.UseVisualStyleBackColor = true;
      // 
      // cbCanChassis
      // 
      this.cbCanChassis.AutoSize = true;
      this.cbCanChassis.Location = new System.Drawing.Point(301, 184);
      this.cbCanChassis.Name = "cbCanChassis";
      this.cbCanChassis.Size = new System.Drawing.Size(180, 17);
      this.cbCanChassis.TabIndex = 11;
      this.cbCanChassis.Text = "Can Add / Edit Chassis Numbers";
      this.cbCanChassis.UseVisualStyleBackColor = true;
      // 
      // cbCanEditUsers
      // 
      this.cbCanEditUsers.AutoSize = true;
      this.cbCanEditUsers.Location = new System.Drawing.Point(135, 19);
      this.cbCanEditUsers.Name = "cbCanEditUsers";
      this.cbCanEditUsers.Size = new System.Drawing.Size(210, 17);
      this.cbCanEditUsers.TabIndex = 0;
      this.cbCanEditUsers.Text = "Can Add / Edit Departments and Users";
      this.cbCanEditUsers.UseVisualStyleBackColor = true;
      // 
      // cbCanAddComponents
      // 
      this.cbCanAddComponents.AutoSize = true;
      this.cbCanAddComponents.Checked = true;
      this.cbCanAddComponents.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbCanAddComponents.Location = new System.Drawing.Point(22, 52);
      this.cbCanAddComponents.Name = "cbCanAddComponents";
      this.cbCanAddComponents.Size = new System.Drawing.Size(201, 17);
      this.cbCanAddComponents.TabIndex = 1;
      this.cbCanAddComponents.Text = "Can Create New Parts / Components";
      this.cbCanAddComponents.UseVisualStyleBackColor = true;
      // 
      // cbCanDeleteFaults
      // 
      this.cbCanDeleteFaults.AutoSize = true;
      this.cbCanDeleteFaults.Location = new System.Drawing.Point(301, 247);
      this.cbCanDeleteFaults.Name = "cbCanDeleteFaults";
      this.cbCanDeleteFaults.Size = new System.Drawing.Size(110, 17);
      this.cbCanDeleteFaults.TabIndex = 14;
      this.cbCanDeleteFaults.Text = "Can Delete Faults";
      this.cbCanDeleteFaults.UseVisualStyleBackColor = true;
      // 
      // cbCanAddFaults
      // 
      this.cbCanAddFaults.AutoSize = true;
      this.cbCanAddFaults.Location = new System.Drawing.Point(22, 247);
      this.cbCanAddFaults.Name = "cbCanAddFaults";
      this.cbCanAddFaults.Size = new System.Drawing.Size(127, 17);
      this.cbCanAddFaults.TabIndex = 13;
      this.cbCanAddFaults.Text = "Can Add / Edit Faults";
      this.cbCanAddFaults.UseVisualStyleBackColor = true;
      // 
      // cbCanEditSessionDetails
      // 
      this.cbCanEditSessionDetails.AutoSize = true;
      this.cbCanEditSessionDetails.Location = new System.Drawing.Point(301, 123);
      this.cbCanEditSessionDetails.Name = "cbCanEditSessionDetails";
      this.cbCanEditSessionDetails.Size = new System.Drawing.Size(141, 17);
      this.cbCanEditSessionDetails.TabIndex = 7;
      this.cbCanEditSessionDetails.Text = "Can Edit Session Details";
      this.cbCanEditSessionDetails.UseVisualStyleBackColor = true;
      // 
      // cbCanLockLocations
      // 
      this.cbCanLockLocations.AutoSize = true;
      this.cbCanLockLocations.Location = new System.Drawing.Point(22, 75);
      this.cbCanLockLocations.Name = "cbCanLockLocations";
      this.cbCanLockLocations.Size = new System.Drawing.Size(162, 17);
      this.cbCanLockLocations.TabIndex = 3;
      this.cbCanLockLocations.Text = "Can Lock Locations/Chassis";
      this.cbCanLockLocations.UseVisualStyleBackColor = true;
      // 
      // cbCanLock
      // 
      this.cbCanLock.AutoSize = true;
      this.cbCanLock.Location = new System.Drawing.Point(301, 75);
      this.cbCanLock.Name = "cbCanLock";
      this.cbCanLock.Size = new System.Drawing.Size(127, 17);
      this.cbCanLock.TabIndex = 4;
      this.cbCanLock.Text = "Can Lock Assemblies";
      this.cbCanLock.UseVisualStyleBackColor = true;
      // 
      // cbCanEditCircuits
      // 
      this.cbCanEditCircuits.AutoSize = true;
      this.cbCanEditCircuits.Location = new System.Drawing.Point(22, 207);
      this.cbCanEditCircuits.Name = "cbCanEditCircuits";
      this.cbCanEditCircuits.Size = new System.Drawing.Size(133, 17);
      this.cbCanEditCircuits.TabIndex = 12;
      this.cbCanEditCircuits.Text = "Can Add / Edit Circuits";
      this.cbCanEditCircuits.UseVisualStyleBackColor = true;
      // 
      // cbCanEditTemplates
      // 
      this.cbCanEditTemplates.AutoSize = true;
      this.cbCanEditTemplates.Location = new System.Drawing.Point(22, 184);
      this.cbCanEditTemplates.Name = "cbCanEditTemplates";
      this.cbCanEditTemplates.Size = new System.Drawing.Size(148, 17);
      this.cbCanEditTemplates.TabIndex = 10;
      this.cbCanEditTemplates.Text = "Can Add / Edit Templates";
      this.cbCanEditTemplates.UseVisualStyleBackColor = true;
      // 
      // cbCanPurchase
      // 
      this.cbCanPurchase.AutoSize = true;
      this.cbCanPurchase.Location = new System.Drawing.Point(301, 270);
      this.cbCanPurchase.Name = "cbCanPurchase";
      this.cbCanPurchase.Size = new System.Drawing.Size(139, 17);
      this.cbCanPurchase.TabIndex = 16;
      this.cbCanPurchase.Text = "Can Access Purchasing";
      this.cbCanPurchase.UseVisualStyleBackColor = true;
      // 
      // cbCanAddMiles
      // 
      this.cbCanAddMiles.AutoSize = true;
      this.cbCanAddMiles.Location = new System.Drawing.Point(22, 123);
      this.cbCanAddMiles.Name = "cbCanAddMiles";
      this.cbCanAddMiles.Size = new System.Drawing.Size(112, 17);
      this.cbCanAddMiles.TabIndex = 6;
      this.cbCanAddMiles.Text = "Can Add Sessions";
      this.cbCanAddMiles.UseVisualStyleBackColor = true;
      // 
      // cbCanBuildChassis
      // 
      this.cbCanBuildChassis.AutoSize = true;
      this.cbCanBuildChassis.Location = new System.Drawing.Point(301, 98);
      this.cbCanBuildChassis.Name = "cbCanBuildChassis";
      this.cbCanBuildChassis.Size = new System.Drawing.Size(71, 17);
      this.cbCanBuildChassis.TabIndex = 2;
      this.cbCanBuildChassis.Text = "Can Build";
      this.cbCanBuildChassis.UseVisualStyleBackColor = true;
      // 
      // cbCanRunDetached
      // 
      this.cbCanRunDetached.AutoSize = true;
      this.cbCanRunDetached.Location = new System.Drawing.Point(22, 161);
      this.cbCanRunDetached.Name = "cbCanRunDetached";
      this.cbCanRunDetached.Size = new System.Drawing.Size(83, 17);
      this.cbCanRunDetached.TabIndex = 8;
      this.cbCanRunDetached.Text = "Can Detach";
      this.cbCanRunDetached.UseVisualStyleBackColor = true;
      // 
      // comboAccessLevel
      // 
      this.comboAccessLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      valueListItem4.DataValue = 0;
      valueListItem4.DisplayText = "Administrator";
      valueListItem5.DataValue = 1;
      valueListItem5.DisplayText = "User";
      valueListItem6.DataValue = 2;
      valueListItem6.DisplayText = "READ-ONLY";
      this.comboAccessLevel.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
      this.comboAccessLevel.Location = new System.Drawing.Point(12, 141);
      this.comboAccessLevel.Name = "comboAccessLevel";
      this.comboAccessLevel.Size = new System.Drawing.Size(202, 21);
      this.comboAccessLevel.TabIndex = 11;
      this.comboAccessLevel.SelectionChanged += new System.EventHandler(this.comboAccessLevel_SelectionChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Location = new System.Drawing.Point(12, 125);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(80, 13);
      this.label1.TabIndex = 9;
      this.label1.Text = "Access Level  :";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Location = new System.Drawing.Point(12, 177);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(177, 13);
      this.label2.TabIndex = 13;
      this.label2.Text = "Encrypted Credentials (for Web API)";
      // 
      // tbEncrypted
      // 
      this.tbEncrypted.Location = new System.Drawing.Point(12, 193);
      this.tbEncrypted.Name = "tbEncrypted";
      this.tbEncrypted.ReadOnly = true;
      this.tbEncrypted.Size = new System.Drawing.Size(434, 20);
      this.tbEncrypted.TabIndex = 14;
      // 
      // bnCredentialRefresh
      // 
      this.bnCredentialRefresh.Location = new System.Drawing.Point(452, 191);
      this.bnCredentialRefresh.Name = "bnCredentialRefresh";
      this.bnCredentialRefresh.Size = new System.Drawing.Size(90, 23);
      this.bnCredentialRefresh.TabIndex = 15;
      this.bnCredentialRefresh.Text = "Refresh";
      this.bnCredentialRefresh.Click += new System.EventHandler(this.bnCredentialRefresh_Click);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.BackColor = System.Drawing.Color.Transparent;
      this.label6.Location = new System.Drawing.Point(241, 24);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(71, 13);
      this.label6.TabIndex = 1;
      this.label6.Text = "Owner Colour";
      // 
      // ucpOwnerColour
      // 
      this.ucpOwnerColour.Location = new System.Drawing.Point(244, 40);
      this.ucpOwnerColour.Name = "ucpOwnerColour";
      this.ucpOwnerColour.Size = new System.Drawing.Size(170, 21);
      this.ucpOwnerColour.TabIndex = 3;
      this.ucpOwnerColour.Text = "Control";
      // 
      // cbCanDeleteParts
      // 
      this.cbCanDeleteParts.AutoSize = true;
      this.cbCanDeleteParts.Location = new System.Drawing.Point(301, 52);
      this.cbCanDeleteParts.Name = "cbCanDeleteParts";
      this.cbCanDeleteParts.Size = new System.Drawing.Size(176, 17);
      this.cbCanDeleteParts.TabIndex = 20;
      this.cbCanDeleteParts.Text = "Can Delete Parts / Components";
      this.cbCanDeleteParts.UseVisualStyleBackColor = true;
      // 
      // FormUserProperties
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(564, 649);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.ucpOwnerColour);
      this.Controls.Add(this.bnCredentialRefresh);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.tbEncrypted);
      this.Controls.Add(this.comboAccessLevel);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.gbAbilities);
      this.Controls.Add(this.bnOK);
      this.Controls.Add(this.comboDepartment);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.bnCancel);
      this.Controls.Add(this.bnSetPassword);
      this.Controls.Add(this.tbLogon);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.tbName);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.tbEmail);
      this.Name = "FormUserProperties";
      this.Text = "Add User";
      this.Load += new System.EventHandler(this.FormUserProperties_Load);
      ((System.ComponentModel.ISupportInitialize)(this.comboDepartment)).EndInit();
      this.gbAbilities.ResumeLayout(false);
      this.gbAbilities.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboAccessLevel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ucpOwnerColour)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox tbName;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox tbEmail;
    private Infragistics.Win.Misc.UltraButton bnSetPassword;
    private System.Windows.Forms.TextBox tbLogon;
    private System.Windows.Forms.Label label5;
    private Infragistics.Win.Misc.UltraButton bnCancel;
    private System.Windows.Forms.Label label3;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDepartment;
    private Infragistics.Win.Misc.UltraButton bnOK;
    private System.Windows.Forms.GroupBox gbAbilities;
    private System.Windows.Forms.CheckBox cbCanDeleteFaults;
    private System.Windows.Forms.CheckBox cbCanAddFaults;
    private System.Windows.Forms.CheckBox cbCanEditSessionDetails;
    private System.Windows.Forms.CheckBox cbCanLockLocations;
    private System.Windows.Forms.CheckBox cbCanLock;
    private System.Windows.Forms.CheckBox cbCanEditCircuits;
    private System.Windows.Forms.CheckBox cbCanEditTemplates;
    private System.Windows.Forms.CheckBox cbCanPurchase;
    private System.Windows.Forms.CheckBox cbCanAddMiles;
    private System.Windows.Forms.CheckBox cbCanBuildChassis;
    private System.Windows.Forms.CheckBox cbCanRunDetached;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboAccessLevel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox tbEncrypted;
    private Infragistics.Win.Misc.UltraButton bnCredentialRefresh;
    private System.Windows.Forms.Label label6;
    private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpOwnerColour;
    private System.Windows.Forms.CheckBox cbCanAddComponents;
    private System.Windows.Forms.CheckBox cbCanEditUsers;
    private System.Windows.Forms.CheckBox cbCanChassis;
    private System.Windows.Forms.CheckBox cbCanDatabaseMaintenance;
    private System.Windows.Forms.CheckBox cbCanRemote;
    private System.Windows.Forms.CheckBox cbCanGenerateUiil;
    private System.Windows.Forms.CheckBox cbCanUploadUiil;
    private System.Windows.Forms.CheckBox cbCanAccessUiilSettings;
    private System.Windows.Forms.CheckBox cbCanSeal;
    private System.Windows.Forms.CheckBox cbCanDeleteParts;
  }
}
