namespace CALDARIO.LifeCheck
{
    partial class BomImportControlV4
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("f793cb63-1bbb-42b7-9d79-bbffd589570d"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("8027f602-5bfe-492d-ad66-c8ab42e218b6"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("f793cb63-1bbb-42b7-9d79-bbffd589570d"), -1);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboQuantity = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.comboBomLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.comboMfrPartNumber = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.comboLevel9 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.comboLevel8 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.comboLevel7 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.comboAdditionalInfo = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.comboIssueNumber = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.comboDescription = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.comboLevel6 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.comboLevel5 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.comboTestServiceLimit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.comboRaceServiceLimit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.comboTestLimit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboRaceLimit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboPartNumber = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboLevel4 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboLevel3 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboLevel2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboLevel1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbUpdateExistingParts = new System.Windows.Forms.CheckBox();
            this.comboChassisTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbChassisTemplate = new System.Windows.Forms.TextBox();
            this.lblChassisTemplate = new Infragistics.Win.Misc.UltraLabel();
            this.optTemplate = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.nupHeadingsRow = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.bnReadBom = new Infragistics.Win.Misc.UltraButton();
            this.bnBrowseBom = new Infragistics.Win.Misc.UltraButton();
            this.tbBomFilename = new System.Windows.Forms.TextBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bnImport = new Infragistics.Win.Misc.UltraButton();
            this.panelSheets = new Infragistics.Win.Misc.UltraPanel();
            this.lbWorksheets = new System.Windows.Forms.ListBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._BomImportControlV4UnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BomImportControlV4UnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BomImportControlV4UnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BomImportControlV4UnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._BomImportControlV4AutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.upBomContents = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.gridBomSheet = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.upImporting = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.lbImported = new System.Windows.Forms.ListBox();
            this.bnClose = new Infragistics.Win.Misc.UltraButton();
            this.bnExport = new Infragistics.Win.Misc.UltraButton();
            this.panelTargetTop = new Infragistics.Win.Misc.UltraPanel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBomLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMfrPartNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAdditionalInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboIssueNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTestServiceLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRaceServiceLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTestLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRaceLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPartNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassisTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupHeadingsRow)).BeginInit();
            this.panelSheets.ClientArea.SuspendLayout();
            this.panelSheets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            this.dockableWindow1.SuspendLayout();
            this.windowDockingArea1.SuspendLayout();
            this.upBomContents.ClientArea.SuspendLayout();
            this.upBomContents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBomSheet)).BeginInit();
            this.upImporting.ClientArea.SuspendLayout();
            this.upImporting.SuspendLayout();
            this.panelTargetTop.ClientArea.SuspendLayout();
            this.panelTargetTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightSlateGray;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(0, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(244, 603);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.comboQuantity);
            this.panel2.Controls.Add(this.ultraLabel25);
            this.panel2.Controls.Add(this.comboBomLevel);
            this.panel2.Controls.Add(this.ultraLabel24);
            this.panel2.Controls.Add(this.comboMfrPartNumber);
            this.panel2.Controls.Add(this.ultraLabel23);
            this.panel2.Controls.Add(this.comboLevel9);
            this.panel2.Controls.Add(this.ultraLabel22);
            this.panel2.Controls.Add(this.comboLevel8);
            this.panel2.Controls.Add(this.ultraLabel21);
            this.panel2.Controls.Add(this.comboLevel7);
            this.panel2.Controls.Add(this.ultraLabel20);
            this.panel2.Controls.Add(this.comboAdditionalInfo);
            this.panel2.Controls.Add(this.ultraLabel19);
            this.panel2.Controls.Add(this.comboIssueNumber);
            this.panel2.Controls.Add(this.ultraLabel18);
            this.panel2.Controls.Add(this.comboDescription);
            this.panel2.Controls.Add(this.ultraLabel17);
            this.panel2.Controls.Add(this.comboLevel6);
            this.panel2.Controls.Add(this.ultraLabel15);
            this.panel2.Controls.Add(this.comboLevel5);
            this.panel2.Controls.Add(this.ultraLabel14);
            this.panel2.Controls.Add(this.comboTestServiceLimit);
            this.panel2.Controls.Add(this.ultraLabel13);
            this.panel2.Controls.Add(this.comboRaceServiceLimit);
            this.panel2.Controls.Add(this.ultraLabel4);
            this.panel2.Controls.Add(this.comboTestLimit);
            this.panel2.Controls.Add(this.comboRaceLimit);
            this.panel2.Controls.Add(this.comboPartNumber);
            this.panel2.Controls.Add(this.comboLevel4);
            this.panel2.Controls.Add(this.comboLevel3);
            this.panel2.Controls.Add(this.comboLevel2);
            this.panel2.Controls.Add(this.comboLevel1);
            this.panel2.Controls.Add(this.ultraLabel12);
            this.panel2.Controls.Add(this.ultraLabel11);
            this.panel2.Controls.Add(this.ultraLabel9);
            this.panel2.Controls.Add(this.ultraLabel8);
            this.panel2.Controls.Add(this.ultraLabel7);
            this.panel2.Controls.Add(this.ultraLabel6);
            this.panel2.Controls.Add(this.ultraLabel5);
            this.panel2.Location = new System.Drawing.Point(3, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(238, 570);
            this.panel2.TabIndex = 0;
            // 
            // comboQuantity
            // 
            this.comboQuantity.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboQuantity.Location = new System.Drawing.Point(123, 291);
            this.comboQuantity.Name = "comboQuantity";
            this.comboQuantity.Size = new System.Drawing.Size(102, 21);
            this.comboQuantity.TabIndex = 21;
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.AutoSize = true;
            this.ultraLabel25.Location = new System.Drawing.Point(6, 295);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel25.TabIndex = 20;
            this.ultraLabel25.Text = "Quantity : ";
            // 
            // comboBomLevel
            // 
            this.comboBomLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboBomLevel.Location = new System.Drawing.Point(123, 12);
            this.comboBomLevel.Name = "comboBomLevel";
            this.comboBomLevel.Size = new System.Drawing.Size(102, 21);
            this.comboBomLevel.TabIndex = 1;
            this.comboBomLevel.SelectionChanged += new System.EventHandler(this.comboBomLevel_SelectionChanged);
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.AutoSize = true;
            this.ultraLabel24.Location = new System.Drawing.Point(6, 16);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(64, 14);
            this.ultraLabel24.TabIndex = 0;
            this.ultraLabel24.Text = "BoM Level : ";
            // 
            // comboMfrPartNumber
            // 
            this.comboMfrPartNumber.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboMfrPartNumber.Location = new System.Drawing.Point(123, 399);
            this.comboMfrPartNumber.Name = "comboMfrPartNumber";
            this.comboMfrPartNumber.Size = new System.Drawing.Size(102, 21);
            this.comboMfrPartNumber.TabIndex = 29;
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.AutoSize = true;
            this.ultraLabel23.Location = new System.Drawing.Point(6, 403);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(94, 14);
            this.ultraLabel23.TabIndex = 28;
            this.ultraLabel23.Text = "Mfr Part Number : ";
            // 
            // comboLevel9
            // 
            this.comboLevel9.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboLevel9.Location = new System.Drawing.Point(123, 256);
            this.comboLevel9.Name = "comboLevel9";
            this.comboLevel9.Size = new System.Drawing.Size(102, 21);
            this.comboLevel9.TabIndex = 19;
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.AutoSize = true;
            this.ultraLabel22.Location = new System.Drawing.Point(6, 260);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(67, 14);
            this.ultraLabel22.TabIndex = 18;
            this.ultraLabel22.Text = "Ninth Level : ";
            // 
            // comboLevel8
            // 
            this.comboLevel8.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboLevel8.Location = new System.Drawing.Point(123, 229);
            this.comboLevel8.Name = "comboLevel8";
            this.comboLevel8.Size = new System.Drawing.Size(102, 21);
            this.comboLevel8.TabIndex = 17;
            this.comboLevel8.SelectionChanged += new System.EventHandler(this.comboEigthLevel_SelectionChanged);
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.AutoSize = true;
            this.ultraLabel21.Location = new System.Drawing.Point(6, 233);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(73, 14);
            this.ultraLabel21.TabIndex = 16;
            this.ultraLabel21.Text = "Eighth Level : ";
            // 
            // comboLevel7
            // 
            this.comboLevel7.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboLevel7.Location = new System.Drawing.Point(123, 202);
            this.comboLevel7.Name = "comboLevel7";
            this.comboLevel7.Size = new System.Drawing.Size(102, 21);
            this.comboLevel7.TabIndex = 15;
            this.comboLevel7.SelectionChanged += new System.EventHandler(this.comboSeventhLevel_SelectionChanged);
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.AutoSize = true;
            this.ultraLabel20.Location = new System.Drawing.Point(6, 206);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(82, 14);
            this.ultraLabel20.TabIndex = 14;
            this.ultraLabel20.Text = "Seventh Level : ";
            // 
            // comboAdditionalInfo
            // 
            this.comboAdditionalInfo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboAdditionalInfo.Location = new System.Drawing.Point(123, 535);
            this.comboAdditionalInfo.Name = "comboAdditionalInfo";
            this.comboAdditionalInfo.Size = new System.Drawing.Size(102, 21);
            this.comboAdditionalInfo.TabIndex = 39;
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.Location = new System.Drawing.Point(6, 539);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(111, 14);
            this.ultraLabel19.TabIndex = 38;
            this.ultraLabel19.Text = "Add Part Note From : ";
            // 
            // comboIssueNumber
            // 
            this.comboIssueNumber.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboIssueNumber.Location = new System.Drawing.Point(123, 372);
            this.comboIssueNumber.Name = "comboIssueNumber";
            this.comboIssueNumber.Size = new System.Drawing.Size(102, 21);
            this.comboIssueNumber.TabIndex = 27;
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.Location = new System.Drawing.Point(6, 376);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(81, 14);
            this.ultraLabel18.TabIndex = 26;
            this.ultraLabel18.Text = "Issue Number : ";
            // 
            // comboDescription
            // 
            this.comboDescription.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboDescription.Location = new System.Drawing.Point(123, 345);
            this.comboDescription.Name = "comboDescription";
            this.comboDescription.Size = new System.Drawing.Size(102, 21);
            this.comboDescription.TabIndex = 25;
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.Location = new System.Drawing.Point(6, 349);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(91, 14);
            this.ultraLabel17.TabIndex = 24;
            this.ultraLabel17.Text = "Part Description : ";
            // 
            // comboLevel6
            // 
            this.comboLevel6.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboLevel6.Location = new System.Drawing.Point(123, 175);
            this.comboLevel6.Name = "comboLevel6";
            this.comboLevel6.Size = new System.Drawing.Size(102, 21);
            this.comboLevel6.TabIndex = 13;
            this.comboLevel6.SelectionChanged += new System.EventHandler(this.comboSixthLevel_SelectionChanged);
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Location = new System.Drawing.Point(6, 179);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(66, 14);
            this.ultraLabel15.TabIndex = 12;
            this.ultraLabel15.Text = "Sixth Level : ";
            // 
            // comboLevel5
            // 
            this.comboLevel5.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboLevel5.Location = new System.Drawing.Point(123, 148);
            this.comboLevel5.Name = "comboLevel5";
            this.comboLevel5.Size = new System.Drawing.Size(102, 21);
            this.comboLevel5.TabIndex = 11;
            this.comboLevel5.SelectionChanged += new System.EventHandler(this.comboFifthLevel_SelectionChanged);
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(6, 152);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel14.TabIndex = 10;
            this.ultraLabel14.Text = "Fifth Level : ";
            // 
            // comboTestServiceLimit
            // 
            this.comboTestServiceLimit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboTestServiceLimit.Location = new System.Drawing.Point(123, 508);
            this.comboTestServiceLimit.Name = "comboTestServiceLimit";
            this.comboTestServiceLimit.Size = new System.Drawing.Size(102, 21);
            this.comboTestServiceLimit.TabIndex = 37;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(6, 512);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(100, 14);
            this.ultraLabel13.TabIndex = 36;
            this.ultraLabel13.Text = "Test Service Limit : ";
            // 
            // comboRaceServiceLimit
            // 
            this.comboRaceServiceLimit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboRaceServiceLimit.Location = new System.Drawing.Point(123, 481);
            this.comboRaceServiceLimit.Name = "comboRaceServiceLimit";
            this.comboRaceServiceLimit.Size = new System.Drawing.Size(102, 21);
            this.comboRaceServiceLimit.TabIndex = 35;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(6, 485);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(105, 14);
            this.ultraLabel4.TabIndex = 34;
            this.ultraLabel4.Text = "Race Service Limit : ";
            // 
            // comboTestLimit
            // 
            this.comboTestLimit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboTestLimit.Location = new System.Drawing.Point(123, 454);
            this.comboTestLimit.Name = "comboTestLimit";
            this.comboTestLimit.Size = new System.Drawing.Size(102, 21);
            this.comboTestLimit.TabIndex = 33;
            // 
            // comboRaceLimit
            // 
            this.comboRaceLimit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboRaceLimit.Location = new System.Drawing.Point(123, 427);
            this.comboRaceLimit.Name = "comboRaceLimit";
            this.comboRaceLimit.Size = new System.Drawing.Size(102, 21);
            this.comboRaceLimit.TabIndex = 31;
            // 
            // comboPartNumber
            // 
            this.comboPartNumber.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboPartNumber.Location = new System.Drawing.Point(123, 318);
            this.comboPartNumber.Name = "comboPartNumber";
            this.comboPartNumber.Size = new System.Drawing.Size(102, 21);
            this.comboPartNumber.TabIndex = 23;
            // 
            // comboLevel4
            // 
            this.comboLevel4.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboLevel4.Location = new System.Drawing.Point(123, 121);
            this.comboLevel4.Name = "comboLevel4";
            this.comboLevel4.Size = new System.Drawing.Size(102, 21);
            this.comboLevel4.TabIndex = 9;
            this.comboLevel4.SelectionChanged += new System.EventHandler(this.comboFourthLevel_SelectionChanged);
            // 
            // comboLevel3
            // 
            this.comboLevel3.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboLevel3.Location = new System.Drawing.Point(123, 94);
            this.comboLevel3.Name = "comboLevel3";
            this.comboLevel3.Size = new System.Drawing.Size(102, 21);
            this.comboLevel3.TabIndex = 7;
            this.comboLevel3.SelectionChanged += new System.EventHandler(this.comboThirdLevel_SelectionChanged);
            // 
            // comboLevel2
            // 
            this.comboLevel2.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboLevel2.Location = new System.Drawing.Point(123, 67);
            this.comboLevel2.Name = "comboLevel2";
            this.comboLevel2.Size = new System.Drawing.Size(102, 21);
            this.comboLevel2.TabIndex = 5;
            this.comboLevel2.SelectionChanged += new System.EventHandler(this.comboSecondLevel_SelectionChanged);
            // 
            // comboLevel1
            // 
            this.comboLevel1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboLevel1.Location = new System.Drawing.Point(123, 40);
            this.comboLevel1.Name = "comboLevel1";
            this.comboLevel1.Size = new System.Drawing.Size(102, 21);
            this.comboLevel1.TabIndex = 3;
            this.comboLevel1.SelectionChanged += new System.EventHandler(this.comboFirstLevel_SelectionChanged);
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(6, 458);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(81, 14);
            this.ultraLabel12.TabIndex = 32;
            this.ultraLabel12.Text = "Test Life Limit : ";
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(6, 431);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel11.TabIndex = 30;
            this.ultraLabel11.Text = "Race Life Limit : ";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(6, 322);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(74, 14);
            this.ultraLabel9.TabIndex = 22;
            this.ultraLabel9.Text = "Part Number : ";
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(6, 125);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(73, 14);
            this.ultraLabel8.TabIndex = 8;
            this.ultraLabel8.Text = "Fourth Level : ";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(6, 98);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(66, 14);
            this.ultraLabel7.TabIndex = 6;
            this.ultraLabel7.Text = "Third Level : ";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(6, 71);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(79, 14);
            this.ultraLabel6.TabIndex = 4;
            this.ultraLabel6.Text = "Second Level : ";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(6, 44);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel5.TabIndex = 2;
            this.ultraLabel5.Text = "First Level : ";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.cbUpdateExistingParts);
            this.ultraGroupBox2.Controls.Add(this.comboChassisTemplates);
            this.ultraGroupBox2.Controls.Add(this.tbChassisTemplate);
            this.ultraGroupBox2.Controls.Add(this.lblChassisTemplate);
            this.ultraGroupBox2.Controls.Add(this.optTemplate);
            this.ultraGroupBox2.Controls.Add(this.nupHeadingsRow);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox2.Controls.Add(this.bnReadBom);
            this.ultraGroupBox2.Controls.Add(this.bnBrowseBom);
            this.ultraGroupBox2.Controls.Add(this.tbBomFilename);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Controls.Add(this.bnImport);
            appearance1.ForeColor = System.Drawing.Color.White;
            this.ultraGroupBox2.HeaderAppearance = appearance1;
            this.ultraGroupBox2.Location = new System.Drawing.Point(3, 8);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(786, 124);
            this.ultraGroupBox2.TabIndex = 0;
            this.ultraGroupBox2.Text = "Select BoM";
            // 
            // cbUpdateExistingParts
            // 
            this.cbUpdateExistingParts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbUpdateExistingParts.AutoSize = true;
            this.cbUpdateExistingParts.ForeColor = System.Drawing.Color.White;
            this.cbUpdateExistingParts.Location = new System.Drawing.Point(586, 69);
            this.cbUpdateExistingParts.Name = "cbUpdateExistingParts";
            this.cbUpdateExistingParts.Size = new System.Drawing.Size(174, 17);
            this.cbUpdateExistingParts.TabIndex = 10;
            this.cbUpdateExistingParts.Text = "&Update Existing Part Definitions";
            this.cbUpdateExistingParts.UseVisualStyleBackColor = true;
            // 
            // comboChassisTemplates
            // 
            this.comboChassisTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboChassisTemplates.Location = new System.Drawing.Point(132, 91);
            this.comboChassisTemplates.Name = "comboChassisTemplates";
            this.comboChassisTemplates.Size = new System.Drawing.Size(221, 21);
            this.comboChassisTemplates.TabIndex = 0;
            this.comboChassisTemplates.Visible = false;
            // 
            // tbChassisTemplate
            // 
            this.tbChassisTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.tbChassisTemplate.Location = new System.Drawing.Point(132, 92);
            this.tbChassisTemplate.Name = "tbChassisTemplate";
            this.tbChassisTemplate.Size = new System.Drawing.Size(221, 20);
            this.tbChassisTemplate.TabIndex = 29;
            // 
            // lblChassisTemplate
            // 
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextHAlignAsString = "Left";
            this.lblChassisTemplate.Appearance = appearance2;
            this.lblChassisTemplate.AutoSize = true;
            this.lblChassisTemplate.Location = new System.Drawing.Point(11, 95);
            this.lblChassisTemplate.Name = "lblChassisTemplate";
            this.lblChassisTemplate.Size = new System.Drawing.Size(61, 14);
            this.lblChassisTemplate.TabIndex = 11;
            this.lblChassisTemplate.Text = "Template  :";
            // 
            // optTemplate
            // 
            appearance3.ForeColor = System.Drawing.Color.White;
            this.optTemplate.Appearance = appearance3;
            this.optTemplate.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optTemplate.CheckedIndex = 1;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Just Define Parts";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Create Template";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Update Template";
            this.optTemplate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.optTemplate.ItemSpacingHorizontal = 20;
            this.optTemplate.Location = new System.Drawing.Point(11, 70);
            this.optTemplate.Name = "optTemplate";
            this.optTemplate.Size = new System.Drawing.Size(484, 19);
            this.optTemplate.TabIndex = 9;
            this.optTemplate.Text = "Create Template";
            this.optTemplate.ValueChanged += new System.EventHandler(this.optTemplate_ValueChanged);
            // 
            // nupHeadingsRow
            // 
            this.nupHeadingsRow.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::CALDARIO.LifeCheck.Properties.Settings.Default, "BomImportHeadingRow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nupHeadingsRow.Location = new System.Drawing.Point(501, 33);
            this.nupHeadingsRow.Name = "nupHeadingsRow";
            this.nupHeadingsRow.Size = new System.Drawing.Size(52, 20);
            this.nupHeadingsRow.TabIndex = 4;
            this.nupHeadingsRow.Value = global::CALDARIO.LifeCheck.Properties.Settings.Default.BomImportHeadingRow;
            // 
            // ultraLabel3
            // 
            appearance4.ForeColor = System.Drawing.Color.White;
            this.ultraLabel3.Appearance = appearance4;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(411, 35);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(84, 14);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "Headings Row : ";
            // 
            // bnReadBom
            // 
            this.bnReadBom.Enabled = false;
            this.bnReadBom.Location = new System.Drawing.Point(601, 28);
            this.bnReadBom.Name = "bnReadBom";
            this.bnReadBom.Size = new System.Drawing.Size(77, 28);
            this.bnReadBom.TabIndex = 5;
            this.bnReadBom.Text = "&Read";
            this.bnReadBom.Click += new System.EventHandler(this.bnReadBom_Click);
            // 
            // bnBrowseBom
            // 
            this.bnBrowseBom.Location = new System.Drawing.Point(358, 28);
            this.bnBrowseBom.Name = "bnBrowseBom";
            this.bnBrowseBom.Size = new System.Drawing.Size(26, 28);
            this.bnBrowseBom.TabIndex = 2;
            this.bnBrowseBom.Text = "...";
            this.bnBrowseBom.Click += new System.EventHandler(this.bnBrowseBom_Click);
            // 
            // tbBomFilename
            // 
            this.tbBomFilename.BackColor = System.Drawing.SystemColors.Window;
            this.tbBomFilename.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "LastBOM", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbBomFilename.Location = new System.Drawing.Point(75, 32);
            this.tbBomFilename.Name = "tbBomFilename";
            this.tbBomFilename.Size = new System.Drawing.Size(278, 20);
            this.tbBomFilename.TabIndex = 1;
            this.tbBomFilename.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.LastBOM;
            this.tbBomFilename.TextChanged += new System.EventHandler(this.tbBomFilename_TextChanged);
            // 
            // ultraLabel1
            // 
            appearance5.ForeColor = System.Drawing.Color.White;
            appearance5.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance5;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(11, 34);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "BoM File  :";
            // 
            // bnImport
            // 
            this.bnImport.Enabled = false;
            this.bnImport.Location = new System.Drawing.Point(684, 28);
            this.bnImport.Name = "bnImport";
            this.bnImport.Size = new System.Drawing.Size(77, 28);
            this.bnImport.TabIndex = 6;
            this.bnImport.Text = "&Import";
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // panelSheets
            // 
            appearance6.BackColor = System.Drawing.Color.LightSlateGray;
            this.panelSheets.Appearance = appearance6;
            this.panelSheets.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            // 
            // panelSheets.ClientArea
            // 
            this.panelSheets.ClientArea.Controls.Add(this.lbWorksheets);
            this.panelSheets.ClientArea.Controls.Add(this.ultraLabel2);
            this.panelSheets.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSheets.Location = new System.Drawing.Point(0, 150);
            this.panelSheets.Name = "panelSheets";
            this.panelSheets.Size = new System.Drawing.Size(179, 492);
            this.panelSheets.TabIndex = 1;
            // 
            // lbWorksheets
            // 
            this.lbWorksheets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbWorksheets.FormattingEnabled = true;
            this.lbWorksheets.Location = new System.Drawing.Point(3, 38);
            this.lbWorksheets.Name = "lbWorksheets";
            this.lbWorksheets.Size = new System.Drawing.Size(169, 433);
            this.lbWorksheets.TabIndex = 1;
            this.lbWorksheets.SelectedIndexChanged += new System.EventHandler(this.lbWorksheets_SelectedIndexChanged);
            // 
            // ultraLabel2
            // 
            appearance7.ForeColor = System.Drawing.Color.White;
            appearance7.TextHAlignAsString = "Left";
            this.ultraLabel2.Appearance = appearance7;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(23, 18);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(106, 14);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Worksheet to Import";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "All Excel Files|*.xls;*.xlsx";
            this.openFileDialog1.Title = "Select BoM";
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.CompressUnpinnedTabs = false;
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane1.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            dockableControlPane1.Control = this.panel1;
            dockableControlPane1.FlyoutSize = new System.Drawing.Size(244, -1);
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(424, 130, 244, 465);
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Column Mappings";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(244, 642);
            this.ultraDockManager1.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1});
            this.ultraDockManager1.HostControl = this;
            this.ultraDockManager1.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2008;
            // 
            // _BomImportControlV4UnpinnedTabAreaLeft
            // 
            this._BomImportControlV4UnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._BomImportControlV4UnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BomImportControlV4UnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._BomImportControlV4UnpinnedTabAreaLeft.Name = "_BomImportControlV4UnpinnedTabAreaLeft";
            this._BomImportControlV4UnpinnedTabAreaLeft.Owner = this.ultraDockManager1;
            this._BomImportControlV4UnpinnedTabAreaLeft.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._BomImportControlV4UnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 642);
            this._BomImportControlV4UnpinnedTabAreaLeft.TabIndex = 5;
            // 
            // _BomImportControlV4UnpinnedTabAreaRight
            // 
            this._BomImportControlV4UnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._BomImportControlV4UnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BomImportControlV4UnpinnedTabAreaRight.Location = new System.Drawing.Point(1044, 0);
            this._BomImportControlV4UnpinnedTabAreaRight.Name = "_BomImportControlV4UnpinnedTabAreaRight";
            this._BomImportControlV4UnpinnedTabAreaRight.Owner = this.ultraDockManager1;
            this._BomImportControlV4UnpinnedTabAreaRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._BomImportControlV4UnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 642);
            this._BomImportControlV4UnpinnedTabAreaRight.TabIndex = 6;
            // 
            // _BomImportControlV4UnpinnedTabAreaTop
            // 
            this._BomImportControlV4UnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._BomImportControlV4UnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BomImportControlV4UnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._BomImportControlV4UnpinnedTabAreaTop.Name = "_BomImportControlV4UnpinnedTabAreaTop";
            this._BomImportControlV4UnpinnedTabAreaTop.Owner = this.ultraDockManager1;
            this._BomImportControlV4UnpinnedTabAreaTop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._BomImportControlV4UnpinnedTabAreaTop.Size = new System.Drawing.Size(1044, 0);
            this._BomImportControlV4UnpinnedTabAreaTop.TabIndex = 7;
            // 
            // _BomImportControlV4UnpinnedTabAreaBottom
            // 
            this._BomImportControlV4UnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._BomImportControlV4UnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BomImportControlV4UnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 642);
            this._BomImportControlV4UnpinnedTabAreaBottom.Name = "_BomImportControlV4UnpinnedTabAreaBottom";
            this._BomImportControlV4UnpinnedTabAreaBottom.Owner = this.ultraDockManager1;
            this._BomImportControlV4UnpinnedTabAreaBottom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._BomImportControlV4UnpinnedTabAreaBottom.Size = new System.Drawing.Size(1044, 0);
            this._BomImportControlV4UnpinnedTabAreaBottom.TabIndex = 8;
            // 
            // _BomImportControlV4AutoHideControl
            // 
            this._BomImportControlV4AutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._BomImportControlV4AutoHideControl.Location = new System.Drawing.Point(773, 0);
            this._BomImportControlV4AutoHideControl.Name = "_BomImportControlV4AutoHideControl";
            this._BomImportControlV4AutoHideControl.Owner = this.ultraDockManager1;
            this._BomImportControlV4AutoHideControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._BomImportControlV4AutoHideControl.Size = new System.Drawing.Size(249, 642);
            this._BomImportControlV4AutoHideControl.TabIndex = 9;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this.panel1);
            this.dockableWindow1.Location = new System.Drawing.Point(5, 20);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this.ultraDockManager1;
            this.dockableWindow1.Size = new System.Drawing.Size(244, 622);
            this.dockableWindow1.TabIndex = 14;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Controls.Add(this.dockableWindow1);
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Right;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.windowDockingArea1.Location = new System.Drawing.Point(795, 0);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this.ultraDockManager1;
            this.windowDockingArea1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.windowDockingArea1.Size = new System.Drawing.Size(249, 642);
            this.windowDockingArea1.TabIndex = 3;
            // 
            // upBomContents
            // 
            appearance8.BackColor = System.Drawing.Color.LightSlateGray;
            this.upBomContents.Appearance = appearance8;
            this.upBomContents.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            // 
            // upBomContents.ClientArea
            // 
            this.upBomContents.ClientArea.Controls.Add(this.ultraLabel16);
            this.upBomContents.ClientArea.Controls.Add(this.gridBomSheet);
            this.upBomContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upBomContents.Location = new System.Drawing.Point(179, 150);
            this.upBomContents.Name = "upBomContents";
            this.upBomContents.Size = new System.Drawing.Size(616, 492);
            this.upBomContents.TabIndex = 13;
            // 
            // ultraLabel16
            // 
            appearance9.ForeColor = System.Drawing.Color.White;
            appearance9.TextHAlignAsString = "Left";
            this.ultraLabel16.Appearance = appearance9;
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.Location = new System.Drawing.Point(15, 15);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(108, 14);
            this.ultraLabel16.TabIndex = 24;
            this.ultraLabel16.Text = "BoM Sheet Contents";
            // 
            // gridBomSheet
            // 
            this.gridBomSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBomSheet.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridBomSheet.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridBomSheet.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridBomSheet.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridBomSheet.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridBomSheet.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridBomSheet.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridBomSheet.Location = new System.Drawing.Point(15, 40);
            this.gridBomSheet.Name = "gridBomSheet";
            this.gridBomSheet.Size = new System.Drawing.Size(584, 277);
            this.gridBomSheet.TabIndex = 5;
            this.gridBomSheet.Text = "ultraGrid1";
            this.gridBomSheet.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridBomSheet_InitializeLayout);
            this.gridBomSheet.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridBomSheet_InitializeRow);
            this.gridBomSheet.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridBomSheet_CellChange);
            // 
            // upImporting
            // 
            appearance10.BackColor = System.Drawing.Color.LightSlateGray;
            this.upImporting.Appearance = appearance10;
            this.upImporting.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            // 
            // upImporting.ClientArea
            // 
            this.upImporting.ClientArea.Controls.Add(this.ultraLabel10);
            this.upImporting.ClientArea.Controls.Add(this.lbImported);
            this.upImporting.ClientArea.Controls.Add(this.bnClose);
            this.upImporting.ClientArea.Controls.Add(this.bnExport);
            this.upImporting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upImporting.Location = new System.Drawing.Point(179, 150);
            this.upImporting.Name = "upImporting";
            this.upImporting.Size = new System.Drawing.Size(616, 492);
            this.upImporting.TabIndex = 2;
            this.upImporting.Visible = false;
            // 
            // ultraLabel10
            // 
            appearance11.ForeColor = System.Drawing.Color.White;
            appearance11.TextHAlignAsString = "Left";
            this.ultraLabel10.Appearance = appearance11;
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(15, 15);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel10.TabIndex = 0;
            this.ultraLabel10.Text = "Import Results";
            // 
            // lbImported
            // 
            this.lbImported.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbImported.FormattingEnabled = true;
            this.lbImported.Location = new System.Drawing.Point(15, 40);
            this.lbImported.Name = "lbImported";
            this.lbImported.Size = new System.Drawing.Size(591, 394);
            this.lbImported.TabIndex = 1;
            this.lbImported.SelectedIndexChanged += new System.EventHandler(this.lbImported_SelectedIndexChanged);
            // 
            // bnClose
            // 
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnClose.Appearance = appearance12;
            this.bnClose.Location = new System.Drawing.Point(519, 443);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(90, 28);
            this.bnClose.TabIndex = 3;
            this.bnClose.Text = "&Close";
            this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
            // 
            // bnExport
            // 
            this.bnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.bnExport.Appearance = appearance13;
            this.bnExport.Location = new System.Drawing.Point(423, 443);
            this.bnExport.Name = "bnExport";
            this.bnExport.Size = new System.Drawing.Size(90, 28);
            this.bnExport.TabIndex = 2;
            this.bnExport.Text = "&Export";
            this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
            // 
            // panelTargetTop
            // 
            appearance14.BackColor = System.Drawing.Color.LightSlateGray;
            this.panelTargetTop.Appearance = appearance14;
            this.panelTargetTop.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
            // 
            // panelTargetTop.ClientArea
            // 
            this.panelTargetTop.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.panelTargetTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTargetTop.Location = new System.Drawing.Point(0, 0);
            this.panelTargetTop.Name = "panelTargetTop";
            this.panelTargetTop.Size = new System.Drawing.Size(795, 150);
            this.panelTargetTop.TabIndex = 0;
            // 
            // BomImportControlV4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._BomImportControlV4AutoHideControl);
            this.Controls.Add(this.upImporting);
            this.Controls.Add(this.upBomContents);
            this.Controls.Add(this.panelSheets);
            this.Controls.Add(this.panelTargetTop);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._BomImportControlV4UnpinnedTabAreaBottom);
            this.Controls.Add(this._BomImportControlV4UnpinnedTabAreaTop);
            this.Controls.Add(this._BomImportControlV4UnpinnedTabAreaLeft);
            this.Controls.Add(this._BomImportControlV4UnpinnedTabAreaRight);
            this.Name = "BomImportControlV4";
            this.Size = new System.Drawing.Size(1044, 642);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBomLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMfrPartNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAdditionalInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboIssueNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTestServiceLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRaceServiceLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTestLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRaceLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPartNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLevel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassisTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupHeadingsRow)).EndInit();
            this.panelSheets.ClientArea.ResumeLayout(false);
            this.panelSheets.ClientArea.PerformLayout();
            this.panelSheets.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            this.dockableWindow1.ResumeLayout(false);
            this.windowDockingArea1.ResumeLayout(false);
            this.upBomContents.ClientArea.ResumeLayout(false);
            this.upBomContents.ClientArea.PerformLayout();
            this.upBomContents.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBomSheet)).EndInit();
            this.upImporting.ClientArea.ResumeLayout(false);
            this.upImporting.ClientArea.PerformLayout();
            this.upImporting.ResumeLayout(false);
            this.panelTargetTop.ClientArea.ResumeLayout(false);
            this.panelTargetTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraButton bnReadBom;
        private Infragistics.Win.Misc.UltraButton bnBrowseBom;
        private System.Windows.Forms.TextBox tbBomFilename;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton bnImport;
        private Infragistics.Win.Misc.UltraPanel panelSheets;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.UltraWinDock.UltraDockManager ultraDockManager1;
        private Infragistics.Win.UltraWinDock.AutoHideControl _BomImportControlV4AutoHideControl;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _BomImportControlV4UnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _BomImportControlV4UnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _BomImportControlV4UnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _BomImportControlV4UnpinnedTabAreaRight;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown nupHeadingsRow;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboTestServiceLimit;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboRaceServiceLimit;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboTestLimit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboRaceLimit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboPartNumber;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboLevel4;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboLevel3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboLevel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboLevel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboLevel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboLevel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassisTemplates;
        private System.Windows.Forms.TextBox tbChassisTemplate;
        private Infragistics.Win.Misc.UltraLabel lblChassisTemplate;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optTemplate;
        private Infragistics.Win.Misc.UltraPanel upBomContents;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridBomSheet;
        private Infragistics.Win.Misc.UltraPanel upImporting;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private System.Windows.Forms.ListBox lbImported;
        private Infragistics.Win.Misc.UltraButton bnClose;
        private Infragistics.Win.Misc.UltraButton bnExport;
        private System.Windows.Forms.ListBox lbWorksheets;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboAdditionalInfo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboIssueNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDescription;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboLevel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboLevel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboLevel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboMfrPartNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private System.Windows.Forms.CheckBox cbUpdateExistingParts;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboQuantity;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboBomLevel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraPanel panelTargetTop;
    }
}
