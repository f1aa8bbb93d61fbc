namespace CALDARIO.LifeCheck
{
    partial class PurchasingControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchasingControl));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PO", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PO Number", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Supplier");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date Created");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("P.O. Value");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Placed By");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Requested By");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Required By");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Authorized By");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost Centre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Event Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Request No");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRNI Status");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Invoice Number");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Paid?");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PO Line");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PO Line", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Part Number");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ordered");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Unit Cost");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Contracted Delivery");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Delivery Date", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Received Count");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Cost Centre");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsComplete");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Event Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Request Number");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Payment Due On");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Invoice Number");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Paid");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(29928688);
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("PO Line");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Part Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Ordered");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Unit Cost");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Contracted Delivery");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Delivery Date");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Received Count");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Cost Centre");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IsComplete");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Event Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Request Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Payment Due On");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Invoice Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Paid");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PO Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Supplier");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date Created");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("P.O. Value");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Placed By");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Requested By");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Required By");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Authorized By");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Status");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Cost Centre");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Event Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Request No");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GRNI Status");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Invoice Number");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Paid?");
            this.panelTop = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.bnDelivery = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.bnReceived = new Infragistics.Win.Misc.UltraButton();
            this.bnFind = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbTotalUSD = new System.Windows.Forms.TextBox();
            this.tbTotalEUR = new System.Windows.Forms.TextBox();
            this.tbTotalGBP = new System.Windows.Forms.TextBox();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.comboEvents = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.comboRequiredBy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.comboCostCentre = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.comboStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.comboSupplier = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.optsetPartFilter = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.panelSelectPart = new System.Windows.Forms.Panel();
            this.bnPreviousPart = new Infragistics.Win.Misc.UltraButton();
            this.bnNextPart = new Infragistics.Win.Misc.UltraButton();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelOverdueBy = new System.Windows.Forms.Panel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.nupOverdueDays = new System.Windows.Forms.NumericUpDown();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.cbFilterOverdue = new System.Windows.Forms.CheckBox();
            this.dteTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.dteFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bnNewPurchaseOrder = new Infragistics.Win.Misc.UltraButton();
            this.bnSearch = new Infragistics.Win.Misc.UltraButton();
            this.panelReconcileBottom = new Infragistics.Win.Misc.UltraPanel();
            this.bnReceiveComponents = new Infragistics.Win.Misc.UltraButton();
            this.bnViewPurchaseOrder = new Infragistics.Win.Misc.UltraButton();
            this.gridPurchaseOrders = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.udsPurchaseOrders = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.cmsPurchaseOrders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportXPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.enterInvoiceNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReceiveComponents = new System.Windows.Forms.ToolStripMenuItem();
            this.markAsPaidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.panelTop.ClientArea.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRequiredBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCostCentre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optsetPartFilter)).BeginInit();
            this.panelSelectPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.panelOverdueBy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupOverdueDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFrom)).BeginInit();
            this.panelReconcileBottom.ClientArea.SuspendLayout();
            this.panelReconcileBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPurchaseOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsPurchaseOrders)).BeginInit();
            this.cmsPurchaseOrders.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            appearance1.BackColor = System.Drawing.Color.LightSlateGray;
            this.panelTop.Appearance = appearance1;
            this.panelTop.ClientArea.Controls.Add(this.ultraGroupBox5);
            this.panelTop.ClientArea.Controls.Add(this.bnFind);
            this.panelTop.ClientArea.Controls.Add(this.ultraGroupBox4);
            this.panelTop.ClientArea.Controls.Add(this.ultraGroupBox3);
            this.panelTop.ClientArea.Controls.Add(this.ultraGroupBox1);
            this.panelTop.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.panelTop.ClientArea.Controls.Add(this.bnNewPurchaseOrder);
            this.panelTop.ClientArea.Controls.Add(this.bnSearch);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1020, 175);
            this.panelTop.TabIndex = 0;
            // 
            // ultraGroupBox5
            // 
            appearance2.BorderColor = System.Drawing.Color.DarkGray;
            this.ultraGroupBox5.Appearance = appearance2;
            this.ultraGroupBox5.Controls.Add(this.bnDelivery);
            this.ultraGroupBox5.Controls.Add(this.ultraButton1);
            this.ultraGroupBox5.Controls.Add(this.bnReceived);
            this.ultraGroupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.ForeColor = System.Drawing.Color.White;
            this.ultraGroupBox5.HeaderAppearance = appearance5;
            this.ultraGroupBox5.Location = new System.Drawing.Point(803, 8);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(104, 155);
            this.ultraGroupBox5.TabIndex = 7;
            this.ultraGroupBox5.Text = "Reports";
            // 
            // bnDelivery
            // 
            this.bnDelivery.Location = new System.Drawing.Point(8, 87);
            this.bnDelivery.Name = "bnDelivery";
            this.bnDelivery.Size = new System.Drawing.Size(90, 27);
            this.bnDelivery.TabIndex = 10;
            this.bnDelivery.Text = "Deliveries";
            this.bnDelivery.Click += new System.EventHandler(this.bnDelivery_Click);
            // 
            // ultraButton1
            // 
            appearance3.Image = resources.GetObject("appearance3.Image");
            this.ultraButton1.Appearance = appearance3;
            this.ultraButton1.Location = new System.Drawing.Point(8, 57);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(90, 27);
            this.ultraButton1.TabIndex = 9;
            this.ultraButton1.Text = "Accounts";
            this.ultraButton1.Click += new System.EventHandler(this.bnFinanceReport_Click);
            // 
            // bnReceived
            // 
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.bnReceived.Appearance = appearance4;
            this.bnReceived.Location = new System.Drawing.Point(8, 26);
            this.bnReceived.Name = "bnReceived";
            this.bnReceived.Size = new System.Drawing.Size(90, 27);
            this.bnReceived.TabIndex = 6;
            this.bnReceived.Text = "Received";
            this.bnReceived.Click += new System.EventHandler(this.bnReceived_Click);
            // 
            // bnFind
            // 
            this.bnFind.Location = new System.Drawing.Point(927, 78);
            this.bnFind.Name = "bnFind";
            this.bnFind.Size = new System.Drawing.Size(90, 30);
            this.bnFind.TabIndex = 8;
            this.bnFind.Text = "Find...";
            this.bnFind.Click += new System.EventHandler(this.bnFind_Click);
            // 
            // ultraGroupBox4
            // 
            appearance6.BorderColor = System.Drawing.Color.DarkGray;
            this.ultraGroupBox4.Appearance = appearance6;
            this.ultraGroupBox4.Controls.Add(this.tbTotalUSD);
            this.ultraGroupBox4.Controls.Add(this.tbTotalEUR);
            this.ultraGroupBox4.Controls.Add(this.tbTotalGBP);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel10);
            this.ultraGroupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance7.FontData.SizeInPoints = 10F;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.ultraGroupBox4.HeaderAppearance = appearance7;
            this.ultraGroupBox4.Location = new System.Drawing.Point(669, 8);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(128, 155);
            this.ultraGroupBox4.TabIndex = 3;
            this.ultraGroupBox4.Text = "Totals";
            // 
            // tbTotalUSD
            // 
            this.tbTotalUSD.BackColor = System.Drawing.SystemColors.Window;
            this.tbTotalUSD.Location = new System.Drawing.Point(55, 76);
            this.tbTotalUSD.Name = "tbTotalUSD";
            this.tbTotalUSD.ReadOnly = true;
            this.tbTotalUSD.Size = new System.Drawing.Size(63, 20);
            this.tbTotalUSD.TabIndex = 5;
            // 
            // tbTotalEUR
            // 
            this.tbTotalEUR.BackColor = System.Drawing.SystemColors.Window;
            this.tbTotalEUR.Location = new System.Drawing.Point(55, 51);
            this.tbTotalEUR.Name = "tbTotalEUR";
            this.tbTotalEUR.ReadOnly = true;
            this.tbTotalEUR.Size = new System.Drawing.Size(63, 20);
            this.tbTotalEUR.TabIndex = 3;
            // 
            // tbTotalGBP
            // 
            this.tbTotalGBP.BackColor = System.Drawing.SystemColors.Window;
            this.tbTotalGBP.Location = new System.Drawing.Point(55, 26);
            this.tbTotalGBP.Name = "tbTotalGBP";
            this.tbTotalGBP.ReadOnly = true;
            this.tbTotalGBP.Size = new System.Drawing.Size(63, 20);
            this.tbTotalGBP.TabIndex = 1;
            // 
            // ultraLabel11
            // 
            appearance8.ForeColor = System.Drawing.Color.White;
            this.ultraLabel11.Appearance = appearance8;
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(6, 79);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel11.TabIndex = 4;
            this.ultraLabel11.Text = "Cost $ : ";
            // 
            // ultraLabel9
            // 
            appearance9.ForeColor = System.Drawing.Color.White;
            this.ultraLabel9.Appearance = appearance9;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(6, 53);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel9.TabIndex = 2;
            this.ultraLabel9.Text = "Cost € : ";
            // 
            // ultraLabel10
            // 
            appearance10.ForeColor = System.Drawing.Color.White;
            this.ultraLabel10.Appearance = appearance10;
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(6, 29);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(43, 14);
            this.ultraLabel10.TabIndex = 0;
            this.ultraLabel10.Text = "Cost £ : ";
            // 
            // ultraGroupBox3
            // 
            appearance11.BorderColor = System.Drawing.Color.DarkGray;
            this.ultraGroupBox3.Appearance = appearance11;
            this.ultraGroupBox3.Controls.Add(this.comboEvents);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel12);
            this.ultraGroupBox3.Controls.Add(this.comboRequiredBy);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel14);
            this.ultraGroupBox3.Controls.Add(this.comboCostCentre);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel13);
            this.ultraGroupBox3.Controls.Add(this.comboStatus);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox3.Controls.Add(this.comboSupplier);
            this.ultraGroupBox3.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance12.FontData.SizeInPoints = 10F;
            appearance12.ForeColor = System.Drawing.Color.White;
            this.ultraGroupBox3.HeaderAppearance = appearance12;
            this.ultraGroupBox3.Location = new System.Drawing.Point(434, 8);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(229, 155);
            this.ultraGroupBox3.TabIndex = 2;
            this.ultraGroupBox3.Text = "Details Filter";
            // 
            // comboEvents
            // 
            this.comboEvents.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.comboEvents.DropDownListWidth = -1;
            this.comboEvents.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboEvents.LimitToList = true;
            this.comboEvents.Location = new System.Drawing.Point(83, 124);
            this.comboEvents.Name = "comboEvents";
            this.comboEvents.Size = new System.Drawing.Size(134, 21);
            this.comboEvents.TabIndex = 9;
            // 
            // ultraLabel12
            // 
            appearance13.ForeColor = System.Drawing.Color.White;
            this.ultraLabel12.Appearance = appearance13;
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(6, 127);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(39, 14);
            this.ultraLabel12.TabIndex = 8;
            this.ultraLabel12.Text = "Event : ";
            // 
            // comboRequiredBy
            // 
            this.comboRequiredBy.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.comboRequiredBy.DropDownListWidth = -1;
            this.comboRequiredBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboRequiredBy.LimitToList = true;
            this.comboRequiredBy.Location = new System.Drawing.Point(83, 99);
            this.comboRequiredBy.Name = "comboRequiredBy";
            this.comboRequiredBy.Size = new System.Drawing.Size(134, 21);
            this.comboRequiredBy.TabIndex = 7;
            // 
            // ultraLabel14
            // 
            appearance14.ForeColor = System.Drawing.Color.White;
            this.ultraLabel14.Appearance = appearance14;
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.Location = new System.Drawing.Point(6, 100);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(73, 14);
            this.ultraLabel14.TabIndex = 6;
            this.ultraLabel14.Text = "Required By : ";
            // 
            // comboCostCentre
            // 
            this.comboCostCentre.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.comboCostCentre.DropDownListWidth = -1;
            this.comboCostCentre.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboCostCentre.LimitToList = true;
            this.comboCostCentre.Location = new System.Drawing.Point(83, 74);
            this.comboCostCentre.Name = "comboCostCentre";
            this.comboCostCentre.Size = new System.Drawing.Size(134, 21);
            this.comboCostCentre.TabIndex = 5;
            // 
            // ultraLabel13
            // 
            appearance15.ForeColor = System.Drawing.Color.White;
            this.ultraLabel13.Appearance = appearance15;
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.Location = new System.Drawing.Point(6, 77);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel13.TabIndex = 4;
            this.ultraLabel13.Text = "Cost Centre : ";
            // 
            // comboStatus
            // 
            this.comboStatus.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.comboStatus.DataMember = "Name";
            this.comboStatus.DropDownListWidth = -1;
            this.comboStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = -1;
            valueListItem1.DisplayText = "<All>";
            valueListItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem2.DataValue = 3;
            valueListItem2.DisplayText = "Request";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Pending";
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "Open";
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "Closed";
            this.comboStatus.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem5});
            this.comboStatus.LimitToList = true;
            this.comboStatus.Location = new System.Drawing.Point(83, 49);
            this.comboStatus.Name = "comboStatus";
            this.comboStatus.Size = new System.Drawing.Size(134, 21);
            this.comboStatus.TabIndex = 3;
            // 
            // ultraLabel7
            // 
            appearance16.ForeColor = System.Drawing.Color.White;
            this.ultraLabel7.Appearance = appearance16;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(6, 54);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel7.TabIndex = 2;
            this.ultraLabel7.Text = "Status : ";
            // 
            // comboSupplier
            // 
            this.comboSupplier.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.comboSupplier.DisplayMember = "Name";
            this.comboSupplier.DropDownListWidth = -1;
            this.comboSupplier.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboSupplier.LimitToList = true;
            this.comboSupplier.Location = new System.Drawing.Point(83, 24);
            this.comboSupplier.MaxDropDownItems = 30;
            this.comboSupplier.Name = "comboSupplier";
            this.comboSupplier.Size = new System.Drawing.Size(134, 21);
            this.comboSupplier.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.comboSupplier.TabIndex = 1;
            this.comboSupplier.ValueMember = "ID";
            // 
            // ultraLabel8
            // 
            appearance17.ForeColor = System.Drawing.Color.White;
            this.ultraLabel8.Appearance = appearance17;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(6, 29);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel8.TabIndex = 0;
            this.ultraLabel8.Text = "Supplier : ";
            // 
            // ultraGroupBox1
            // 
            appearance18.BorderColor = System.Drawing.Color.DarkGray;
            this.ultraGroupBox1.Appearance = appearance18;
            this.ultraGroupBox1.Controls.Add(this.optsetPartFilter);
            this.ultraGroupBox1.Controls.Add(this.panelSelectPart);
            this.ultraGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance19.FontData.SizeInPoints = 10F;
            appearance19.ForeColor = System.Drawing.Color.White;
            this.ultraGroupBox1.HeaderAppearance = appearance19;
            this.ultraGroupBox1.Location = new System.Drawing.Point(6, 8);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(231, 155);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.Text = "Part Filter";
            // 
            // optsetPartFilter
            // 
            appearance21.ForeColor = System.Drawing.Color.White;
            this.optsetPartFilter.Appearance = appearance21;
            this.optsetPartFilter.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optsetPartFilter.CheckedIndex = 0;
            valueListItem6.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem6.DataValue = 0;
            valueListItem6.DisplayText = "All Parts";
            valueListItem7.DataValue = 1;
            valueListItem7.DisplayText = "Selected Part";
            this.optsetPartFilter.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem6,
            valueListItem7});
            this.optsetPartFilter.Location = new System.Drawing.Point(7, 23);
            this.optsetPartFilter.Name = "optsetPartFilter";
            this.optsetPartFilter.Size = new System.Drawing.Size(215, 22);
            this.optsetPartFilter.TabIndex = 1;
            this.optsetPartFilter.Text = "All Parts";
            this.optsetPartFilter.ValueChanged += new System.EventHandler(this.optsetPartFilter_ValueChanged);
            // 
            // panelSelectPart
            // 
            this.panelSelectPart.Controls.Add(this.bnPreviousPart);
            this.panelSelectPart.Controls.Add(this.bnNextPart);
            this.panelSelectPart.Controls.Add(this.tbDescription);
            this.panelSelectPart.Controls.Add(this.tbPartNumber);
            this.panelSelectPart.Controls.Add(this.ultraLabel3);
            this.panelSelectPart.Controls.Add(this.ultraLabel2);
            this.panelSelectPart.Enabled = false;
            this.panelSelectPart.Location = new System.Drawing.Point(6, 39);
            this.panelSelectPart.Name = "panelSelectPart";
            this.panelSelectPart.Size = new System.Drawing.Size(219, 86);
            this.panelSelectPart.TabIndex = 0;
            // 
            // bnPreviousPart
            // 
            this.bnPreviousPart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.bnPreviousPart.Location = new System.Drawing.Point(143, 23);
            this.bnPreviousPart.Name = "bnPreviousPart";
            this.bnPreviousPart.Size = new System.Drawing.Size(26, 23);
            this.bnPreviousPart.TabIndex = 4;
            this.bnPreviousPart.Click += new System.EventHandler(this.bnPreviousPart_Click);
            // 
            // bnNextPart
            // 
            appearance20.Image = resources.GetObject("appearance20.Image");
            appearance20.ImageHAlign = Infragistics.Win.HAlign.Right;
            this.bnNextPart.Appearance = appearance20;
            this.bnNextPart.Location = new System.Drawing.Point(175, 23);
            this.bnNextPart.Name = "bnNextPart";
            this.bnNextPart.Size = new System.Drawing.Size(26, 23);
            this.bnNextPart.TabIndex = 5;
            this.bnNextPart.Click += new System.EventHandler(this.bnNextPart_Click);
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(0, 61);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(201, 20);
            this.tbDescription.TabIndex = 1;
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new System.Drawing.Point(0, 24);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.Size = new System.Drawing.Size(137, 20);
            this.tbPartNumber.TabIndex = 1;
            this.tbPartNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPartNumber_KeyDown);
            this.tbPartNumber.Leave += new System.EventHandler(this.tbPartNumber_Leave);
            // 
            // ultraLabel3
            // 
            appearance22.ForeColor = System.Drawing.Color.White;
            this.ultraLabel3.Appearance = appearance22;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel3.Location = new System.Drawing.Point(0, 46);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel3.TabIndex = 0;
            this.ultraLabel3.Text = "Description";
            // 
            // ultraLabel2
            // 
            appearance23.ForeColor = System.Drawing.Color.White;
            this.ultraLabel2.Appearance = appearance23;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(0, 9);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(68, 14);
            this.ultraLabel2.TabIndex = 0;
            this.ultraLabel2.Text = "Part Number";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.panelOverdueBy);
            this.ultraGroupBox2.Controls.Add(this.cbFilterOverdue);
            this.ultraGroupBox2.Controls.Add(this.dteTo);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox2.Controls.Add(this.dteFrom);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appearance24.FontData.SizeInPoints = 10F;
            appearance24.ForeColor = System.Drawing.Color.White;
            this.ultraGroupBox2.HeaderAppearance = appearance24;
            this.ultraGroupBox2.Location = new System.Drawing.Point(243, 8);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(185, 155);
            this.ultraGroupBox2.TabIndex = 1;
            this.ultraGroupBox2.Text = "Date Filter";
            // 
            // panelOverdueBy
            // 
            this.panelOverdueBy.Controls.Add(this.ultraLabel6);
            this.panelOverdueBy.Controls.Add(this.nupOverdueDays);
            this.panelOverdueBy.Controls.Add(this.ultraLabel15);
            this.panelOverdueBy.Enabled = false;
            this.panelOverdueBy.Location = new System.Drawing.Point(5, 101);
            this.panelOverdueBy.Name = "panelOverdueBy";
            this.panelOverdueBy.Size = new System.Drawing.Size(171, 25);
            this.panelOverdueBy.TabIndex = 9;
            // 
            // ultraLabel6
            // 
            appearance25.ForeColor = System.Drawing.Color.White;
            this.ultraLabel6.Appearance = appearance25;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(138, 4);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel6.TabIndex = 6;
            this.ultraLabel6.Text = "Days";
            // 
            // nupOverdueDays
            // 
            this.nupOverdueDays.Location = new System.Drawing.Point(84, 0);
            this.nupOverdueDays.Name = "nupOverdueDays";
            this.nupOverdueDays.Size = new System.Drawing.Size(42, 20);
            this.nupOverdueDays.TabIndex = 5;
            // 
            // ultraLabel15
            // 
            appearance26.ForeColor = System.Drawing.Color.White;
            this.ultraLabel15.Appearance = appearance26;
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.Location = new System.Drawing.Point(54, 4);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(16, 14);
            this.ultraLabel15.TabIndex = 7;
            this.ultraLabel15.Text = "by";
            // 
            // cbFilterOverdue
            // 
            this.cbFilterOverdue.AutoSize = true;
            this.cbFilterOverdue.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbFilterOverdue.ForeColor = System.Drawing.Color.White;
            this.cbFilterOverdue.Location = new System.Drawing.Point(37, 82);
            this.cbFilterOverdue.Name = "cbFilterOverdue";
            this.cbFilterOverdue.Size = new System.Drawing.Size(67, 17);
            this.cbFilterOverdue.TabIndex = 8;
            this.cbFilterOverdue.Text = "Overdue";
            this.cbFilterOverdue.UseVisualStyleBackColor = true;
            this.cbFilterOverdue.CheckedChanged += new System.EventHandler(this.cbFilterOverdue_CheckedChanged);
            // 
            // dteTo
            // 
            this.dteTo.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteTo.Location = new System.Drawing.Point(92, 50);
            this.dteTo.Name = "dteTo";
            this.dteTo.Size = new System.Drawing.Size(84, 21);
            this.dteTo.TabIndex = 3;
            this.dteTo.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // ultraLabel4
            // 
            appearance27.ForeColor = System.Drawing.Color.White;
            this.ultraLabel4.Appearance = appearance27;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(7, 58);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(87, 14);
            this.ultraLabel4.TabIndex = 2;
            this.ultraLabel4.Text = "Created Before :";
            // 
            // dteFrom
            // 
            this.dteFrom.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteFrom.Location = new System.Drawing.Point(92, 25);
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.Size = new System.Drawing.Size(84, 21);
            this.dteFrom.TabIndex = 1;
            this.dteFrom.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // ultraLabel1
            // 
            appearance28.ForeColor = System.Drawing.Color.White;
            this.ultraLabel1.Appearance = appearance28;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(8, 29);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Created After :";
            // 
            // bnNewPurchaseOrder
            // 
            this.bnNewPurchaseOrder.Location = new System.Drawing.Point(927, 43);
            this.bnNewPurchaseOrder.Name = "bnNewPurchaseOrder";
            this.bnNewPurchaseOrder.Size = new System.Drawing.Size(90, 30);
            this.bnNewPurchaseOrder.TabIndex = 5;
            this.bnNewPurchaseOrder.Text = "New P.O.";
            this.bnNewPurchaseOrder.Click += new System.EventHandler(this.bnNewPurchaseOrder_Click);
            // 
            // bnSearch
            // 
            appearance29.Image = Properties.Resources.Refresh;
            this.bnSearch.Appearance = appearance29;
            this.bnSearch.Location = new System.Drawing.Point(927, 7);
            this.bnSearch.Name = "bnSearch";
            this.bnSearch.Size = new System.Drawing.Size(90, 30);
            this.bnSearch.TabIndex = 4;
            this.bnSearch.Text = "Update";
            this.bnSearch.Click += new System.EventHandler(this.bnSearch_Click);
            // 
            // panelReconcileBottom
            // 
            appearance30.BackColor = System.Drawing.Color.Transparent;
            this.panelReconcileBottom.Appearance = appearance30;
            this.panelReconcileBottom.ClientArea.Controls.Add(this.bnReceiveComponents);
            this.panelReconcileBottom.ClientArea.Controls.Add(this.bnViewPurchaseOrder);
            this.panelReconcileBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelReconcileBottom.Location = new System.Drawing.Point(0, 563);
            this.panelReconcileBottom.Name = "panelReconcileBottom";
            this.panelReconcileBottom.Size = new System.Drawing.Size(1020, 49);
            this.panelReconcileBottom.TabIndex = 2;
            // 
            // bnReceiveComponents
            // 
            this.bnReceiveComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bnReceiveComponents.Enabled = false;
            this.bnReceiveComponents.Location = new System.Drawing.Point(119, -41);
            this.bnReceiveComponents.Name = "bnReceiveComponents";
            this.bnReceiveComponents.Size = new System.Drawing.Size(141, 30);
            this.bnReceiveComponents.TabIndex = 1;
            this.bnReceiveComponents.Text = "Receive Components";
            this.bnReceiveComponents.Click += new System.EventHandler(this.bnReceiveComponents_Click);
            // 
            // bnViewPurchaseOrder
            // 
            this.bnViewPurchaseOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance31.Image = resources.GetObject("appearance31.Image");
            this.bnViewPurchaseOrder.Appearance = appearance31;
            this.bnViewPurchaseOrder.Enabled = false;
            this.bnViewPurchaseOrder.Location = new System.Drawing.Point(6, -41);
            this.bnViewPurchaseOrder.Name = "bnViewPurchaseOrder";
            this.bnViewPurchaseOrder.Size = new System.Drawing.Size(107, 30);
            this.bnViewPurchaseOrder.TabIndex = 0;
            this.bnViewPurchaseOrder.Text = "&View P.O.";
            this.bnViewPurchaseOrder.Click += new System.EventHandler(this.bnViewPurchaseOrder_Click);
            // 
            // gridPurchaseOrders
            // 
            this.gridPurchaseOrders.DataSource = this.udsPurchaseOrders;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridPurchaseOrders.DisplayLayout.Appearance = appearance32;
            this.gridPurchaseOrders.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn10.Header.VisiblePosition = 14;
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn13.Header.VisiblePosition = 11;
            ultraGridColumn14.Header.VisiblePosition = 12;
            ultraGridColumn15.Header.VisiblePosition = 13;
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
            appearance33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(245)))), ((int)(((byte)(252)))));
            appearance33.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(243)))));
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridBand1.Header.Appearance = appearance33;
            appearance34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(245)))), ((int)(((byte)(252)))));
            appearance34.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(229)))), ((int)(((byte)(243)))));
            appearance34.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            ultraGridBand1.Override.HeaderAppearance = appearance34;
            ultraGridColumn17.Header.VisiblePosition = 0;
            ultraGridColumn18.Header.VisiblePosition = 1;
            ultraGridColumn19.Header.VisiblePosition = 2;
            ultraGridColumn20.Header.VisiblePosition = 3;
            ultraGridColumn21.Header.VisiblePosition = 4;
            ultraGridColumn22.Header.VisiblePosition = 14;
            ultraGridColumn23.Header.VisiblePosition = 5;
            ultraGridColumn24.Header.VisiblePosition = 6;
            ultraGridColumn25.Header.VisiblePosition = 7;
            ultraGridColumn26.Header.VisiblePosition = 8;
            ultraGridColumn27.Header.VisiblePosition = 9;
            ultraGridColumn28.Header.VisiblePosition = 10;
            ultraGridColumn29.Header.VisiblePosition = 11;
            ultraGridColumn30.Header.VisiblePosition = 12;
            ultraGridColumn31.Header.VisiblePosition = 13;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31});
            this.gridPurchaseOrders.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridPurchaseOrders.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gridPurchaseOrders.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridPurchaseOrders.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance35.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.gridPurchaseOrders.DisplayLayout.GroupByBox.Appearance = appearance35;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridPurchaseOrders.DisplayLayout.GroupByBox.BandLabelAppearance = appearance36;
            this.gridPurchaseOrders.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance37.BackColor2 = System.Drawing.SystemColors.Control;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridPurchaseOrders.DisplayLayout.GroupByBox.PromptAppearance = appearance37;
            this.gridPurchaseOrders.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.gridPurchaseOrders.DisplayLayout.MaxColScrollRegions = 1;
            this.gridPurchaseOrders.DisplayLayout.MaxRowScrollRegions = 1;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridPurchaseOrders.DisplayLayout.Override.ActiveCellAppearance = appearance38;
            appearance39.BackColor = System.Drawing.SystemColors.Highlight;
            appearance39.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridPurchaseOrders.DisplayLayout.Override.ActiveRowAppearance = appearance39;
            this.gridPurchaseOrders.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridPurchaseOrders.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridPurchaseOrders.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridPurchaseOrders.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridPurchaseOrders.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridPurchaseOrders.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            this.gridPurchaseOrders.DisplayLayout.Override.CardAreaAppearance = appearance40;
            appearance41.BorderColor = System.Drawing.Color.Silver;
            appearance41.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridPurchaseOrders.DisplayLayout.Override.CellAppearance = appearance41;
            this.gridPurchaseOrders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridPurchaseOrders.DisplayLayout.Override.CellPadding = 0;
            appearance42.BackColor = System.Drawing.SystemColors.Control;
            appearance42.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance42.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance42.BorderColor = System.Drawing.SystemColors.Window;
            this.gridPurchaseOrders.DisplayLayout.Override.GroupByRowAppearance = appearance42;
            appearance43.TextHAlignAsString = "Left";
            this.gridPurchaseOrders.DisplayLayout.Override.HeaderAppearance = appearance43;
            this.gridPurchaseOrders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridPurchaseOrders.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommandButton;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            this.gridPurchaseOrders.DisplayLayout.Override.RowAppearance = appearance44;
            this.gridPurchaseOrders.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridPurchaseOrders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridPurchaseOrders.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridPurchaseOrders.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gridPurchaseOrders.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance45.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridPurchaseOrders.DisplayLayout.Override.TemplateAddRowAppearance = appearance45;
            this.gridPurchaseOrders.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridPurchaseOrders.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueList1.Key = "status";
            valueListItem8.DataValue = 0;
            valueListItem8.DisplayText = "Open";
            valueListItem9.DataValue = 1;
            valueListItem9.DisplayText = "Closed";
            valueListItem10.DataValue = 2;
            valueListItem10.DisplayText = "Pending";
            valueListItem11.DataValue = 3;
            valueListItem11.DisplayText = "Request";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11});
            this.gridPurchaseOrders.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.gridPurchaseOrders.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridPurchaseOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPurchaseOrders.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridPurchaseOrders.Location = new System.Drawing.Point(0, 175);
            this.gridPurchaseOrders.Name = "gridPurchaseOrders";
            this.gridPurchaseOrders.Size = new System.Drawing.Size(1020, 388);
            this.gridPurchaseOrders.TabIndex = 1;
            this.gridPurchaseOrders.Text = "ultraGrid1";
            this.gridPurchaseOrders.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridPurchaseOrders_InitializeRow);
            this.gridPurchaseOrders.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridPurchaseOrders_AfterSelectChange);
            this.gridPurchaseOrders.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid1_DoubleClickRow);
            this.gridPurchaseOrders.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.gridPurchaseOrders_AfterRowFilterChanged);
            this.gridPurchaseOrders.InitializeRowsCollection += new Infragistics.Win.UltraWinGrid.InitializeRowsCollectionEventHandler(this.ultraGrid1_InitializeRowsCollection);
            this.gridPurchaseOrders.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridPurchaseOrders_MouseUp);
            // 
            // udsPurchaseOrders
            // 
            ultraDataColumn3.DataType = typeof(int);
            ultraDataColumn4.DataType = typeof(int);
            ultraDataColumn6.DataType = typeof(System.DateTime);
            ultraDataColumn7.DataType = typeof(System.DateTime);
            ultraDataColumn8.DataType = typeof(int);
            ultraDataBand1.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15});
            this.udsPurchaseOrders.Band.ChildBands.AddRange(new object[] {
            ultraDataBand1});
            ultraDataColumn18.DataType = typeof(System.DateTime);
            this.udsPurchaseOrders.Band.Columns.AddRange(new object[] {
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29,
            ultraDataColumn30});
            this.udsPurchaseOrders.Band.Key = "PO";
            // 
            // cmsPurchaseOrders
            // 
            this.cmsPurchaseOrders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.toolStripSeparator2,
            this.enterInvoiceNumberToolStripMenuItem,
            this.tsmiReceiveComponents,
            this.markAsPaidToolStripMenuItem,
            this.toolStripSeparator1,
            this.tsmiProperties});
            this.cmsPurchaseOrders.Name = "contextMenuStrip1";
            this.cmsPurchaseOrders.Size = new System.Drawing.Size(199, 126);
            this.cmsPurchaseOrders.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPurchaseOrders_Opening);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportExcel,
            this.tsmiExportPDF,
            this.tsmiExportXPS});
            this.exportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportToolStripMenuItem.Image")));
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.exportToolStripMenuItem.Text = "&Export Data to...";
            // 
            // tsmiExportExcel
            // 
            this.tsmiExportExcel.Image = ((System.Drawing.Image)(resources.GetObject("tsmiExportExcel.Image")));
            this.tsmiExportExcel.Name = "tsmiExportExcel";
            this.tsmiExportExcel.Size = new System.Drawing.Size(250, 22);
            this.tsmiExportExcel.Text = "&Excel";
            this.tsmiExportExcel.Click += new System.EventHandler(this.tsmiExportXLS_Click);
            // 
            // tsmiExportPDF
            // 
            this.tsmiExportPDF.Image = ((System.Drawing.Image)(resources.GetObject("tsmiExportPDF.Image")));
            this.tsmiExportPDF.Name = "tsmiExportPDF";
            this.tsmiExportPDF.Size = new System.Drawing.Size(250, 22);
            this.tsmiExportPDF.Text = "Portable Document Format (PDF)";
            this.tsmiExportPDF.Click += new System.EventHandler(this.tsmiExportPDF_Click);
            // 
            // tsmiExportXPS
            // 
            this.tsmiExportXPS.Image = ((System.Drawing.Image)(resources.GetObject("tsmiExportXPS.Image")));
            this.tsmiExportXPS.Name = "tsmiExportXPS";
            this.tsmiExportXPS.Size = new System.Drawing.Size(250, 22);
            this.tsmiExportXPS.Text = "XML Paper Specification (XPS)";
            this.tsmiExportXPS.Click += new System.EventHandler(this.tsmiExportXPS_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(195, 6);
            // 
            // enterInvoiceNumberToolStripMenuItem
            // 
            this.enterInvoiceNumberToolStripMenuItem.Name = "enterInvoiceNumberToolStripMenuItem";
            this.enterInvoiceNumberToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.enterInvoiceNumberToolStripMenuItem.Text = "Enter Invoice Number...";
            this.enterInvoiceNumberToolStripMenuItem.Click += new System.EventHandler(this.enterInvoiceNumberToolStripMenuItem_Click);
            // 
            // tsmiReceiveComponents
            // 
            this.tsmiReceiveComponents.Name = "tsmiReceiveComponents";
            this.tsmiReceiveComponents.Size = new System.Drawing.Size(198, 22);
            this.tsmiReceiveComponents.Text = "&Receive Components...";
            this.tsmiReceiveComponents.Click += new System.EventHandler(this.tsmiReceiveComponents_Click);
            // 
            // markAsPaidToolStripMenuItem
            // 
            this.markAsPaidToolStripMenuItem.Name = "markAsPaidToolStripMenuItem";
            this.markAsPaidToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.markAsPaidToolStripMenuItem.Text = "Mark as Paid";
            this.markAsPaidToolStripMenuItem.Click += new System.EventHandler(this.markAsPaidToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(195, 6);
            // 
            // tsmiProperties
            // 
            this.tsmiProperties.Name = "tsmiProperties";
            this.tsmiProperties.Size = new System.Drawing.Size(198, 22);
            this.tsmiProperties.Text = "&View Purchase Order";
            this.tsmiProperties.Click += new System.EventHandler(this.bnViewPurchaseOrder_Click);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // PurchasingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridPurchaseOrders);
            this.Controls.Add(this.panelReconcileBottom);
            this.Controls.Add(this.panelTop);
            this.Name = "PurchasingControl";
            this.Size = new System.Drawing.Size(1020, 612);
            this.Load += new System.EventHandler(this.PurchasingControl_Load);
            this.panelTop.ClientArea.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboRequiredBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCostCentre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optsetPartFilter)).EndInit();
            this.panelSelectPart.ResumeLayout(false);
            this.panelSelectPart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.panelOverdueBy.ResumeLayout(false);
            this.panelOverdueBy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupOverdueDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFrom)).EndInit();
            this.panelReconcileBottom.ClientArea.ResumeLayout(false);
            this.panelReconcileBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPurchaseOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsPurchaseOrders)).EndInit();
            this.cmsPurchaseOrders.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel panelTop;
        private Infragistics.Win.Misc.UltraButton bnNewPurchaseOrder;
        private Infragistics.Win.Misc.UltraButton bnSearch;
        private Infragistics.Win.Misc.UltraPanel panelReconcileBottom;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridPurchaseOrders;
        private Infragistics.Win.Misc.UltraButton bnReceiveComponents;
        private Infragistics.Win.Misc.UltraButton bnViewPurchaseOrder;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Panel panelSelectPart;
        private Infragistics.Win.Misc.UltraButton bnPreviousPart;
        private Infragistics.Win.Misc.UltraButton bnNextPart;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbPartNumber;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet optsetPartFilter;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteTo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteFrom;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.NumericUpDown nupOverdueDays;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboStatus;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSupplier;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsPurchaseOrders;
        private System.Windows.Forms.ContextMenuStrip cmsPurchaseOrders;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportPDF;
        private System.Windows.Forms.ToolStripMenuItem tsmiExportXPS;
        private System.Windows.Forms.ToolStripMenuItem tsmiReceiveComponents;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiProperties;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private System.Windows.Forms.TextBox tbTotalUSD;
        private System.Windows.Forms.TextBox tbTotalEUR;
        private System.Windows.Forms.TextBox tbTotalGBP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboCostCentre;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboRequiredBy;
        private Infragistics.Win.Misc.UltraButton bnReceived;
        private Infragistics.Win.Misc.UltraButton bnFind;
        private System.Windows.Forms.ToolStripMenuItem enterInvoiceNumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem markAsPaidToolStripMenuItem;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEvents;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.Misc.UltraButton bnDelivery;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private System.Windows.Forms.CheckBox cbFilterOverdue;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private System.Windows.Forms.Panel panelOverdueBy;
    }
}
