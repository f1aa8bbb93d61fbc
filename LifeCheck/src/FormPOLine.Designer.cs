namespace CALDARIO.LifeCheck
{
    partial class FormPOLine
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("manufacturernumber");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Description");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.gbItemDetails = new Infragistics.Win.Misc.UltraGroupBox();
            this.dteExpectedDeliveryDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.comboIssueNumbers = new System.Windows.Forms.ComboBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panelPart = new System.Windows.Forms.Panel();
            this.bnPreviousPart = new Infragistics.Win.Misc.UltraButton();
            this.bnNextPart = new Infragistics.Win.Misc.UltraButton();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.dteContractDeliveryDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.uceUnitPrice = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.nupQuantity = new System.Windows.Forms.NumericUpDown();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.egbPartFinder = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.bnSelect = new Infragistics.Win.Misc.UltraButton();
            this.lvMatches = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.bnFind = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.rdFindByManufacturer = new System.Windows.Forms.RadioButton();
            this.rdFindByDescription = new System.Windows.Forms.RadioButton();
            this.rdFindByName = new System.Windows.Forms.RadioButton();
            this.tbSearchString = new System.Windows.Forms.TextBox();
            this.panelParts = new System.Windows.Forms.Panel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.comboTeam = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbRequestNumber = new System.Windows.Forms.TextBox();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.bnSelectEvent = new Infragistics.Win.Misc.UltraButton();
            this.tbEvent = new System.Windows.Forms.TextBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.comboCostCentres = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.gbInvoicing = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbPaid = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbInvoiceNumber = new System.Windows.Forms.TextBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.panelComment = new System.Windows.Forms.Panel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbCommentText = new System.Windows.Forms.TextBox();
            this.rdAddPart = new System.Windows.Forms.RadioButton();
            this.rdAddMisc = new System.Windows.Forms.RadioButton();
            this.rdAddComment = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.gbItemDetails)).BeginInit();
            this.gbItemDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteExpectedDeliveryDate)).BeginInit();
            this.panelPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteContractDeliveryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUnitPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbPartFinder)).BeginInit();
            this.egbPartFinder.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvMatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.panelParts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboCostCentres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbInvoicing)).BeginInit();
            this.gbInvoicing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPaid)).BeginInit();
            this.panelComment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboTeam)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButton1
            // 
            this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.ultraButton1.Appearance = appearance1;
            this.ultraButton1.CausesValidation = false;
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButton1.Location = new System.Drawing.Point(859, 600);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(75, 28);
            this.ultraButton1.TabIndex = 4;
            this.ultraButton1.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Check_16;
            this.bnOK.Appearance = appearance2;
            this.bnOK.Location = new System.Drawing.Point(763, 600);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 3;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // gbItemDetails
            // 
            this.gbItemDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbItemDetails.Controls.Add(this.dteExpectedDeliveryDate);
            this.gbItemDetails.Controls.Add(this.ultraLabel13);
            this.gbItemDetails.Controls.Add(this.comboIssueNumbers);
            this.gbItemDetails.Controls.Add(this.ultraLabel1);
            this.gbItemDetails.Controls.Add(this.panelPart);
            this.gbItemDetails.Controls.Add(this.dteContractDeliveryDate);
            this.gbItemDetails.Controls.Add(this.ultraLabel14);
            this.gbItemDetails.Controls.Add(this.uceUnitPrice);
            this.gbItemDetails.Controls.Add(this.ultraLabel11);
            this.gbItemDetails.Controls.Add(this.nupQuantity);
            this.gbItemDetails.Controls.Add(this.tbDescription);
            this.gbItemDetails.Controls.Add(this.ultraLabel8);
            this.gbItemDetails.Controls.Add(this.ultraLabel9);
            this.gbItemDetails.Location = new System.Drawing.Point(11, 99);
            this.gbItemDetails.Name = "gbItemDetails";
            this.gbItemDetails.Size = new System.Drawing.Size(923, 109);
            this.gbItemDetails.TabIndex = 1;
            this.gbItemDetails.Text = "Item Details";
            // 
            // dteExpectedDeliveryDate
            // 
            this.dteExpectedDeliveryDate.Location = new System.Drawing.Point(809, 48);
            this.dteExpectedDeliveryDate.Name = "dteExpectedDeliveryDate";
            this.dteExpectedDeliveryDate.Size = new System.Drawing.Size(95, 21);
            this.dteExpectedDeliveryDate.TabIndex = 52;
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(809, 29);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(72, 14);
            this.ultraLabel13.TabIndex = 53;
            this.ultraLabel13.Text = "Delivery Date";
            // 
            // comboIssueNumbers
            // 
            this.comboIssueNumbers.FormattingEnabled = true;
            this.comboIssueNumbers.Location = new System.Drawing.Point(444, 48);
            this.comboIssueNumbers.Name = "comboIssueNumbers";
            this.comboIssueNumbers.Size = new System.Drawing.Size(56, 21);
            this.comboIssueNumbers.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(444, 30);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel1.TabIndex = 2;
            this.ultraLabel1.Text = "Issue";
            // 
            // panelPart
            // 
            this.panelPart.Controls.Add(this.bnPreviousPart);
            this.panelPart.Controls.Add(this.bnNextPart);
            this.panelPart.Controls.Add(this.tbPartNumber);
            this.panelPart.Controls.Add(this.ultraLabel10);
            this.panelPart.Location = new System.Drawing.Point(25, 24);
            this.panelPart.Name = "panelPart";
            this.panelPart.Size = new System.Drawing.Size(165, 79);
            this.panelPart.TabIndex = 51;
            // 
            // bnPreviousPart
            // 
            this.bnPreviousPart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VistaButton;
            this.bnPreviousPart.Location = new System.Drawing.Point(8, 47);
            this.bnPreviousPart.Name = "bnPreviousPart";
            this.bnPreviousPart.Size = new System.Drawing.Size(75, 23);
            this.bnPreviousPart.TabIndex = 2;
            this.bnPreviousPart.Text = "Prev";
            this.bnPreviousPart.Click += new System.EventHandler(this.bnPreviousPart_Click);
            // 
            // bnNextPart
            // 
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.bnNextPart.Appearance = appearance3;
            this.bnNextPart.Location = new System.Drawing.Point(87, 47);
            this.bnNextPart.Name = "bnNextPart";
            this.bnNextPart.Size = new System.Drawing.Size(75, 23);
            this.bnNextPart.TabIndex = 3;
            this.bnNextPart.Text = "Next";
            this.bnNextPart.Click += new System.EventHandler(this.bnNextPart_Click);
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new System.Drawing.Point(3, 24);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.Size = new System.Drawing.Size(159, 20);
            this.tbPartNumber.TabIndex = 1;
            this.tbPartNumber.Leave += new System.EventHandler(this.tbPartNumber_Leave);
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel10.Location = new System.Drawing.Point(5, 4);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(68, 14);
            this.ultraLabel10.TabIndex = 0;
            this.ultraLabel10.Text = "Part Number";
            // 
            // dteContractDeliveryDate
            // 
            this.dteContractDeliveryDate.Location = new System.Drawing.Point(681, 48);
            this.dteContractDeliveryDate.Name = "dteContractDeliveryDate";
            this.dteContractDeliveryDate.Size = new System.Drawing.Size(106, 21);
            this.dteContractDeliveryDate.TabIndex = 4;
            this.dteContractDeliveryDate.ValueChanged += new System.EventHandler(this.dteContractDeliveryDate_ValueChanged);
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(681, 30);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(104, 14);
            this.ultraLabel14.TabIndex = 8;
            this.ultraLabel14.Text = "Contracted Delivery";
            // 
            // uceUnitPrice
            // 
            this.uceUnitPrice.AlwaysInEditMode = true;
            this.uceUnitPrice.FormatString = "";
            this.uceUnitPrice.Location = new System.Drawing.Point(588, 48);
            this.uceUnitPrice.MaskInput = "nnn,nnn.nnn";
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
            this.uceUnitPrice.Size = new System.Drawing.Size(75, 21);
            this.uceUnitPrice.TabIndex = 3;
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel11.Location = new System.Drawing.Point(588, 30);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel11.TabIndex = 6;
            this.ultraLabel11.Text = "Unit Cost";
            // 
            // nupQuantity
            // 
            this.nupQuantity.Location = new System.Drawing.Point(514, 48);
            this.nupQuantity.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nupQuantity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupQuantity.Name = "nupQuantity";
            this.nupQuantity.Size = new System.Drawing.Size(53, 20);
            this.nupQuantity.TabIndex = 2;
            this.nupQuantity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(199, 48);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ReadOnly = true;
            this.tbDescription.Size = new System.Drawing.Size(218, 20);
            this.tbDescription.TabIndex = 0;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel8.Location = new System.Drawing.Point(514, 30);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel8.TabIndex = 4;
            this.ultraLabel8.Text = "Quantity";
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel9.Location = new System.Drawing.Point(199, 29);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel9.TabIndex = 0;
            this.ultraLabel9.Text = "Description";
            // 
            // egbPartFinder
            // 
            this.egbPartFinder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.egbPartFinder.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.egbPartFinder.ExpandedSize = new System.Drawing.Size(921, 273);
            this.egbPartFinder.Location = new System.Drawing.Point(11, 283);
            this.egbPartFinder.Name = "egbPartFinder";
            this.egbPartFinder.Size = new System.Drawing.Size(921, 273);
            this.egbPartFinder.TabIndex = 3;
            this.egbPartFinder.Text = "Part Finder";
            this.egbPartFinder.ExpandedStateChanged += new System.EventHandler(this.egbPartFinder_ExpandedStateChanged);
            this.egbPartFinder.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.egbPartFinder_ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.bnSelect);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.lvMatches);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel4);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.bnFind);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraLabel3);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.ultraGroupBox4);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tbSearchString);
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(915, 251);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // bnSelect
            // 
            this.bnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.Check_16;
            this.bnSelect.Appearance = appearance6;
            this.bnSelect.Enabled = false;
            this.bnSelect.Location = new System.Drawing.Point(789, 109);
            this.bnSelect.Name = "bnSelect";
            this.bnSelect.Size = new System.Drawing.Size(90, 28);
            this.bnSelect.TabIndex = 6;
            this.bnSelect.Text = "&Select";
            this.bnSelect.Click += new System.EventHandler(this.bnSelect_Click);
            // 
            // lvMatches
            // 
            this.lvMatches.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMatches.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
            this.lvMatches.Location = new System.Drawing.Point(12, 109);
            this.lvMatches.MainColumn.Text = "Part Number";
            this.lvMatches.MainColumn.Width = 100;
            this.lvMatches.Name = "lvMatches";
            this.lvMatches.Size = new System.Drawing.Size(771, 129);
            ultraListViewSubItemColumn2.Key = "manufacturernumber";
            ultraListViewSubItemColumn2.Text = "Manufacturer Number";
            ultraListViewSubItemColumn1.Key = "Description";
            ultraListViewSubItemColumn1.Text = "Description";
            this.lvMatches.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn1});
            this.lvMatches.TabIndex = 5;
            this.lvMatches.Text = "ultraListView1";
            this.lvMatches.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvMatches.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumnsToFit;
            this.lvMatches.ViewSettingsDetails.FullRowSelect = true;
            this.lvMatches.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvMatches_ItemSelectionChanged);
            // 
            // ultraLabel4
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance7;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(12, 88);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(47, 14);
            this.ultraLabel4.TabIndex = 4;
            this.ultraLabel4.Text = "Matches";
            // 
            // bnFind
            // 
            this.bnFind.Location = new System.Drawing.Point(719, 31);
            this.bnFind.Name = "bnFind";
            this.bnFind.Size = new System.Drawing.Size(90, 28);
            this.bnFind.TabIndex = 3;
            this.bnFind.Text = "&Find";
            this.bnFind.Click += new System.EventHandler(this.bnFind_Click);
            // 
            // ultraLabel3
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance8;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(507, 19);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(65, 14);
            this.ultraLabel3.TabIndex = 1;
            this.ultraLabel3.Text = "Search Text";
            // 
            // ultraGroupBox4
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox4.Appearance = appearance9;
            this.ultraGroupBox4.Controls.Add(this.rdFindByManufacturer);
            this.ultraGroupBox4.Controls.Add(this.rdFindByDescription);
            this.ultraGroupBox4.Controls.Add(this.rdFindByName);
            this.ultraGroupBox4.Location = new System.Drawing.Point(12, 17);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(449, 49);
            this.ultraGroupBox4.TabIndex = 0;
            this.ultraGroupBox4.Text = "Find By...";
            // 
            // rdFindByManufacturer
            // 
            this.rdFindByManufacturer.AutoSize = true;
            this.rdFindByManufacturer.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByManufacturer.Location = new System.Drawing.Point(267, 19);
            this.rdFindByManufacturer.Name = "rdFindByManufacturer";
            this.rdFindByManufacturer.Size = new System.Drawing.Size(150, 17);
            this.rdFindByManufacturer.TabIndex = 2;
            this.rdFindByManufacturer.Text = "Manufacturer Part Number";
            this.rdFindByManufacturer.UseVisualStyleBackColor = false;
            // 
            // rdFindByDescription
            // 
            this.rdFindByDescription.AutoSize = true;
            this.rdFindByDescription.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByDescription.Location = new System.Drawing.Point(132, 19);
            this.rdFindByDescription.Name = "rdFindByDescription";
            this.rdFindByDescription.Size = new System.Drawing.Size(100, 17);
            this.rdFindByDescription.TabIndex = 1;
            this.rdFindByDescription.Text = "Part Description";
            this.rdFindByDescription.UseVisualStyleBackColor = false;
            // 
            // rdFindByName
            // 
            this.rdFindByName.AutoSize = true;
            this.rdFindByName.BackColor = System.Drawing.Color.Transparent;
            this.rdFindByName.Checked = true;
            this.rdFindByName.Location = new System.Drawing.Point(17, 19);
            this.rdFindByName.Name = "rdFindByName";
            this.rdFindByName.Size = new System.Drawing.Size(84, 17);
            this.rdFindByName.TabIndex = 0;
            this.rdFindByName.TabStop = true;
            this.rdFindByName.Text = "Part Number";
            this.rdFindByName.UseVisualStyleBackColor = false;
            // 
            // tbSearchString
            // 
            this.tbSearchString.Location = new System.Drawing.Point(508, 35);
            this.tbSearchString.Name = "tbSearchString";
            this.tbSearchString.Size = new System.Drawing.Size(192, 20);
            this.tbSearchString.TabIndex = 2;
            // 
            // panelParts
            // 
            this.panelParts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelParts.BackColor = System.Drawing.Color.Transparent;
            this.panelParts.Controls.Add(this.ultraGroupBox3);
            this.panelParts.Controls.Add(this.gbInvoicing);
            this.panelParts.Controls.Add(this.egbPartFinder);
            this.panelParts.Controls.Add(this.gbItemDetails);
            this.panelParts.Location = new System.Drawing.Point(0, 35);
            this.panelParts.Name = "panelParts";
            this.panelParts.Size = new System.Drawing.Size(935, 559);
            this.panelParts.TabIndex = 2;
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.ultraLabel15);
            this.ultraGroupBox3.Controls.Add(this.comboTeam);
            this.ultraGroupBox3.Controls.Add(this.tbRequestNumber);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox3.Controls.Add(this.bnSelectEvent);
            this.ultraGroupBox3.Controls.Add(this.tbEvent);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox3.Controls.Add(this.comboCostCentres);
            this.ultraGroupBox3.Location = new System.Drawing.Point(11, 3);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(920, 93);
            this.ultraGroupBox3.TabIndex = 0;
            this.ultraGroupBox3.Text = "Line Details";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel15.Location = new System.Drawing.Point(216, 31);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(33, 14);
            this.ultraLabel15.TabIndex = 6;
            this.ultraLabel15.Text = "Team";
            // 
            // comboTeam
            // 
            this.comboTeam.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.comboTeam.DisplayMember = "Name";
            this.comboTeam.DropDownListWidth = -1;
            this.comboTeam.LimitToList = true;
            this.comboTeam.Location = new System.Drawing.Point(219, 51);
            this.comboTeam.Name = "comboTeam";
            this.comboTeam.Size = new System.Drawing.Size(160, 21);
            this.comboTeam.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboTeam.TabIndex = 7;
            this.comboTeam.ValueMember = "ID";
            // 
            // tbRequestNumber
            // 
            this.tbRequestNumber.BackColor = System.Drawing.SystemColors.Window;
            this.tbRequestNumber.Location = new System.Drawing.Point(641, 51);
            this.tbRequestNumber.Name = "tbRequestNumber";
            this.tbRequestNumber.Size = new System.Drawing.Size(260, 20);
            this.tbRequestNumber.TabIndex = 1;
            // 
            // ultraLabel12
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Appearance = appearance10;
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(641, 31);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(96, 14);
            this.ultraLabel12.TabIndex = 0;
            this.ultraLabel12.Text = "Request Number : ";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel7.Location = new System.Drawing.Point(22, 31);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(64, 14);
            this.ultraLabel7.TabIndex = 0;
            this.ultraLabel7.Text = "Cost Centre ";
            // 
            // bnSelectEvent
            // 
            this.bnSelectEvent.Location = new System.Drawing.Point(585, 48);
            this.bnSelectEvent.Name = "bnSelectEvent";
            this.bnSelectEvent.Size = new System.Drawing.Size(25, 28);
            this.bnSelectEvent.TabIndex = 5;
            this.bnSelectEvent.Text = "...";
            this.bnSelectEvent.Click += new System.EventHandler(this.bnSelectEvent_Click);
            // 
            // tbEvent
            // 
            this.tbEvent.BackColor = System.Drawing.SystemColors.Window;
            this.tbEvent.Enabled = false;
            this.tbEvent.Location = new System.Drawing.Point(415, 51);
            this.tbEvent.Name = "tbEvent";
            this.tbEvent.Size = new System.Drawing.Size(160, 20);
            this.tbEvent.TabIndex = 4;
            this.tbEvent.Text = "<select>";
            // 
            // ultraLabel5
            // 
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance11;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(415, 31);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(39, 14);
            this.ultraLabel5.TabIndex = 2;
            this.ultraLabel5.Text = "Event :";
            // 
            // comboCostCentres
            // 
            this.comboCostCentres.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.comboCostCentres.DisplayMember = "Name";
            this.comboCostCentres.DropDownListWidth = -1;
            this.comboCostCentres.LimitToList = true;
            this.comboCostCentres.Location = new System.Drawing.Point(25, 51);
            this.comboCostCentres.Name = "comboCostCentres";
            this.comboCostCentres.Size = new System.Drawing.Size(160, 21);
            this.comboCostCentres.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboCostCentres.TabIndex = 1;
            this.comboCostCentres.ValueMember = "ID";
            // 
            // gbInvoicing
            // 
            this.gbInvoicing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbInvoicing.Controls.Add(this.cbPaid);
            this.gbInvoicing.Controls.Add(this.tbInvoiceNumber);
            this.gbInvoicing.Controls.Add(this.ultraLabel6);
            this.gbInvoicing.Location = new System.Drawing.Point(11, 214);
            this.gbInvoicing.Name = "gbInvoicing";
            this.gbInvoicing.Size = new System.Drawing.Size(923, 63);
            this.gbInvoicing.TabIndex = 2;
            this.gbInvoicing.Text = "Invoicing";
            // 
            // cbPaid
            // 
            this.cbPaid.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            appearance4.TextHAlignAsString = "Left";
            this.cbPaid.CheckedAppearance = appearance4;
            this.cbPaid.Location = new System.Drawing.Point(306, 27);
            this.cbPaid.Name = "cbPaid";
            this.cbPaid.Size = new System.Drawing.Size(57, 20);
            this.cbPaid.TabIndex = 2;
            this.cbPaid.Text = "Paid?";
            // 
            // tbInvoiceNumber
            // 
            this.tbInvoiceNumber.BackColor = System.Drawing.SystemColors.Window;
            this.tbInvoiceNumber.Location = new System.Drawing.Point(130, 27);
            this.tbInvoiceNumber.Name = "tbInvoiceNumber";
            this.tbInvoiceNumber.Size = new System.Drawing.Size(154, 20);
            this.tbInvoiceNumber.TabIndex = 1;
            // 
            // ultraLabel6
            // 
            appearance12.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Appearance = appearance12;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(34, 30);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(90, 14);
            this.ultraLabel6.TabIndex = 0;
            this.ultraLabel6.Text = "Invoice Number : ";
            // 
            // panelComment
            // 
            this.panelComment.Controls.Add(this.ultraLabel2);
            this.panelComment.Controls.Add(this.tbCommentText);
            this.panelComment.Location = new System.Drawing.Point(8, 145);
            this.panelComment.Name = "panelComment";
            this.panelComment.Size = new System.Drawing.Size(852, 49);
            this.panelComment.TabIndex = 54;
            this.panelComment.Visible = false;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(3, 10);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(84, 14);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Comment Text : ";
            // 
            // tbCommentText
            // 
            this.tbCommentText.Location = new System.Drawing.Point(93, 7);
            this.tbCommentText.Name = "tbCommentText";
            this.tbCommentText.Size = new System.Drawing.Size(693, 20);
            this.tbCommentText.TabIndex = 1;
            // 
            // rdAddPart
            // 
            this.rdAddPart.AutoSize = true;
            this.rdAddPart.BackColor = System.Drawing.Color.Transparent;
            this.rdAddPart.Checked = true;
            this.rdAddPart.Location = new System.Drawing.Point(25, 12);
            this.rdAddPart.Name = "rdAddPart";
            this.rdAddPart.Size = new System.Drawing.Size(117, 17);
            this.rdAddPart.TabIndex = 0;
            this.rdAddPart.TabStop = true;
            this.rdAddPart.Text = "Add &LifeCheck Part";
            this.rdAddPart.UseVisualStyleBackColor = false;
            this.rdAddPart.CheckedChanged += new System.EventHandler(this.rdAddPart_CheckedChanged);
            // 
            // rdAddMisc
            // 
            this.rdAddMisc.AutoSize = true;
            this.rdAddMisc.BackColor = System.Drawing.Color.Transparent;
            this.rdAddMisc.Location = new System.Drawing.Point(229, 12);
            this.rdAddMisc.Name = "rdAddMisc";
            this.rdAddMisc.Size = new System.Drawing.Size(137, 17);
            this.rdAddMisc.TabIndex = 1;
            this.rdAddMisc.Text = "Add &Miscellaneous Item";
            this.rdAddMisc.UseVisualStyleBackColor = false;
            this.rdAddMisc.CheckedChanged += new System.EventHandler(this.rdAddPart_CheckedChanged);
            // 
            // rdAddComment
            // 
            this.rdAddComment.AutoSize = true;
            this.rdAddComment.BackColor = System.Drawing.Color.Transparent;
            this.rdAddComment.Location = new System.Drawing.Point(453, 12);
            this.rdAddComment.Name = "rdAddComment";
            this.rdAddComment.Size = new System.Drawing.Size(114, 17);
            this.rdAddComment.TabIndex = 2;
            this.rdAddComment.Text = "Add Comment Line";
            this.rdAddComment.UseVisualStyleBackColor = false;
            this.rdAddComment.CheckedChanged += new System.EventHandler(this.rdAddPart_CheckedChanged);
            // 
            // FormPOLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(944, 638);
            this.Controls.Add(this.rdAddComment);
            this.Controls.Add(this.rdAddMisc);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.rdAddPart);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.panelParts);
            this.Controls.Add(this.panelComment);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormPOLine";
            this.Text = "Purchase Order Line";
            this.Load += new System.EventHandler(this.FormPOLine_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gbItemDetails)).EndInit();
            this.gbItemDetails.ResumeLayout(false);
            this.gbItemDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteExpectedDeliveryDate)).EndInit();
            this.panelPart.ResumeLayout(false);
            this.panelPart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteContractDeliveryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUnitPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbPartFinder)).EndInit();
            this.egbPartFinder.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvMatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            this.panelParts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboCostCentres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbInvoicing)).EndInit();
            this.gbInvoicing.ResumeLayout(false);
            this.gbInvoicing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPaid)).EndInit();
            this.panelComment.ResumeLayout(false);
            this.panelComment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboTeam)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private Infragistics.Win.Misc.UltraGroupBox gbItemDetails;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel panelPart;
        private Infragistics.Win.Misc.UltraButton bnPreviousPart;
        private Infragistics.Win.Misc.UltraButton bnNextPart;
        private System.Windows.Forms.TextBox tbPartNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteContractDeliveryDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceUnitPrice;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private System.Windows.Forms.NumericUpDown nupQuantity;
        private System.Windows.Forms.TextBox tbDescription;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private System.Windows.Forms.ComboBox comboIssueNumbers;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbPartFinder;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private System.Windows.Forms.RadioButton rdFindByManufacturer;
        private System.Windows.Forms.RadioButton rdFindByDescription;
        private System.Windows.Forms.RadioButton rdFindByName;
        private System.Windows.Forms.TextBox tbSearchString;
        private Infragistics.Win.Misc.UltraButton bnSelect;
        private Infragistics.Win.UltraWinListView.UltraListView lvMatches;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraButton bnFind;
        private System.Windows.Forms.Panel panelParts;
        private Infragistics.Win.Misc.UltraGroupBox gbInvoicing;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPaid;
        private System.Windows.Forms.TextBox tbInvoiceNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.TextBox tbRequestNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraButton bnSelectEvent;
        private System.Windows.Forms.TextBox tbEvent;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCostCentres;
        private System.Windows.Forms.Panel panelComment;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.TextBox tbCommentText;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteExpectedDeliveryDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboTeam;
        private System.Windows.Forms.RadioButton rdAddPart;
        private System.Windows.Forms.RadioButton rdAddMisc;
        private System.Windows.Forms.RadioButton rdAddComment;
    }
}
