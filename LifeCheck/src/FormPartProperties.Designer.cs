namespace CALDARIO.LifeCheck
{
    partial class FormPartProperties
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Previous Instance of this Component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Previous Instance of this Component", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Click to delete the currently selected calibration value", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Add a calibration to all instances of this part", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Remove a calibration from all instances of this part", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the list of Calibraations which have been enabled for this Part", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("This is the list of Calibrations which have been enabled for this Part", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Author");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPartProperties));
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            this.utpcGeneral = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.bnRotateRight = new Infragistics.Win.Misc.UltraButton();
            this.bnRotateLeft = new Infragistics.Win.Misc.UltraButton();
            this.bnViewPartCatalogue = new Infragistics.Win.Misc.UltraButton();
            this.nupPartCataloguePage = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.bnBrowsePartsCatalogue = new Infragistics.Win.Misc.UltraButton();
            this.tbPartsCatalogue = new System.Windows.Forms.TextBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bnGotoFolder = new Infragistics.Win.Misc.UltraButton();
            this.panelSections = new System.Windows.Forms.Panel();
            this.comboSubSections = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.comboSections = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ddlCustomIcons = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbDocumentRootFolder = new System.Windows.Forms.TextBox();
            this.bnDocumentslocation = new Infragistics.Win.Misc.UltraButton();
            this.cbCustomPartIcon = new System.Windows.Forms.CheckBox();
            this.bnPartsCatalogue = new Infragistics.Win.Misc.UltraButton();
            this.bnTechnicalDrawing = new Infragistics.Win.Misc.UltraButton();
            this.bnSetImage = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel55 = new Infragistics.Win.Misc.UltraLabel();
            this.bnViewComponent = new Infragistics.Win.Misc.UltraButton();
            this.bnClearImage = new Infragistics.Win.Misc.UltraButton();
            this.comboLifeCodes = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblPartImage = new System.Windows.Forms.Label();
            this.pbPartImage = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.comboWeightingFactors = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelWeighting = new System.Windows.Forms.Label();
            this.utpcChecks = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.bnValidate = new Infragistics.Win.Misc.UltraButton();
            this.bnAddCheck = new Infragistics.Win.Misc.UltraButton();
            this.lbActiveChecks = new System.Windows.Forms.ListBox();
            this.label29 = new System.Windows.Forms.Label();
            this.bnDeleteCheck = new Infragistics.Win.Misc.UltraButton();
            this.utpcCalibrations = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.bnNewCalibration = new Infragistics.Win.Misc.UltraButton();
            this.bnCalibrationGraph = new Infragistics.Win.Misc.UltraButton();
            this.bnAddCalibration = new Infragistics.Win.Misc.UltraButton();
            this.bnRemoveCalibration = new Infragistics.Win.Misc.UltraButton();
            this.lbEnabledCalibrations = new System.Windows.Forms.ListBox();
            this.label25 = new System.Windows.Forms.Label();
            this.lbAvailableCalibrations = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.utpcService = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.bnServiceSheetAdd = new Infragistics.Win.Misc.UltraButton();
            this.lvServiceSheets = new Infragistics.Win.UltraWinListView.UltraListView();
            this.label28 = new System.Windows.Forms.Label();
            this.bnDeleteServiceSheet = new Infragistics.Win.Misc.UltraButton();
            this.utpcBatchIssue = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.bnUpdateBatchIssue = new Infragistics.Win.Misc.UltraButton();
            this.tbNewIssue = new System.Windows.Forms.TextBox();
            this.tbNewBatch = new System.Windows.Forms.TextBox();
            this.tbCurrentIssue = new System.Windows.Forms.TextBox();
            this.tbCurrentBatch = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.comboEndLifeCode = new System.Windows.Forms.ComboBox();
            this.comboStartLifeCode = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.utpcInventory = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.nupQuantityOnChassis = new System.Windows.Forms.NumericUpDown();
            this.label20 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.nupLeadDays = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.nupMinimumStock = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.nupLowStock2 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nupLowStock1 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.bnViewSupplier = new Infragistics.Win.Misc.UltraButton();
            this.bnViewManufacturer = new Infragistics.Win.Misc.UltraButton();
            this.comboSuppliers = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboManufacturers = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.utpcDocuments = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.documentsControl1 = new CALDARIO.LifeCheck.DocumentsControl();
            this.utpcNotes = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.notesControl1 = new CALDARIO.LifeCheck.NotesControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ullFaultTrackingLicense = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.faultsGridUserControl1 = new CALDARIO.LifeCheck.UserControls.FaultsGridUserControl();
            this.panelFaultsTop = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.tbManufacturerNumber = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.ultratabpagecontrol1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbGeneral = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbIncludeUiil = new System.Windows.Forms.CheckBox();
            this.cbDirectional = new System.Windows.Forms.CheckBox();
            this.cbSingleUse = new System.Windows.Forms.CheckBox();
            this.comboAssemblyTemplate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.comboOwnerDepartment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label30 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.uceUnitPrice = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.cbPartExpires = new System.Windows.Forms.CheckBox();
            this.comboClass = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label26 = new System.Windows.Forms.Label();
            this.comboPartType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.cbLifedPart = new System.Windows.Forms.CheckBox();
            this.bnPartNumberChange = new Infragistics.Win.Misc.UltraButton();
            this.cbRetired = new System.Windows.Forms.CheckBox();
            this.selectImageDialog = new System.Windows.Forms.OpenFileDialog();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.bnServiceSheets = new Infragistics.Win.Misc.UltraButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.utpcGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupPartCataloguePage)).BeginInit();
            this.panelSections.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubSections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCustomIcons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboWeightingFactors)).BeginInit();
            this.utpcChecks.SuspendLayout();
            this.utpcCalibrations.SuspendLayout();
            this.utpcService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvServiceSheets)).BeginInit();
            this.utpcBatchIssue.SuspendLayout();
            this.utpcInventory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupQuantityOnChassis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupLeadDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMinimumStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupLowStock2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupLowStock1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSuppliers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboManufacturers)).BeginInit();
            this.utpcDocuments.SuspendLayout();
            this.utpcNotes.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.panelFaultsTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbGeneral)).BeginInit();
            this.gbGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboAssemblyTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOwnerDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUnitPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboClass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPartType)).BeginInit();
            this.SuspendLayout();
            // 
            // utpcGeneral
            // 
            this.utpcGeneral.Controls.Add(this.bnRotateRight);
            this.utpcGeneral.Controls.Add(this.bnRotateLeft);
            this.utpcGeneral.Controls.Add(this.bnViewPartCatalogue);
            this.utpcGeneral.Controls.Add(this.nupPartCataloguePage);
            this.utpcGeneral.Controls.Add(this.ultraLabel2);
            this.utpcGeneral.Controls.Add(this.bnBrowsePartsCatalogue);
            this.utpcGeneral.Controls.Add(this.tbPartsCatalogue);
            this.utpcGeneral.Controls.Add(this.ultraLabel1);
            this.utpcGeneral.Controls.Add(this.bnGotoFolder);
            this.utpcGeneral.Controls.Add(this.panelSections);
            this.utpcGeneral.Controls.Add(this.ddlCustomIcons);
            this.utpcGeneral.Controls.Add(this.tbDocumentRootFolder);
            this.utpcGeneral.Controls.Add(this.bnDocumentslocation);
            this.utpcGeneral.Controls.Add(this.cbCustomPartIcon);
            this.utpcGeneral.Controls.Add(this.bnPartsCatalogue);
            this.utpcGeneral.Controls.Add(this.bnTechnicalDrawing);
            this.utpcGeneral.Controls.Add(this.bnSetImage);
            this.utpcGeneral.Controls.Add(this.ultraLabel55);
            this.utpcGeneral.Controls.Add(this.bnViewComponent);
            this.utpcGeneral.Controls.Add(this.bnClearImage);
            this.utpcGeneral.Controls.Add(this.comboLifeCodes);
            this.utpcGeneral.Controls.Add(this.label11);
            this.utpcGeneral.Controls.Add(this.lblPartImage);
            this.utpcGeneral.Controls.Add(this.pbPartImage);
            this.utpcGeneral.Controls.Add(this.comboWeightingFactors);
            this.utpcGeneral.Controls.Add(this.labelWeighting);
            this.utpcGeneral.Location = new System.Drawing.Point(1, 29);
            this.utpcGeneral.Name = "utpcGeneral";
            this.utpcGeneral.Size = new System.Drawing.Size(823, 298);
            // 
            // bnRotateRight
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.rotate_right;
            this.bnRotateRight.Appearance = appearance1;
            this.bnRotateRight.Location = new System.Drawing.Point(143, 179);
            this.bnRotateRight.Name = "bnRotateRight";
            this.bnRotateRight.Size = new System.Drawing.Size(31, 28);
            this.bnRotateRight.TabIndex = 94;
            ultraToolTipInfo1.ToolTipText = "Previous Instance of this Component";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnRotateRight, ultraToolTipInfo1);
            this.bnRotateRight.Click += new System.EventHandler(this.bnRotateRight_Click);
            // 
            // bnRotateLeft
            // 
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.rotate_left;
            this.bnRotateLeft.Appearance = appearance2;
            this.bnRotateLeft.Location = new System.Drawing.Point(106, 179);
            this.bnRotateLeft.Name = "bnRotateLeft";
            this.bnRotateLeft.Size = new System.Drawing.Size(31, 28);
            this.bnRotateLeft.TabIndex = 93;
            ultraToolTipInfo2.ToolTipText = "Previous Instance of this Component";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnRotateLeft, ultraToolTipInfo2);
            this.bnRotateLeft.Click += new System.EventHandler(this.bnRotateLeft_Click);
            // 
            // bnViewPartCatalogue
            // 
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.show_32;
            this.bnViewPartCatalogue.Appearance = appearance3;
            this.bnViewPartCatalogue.Location = new System.Drawing.Point(375, 244);
            this.bnViewPartCatalogue.Name = "bnViewPartCatalogue";
            this.bnViewPartCatalogue.Size = new System.Drawing.Size(75, 30);
            this.bnViewPartCatalogue.TabIndex = 92;
            this.bnViewPartCatalogue.Text = "&View";
            this.bnViewPartCatalogue.Click += new System.EventHandler(this.bnViewPartCatalogue_Click);
            // 
            // nupPartCataloguePage
            // 
            this.nupPartCataloguePage.Location = new System.Drawing.Point(124, 273);
            this.nupPartCataloguePage.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nupPartCataloguePage.Name = "nupPartCataloguePage";
            this.nupPartCataloguePage.Size = new System.Drawing.Size(56, 20);
            this.nupPartCataloguePage.TabIndex = 91;
            // 
            // ultraLabel2
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance4;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(14, 275);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(54, 14);
            this.ultraLabel2.TabIndex = 90;
            this.ultraLabel2.Text = "Page No :";
            // 
            // bnBrowsePartsCatalogue
            // 
            this.bnBrowsePartsCatalogue.Location = new System.Drawing.Point(344, 247);
            this.bnBrowsePartsCatalogue.Name = "bnBrowsePartsCatalogue";
            this.bnBrowsePartsCatalogue.Size = new System.Drawing.Size(25, 20);
            this.bnBrowsePartsCatalogue.TabIndex = 88;
            this.bnBrowsePartsCatalogue.Text = "...";
            this.bnBrowsePartsCatalogue.Click += new System.EventHandler(this.bnBrowsePartsCatalogue_Click);
            // 
            // tbPartsCatalogue
            // 
            this.tbPartsCatalogue.Location = new System.Drawing.Point(124, 247);
            this.tbPartsCatalogue.Name = "tbPartsCatalogue";
            this.tbPartsCatalogue.Size = new System.Drawing.Size(214, 20);
            this.tbPartsCatalogue.TabIndex = 87;
            // 
            // ultraLabel1
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance5;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(14, 250);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(91, 14);
            this.ultraLabel1.TabIndex = 86;
            this.ultraLabel1.Text = "Parts Catalogue :";
            // 
            // bnGotoFolder
            // 
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.globak_folders_16;
            this.bnGotoFolder.Appearance = appearance6;
            this.bnGotoFolder.Location = new System.Drawing.Point(375, 208);
            this.bnGotoFolder.Name = "bnGotoFolder";
            this.bnGotoFolder.Size = new System.Drawing.Size(75, 30);
            this.bnGotoFolder.TabIndex = 85;
            this.bnGotoFolder.Text = "Folder";
            this.bnGotoFolder.Click += new System.EventHandler(this.bnGotoFolder_Click);
            // 
            // panelSections
            // 
            this.panelSections.Controls.Add(this.comboSubSections);
            this.panelSections.Controls.Add(this.label18);
            this.panelSections.Controls.Add(this.label19);
            this.panelSections.Controls.Add(this.comboSections);
            this.panelSections.Location = new System.Drawing.Point(473, 42);
            this.panelSections.Name = "panelSections";
            this.panelSections.Size = new System.Drawing.Size(306, 53);
            this.panelSections.TabIndex = 18;
            // 
            // comboSubSections
            // 
            this.comboSubSections.DisplayMember = "Name";
            this.comboSubSections.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboSubSections.Location = new System.Drawing.Point(100, 27);
            this.comboSubSections.MaxDropDownItems = 12;
            this.comboSubSections.Name = "comboSubSections";
            this.comboSubSections.Size = new System.Drawing.Size(175, 21);
            this.comboSubSections.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboSubSections.TabIndex = 8;
            this.comboSubSections.ValueMember = "ID";
            this.comboSubSections.ValueChanged += new System.EventHandler(this.comboSubSections_ValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(-3, 4);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(49, 13);
            this.label18.TabIndex = 5;
            this.label18.Text = "Section :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Location = new System.Drawing.Point(-3, 31);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(71, 13);
            this.label19.TabIndex = 7;
            this.label19.Text = "Sub-Section :";
            // 
            // comboSections
            // 
            this.comboSections.DisplayMember = "Name";
            this.comboSections.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboSections.Location = new System.Drawing.Point(100, 0);
            this.comboSections.MaxDropDownItems = 12;
            this.comboSections.Name = "comboSections";
            this.comboSections.Size = new System.Drawing.Size(175, 21);
            this.comboSections.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboSections.TabIndex = 6;
            this.comboSections.ValueMember = "ID";
            this.comboSections.SelectionChanged += new System.EventHandler(this.comboSections_SelectionChanged);
            // 
            // ddlCustomIcons
            // 
            this.ddlCustomIcons.DisplayMember = "Name";
            this.ddlCustomIcons.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ddlCustomIcons.Enabled = false;
            this.ddlCustomIcons.Location = new System.Drawing.Point(541, 154);
            this.ddlCustomIcons.Name = "ddlCustomIcons";
            this.ddlCustomIcons.Size = new System.Drawing.Size(152, 21);
            this.ddlCustomIcons.TabIndex = 17;
            this.ddlCustomIcons.ValueMember = "ID";
            // 
            // tbDocumentRootFolder
            // 
            this.tbDocumentRootFolder.Location = new System.Drawing.Point(124, 213);
            this.tbDocumentRootFolder.Name = "tbDocumentRootFolder";
            this.tbDocumentRootFolder.Size = new System.Drawing.Size(214, 20);
            this.tbDocumentRootFolder.TabIndex = 19;
            this.tbDocumentRootFolder.TextChanged += new System.EventHandler(this.tbDocumentRootFolder_TextChanged);
            // 
            // bnDocumentslocation
            // 
            this.bnDocumentslocation.Location = new System.Drawing.Point(344, 213);
            this.bnDocumentslocation.Name = "bnDocumentslocation";
            this.bnDocumentslocation.Size = new System.Drawing.Size(25, 20);
            this.bnDocumentslocation.TabIndex = 20;
            this.bnDocumentslocation.Text = "...";
            this.bnDocumentslocation.Click += new System.EventHandler(this.bnDocumentslocation_Click);
            // 
            // cbCustomPartIcon
            // 
            this.cbCustomPartIcon.AutoSize = true;
            this.cbCustomPartIcon.BackColor = System.Drawing.Color.Transparent;
            this.cbCustomPartIcon.Location = new System.Drawing.Point(473, 131);
            this.cbCustomPartIcon.Name = "cbCustomPartIcon";
            this.cbCustomPartIcon.Size = new System.Drawing.Size(122, 17);
            this.cbCustomPartIcon.TabIndex = 16;
            this.cbCustomPartIcon.Text = "Display Custom Icon";
            this.cbCustomPartIcon.UseVisualStyleBackColor = false;
            this.cbCustomPartIcon.CheckedChanged += new System.EventHandler(this.cbCustomPartIcon_CheckedChanged);
            // 
            // bnPartsCatalogue
            // 
            appearance7.Image = global::CALDARIO.LifeCheck.Properties.Resources.indycar_16;
            this.bnPartsCatalogue.Appearance = appearance7;
            this.bnPartsCatalogue.CausesValidation = false;
            this.bnPartsCatalogue.Location = new System.Drawing.Point(327, 127);
            this.bnPartsCatalogue.Name = "bnPartsCatalogue";
            this.bnPartsCatalogue.Size = new System.Drawing.Size(90, 36);
            this.bnPartsCatalogue.TabIndex = 4;
            this.bnPartsCatalogue.Text = "&Parts Catalogue";
            this.bnPartsCatalogue.Visible = false;
            this.bnPartsCatalogue.Click += new System.EventHandler(this.bnPartsCatalogue_Click);
            // 
            // bnTechnicalDrawing
            // 
            appearance8.Image = global::CALDARIO.LifeCheck.Properties.Resources.technicaldrawing_16;
            this.bnTechnicalDrawing.Appearance = appearance8;
            this.bnTechnicalDrawing.CausesValidation = false;
            this.bnTechnicalDrawing.Location = new System.Drawing.Point(327, 90);
            this.bnTechnicalDrawing.Name = "bnTechnicalDrawing";
            this.bnTechnicalDrawing.Size = new System.Drawing.Size(90, 28);
            this.bnTechnicalDrawing.TabIndex = 3;
            this.bnTechnicalDrawing.Text = "&Drawing";
            this.bnTechnicalDrawing.Visible = false;
            this.bnTechnicalDrawing.Click += new System.EventHandler(this.bnTechnicalDrawing_Click);
            // 
            // bnSetImage
            // 
            appearance9.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnSetImage.Appearance = appearance9;
            this.bnSetImage.Location = new System.Drawing.Point(327, 22);
            this.bnSetImage.Name = "bnSetImage";
            this.bnSetImage.Size = new System.Drawing.Size(90, 28);
            this.bnSetImage.TabIndex = 1;
            this.bnSetImage.Text = "&Set Image";
            this.bnSetImage.Click += new System.EventHandler(this.bnSetImage_Click);
            // 
            // ultraLabel55
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel55.Appearance = appearance10;
            this.ultraLabel55.AutoSize = true;
            this.ultraLabel55.Location = new System.Drawing.Point(14, 216);
            this.ultraLabel55.Name = "ultraLabel55";
            this.ultraLabel55.Size = new System.Drawing.Size(103, 14);
            this.ultraLabel55.TabIndex = 18;
            this.ultraLabel55.Text = "Documents Folder :";
            // 
            // bnViewComponent
            // 
            appearance11.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnViewComponent.Appearance = appearance11;
            this.bnViewComponent.Enabled = false;
            this.bnViewComponent.Location = new System.Drawing.Point(699, 174);
            this.bnViewComponent.Name = "bnViewComponent";
            this.bnViewComponent.Size = new System.Drawing.Size(90, 28);
            this.bnViewComponent.TabIndex = 14;
            this.bnViewComponent.Text = "&View...";
            this.bnViewComponent.Click += new System.EventHandler(this.bnViewComponent_Click);
            // 
            // bnClearImage
            // 
            appearance12.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnClearImage.Appearance = appearance12;
            this.bnClearImage.Location = new System.Drawing.Point(327, 56);
            this.bnClearImage.Name = "bnClearImage";
            this.bnClearImage.Size = new System.Drawing.Size(90, 28);
            this.bnClearImage.TabIndex = 2;
            this.bnClearImage.Text = "&Clear";
            this.bnClearImage.Click += new System.EventHandler(this.bnClearImage_Click);
            // 
            // comboLifeCodes
            // 
            this.comboLifeCodes.DisplayMember = "LifeCode";
            this.comboLifeCodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLifeCodes.FormattingEnabled = true;
            this.comboLifeCodes.Location = new System.Drawing.Point(541, 181);
            this.comboLifeCodes.Name = "comboLifeCodes";
            this.comboLifeCodes.Size = new System.Drawing.Size(152, 21);
            this.comboLifeCodes.TabIndex = 13;
            this.comboLifeCodes.ValueMember = "ComponentID";
            this.comboLifeCodes.SelectedIndexChanged += new System.EventHandler(this.comboLifeCodes_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(474, 184);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "Life Code  :";
            // 
            // lblPartImage
            // 
            this.lblPartImage.BackColor = System.Drawing.Color.Transparent;
            this.lblPartImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartImage.ForeColor = System.Drawing.Color.Gray;
            this.lblPartImage.Location = new System.Drawing.Point(69, 86);
            this.lblPartImage.Name = "lblPartImage";
            this.lblPartImage.Size = new System.Drawing.Size(190, 26);
            this.lblPartImage.TabIndex = 13;
            this.lblPartImage.Text = "No Part Image Set";
            // 
            // pbPartImage
            // 
            this.pbPartImage.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbPartImage.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.pbPartImage.Location = new System.Drawing.Point(11, 15);
            this.pbPartImage.Name = "pbPartImage";
            this.pbPartImage.Size = new System.Drawing.Size(298, 160);
            this.pbPartImage.TabIndex = 0;
            this.pbPartImage.DoubleClick += new System.EventHandler(this.pbPartImage_DoubleClick);
            // 
            // comboWeightingFactors
            // 
            this.comboWeightingFactors.DisplayMember = "Name";
            this.comboWeightingFactors.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboWeightingFactors.Location = new System.Drawing.Point(573, 15);
            this.comboWeightingFactors.MaxDropDownItems = 12;
            this.comboWeightingFactors.Name = "comboWeightingFactors";
            this.comboWeightingFactors.Size = new System.Drawing.Size(175, 21);
            this.comboWeightingFactors.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboWeightingFactors.TabIndex = 10;
            this.comboWeightingFactors.ValueMember = "ID";
            // 
            // labelWeighting
            // 
            this.labelWeighting.AutoSize = true;
            this.labelWeighting.BackColor = System.Drawing.Color.Transparent;
            this.labelWeighting.Location = new System.Drawing.Point(470, 19);
            this.labelWeighting.Name = "labelWeighting";
            this.labelWeighting.Size = new System.Drawing.Size(94, 13);
            this.labelWeighting.TabIndex = 9;
            this.labelWeighting.Text = "Weighting Factor :";
            // 
            // utpcChecks
            // 
            this.utpcChecks.Controls.Add(this.bnValidate);
            this.utpcChecks.Controls.Add(this.bnAddCheck);
            this.utpcChecks.Controls.Add(this.lbActiveChecks);
            this.utpcChecks.Controls.Add(this.label29);
            this.utpcChecks.Controls.Add(this.bnDeleteCheck);
            this.utpcChecks.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcChecks.Name = "utpcChecks";
            this.utpcChecks.Size = new System.Drawing.Size(823, 298);
            // 
            // bnValidate
            // 
            appearance13.Image = global::CALDARIO.LifeCheck.Properties.Resources.checks_16;
            this.bnValidate.Appearance = appearance13;
            this.bnValidate.CausesValidation = false;
            this.bnValidate.Location = new System.Drawing.Point(288, 174);
            this.bnValidate.Name = "bnValidate";
            this.bnValidate.Size = new System.Drawing.Size(91, 28);
            this.bnValidate.TabIndex = 42;
            this.bnValidate.Text = "&Validate";
            this.bnValidate.Click += new System.EventHandler(this.bnValidate_Click);
            // 
            // bnAddCheck
            // 
            appearance14.Image = global::CALDARIO.LifeCheck.Properties.Resources.checks_16;
            this.bnAddCheck.Appearance = appearance14;
            this.bnAddCheck.CausesValidation = false;
            this.bnAddCheck.Location = new System.Drawing.Point(281, 42);
            this.bnAddCheck.Name = "bnAddCheck";
            this.bnAddCheck.Size = new System.Drawing.Size(91, 28);
            this.bnAddCheck.TabIndex = 41;
            this.bnAddCheck.Text = "&Add Check";
            this.bnAddCheck.Click += new System.EventHandler(this.bnAddCheck_Click);
            // 
            // lbActiveChecks
            // 
            this.lbActiveChecks.FormattingEnabled = true;
            this.lbActiveChecks.Location = new System.Drawing.Point(25, 42);
            this.lbActiveChecks.Name = "lbActiveChecks";
            this.lbActiveChecks.Size = new System.Drawing.Size(250, 160);
            this.lbActiveChecks.TabIndex = 40;
            this.lbActiveChecks.SelectedIndexChanged += new System.EventHandler(this.lbActiveChecks_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Location = new System.Drawing.Point(22, 16);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(132, 13);
            this.label29.TabIndex = 39;
            this.label29.Text = "Checks Active for this Part";
            // 
            // bnDeleteCheck
            // 
            appearance15.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteCheck.Appearance = appearance15;
            this.bnDeleteCheck.Enabled = false;
            this.bnDeleteCheck.Location = new System.Drawing.Point(282, 74);
            this.bnDeleteCheck.Name = "bnDeleteCheck";
            this.bnDeleteCheck.Size = new System.Drawing.Size(90, 28);
            this.bnDeleteCheck.TabIndex = 38;
            this.bnDeleteCheck.Text = "&Delete";
            this.bnDeleteCheck.Click += new System.EventHandler(this.bnDeleteCheck_Click);
            // 
            // utpcCalibrations
            // 
            this.utpcCalibrations.Controls.Add(this.bnNewCalibration);
            this.utpcCalibrations.Controls.Add(this.bnCalibrationGraph);
            this.utpcCalibrations.Controls.Add(this.bnAddCalibration);
            this.utpcCalibrations.Controls.Add(this.bnRemoveCalibration);
            this.utpcCalibrations.Controls.Add(this.lbEnabledCalibrations);
            this.utpcCalibrations.Controls.Add(this.label25);
            this.utpcCalibrations.Controls.Add(this.lbAvailableCalibrations);
            this.utpcCalibrations.Controls.Add(this.label10);
            this.utpcCalibrations.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcCalibrations.Name = "utpcCalibrations";
            this.utpcCalibrations.Size = new System.Drawing.Size(823, 298);
            // 
            // bnNewCalibration
            // 
            appearance16.Image = global::CALDARIO.LifeCheck.Properties.Resources.calibrate_32;
            this.bnNewCalibration.Appearance = appearance16;
            this.bnNewCalibration.CausesValidation = false;
            this.bnNewCalibration.Location = new System.Drawing.Point(115, 263);
            this.bnNewCalibration.Name = "bnNewCalibration";
            this.bnNewCalibration.Size = new System.Drawing.Size(91, 28);
            this.bnNewCalibration.TabIndex = 42;
            this.bnNewCalibration.Text = "&New...";
            this.bnNewCalibration.Click += new System.EventHandler(this.bnNewCalibration_Click);
            // 
            // bnCalibrationGraph
            // 
            appearance17.Image = global::CALDARIO.LifeCheck.Properties.Resources.Chart_16;
            this.bnCalibrationGraph.Appearance = appearance17;
            this.bnCalibrationGraph.Location = new System.Drawing.Point(456, 45);
            this.bnCalibrationGraph.Name = "bnCalibrationGraph";
            this.bnCalibrationGraph.Size = new System.Drawing.Size(85, 28);
            this.bnCalibrationGraph.TabIndex = 27;
            this.bnCalibrationGraph.Text = "&Graph...";
            ultraToolTipInfo3.ToolTipText = "Click to delete the currently selected calibration value";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnCalibrationGraph, ultraToolTipInfo3);
            this.bnCalibrationGraph.Click += new System.EventHandler(this.bnCalibrationGraph_Click);
            // 
            // bnAddCalibration
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.BorderColor = System.Drawing.Color.Transparent;
            appearance18.Image = global::CALDARIO.LifeCheck.Properties.Resources.rightarrow;
            this.bnAddCalibration.Appearance = appearance18;
            this.bnAddCalibration.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
            this.bnAddCalibration.Enabled = false;
            this.bnAddCalibration.ImageSize = new System.Drawing.Size(32, 32);
            this.bnAddCalibration.Location = new System.Drawing.Point(212, 117);
            this.bnAddCalibration.Name = "bnAddCalibration";
            this.bnAddCalibration.Size = new System.Drawing.Size(43, 43);
            this.bnAddCalibration.TabIndex = 5;
            ultraToolTipInfo4.ToolTipText = "Add a calibration to all instances of this part";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnAddCalibration, ultraToolTipInfo4);
            this.bnAddCalibration.Click += new System.EventHandler(this.bnAddCalibration_Click);
            // 
            // bnRemoveCalibration
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            appearance19.Image = global::CALDARIO.LifeCheck.Properties.Resources.leftarrow;
            this.bnRemoveCalibration.Appearance = appearance19;
            this.bnRemoveCalibration.ButtonStyle = Infragistics.Win.UIElementButtonStyle.PopupSoftBorderless;
            this.bnRemoveCalibration.Enabled = false;
            this.bnRemoveCalibration.ImageSize = new System.Drawing.Size(32, 32);
            this.bnRemoveCalibration.Location = new System.Drawing.Point(212, 166);
            this.bnRemoveCalibration.Name = "bnRemoveCalibration";
            this.bnRemoveCalibration.Size = new System.Drawing.Size(43, 43);
            this.bnRemoveCalibration.TabIndex = 4;
            ultraToolTipInfo5.ToolTipText = "Remove a calibration from all instances of this part";
            this.ultraToolTipManager1.SetUltraToolTip(this.bnRemoveCalibration, ultraToolTipInfo5);
            this.bnRemoveCalibration.Click += new System.EventHandler(this.bnRemoveCalibration_Click);
            // 
            // lbEnabledCalibrations
            // 
            this.lbEnabledCalibrations.FormattingEnabled = true;
            this.lbEnabledCalibrations.Location = new System.Drawing.Point(261, 45);
            this.lbEnabledCalibrations.Name = "lbEnabledCalibrations";
            this.lbEnabledCalibrations.Size = new System.Drawing.Size(189, 212);
            this.lbEnabledCalibrations.TabIndex = 3;
            ultraToolTipInfo6.ToolTipText = "This is the list of Calibraations which have been enabled for this Part";
            this.ultraToolTipManager1.SetUltraToolTip(this.lbEnabledCalibrations, ultraToolTipInfo6);
            this.lbEnabledCalibrations.SelectedIndexChanged += new System.EventHandler(this.lbEnabledCalibrations_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(258, 24);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(103, 13);
            this.label25.TabIndex = 2;
            this.label25.Text = "Enabled Calibrations";
            // 
            // lbAvailableCalibrations
            // 
            this.lbAvailableCalibrations.FormattingEnabled = true;
            this.lbAvailableCalibrations.Location = new System.Drawing.Point(17, 45);
            this.lbAvailableCalibrations.Name = "lbAvailableCalibrations";
            this.lbAvailableCalibrations.Size = new System.Drawing.Size(189, 212);
            this.lbAvailableCalibrations.TabIndex = 1;
            ultraToolTipInfo7.ToolTipText = "This is the list of Calibrations which have been enabled for this Part";
            this.ultraToolTipManager1.SetUltraToolTip(this.lbAvailableCalibrations, ultraToolTipInfo7);
            this.lbAvailableCalibrations.SelectedIndexChanged += new System.EventHandler(this.lbAvailableCalibrations_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(107, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Available Calibrations";
            // 
            // utpcService
            // 
            this.utpcService.Controls.Add(this.bnServiceSheetAdd);
            this.utpcService.Controls.Add(this.lvServiceSheets);
            this.utpcService.Controls.Add(this.label28);
            this.utpcService.Controls.Add(this.bnDeleteServiceSheet);
            this.utpcService.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcService.Name = "utpcService";
            this.utpcService.Size = new System.Drawing.Size(823, 298);
            // 
            // bnServiceSheetAdd
            // 
            appearance20.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnServiceSheetAdd.Appearance = appearance20;
            this.bnServiceSheetAdd.Location = new System.Drawing.Point(376, 45);
            this.bnServiceSheetAdd.Name = "bnServiceSheetAdd";
            this.bnServiceSheetAdd.Size = new System.Drawing.Size(90, 28);
            this.bnServiceSheetAdd.TabIndex = 38;
            this.bnServiceSheetAdd.Text = "&Add";
            this.bnServiceSheetAdd.Click += new System.EventHandler(this.bnServiceSheetAdd_Click);
            // 
            // lvServiceSheets
            // 
            this.lvServiceSheets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvServiceSheets.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvServiceSheets.Location = new System.Drawing.Point(16, 45);
            this.lvServiceSheets.MainColumn.DataType = typeof(string);
            this.lvServiceSheets.MainColumn.Format = "g";
            appearance21.Image = global::CALDARIO.LifeCheck.Properties.Resources.note_16;
            this.lvServiceSheets.MainColumn.ItemAppearance = appearance21;
            this.lvServiceSheets.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.lvServiceSheets.MainColumn.Text = "Name";
            this.lvServiceSheets.MainColumn.Width = 100;
            this.lvServiceSheets.Name = "lvServiceSheets";
            this.lvServiceSheets.Size = new System.Drawing.Size(355, 238);
            ultraListViewSubItemColumn1.DataType = typeof(string);
            ultraListViewSubItemColumn1.Key = "Author";
            ultraListViewSubItemColumn1.Text = "For Check";
            ultraListViewSubItemColumn1.Width = 70;
            this.lvServiceSheets.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1});
            this.lvServiceSheets.TabIndex = 37;
            this.lvServiceSheets.Text = "ultraListView1";
            this.lvServiceSheets.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvServiceSheets.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvServiceSheets.ViewSettingsDetails.ColumnAutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems;
            this.lvServiceSheets.ViewSettingsDetails.FullRowSelect = true;
            this.lvServiceSheets.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvServiceSheets_ItemSelectionChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Location = new System.Drawing.Point(13, 19);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(125, 13);
            this.label28.TabIndex = 36;
            this.label28.Text = "Assigned Service Sheets";
            // 
            // bnDeleteServiceSheet
            // 
            appearance22.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteServiceSheet.Appearance = appearance22;
            this.bnDeleteServiceSheet.Enabled = false;
            this.bnDeleteServiceSheet.Location = new System.Drawing.Point(377, 79);
            this.bnDeleteServiceSheet.Name = "bnDeleteServiceSheet";
            this.bnDeleteServiceSheet.Size = new System.Drawing.Size(90, 28);
            this.bnDeleteServiceSheet.TabIndex = 35;
            this.bnDeleteServiceSheet.Text = "&Delete";
            this.bnDeleteServiceSheet.Click += new System.EventHandler(this.bnDeleteServiceSheet_Click);
            // 
            // utpcBatchIssue
            // 
            this.utpcBatchIssue.Controls.Add(this.bnUpdateBatchIssue);
            this.utpcBatchIssue.Controls.Add(this.tbNewIssue);
            this.utpcBatchIssue.Controls.Add(this.tbNewBatch);
            this.utpcBatchIssue.Controls.Add(this.tbCurrentIssue);
            this.utpcBatchIssue.Controls.Add(this.tbCurrentBatch);
            this.utpcBatchIssue.Controls.Add(this.label23);
            this.utpcBatchIssue.Controls.Add(this.label22);
            this.utpcBatchIssue.Controls.Add(this.label21);
            this.utpcBatchIssue.Controls.Add(this.label17);
            this.utpcBatchIssue.Controls.Add(this.comboEndLifeCode);
            this.utpcBatchIssue.Controls.Add(this.comboStartLifeCode);
            this.utpcBatchIssue.Controls.Add(this.label16);
            this.utpcBatchIssue.Controls.Add(this.label15);
            this.utpcBatchIssue.Controls.Add(this.label14);
            this.utpcBatchIssue.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcBatchIssue.Name = "utpcBatchIssue";
            this.utpcBatchIssue.Size = new System.Drawing.Size(823, 298);
            // 
            // bnUpdateBatchIssue
            // 
            appearance23.Image = global::CALDARIO.LifeCheck.Properties.Resources.Save_16;
            this.bnUpdateBatchIssue.Appearance = appearance23;
            this.bnUpdateBatchIssue.Location = new System.Drawing.Point(510, 98);
            this.bnUpdateBatchIssue.Name = "bnUpdateBatchIssue";
            this.bnUpdateBatchIssue.Size = new System.Drawing.Size(77, 28);
            this.bnUpdateBatchIssue.TabIndex = 13;
            this.bnUpdateBatchIssue.Text = "&Update";
            this.bnUpdateBatchIssue.Click += new System.EventHandler(this.bnUpdateBatchIssue_Click);
            // 
            // tbNewIssue
            // 
            this.tbNewIssue.Location = new System.Drawing.Point(357, 129);
            this.tbNewIssue.Name = "tbNewIssue";
            this.tbNewIssue.Size = new System.Drawing.Size(136, 20);
            this.tbNewIssue.TabIndex = 12;
            // 
            // tbNewBatch
            // 
            this.tbNewBatch.Location = new System.Drawing.Point(195, 130);
            this.tbNewBatch.Name = "tbNewBatch";
            this.tbNewBatch.Size = new System.Drawing.Size(136, 20);
            this.tbNewBatch.TabIndex = 10;
            // 
            // tbCurrentIssue
            // 
            this.tbCurrentIssue.Location = new System.Drawing.Point(357, 78);
            this.tbCurrentIssue.Name = "tbCurrentIssue";
            this.tbCurrentIssue.ReadOnly = true;
            this.tbCurrentIssue.Size = new System.Drawing.Size(136, 20);
            this.tbCurrentIssue.TabIndex = 6;
            // 
            // tbCurrentBatch
            // 
            this.tbCurrentBatch.Location = new System.Drawing.Point(195, 78);
            this.tbCurrentBatch.Name = "tbCurrentBatch";
            this.tbCurrentBatch.ReadOnly = true;
            this.tbCurrentBatch.Size = new System.Drawing.Size(136, 20);
            this.tbCurrentBatch.TabIndex = 4;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Location = new System.Drawing.Point(354, 113);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(97, 13);
            this.label23.TabIndex = 11;
            this.label23.Text = "New Issue Number";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(192, 113);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(88, 13);
            this.label22.TabIndex = 9;
            this.label22.Text = "New Batch Code";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(354, 61);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(109, 13);
            this.label21.TabIndex = 5;
            this.label21.Text = "Current Issue Number";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Location = new System.Drawing.Point(192, 61);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(112, 13);
            this.label17.TabIndex = 3;
            this.label17.Text = "Current Batch Number";
            // 
            // comboEndLifeCode
            // 
            this.comboEndLifeCode.DisplayMember = "LifeCode";
            this.comboEndLifeCode.FormattingEnabled = true;
            this.comboEndLifeCode.Location = new System.Drawing.Point(19, 129);
            this.comboEndLifeCode.Name = "comboEndLifeCode";
            this.comboEndLifeCode.Size = new System.Drawing.Size(130, 21);
            this.comboEndLifeCode.TabIndex = 8;
            this.comboEndLifeCode.ValueMember = "ComponentID";
            // 
            // comboStartLifeCode
            // 
            this.comboStartLifeCode.DisplayMember = "LifeCode";
            this.comboStartLifeCode.FormattingEnabled = true;
            this.comboStartLifeCode.Location = new System.Drawing.Point(19, 77);
            this.comboStartLifeCode.Name = "comboStartLifeCode";
            this.comboStartLifeCode.Size = new System.Drawing.Size(130, 21);
            this.comboStartLifeCode.TabIndex = 2;
            this.comboStartLifeCode.ValueMember = "ComponentID";
            this.comboStartLifeCode.SelectedIndexChanged += new System.EventHandler(this.comboStartLifeCode_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(16, 113);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(74, 13);
            this.label16.TabIndex = 7;
            this.label16.Text = "End Life Code";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(16, 61);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "Start Life Code";
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(13, 17);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(586, 40);
            this.label14.TabIndex = 0;
            this.label14.Text = resources.GetString("label14.Text");
            // 
            // utpcInventory
            // 
            this.utpcInventory.Controls.Add(this.nupQuantityOnChassis);
            this.utpcInventory.Controls.Add(this.label20);
            this.utpcInventory.Controls.Add(this.label9);
            this.utpcInventory.Controls.Add(this.nupLeadDays);
            this.utpcInventory.Controls.Add(this.label8);
            this.utpcInventory.Controls.Add(this.nupMinimumStock);
            this.utpcInventory.Controls.Add(this.label7);
            this.utpcInventory.Controls.Add(this.nupLowStock2);
            this.utpcInventory.Controls.Add(this.label6);
            this.utpcInventory.Controls.Add(this.nupLowStock1);
            this.utpcInventory.Controls.Add(this.label5);
            this.utpcInventory.Controls.Add(this.bnViewSupplier);
            this.utpcInventory.Controls.Add(this.bnViewManufacturer);
            this.utpcInventory.Controls.Add(this.comboSuppliers);
            this.utpcInventory.Controls.Add(this.comboManufacturers);
            this.utpcInventory.Controls.Add(this.label4);
            this.utpcInventory.Controls.Add(this.label3);
            this.utpcInventory.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcInventory.Name = "utpcInventory";
            this.utpcInventory.Size = new System.Drawing.Size(823, 298);
            // 
            // nupQuantityOnChassis
            // 
            this.nupQuantityOnChassis.Location = new System.Drawing.Point(137, 181);
            this.nupQuantityOnChassis.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.nupQuantityOnChassis.Name = "nupQuantityOnChassis";
            this.nupQuantityOnChassis.Size = new System.Drawing.Size(56, 20);
            this.nupQuantityOnChassis.TabIndex = 16;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(20, 184);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(109, 13);
            this.label20.TabIndex = 15;
            this.label20.Text = "Quantity per Chassis :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(199, 157);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Days";
            // 
            // nupLeadDays
            // 
            this.nupLeadDays.Location = new System.Drawing.Point(137, 155);
            this.nupLeadDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.nupLeadDays.Name = "nupLeadDays";
            this.nupLeadDays.Size = new System.Drawing.Size(56, 20);
            this.nupLeadDays.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(20, 157);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Lead Time  :";
            // 
            // nupMinimumStock
            // 
            this.nupMinimumStock.Location = new System.Drawing.Point(137, 129);
            this.nupMinimumStock.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nupMinimumStock.Name = "nupMinimumStock";
            this.nupMinimumStock.Size = new System.Drawing.Size(120, 20);
            this.nupMinimumStock.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(20, 131);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Minimum Stock  :";
            // 
            // nupLowStock2
            // 
            this.nupLowStock2.Location = new System.Drawing.Point(137, 102);
            this.nupLowStock2.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nupLowStock2.Name = "nupLowStock2";
            this.nupLowStock2.Size = new System.Drawing.Size(120, 20);
            this.nupLowStock2.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(20, 105);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Low Stock Level 2  :";
            // 
            // nupLowStock1
            // 
            this.nupLowStock1.Location = new System.Drawing.Point(137, 76);
            this.nupLowStock1.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nupLowStock1.Name = "nupLowStock1";
            this.nupLowStock1.Size = new System.Drawing.Size(120, 20);
            this.nupLowStock1.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(20, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Low Stock Level 1  :";
            // 
            // bnViewSupplier
            // 
            appearance24.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnViewSupplier.Appearance = appearance24;
            this.bnViewSupplier.CausesValidation = false;
            this.bnViewSupplier.Enabled = false;
            this.bnViewSupplier.Location = new System.Drawing.Point(333, 46);
            this.bnViewSupplier.Name = "bnViewSupplier";
            this.bnViewSupplier.Size = new System.Drawing.Size(75, 28);
            this.bnViewSupplier.TabIndex = 5;
            this.bnViewSupplier.Text = "&View";
            this.bnViewSupplier.Click += new System.EventHandler(this.bnViewSupplier_Click);
            // 
            // bnViewManufacturer
            // 
            appearance25.Image = global::CALDARIO.LifeCheck.Properties.Resources.Search_16;
            this.bnViewManufacturer.Appearance = appearance25;
            this.bnViewManufacturer.CausesValidation = false;
            this.bnViewManufacturer.Enabled = false;
            this.bnViewManufacturer.Location = new System.Drawing.Point(335, 13);
            this.bnViewManufacturer.Name = "bnViewManufacturer";
            this.bnViewManufacturer.Size = new System.Drawing.Size(75, 28);
            this.bnViewManufacturer.TabIndex = 2;
            this.bnViewManufacturer.Text = "&View";
            this.bnViewManufacturer.Click += new System.EventHandler(this.bnViewManufacturer_Click);
            // 
            // comboSuppliers
            // 
            this.comboSuppliers.DisplayMember = "Name";
            this.comboSuppliers.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboSuppliers.Location = new System.Drawing.Point(137, 49);
            this.comboSuppliers.Name = "comboSuppliers";
            this.comboSuppliers.Size = new System.Drawing.Size(190, 21);
            this.comboSuppliers.TabIndex = 4;
            this.comboSuppliers.ValueMember = "ID";
            this.comboSuppliers.ValueChanged += new System.EventHandler(this.comboSuppliers_ValueChanged);
            // 
            // comboManufacturers
            // 
            this.comboManufacturers.DisplayMember = "Name";
            this.comboManufacturers.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboManufacturers.Location = new System.Drawing.Point(137, 15);
            this.comboManufacturers.Name = "comboManufacturers";
            this.comboManufacturers.Size = new System.Drawing.Size(190, 21);
            this.comboManufacturers.TabIndex = 1;
            this.comboManufacturers.ValueMember = "ID";
            this.comboManufacturers.SelectionChanged += new System.EventHandler(this.comboManufacturers_SelectionChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(20, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Supplier  :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(20, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Manufacturer  :";
            // 
            // utpcDocuments
            // 
            this.utpcDocuments.Controls.Add(this.documentsControl1);
            this.utpcDocuments.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcDocuments.Name = "utpcDocuments";
            this.utpcDocuments.Size = new System.Drawing.Size(823, 298);
            // 
            // documentsControl1
            // 
            this.documentsControl1.AllowEditing = false;
            this.documentsControl1.BackColor = System.Drawing.Color.Transparent;
            this.documentsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentsControl1.Location = new System.Drawing.Point(0, 0);
            this.documentsControl1.Name = "documentsControl1";
            this.documentsControl1.Size = new System.Drawing.Size(823, 298);
            this.documentsControl1.TabIndex = 0;
            // 
            // utpcNotes
            // 
            this.utpcNotes.Controls.Add(this.notesControl1);
            this.utpcNotes.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcNotes.Name = "utpcNotes";
            this.utpcNotes.Size = new System.Drawing.Size(823, 298);
            // 
            // notesControl1
            // 
            this.notesControl1.AllowEditing = false;
            this.notesControl1.BackColor = System.Drawing.Color.Transparent;
            this.notesControl1.DefaultCategory = "";
            this.notesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notesControl1.Location = new System.Drawing.Point(0, 0);
            this.notesControl1.Name = "notesControl1";
            this.notesControl1.Size = new System.Drawing.Size(823, 298);
            this.notesControl1.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ullFaultTrackingLicense);
            this.ultraTabPageControl2.Controls.Add(this.faultsGridUserControl1);
            this.ultraTabPageControl2.Controls.Add(this.panelFaultsTop);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(823, 298);
            // 
            // ullFaultTrackingLicense
            // 
            appearance26.FontData.BoldAsString = "False";
            appearance26.FontData.ItalicAsString = "True";
            appearance26.FontData.Name = "MS Reference Sans Serif";
            appearance26.FontData.SizeInPoints = 14F;
            appearance26.ForeColor = System.Drawing.Color.Gray;
            this.ullFaultTrackingLicense.Appearance = appearance26;
            this.ullFaultTrackingLicense.Location = new System.Drawing.Point(76, 58);
            this.ullFaultTrackingLicense.Name = "ullFaultTrackingLicense";
            this.ullFaultTrackingLicense.Size = new System.Drawing.Size(698, 69);
            this.ullFaultTrackingLicense.TabIndex = 51;
            this.ullFaultTrackingLicense.TabStop = true;
            this.ullFaultTrackingLicense.Value = resources.GetString("ullFaultTrackingLicense.Value");
            // 
            // faultsGridUserControl1
            // 
            this.faultsGridUserControl1.DisplayFlat = false;
            this.faultsGridUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faultsGridUserControl1.Location = new System.Drawing.Point(0, 34);
            this.faultsGridUserControl1.Name = "faultsGridUserControl1";
            this.faultsGridUserControl1.Size = new System.Drawing.Size(823, 264);
            this.faultsGridUserControl1.TabIndex = 53;
            // 
            // panelFaultsTop
            // 
            this.panelFaultsTop.Controls.Add(this.label31);
            this.panelFaultsTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFaultsTop.Location = new System.Drawing.Point(0, 0);
            this.panelFaultsTop.Name = "panelFaultsTop";
            this.panelFaultsTop.Size = new System.Drawing.Size(823, 34);
            this.panelFaultsTop.TabIndex = 52;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Location = new System.Drawing.Point(13, 13);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(730, 13);
            this.label31.TabIndex = 10;
            this.label31.Text = "The Faults Shown below are those which have been recorded against any component instances of this part.  Double-click an entry to see further details...";
            // 
            // tbManufacturerNumber
            // 
            this.tbManufacturerNumber.Location = new System.Drawing.Point(657, 23);
            this.tbManufacturerNumber.MaxLength = 255;
            this.tbManufacturerNumber.Name = "tbManufacturerNumber";
            this.tbManufacturerNumber.Size = new System.Drawing.Size(160, 20);
            this.tbManufacturerNumber.TabIndex = 10;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Location = new System.Drawing.Point(606, 30);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(45, 13);
            this.label24.TabIndex = 9;
            this.label24.Text = "Mfr No :";
            // 
            // tbDescription
            // 
            this.tbDescription.BackColor = System.Drawing.SystemColors.Window;
            this.tbDescription.Location = new System.Drawing.Point(86, 66);
            this.tbDescription.MaxLength = 512;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(269, 20);
            this.tbDescription.TabIndex = 4;
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new System.Drawing.Point(86, 27);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.ReadOnly = true;
            this.tbPartNumber.Size = new System.Drawing.Size(235, 20);
            this.tbPartNumber.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(14, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Description :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(14, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Part No :";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance27.BackColor = System.Drawing.Color.Transparent;
            this.ultraTabControl1.Appearance = appearance27;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.utpcGeneral);
            this.ultraTabControl1.Controls.Add(this.utpcInventory);
            this.ultraTabControl1.Controls.Add(this.utpcBatchIssue);
            this.ultraTabControl1.Controls.Add(this.utpcDocuments);
            this.ultraTabControl1.Controls.Add(this.utpcNotes);
            this.ultraTabControl1.Controls.Add(this.utpcCalibrations);
            this.ultraTabControl1.Controls.Add(this.utpcService);
            this.ultraTabControl1.Controls.Add(this.utpcChecks);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Location = new System.Drawing.Point(17, 185);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(827, 330);
            this.ultraTabControl1.TabIndex = 2;
            this.ultraTabControl1.TabPadding = new System.Drawing.Size(4, 4);
            appearance28.Image = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            ultraTab1.Appearance = appearance28;
            ultraTab1.Key = "General";
            ultraTab1.TabPage = this.utpcGeneral;
            ultraTab1.Text = "General";
            appearance29.Image = global::CALDARIO.LifeCheck.Properties.Resources.checks_16;
            ultraTab2.Appearance = appearance29;
            ultraTab2.TabPage = this.utpcChecks;
            ultraTab2.Text = "Checks";
            appearance30.Image = global::CALDARIO.LifeCheck.Properties.Resources.calibrate_32;
            ultraTab3.Appearance = appearance30;
            ultraTab3.Key = "Calibrations";
            ultraTab3.TabPage = this.utpcCalibrations;
            ultraTab3.Text = "Calibrations";
            appearance31.Image = global::CALDARIO.LifeCheck.Properties.Resources.checks_48;
            ultraTab4.Appearance = appearance31;
            ultraTab4.TabPage = this.utpcService;
            ultraTab4.Text = "Service Sheets";
            ultraTab5.Key = "Batch\\Issue Numbers";
            ultraTab5.TabPage = this.utpcBatchIssue;
            ultraTab5.Text = "Batch\\Issue Numbers";
            ultraTab6.Key = "Inventory";
            ultraTab6.TabPage = this.utpcInventory;
            ultraTab6.Text = "Inventory";
            appearance32.Image = resources.GetObject("appearance26.Image");
            ultraTab7.Appearance = appearance32;
            ultraTab7.Key = "Documents";
            ultraTab7.TabPage = this.utpcDocuments;
            ultraTab7.Text = "Documents";
            appearance33.Image = resources.GetObject("appearance27.Image");
            ultraTab8.Appearance = appearance33;
            ultraTab8.Key = "Notes";
            ultraTab8.TabPage = this.utpcNotes;
            ultraTab8.Text = "Notes";
            appearance34.Image = global::CALDARIO.LifeCheck.Properties.Resources.faulttracking_32;
            ultraTab9.Appearance = appearance34;
            ultraTab9.Key = "Faults";
            ultraTab9.TabPage = this.ultraTabPageControl2;
            ultraTab9.Text = "Faults";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(823, 298);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance35.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance35;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(764, 521);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 0;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance36.Image = global::CALDARIO.LifeCheck.Properties.Resources.Save_16;
            this.bnOk.Appearance = appearance36;
            this.bnOk.Location = new System.Drawing.Point(668, 521);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 4;
            this.bnOk.Text = "&Save";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // ultratabpagecontrol1
            // 
            this.ultratabpagecontrol1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultratabpagecontrol1.Name = "ultratabpagecontrol1";
            this.ultratabpagecontrol1.Size = new System.Drawing.Size(639, 396);
            // 
            // gbGeneral
            // 
            this.gbGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance37.BackColor = System.Drawing.Color.Transparent;
            this.gbGeneral.Appearance = appearance37;
            this.gbGeneral.Controls.Add(this.cbIncludeUiil);
            this.gbGeneral.Controls.Add(this.cbDirectional);
            this.gbGeneral.Controls.Add(this.cbSingleUse);
            this.gbGeneral.Controls.Add(this.comboAssemblyTemplate);
            this.gbGeneral.Controls.Add(this.lblTemplate);
            this.gbGeneral.Controls.Add(this.comboOwnerDepartment);
            this.gbGeneral.Controls.Add(this.label30);
            this.gbGeneral.Controls.Add(this.label27);
            this.gbGeneral.Controls.Add(this.uceUnitPrice);
            this.gbGeneral.Controls.Add(this.cbPartExpires);
            this.gbGeneral.Controls.Add(this.comboClass);
            this.gbGeneral.Controls.Add(this.label26);
            this.gbGeneral.Controls.Add(this.comboPartType);
            this.gbGeneral.Controls.Add(this.label12);
            this.gbGeneral.Controls.Add(this.cbLifedPart);
            this.gbGeneral.Controls.Add(this.bnPartNumberChange);
            this.gbGeneral.Controls.Add(this.tbManufacturerNumber);
            this.gbGeneral.Controls.Add(this.tbPartNumber);
            this.gbGeneral.Controls.Add(this.label24);
            this.gbGeneral.Controls.Add(this.label1);
            this.gbGeneral.Controls.Add(this.label2);
            this.gbGeneral.Controls.Add(this.tbDescription);
            this.gbGeneral.Location = new System.Drawing.Point(12, 12);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Size = new System.Drawing.Size(832, 155);
            this.gbGeneral.TabIndex = 1;
            this.gbGeneral.Text = "General Properties";
            // 
            // cbIncludeUiil
            // 
            this.cbIncludeUiil.AutoSize = true;
            this.cbIncludeUiil.BackColor = System.Drawing.Color.Transparent;
            this.cbIncludeUiil.Location = new System.Drawing.Point(609, 127);
            this.cbIncludeUiil.Name = "cbIncludeUiil";
            this.cbIncludeUiil.Size = new System.Drawing.Size(95, 17);
            this.cbIncludeUiil.TabIndex = 22;
            this.cbIncludeUiil.Text = "Include in UIIL";
            this.cbIncludeUiil.UseVisualStyleBackColor = false;
            // 
            // cbDirectional
            // 
            this.cbDirectional.AutoSize = true;
            this.cbDirectional.BackColor = System.Drawing.Color.Transparent;
            this.cbDirectional.Location = new System.Drawing.Point(403, 127);
            this.cbDirectional.Name = "cbDirectional";
            this.cbDirectional.Size = new System.Drawing.Size(76, 17);
            this.cbDirectional.TabIndex = 21;
            this.cbDirectional.Text = "Directional";
            this.cbDirectional.UseVisualStyleBackColor = false;
            // 
            // cbSingleUse
            // 
            this.cbSingleUse.AutoSize = true;
            this.cbSingleUse.BackColor = System.Drawing.Color.Transparent;
            this.cbSingleUse.Location = new System.Drawing.Point(294, 127);
            this.cbSingleUse.Name = "cbSingleUse";
            this.cbSingleUse.Size = new System.Drawing.Size(77, 17);
            this.cbSingleUse.TabIndex = 20;
            this.cbSingleUse.Text = "Single Use";
            this.cbSingleUse.UseVisualStyleBackColor = false;
            // 
            // comboAssemblyTemplate
            // 
            this.comboAssemblyTemplate.DisplayMember = "Name";
            this.comboAssemblyTemplate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = 1;
            valueListItem1.DisplayText = "Assembly";
            valueListItem2.DataValue = 0;
            valueListItem2.DisplayText = "Standard Part";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Sundry";
            this.comboAssemblyTemplate.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.comboAssemblyTemplate.Location = new System.Drawing.Point(436, 92);
            this.comboAssemblyTemplate.MaxDropDownItems = 12;
            this.comboAssemblyTemplate.Name = "comboAssemblyTemplate";
            this.comboAssemblyTemplate.Size = new System.Drawing.Size(286, 21);
            this.comboAssemblyTemplate.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboAssemblyTemplate.TabIndex = 19;
            this.comboAssemblyTemplate.ValueMember = "ID";
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.BackColor = System.Drawing.Color.Transparent;
            this.lblTemplate.Location = new System.Drawing.Point(379, 96);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(54, 13);
            this.lblTemplate.TabIndex = 18;
            this.lblTemplate.Text = "Template:";
            // 
            // comboOwnerDepartment
            // 
            this.comboOwnerDepartment.DisplayMember = "Name";
            this.comboOwnerDepartment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "Standard Part";
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "Assembly";
            valueListItem6.DataValue = 2;
            valueListItem6.DisplayText = "Sundry";
            this.comboOwnerDepartment.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.comboOwnerDepartment.Location = new System.Drawing.Point(436, 65);
            this.comboOwnerDepartment.Name = "comboOwnerDepartment";
            this.comboOwnerDepartment.Size = new System.Drawing.Size(147, 21);
            this.comboOwnerDepartment.TabIndex = 17;
            this.comboOwnerDepartment.ValueMember = "ID";
            this.comboOwnerDepartment.SelectionChanged += new System.EventHandler(this.comboOwnerDepartment_SelectionChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Location = new System.Drawing.Point(379, 69);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(44, 13);
            this.label30.TabIndex = 16;
            this.label30.Text = "Owner :";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(604, 69);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(34, 13);
            this.label27.TabIndex = 5;
            this.label27.Text = "Cost :";
            // 
            // uceUnitPrice
            // 
            this.uceUnitPrice.AlwaysInEditMode = true;
            this.uceUnitPrice.FormatString = "";
            this.uceUnitPrice.Location = new System.Drawing.Point(657, 65);
            this.uceUnitPrice.MaskInput = "nnn,nnn.nn";
            this.uceUnitPrice.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.uceUnitPrice.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.uceUnitPrice.Name = "uceUnitPrice";
            this.uceUnitPrice.PromptChar = ' ';
            this.uceUnitPrice.Size = new System.Drawing.Size(65, 21);
            this.uceUnitPrice.TabIndex = 6;
            // 
            // cbPartExpires
            // 
            this.cbPartExpires.AutoSize = true;
            this.cbPartExpires.BackColor = System.Drawing.Color.Transparent;
            this.cbPartExpires.Location = new System.Drawing.Point(140, 127);
            this.cbPartExpires.Name = "cbPartExpires";
            this.cbPartExpires.Size = new System.Drawing.Size(122, 17);
            this.cbPartExpires.TabIndex = 12;
            this.cbPartExpires.Text = "Part has Expiry Date";
            this.cbPartExpires.UseVisualStyleBackColor = false;
            // 
            // comboClass
            // 
            this.comboClass.DisplayMember = "";
            this.comboClass.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboClass.HasMRUList = true;
            valueListItem7.DataValue = 1;
            valueListItem7.DisplayText = "Assembly";
            valueListItem8.DataValue = 0;
            valueListItem8.DisplayText = "Standard Part";
            valueListItem9.DataValue = 2;
            valueListItem9.DisplayText = "Sundry";
            this.comboClass.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.comboClass.Location = new System.Drawing.Point(86, 92);
            this.comboClass.MaxDropDownItems = 12;
            this.comboClass.Name = "comboClass";
            this.comboClass.Size = new System.Drawing.Size(269, 21);
            this.comboClass.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboClass.TabIndex = 14;
            this.comboClass.ValueMember = "Id";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Location = new System.Drawing.Point(14, 96);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(57, 13);
            this.label26.TabIndex = 13;
            this.label26.Text = "Part Class:";
            // 
            // comboPartType
            // 
            this.comboPartType.DisplayMember = "Name";
            this.comboPartType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem10.DataValue = 7;
            valueListItem10.DisplayText = "Section";
            valueListItem11.DataValue = 1;
            valueListItem11.DisplayText = "Assembly";
            valueListItem12.DataValue = 0;
            valueListItem12.DisplayText = "Standard Part";
            valueListItem13.DataValue = 2;
            valueListItem13.DisplayText = "Sundry";
            this.comboPartType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13});
            this.comboPartType.Location = new System.Drawing.Point(436, 24);
            this.comboPartType.Name = "comboPartType";
            this.comboPartType.Size = new System.Drawing.Size(147, 21);
            this.comboPartType.TabIndex = 8;
            this.comboPartType.ValueMember = "ID";
            this.comboPartType.ValueChanged += new System.EventHandler(this.comboPartType_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(379, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Type :";
            // 
            // cbLifedPart
            // 
            this.cbLifedPart.AutoSize = true;
            this.cbLifedPart.BackColor = System.Drawing.Color.Transparent;
            this.cbLifedPart.Location = new System.Drawing.Point(17, 127);
            this.cbLifedPart.Name = "cbLifedPart";
            this.cbLifedPart.Size = new System.Drawing.Size(91, 17);
            this.cbLifedPart.TabIndex = 11;
            this.cbLifedPart.Text = "Is a Lifed Part";
            this.cbLifedPart.UseVisualStyleBackColor = false;
            // 
            // bnPartNumberChange
            // 
            appearance38.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnPartNumberChange.Appearance = appearance38;
            this.bnPartNumberChange.Location = new System.Drawing.Point(327, 24);
            this.bnPartNumberChange.Name = "bnPartNumberChange";
            this.bnPartNumberChange.Size = new System.Drawing.Size(28, 28);
            this.bnPartNumberChange.TabIndex = 2;
            this.bnPartNumberChange.Click += new System.EventHandler(this.bnPartNumberChange_Click);
            // 
            // cbRetired
            // 
            this.cbRetired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbRetired.AutoSize = true;
            this.cbRetired.BackColor = System.Drawing.Color.Transparent;
            this.cbRetired.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRetired.ForeColor = System.Drawing.Color.Red;
            this.cbRetired.Location = new System.Drawing.Point(18, 531);
            this.cbRetired.Name = "cbRetired";
            this.cbRetired.Size = new System.Drawing.Size(93, 20);
            this.cbRetired.TabIndex = 15;
            this.cbRetired.Text = "RETIRED";
            this.cbRetired.UseVisualStyleBackColor = false;
            // 
            // selectImageDialog
            // 
            this.selectImageDialog.Filter = "Image Files|*.jpg;*.gif;*.bmp;*.png;*.jpeg|All Files|*.*";
            this.selectImageDialog.Title = "Select Part Image";
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // bnServiceSheets
            // 
            this.bnServiceSheets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance39.Image = global::CALDARIO.LifeCheck.Properties.Resources.checks_48;
            this.bnServiceSheets.Appearance = appearance39;
            this.bnServiceSheets.Location = new System.Drawing.Point(553, 521);
            this.bnServiceSheets.Name = "bnServiceSheets";
            this.bnServiceSheets.Size = new System.Drawing.Size(109, 28);
            this.bnServiceSheets.TabIndex = 32;
            this.bnServiceSheets.Text = "Service Sheets";
            this.bnServiceSheets.Click += new System.EventHandler(this.bnServiceSheets_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Adone Acrobat Files (*.pdf)|*.pdf|All files|*.*";
            this.openFileDialog1.Title = "Select Document";
            // 
            // FormPartProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 561);
            this.Controls.Add(this.bnServiceSheets);
            this.Controls.Add(this.gbGeneral);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.cbRetired);
            this.MinimumSize = new System.Drawing.Size(870, 600);
            this.Name = "FormPartProperties";
            this.Text = "Part Properties";
            this.Load += new System.EventHandler(this.FormPartProperties_Load);
            this.utpcGeneral.ResumeLayout(false);
            this.utpcGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupPartCataloguePage)).EndInit();
            this.panelSections.ResumeLayout(false);
            this.panelSections.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSubSections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCustomIcons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboWeightingFactors)).EndInit();
            this.utpcChecks.ResumeLayout(false);
            this.utpcChecks.PerformLayout();
            this.utpcCalibrations.ResumeLayout(false);
            this.utpcCalibrations.PerformLayout();
            this.utpcService.ResumeLayout(false);
            this.utpcService.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvServiceSheets)).EndInit();
            this.utpcBatchIssue.ResumeLayout(false);
            this.utpcBatchIssue.PerformLayout();
            this.utpcInventory.ResumeLayout(false);
            this.utpcInventory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupQuantityOnChassis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupLeadDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupMinimumStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupLowStock2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupLowStock1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSuppliers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboManufacturers)).EndInit();
            this.utpcDocuments.ResumeLayout(false);
            this.utpcNotes.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.panelFaultsTop.ResumeLayout(false);
            this.panelFaultsTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbGeneral)).EndInit();
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboAssemblyTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboOwnerDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUnitPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboClass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboPartType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcGeneral;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcInventory;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOk;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbPartNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboManufacturers;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSuppliers;
        private Infragistics.Win.Misc.UltraButton bnViewSupplier;
        private Infragistics.Win.Misc.UltraButton bnViewManufacturer;
        private System.Windows.Forms.NumericUpDown nupLeadDays;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nupMinimumStock;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nupLowStock2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nupLowStock1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboWeightingFactors;
        private System.Windows.Forms.Label labelWeighting;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultratabpagecontrol1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcBatchIssue;
        private System.Windows.Forms.ComboBox comboLifeCodes;
        private System.Windows.Forms.Label label11;
        private Infragistics.Win.Misc.UltraButton bnViewComponent;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbNewIssue;
        private System.Windows.Forms.TextBox tbNewBatch;
        private System.Windows.Forms.TextBox tbCurrentIssue;
        private System.Windows.Forms.TextBox tbCurrentBatch;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comboEndLifeCode;
        private System.Windows.Forms.ComboBox comboStartLifeCode;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private Infragistics.Win.Misc.UltraButton bnUpdateBatchIssue;
        private System.Windows.Forms.TextBox tbManufacturerNumber;
        private System.Windows.Forms.Label label24;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcDocuments;
        private DocumentsControl documentsControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcNotes;
        private NotesControl notesControl1;
        private Infragistics.Win.Misc.UltraGroupBox gbGeneral;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSections;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSubSections;
        private System.Windows.Forms.NumericUpDown nupQuantityOnChassis;
        private System.Windows.Forms.Label label20;
        private Infragistics.Win.Misc.UltraButton bnPartNumberChange;
        private System.Windows.Forms.CheckBox cbLifedPart;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboPartType;
        private Infragistics.Win.Misc.UltraButton bnClearImage;
        protected System.Windows.Forms.Label lblPartImage;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbPartImage;
        private System.Windows.Forms.OpenFileDialog selectImageDialog;
        private Infragistics.Win.Misc.UltraButton bnSetImage;
        private Infragistics.Win.Misc.UltraButton bnTechnicalDrawing;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcCalibrations;
        private System.Windows.Forms.ListBox lbAvailableCalibrations;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ListBox lbEnabledCalibrations;
        private System.Windows.Forms.Label label25;
        private Infragistics.Win.Misc.UltraButton bnRemoveCalibration;
        private Infragistics.Win.Misc.UltraButton bnAddCalibration;
        private Infragistics.Win.Misc.UltraButton bnCalibrationGraph;
        private Infragistics.Win.Misc.UltraButton bnPartsCatalogue;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboClass;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox cbRetired;
        private System.Windows.Forms.CheckBox cbPartExpires;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ddlCustomIcons;
        private System.Windows.Forms.CheckBox cbCustomPartIcon;
        private System.Windows.Forms.Label label27;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceUnitPrice;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcService;
        private Infragistics.Win.Misc.UltraButton bnDeleteServiceSheet;
        private System.Windows.Forms.Label label28;
        private Infragistics.Win.UltraWinListView.UltraListView lvServiceSheets;
        private Infragistics.Win.Misc.UltraButton bnServiceSheets;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcChecks;
        private System.Windows.Forms.ListBox lbActiveChecks;
        private System.Windows.Forms.Label label29;
        private Infragistics.Win.Misc.UltraButton bnDeleteCheck;
        private Infragistics.Win.Misc.UltraButton bnAddCheck;
        private System.Windows.Forms.Panel panelSections;
        private Infragistics.Win.Misc.UltraButton bnNewCalibration;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboOwnerDepartment;
        private System.Windows.Forms.Label label30;
        private Infragistics.Win.Misc.UltraButton bnServiceSheetAdd;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ullFaultTrackingLicense;
        private System.Windows.Forms.Panel panelFaultsTop;
        private System.Windows.Forms.Label label31;
        private CALDARIO.LifeCheck.UserControls.FaultsGridUserControl faultsGridUserControl1;
        private System.Windows.Forms.TextBox tbDocumentRootFolder;
        private Infragistics.Win.Misc.UltraLabel ultraLabel55;
        private Infragistics.Win.Misc.UltraButton bnDocumentslocation;
        private Infragistics.Win.Misc.UltraButton bnGotoFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboAssemblyTemplate;
        private System.Windows.Forms.Label lblTemplate;
        private System.Windows.Forms.NumericUpDown nupPartCataloguePage;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraButton bnBrowsePartsCatalogue;
        private System.Windows.Forms.TextBox tbPartsCatalogue;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.Misc.UltraButton bnViewPartCatalogue;
        private System.Windows.Forms.CheckBox cbSingleUse;
        private System.Windows.Forms.CheckBox cbDirectional;
        private System.Windows.Forms.CheckBox cbIncludeUiil;
        private Infragistics.Win.Misc.UltraButton bnValidate;
        private Infragistics.Win.Misc.UltraButton bnRotateRight;
        private Infragistics.Win.Misc.UltraButton bnRotateLeft;
    }
}
