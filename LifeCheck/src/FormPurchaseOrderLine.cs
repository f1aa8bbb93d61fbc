/*
 * A modal dialog that creates or edits one line of a purchase order as a stock part, a
 * miscellaneous item or a comment, chosen by three radio buttons. The constructor binds the dialog
 * to the order and to either an existing line or a new one from AddLine. FormPOLine_Load then
 * fills the combos, picks the mode from the line's stored values and copies those values into the
 * controls. The OK handler validates the input, copies the shared fields and passes control to one
 * of three Add methods; Update is called only on lines that already have an ID. Part lookups from
 * the part-number box, the Prev/Next buttons and the Part Finder all go through one PartListCache,
 * which tracks a current position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	public class FormPurchaseOrderLine : ShadedForm 
	{
		#region Fields (6) 

		private System.Windows.Forms.RadioButton rdAddComment;
		private System.Windows.Forms.RadioButton rdAddMisc;
		private System.Windows.Forms.RadioButton rdAddPart;

		/// <summary>
		/// Stays true until the end of FormPOLine_Load, and egbPartFinder_ExpandedStateChanging
		/// checks it.
		/// </summary>
		private bool _initialising = true;  

		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// Passing null for the line edits a new line created on the order; otherwise the given
		/// line is edited in place.
		/// </summary>
		public FormPurchaseOrderLine(PurchaseOrder purchaseOrder, PurchaseOrderLine purchasedOrderLine)
		{
			InitializeComponent();

			_purchaseOrder = purchaseOrder;

			// A line from AddLine has ID 0, which selects the "New" title here and part mode in
			// FormPOLine_Load.
			_purchaseOrderLine = purchasedOrderLine == null ? _purchaseOrder.AddLine() : purchasedOrderLine;

			this.Text = _purchaseOrderLine.ID == 0 ? "New Purchase Order Line" : "Edit Purchase Order Line";
		}

		#endregion Constructors 

		#region Properties (1) 

		/// <summary>
		/// Filled only by AddPartLine, in order: the chosen part's line first, then one line per
		/// selected assembly component.
		/// </summary>
		public List<PurchaseOrderLine> PurchaseOrderLines { get; private set; } = new List<PurchaseOrderLine>();

		#endregion Properties 

		#region Methods (27) 

		// Protected Methods (2) 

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
		/// Designer-built layout: rdAddMisc and rdAddComment share the rdAddPart_CheckedChanged
		/// handler, and the quantity editor accepts only 1 to 9999.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("manufacturernumber");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Description");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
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
			((System.ComponentModel.ISupportInitialize)(this.comboTeam)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboCostCentres)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbInvoicing)).BeginInit();
			this.gbInvoicing.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbPaid)).BeginInit();
			this.panelComment.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraButton1
			// 
			this.ultraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
			this.ultraButton1.Appearance = appearance1;
			this.ultraButton1.CausesValidation = false;
			this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ultraButton1.Location = new System.Drawing.Point(859, 382);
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
			this.bnOK.Location = new System.Drawing.Point(763, 382);
			this.bnOK.Name = "bnOK";
			this.bnOK.Size = new System.Drawing.Size(90, 28);
			this.bnOK.TabIndex = 3;
			this.bnOK.Text = "Add";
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
			this.gbItemDetails.Size = new System.Drawing.Size(923, 121);
			this.gbItemDetails.TabIndex = 1;
			this.gbItemDetails.Text = "Item Details";
			// 
			// dteExpectedDeliveryDate
			// 
			this.dteExpectedDeliveryDate.Location = new System.Drawing.Point(795, 94);
			this.dteExpectedDeliveryDate.Name = "dteExpectedDeliveryDate";
			this.dteExpectedDeliveryDate.Size = new System.Drawing.Size(106, 21);
			this.dteExpectedDeliveryDate.TabIndex = 52;
			// 
			// ultraLabel13
			// 
			this.ultraLabel13.AutoSize = true;
			this.ultraLabel13.Location = new System.Drawing.Point(795, 74);
			this.ultraLabel13.Name = "ultraLabel13";
			this.ultraLabel13.Size = new System.Drawing.Size(72, 14);
			this.ultraLabel13.TabIndex = 53;
			this.ultraLabel13.Text = "Delivery Date";
			// 
			// comboIssueNumbers
			// 
			this.comboIssueNumbers.FormattingEnabled = true;
			this.comboIssueNumbers.Location = new System.Drawing.Point(550, 42);
			this.comboIssueNumbers.Name = "comboIssueNumbers";
			this.comboIssueNumbers.Size = new System.Drawing.Size(56, 21);
			this.comboIssueNumbers.TabIndex = 1;
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel1.Location = new System.Drawing.Point(550, 24);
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
			this.panelPart.Location = new System.Drawing.Point(14, 18);
			this.panelPart.Name = "panelPart";
			this.panelPart.Size = new System.Drawing.Size(235, 79);
			this.panelPart.TabIndex = 51;
			// 
			// bnPreviousPart
			// 
			this.bnPreviousPart.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Popup;
			this.bnPreviousPart.Location = new System.Drawing.Point(76, 50);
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
			this.bnNextPart.Location = new System.Drawing.Point(157, 50);
			this.bnNextPart.Name = "bnNextPart";
			this.bnNextPart.Size = new System.Drawing.Size(75, 23);
			this.bnNextPart.TabIndex = 3;
			this.bnNextPart.Text = "Next";
			this.bnNextPart.Click += new System.EventHandler(this.bnNextPart_Click);
			// 
			// tbPartNumber
			// 
			this.tbPartNumber.Location = new System.Drawing.Point(0, 22);
			this.tbPartNumber.Name = "tbPartNumber";
			this.tbPartNumber.Size = new System.Drawing.Size(229, 20);
			this.tbPartNumber.TabIndex = 1;
			this.tbPartNumber.Leave += new System.EventHandler(this.tbPartNumber_Leave);
			// 
			// ultraLabel10
			// 
			this.ultraLabel10.AutoSize = true;
			this.ultraLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel10.Location = new System.Drawing.Point(3, 6);
			this.ultraLabel10.Name = "ultraLabel10";
			this.ultraLabel10.Size = new System.Drawing.Size(68, 14);
			this.ultraLabel10.TabIndex = 0;
			this.ultraLabel10.Text = "Part Number";
			// 
			// dteContractDeliveryDate
			// 
			this.dteContractDeliveryDate.Location = new System.Drawing.Point(795, 42);
			this.dteContractDeliveryDate.Name = "dteContractDeliveryDate";
			this.dteContractDeliveryDate.Size = new System.Drawing.Size(106, 21);
			this.dteContractDeliveryDate.TabIndex = 4;
			this.dteContractDeliveryDate.ValueChanged += new System.EventHandler(this.dteContractDeliveryDate_ValueChanged);
			// 
			// ultraLabel14
			// 
			this.ultraLabel14.AutoSize = true;
			this.ultraLabel14.Location = new System.Drawing.Point(795, 24);
			this.ultraLabel14.Name = "ultraLabel14";
			this.ultraLabel14.Size = new System.Drawing.Size(104, 14);
			this.ultraLabel14.TabIndex = 8;
			this.ultraLabel14.Text = "Contracted Delivery";
			// 
			// uceUnitPrice
			// 
			this.uceUnitPrice.AlwaysInEditMode = true;
			this.uceUnitPrice.FormatString = "";
			this.uceUnitPrice.Location = new System.Drawing.Point(694, 42);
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
			this.ultraLabel11.Location = new System.Drawing.Point(694, 24);
			this.ultraLabel11.Name = "ultraLabel11";
			this.ultraLabel11.Size = new System.Drawing.Size(51, 14);
			this.ultraLabel11.TabIndex = 6;
			this.ultraLabel11.Text = "Unit Cost";
			// 
			// nupQuantity
			// 
			this.nupQuantity.Location = new System.Drawing.Point(620, 42);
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
			this.tbDescription.Location = new System.Drawing.Point(285, 41);
			this.tbDescription.Name = "tbDescription";
			this.tbDescription.ReadOnly = true;
			this.tbDescription.Size = new System.Drawing.Size(243, 20);
			this.tbDescription.TabIndex = 0;
			// 
			// ultraLabel8
			// 
			this.ultraLabel8.AutoSize = true;
			this.ultraLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel8.Location = new System.Drawing.Point(620, 24);
			this.ultraLabel8.Name = "ultraLabel8";
			this.ultraLabel8.Size = new System.Drawing.Size(46, 14);
			this.ultraLabel8.TabIndex = 4;
			this.ultraLabel8.Text = "Quantity";
			// 
			// ultraLabel9
			// 
			this.ultraLabel9.AutoSize = true;
			this.ultraLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ultraLabel9.Location = new System.Drawing.Point(285, 24);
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
			this.egbPartFinder.Expanded = false;
			this.egbPartFinder.ExpandedSize = new System.Drawing.Size(920, 250);
			this.egbPartFinder.Location = new System.Drawing.Point(12, 306);
			this.egbPartFinder.Name = "egbPartFinder";
			this.egbPartFinder.Size = new System.Drawing.Size(920, 21);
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
			this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(915, 251);
			this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
			this.ultraExpandableGroupBoxPanel1.Visible = false;
			// 
			// bnSelect
			// 
			this.bnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.Check_16;
			this.bnSelect.Appearance = appearance4;
			this.bnSelect.Enabled = false;
			this.bnSelect.Location = new System.Drawing.Point(792, 89);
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
			this.lvMatches.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.lvMatches.Location = new System.Drawing.Point(15, 89);
			this.lvMatches.MainColumn.Text = "Part Number";
			this.lvMatches.MainColumn.Width = 100;
			this.lvMatches.Name = "lvMatches";
			this.lvMatches.Size = new System.Drawing.Size(771, 159);
			ultraListViewSubItemColumn1.Key = "manufacturernumber";
			ultraListViewSubItemColumn1.Text = "Manufacturer Number";
			ultraListViewSubItemColumn2.Key = "Description";
			ultraListViewSubItemColumn2.Text = "Description";
			this.lvMatches.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
			ultraListViewSubItemColumn1,
			ultraListViewSubItemColumn2});
			this.lvMatches.TabIndex = 5;
			this.lvMatches.Text = "ultraListView1";
			this.lvMatches.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this.lvMatches.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
			this.lvMatches.ViewSettingsDetails.FullRowSelect = true;
			this.lvMatches.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvMatches_ItemSelectionChanged);
			// 
			// ultraLabel4
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel4.Appearance = appearance5;
			this.ultraLabel4.AutoSize = true;
			this.ultraLabel4.Location = new System.Drawing.Point(15, 69);
			this.ultraLabel4.Name = "ultraLabel4";
			this.ultraLabel4.Size = new System.Drawing.Size(47, 14);
			this.ultraLabel4.TabIndex = 4;
			this.ultraLabel4.Text = "Matches";
			// 
			// bnFind
			// 
			this.bnFind.Location = new System.Drawing.Point(788, 17);
			this.bnFind.Name = "bnFind";
			this.bnFind.Size = new System.Drawing.Size(90, 28);
			this.bnFind.TabIndex = 3;
			this.bnFind.Text = "&Find";
			this.bnFind.Click += new System.EventHandler(this.bnFind_Click);
			// 
			// ultraLabel3
			// 
			appearance6.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel3.Appearance = appearance6;
			this.ultraLabel3.AutoSize = true;
			this.ultraLabel3.Location = new System.Drawing.Point(508, 3);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(65, 14);
			this.ultraLabel3.TabIndex = 1;
			this.ultraLabel3.Text = "Search Text";
			// 
			// ultraGroupBox4
			// 
			appearance7.BackColor = System.Drawing.Color.Transparent;
			this.ultraGroupBox4.Appearance = appearance7;
			this.ultraGroupBox4.Controls.Add(this.rdFindByManufacturer);
			this.ultraGroupBox4.Controls.Add(this.rdFindByDescription);
			this.ultraGroupBox4.Controls.Add(this.rdFindByName);
			this.ultraGroupBox4.Location = new System.Drawing.Point(12, 5);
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
			this.tbSearchString.Location = new System.Drawing.Point(508, 21);
			this.tbSearchString.Name = "tbSearchString";
			this.tbSearchString.Size = new System.Drawing.Size(274, 20);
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
			this.panelParts.Size = new System.Drawing.Size(935, 337);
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
			this.comboTeam.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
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
			appearance8.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel12.Appearance = appearance8;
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
			this.ultraLabel7.Location = new System.Drawing.Point(11, 31);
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
			appearance9.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel5.Appearance = appearance9;
			this.ultraLabel5.AutoSize = true;
			this.ultraLabel5.Location = new System.Drawing.Point(415, 31);
			this.ultraLabel5.Name = "ultraLabel5";
			this.ultraLabel5.Size = new System.Drawing.Size(39, 14);
			this.ultraLabel5.TabIndex = 2;
			this.ultraLabel5.Text = "Event :";
			// 
			// comboCostCentres
			// 
			this.comboCostCentres.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
			this.comboCostCentres.DisplayMember = "Name";
			this.comboCostCentres.DropDownListWidth = -1;
			this.comboCostCentres.LimitToList = true;
			this.comboCostCentres.Location = new System.Drawing.Point(14, 51);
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
			this.gbInvoicing.Location = new System.Drawing.Point(12, 226);
			this.gbInvoicing.Name = "gbInvoicing";
			this.gbInvoicing.Size = new System.Drawing.Size(923, 63);
			this.gbInvoicing.TabIndex = 2;
			this.gbInvoicing.Text = "Invoicing";
			// 
			// cbPaid
			// 
			this.cbPaid.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			appearance10.TextHAlignAsString = "Left";
			this.cbPaid.CheckedAppearance = appearance10;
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
			appearance11.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel6.Appearance = appearance11;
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
			// FormPurchaseOrderLine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(944, 420);
			this.Controls.Add(this.rdAddComment);
			this.Controls.Add(this.rdAddMisc);
			this.Controls.Add(this.ultraButton1);
			this.Controls.Add(this.rdAddPart);
			this.Controls.Add(this.bnOK);
			this.Controls.Add(this.panelParts);
			this.Controls.Add(this.panelComment);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "FormPurchaseOrderLine";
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
			((System.ComponentModel.ISupportInitialize)(this.comboTeam)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboCostCentres)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbInvoicing)).EndInit();
			this.gbInvoicing.ResumeLayout(false);
			this.gbInvoicing.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbPaid)).EndInit();
			this.panelComment.ResumeLayout(false);
			this.panelComment.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		// Private Methods (25) 

		private void AddCommentLine()
		{
			// Only the description is stored for a comment; quantity, price, dates and cost centre
			// are not copied.
			_purchaseOrderLine.Description = tbCommentText.Text;
			// An OrderedCount of -1 marks a comment line; FormPOLine_Load uses the same value to
			// reopen the line in comment mode and to skip loading quantity, dates, cost centre and
			// invoice fields.
			_purchaseOrderLine.OrderedCount = -1;

			// A new comment line (ID 0) is not saved here and is not added to PurchaseOrderLines.
			if (_purchaseOrderLine.ID != 0)
			{
				_purchaseOrderLine.Update();
			}
			this.DialogResult = DialogResult.OK;
		}

		private void AddMiscLine()
		{
			// Setting DialogResult to None keeps the dialog open so the user can enter a
			// description.
			if (tbDescription.Text == "")
			{
				MessageBox.Show("You must specify the Description for miscellaneous items","Validation Error");
				this.DialogResult = DialogResult.None;
				return;
			}

			// PartID is not set here, so the line keeps whatever PartID it already had.
			_purchaseOrderLine.Description = tbDescription.Text;


			if (_purchaseOrderLine.ID != 0)
			{
				_purchaseOrderLine.Update();
			}
			this.DialogResult = DialogResult.OK;
		}

		private void AddPartLine()
		{
			// Holds every part that will become a line: the typed part, then any assembly
			// components the user picks.
			List<Part> lists = new List<Part>();
			

			// The lookup uses the typed text as it stands, so an unknown number leads to the
			// define-part prompt below.
			Part currentPart = _cachePartsList.FindMatchingPart(tbPartNumber.Text);

			if (currentPart == null)
			{
				// Answering No, or cancelling FormDefinePart, returns with no part line recorded,
				// and the dialog stays open.
				if (MessageBox.Show("Part Number [" + tbPartNumber.Text + "] does not exist.  Would you like to create a new part definition?","Confirm Define Part",MessageBoxButtons.YesNo)==DialogResult.No)
				{
					return;
				}
				else
				{
					currentPart = new Part();
					currentPart.PartNumber = tbPartNumber.Text;
					currentPart.Description = tbDescription.Text;
					FormDefinePart frmDefinePart = new FormDefinePart(currentPart);
					if (frmDefinePart.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					else
					{
						// The part is saved first so that it has an ID for PartID below. It is
						// then added to the cache so that later lookups find it.
						currentPart.Add();
						_cachePartsList.Add(currentPart);
						lists.Add(currentPart);
					}
				}

				
			}
			else
			{
				// The assembly prompt appears only for new lines, so editing an existing assembly
				// line never adds components.
				lists.Add(currentPart);

				//If the part selectee is an Assembly, check if they wish to add the components as well as the assembly
				if (currentPart.IsAssembly && _purchaseOrderLine.ID == 0 && MessageBox.Show("This part is an assembly - would you like to add the components to the Purchase Order as well?","Confirm Add Components",MessageBoxButtons.YesNo)==DialogResult.Yes)
				{
					FormSelectAssemblyComponents frmSelectAssemblyComponents = new FormSelectAssemblyComponents(currentPart);
					if (frmSelectAssemblyComponents.ShowDialog() == DialogResult.OK)
					{
						lists.AddRange(frmSelectAssemblyComponents.Parts);
					}

				}
			}

			// Each part in the list gets its own line. The field values set in bnOK_Click go only
			// on the first line, and every later line is a fresh AddLine() result. For an assembly
			// with two selected components, three lines are returned and added to the order.
			foreach (Part list in lists)
			{
				// Each line is linked to its part by ID, which is why a newly defined part must be
				// saved before this loop.
				_purchaseOrderLine.PartID = list.ID;

				if (_purchaseOrderLine.ID != 0)
				{
					_purchaseOrderLine.Update();
				}
				// Only lines collected here reach the caller through PurchaseOrderLines. The
				// comment and miscellaneous paths never add to it.
				PurchaseOrderLines.Add(_purchaseOrderLine);
				_purchaseOrderLine = _purchaseOrder.AddLine();
			}
			// The fresh line made for a next part is dropped from the order's list once no part
			// is left, so a save of the order does not add it.
			_purchaseOrder.Lines.Remove(_purchaseOrderLine);
			this.DialogResult = DialogResult.OK;
		}

		private void bnFind_Click(object sender, EventArgs e)
		{
			// Matches from an earlier search are always discarded first.
			lvMatches.Items.Clear();		

			// Part number wins if checked, then manufacturer number; description is the fallback
			// when neither is checked.
			FindEventArgs.FINDBY findBy = rdFindByName.Checked ? FindEventArgs.FINDBY.PART_NUMBER : rdFindByManufacturer.Checked ? FindEventArgs.FINDBY.MANUFACTURER_NUMBER : FindEventArgs.FINDBY.DESCRIPTION;

			List<Part> parts = PartList.GetAll(false,0,null,false,findBy,tbSearchString.Text, null,0,0,false);

			foreach (Part part in parts)
			{
				// The part number becomes the main column text, and the two sub-items fill the
				// Manufacturer Number and Description columns in that order.
				string key = part.PartNumber;

				UltraListViewSubItem[] uLVSI = new UltraListViewSubItem[2]; 

				uLVSI[0] = new UltraListViewSubItem();
				uLVSI[0].Value = part.ManufacturerNumber;			
				uLVSI[1] = new UltraListViewSubItem();
				uLVSI[1].Value = part.Description;
				
				UltraListViewItem lvItem = new UltraListViewItem(key,uLVSI);
				// The Part object in Tag is what bnSelect_Click reads back.
				lvItem.Tag = part;
				lvItem.Appearance.Image = PartIcon.GetIconForPart(part);


				lvMatches.Items.Add(lvItem);
			}
		}

		private void bnNextPart_Click(object sender, EventArgs e)
		{
			// The cache keeps a current position; a null result means there is nothing past it,
			// and the form is left unchanged.
			var nextPart = _cachePartsList.NextPart();
			if (nextPart == null)
			{
				MessageBox.Show("No more parts on file");
			}
			else
			{
				DisplayPart(nextPart);
			}

		}

		/// <summary>
		/// Shared validation and field copying come first, then the mode decides which Add method
		/// finishes the line.
		/// </summary>
		private void bnOK_Click(object sender, EventArgs e)
		{
			// This runs before the mode check, so comment lines also need a non-empty part number.
			if (tbPartNumber.Text == "")
			{
				MessageBox.Show("You must specify the Part Number being ordered","Validation Error");
				this.DialogResult = DialogResult.None;
				return;
			}

			if (rdAddComment.Checked)
			{
				AddCommentLine();
				return;
			}


			//NB Don't validate expected delivery date until after they have 
			//   selected a part + we know the forwards lead time for the part
			if (_purchaseOrderLine.PurchaseOrder.ID != 0)
			{
				// Only the date parts are compared; for example, a contracted date of 3 March on
				// an order created 5 March triggers the prompt, while the same day does not.
				if (dteContractDeliveryDate.DateTime.Date < _purchaseOrderLine.PurchaseOrder.CreatedDate.Date)
				{
					if(MessageBox.Show("The Contracted Delivery Date for this line is before the date of the Purchase Order - are you sure that you want to do this?","Confirm Delivery Date",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)
					{
						dteContractDeliveryDate.Focus();
						this.DialogResult = DialogResult.None;
						return;
					}
				}
			}

			// These fields are copied before the misc/part split, so both paths store them.
			// Comment lines return earlier and keep none of them.
			_purchaseOrderLine.OrderedCount = (int) nupQuantity.Value;
			// UnitCost takes the editor's value, which may be a price suggested by DisplayPart or
			// one typed by the user.
			_purchaseOrderLine.UnitCost = uceUnitPrice.Value;
			_purchaseOrderLine.ContractDate = dteContractDeliveryDate.DateTime.Date;
			_purchaseOrderLine.ExpectedDate = dteExpectedDeliveryDate.DateTime.Date;
			_purchaseOrderLine.IssueNumber = comboIssueNumbers.Text;
			// Both combos must have a selection here, or SelectedItem is null. Teams always has
			// the None entry at index 0 to select.
			_purchaseOrderLine.CostCentre = ((CostCentre) comboCostCentres.SelectedItem.ListObject).Name;
			_purchaseOrderLine.RequestNumber = tbRequestNumber.Text;
			_purchaseOrderLine.InvoiceNumber = tbInvoiceNumber.Text;
			_purchaseOrderLine.Paid = cbPaid.Checked;
			// DataValue is the team's Id, so the None entry added in FormPOLine_Load supplies
			// whatever Id that Team object carries.
			_purchaseOrderLine.TeamId = (int)comboTeam.SelectedItem.DataValue;

			if (rdAddMisc.Checked)
			{
				AddMiscLine();
				return;
			}

			AddPartLine();

			
		}

		private void bnPreviousPart_Click(object sender, EventArgs e)
		{
			// Mirrors bnNextPart_Click, stepping the cache's position backwards instead.
			var previousPart = _cachePartsList.PreviousPart();
			if (previousPart == null)
			{
				MessageBox.Show("No previous parts on file");
			}
			else
			{
				DisplayPart(previousPart);
			}

		}

		private void bnSelectEvent_Click(object sender, EventArgs e)
		{
			FormSelectEvent frmSelectEvent = new FormSelectEvent();
			if (frmSelectEvent.ShowDialog() == DialogResult.OK)
			{
				// The chosen event is written to the line at once, before OK is pressed, so Cancel
				// does not undo it.
				CalendarEvent calendarEvent = frmSelectEvent.SelectedEvent;

				// The line's EventID is changed only when the chosen event differs. A null
				// selection clears the link back to 0 and puts the "<select>" placeholder back.
				if (_purchaseOrderLine.EventID != (calendarEvent == null ? 0 : calendarEvent.Id) )
				{
					if (calendarEvent == null)
					{
						_purchaseOrderLine.EventID = 0;
						tbEvent.Text = "<select>";
					}
					else
					{
						_purchaseOrderLine.EventID = calendarEvent.Id;
						tbEvent.Text = calendarEvent.Subject;
					}
				}
			}		

		}

		private void bnSelect_Click(object sender, EventArgs e)
		{
			
			// bnSelect is enabled only while exactly one match is selected (see
			// lvMatches_ItemSelectionChanged), so index 0 exists.
			Part part = lvMatches.SelectedItems[0].Tag as Part;

			tbPartNumber.Text = part.PartNumber;

			// The part is looked up again through the cache rather than using the list item
			// directly, so the cache's current position follows the chosen part for Prev/Next.
			DisplayPart(_cachePartsList.FindMatchingPart(tbPartNumber.Text));
		}

		/// <summary>
		/// Fills the description, issue numbers and a suggested unit price; quantity and dates are
		/// left as they are.
		/// </summary>
		private void DisplayPart(Part part)
		{
			if (part != null)
			{
				tbPartNumber.Text = part.PartNumber;
				tbDescription.Text = part.Description;
				tbDescription.ReadOnly = true;
				// The order of precedence is the last price paid on matching orders, then the cost
				// of the last BOM component, then the part's own cost. The order search covers
				// orders from 1 Jan 2010 to now.
				comboIssueNumbers.DataSource = part.IssueNumbers();

				//Use the price last paid for the most recent purchase - if none exists, use the unit price from the BOM
				//(if it exists) - otherwise take the prices from the Part.

				PurchaseOrderList pols = PurchaseOrderList.Populate(0,part.ID,new DateTime(2010,1,1), DateTime.Now, PurchaseOrder.STATUS.ALL);

				if (pols.Count > 0)
				{
					// Any matching order in the date range makes the last price paid win, even
					// when the part has components.
					uceUnitPrice.Value = pols.GetLastPricePaid();
					
				}
				else
				{

					// The last entry in Components is used; with three components, index 2
					// supplies the cost.
					Component component = part.Components.Count == 0 ? null : part.Components[part.Components.Count-1];
					uceUnitPrice.Value = component == null ? part.Cost : component.Cost;
				}
			}
			else
			{
				// If the part is not found, the description is cleared and unlocked so that it can
				// be typed for a new part definition in AddPartLine.
				tbDescription.Text = "";
				tbDescription.ReadOnly = false;
			}
		}

		private void dteContractDeliveryDate_ValueChanged(object sender, EventArgs e)
		{
			// Changing the contracted date always overwrites the expected date. Any expected date
			// the user entered first is lost.
			dteExpectedDeliveryDate.DateTime = dteContractDeliveryDate.DateTime;
		}

		private void egbPartFinder_ExpandedStateChanged(object sender, EventArgs e)
		{
		}

		private void egbPartFinder_ExpandedStateChanging(object sender, CancelEventArgs e)
		{
			// The resize is skipped while the form is loading, so the designer's collapsed size is
			// not adjusted twice.
			if (_initialising)
				return;

			// The form grows by the panel height when expanding and shrinks by it when collapsing.
			// This runs before Expanded flips, which is why the sign is tested against the old
			// state.
			int diff = (egbPartFinder.Expanded ? (-egbPartFinder.Panel.Height) : egbPartFinder.Panel.Height);

			this.Height += diff;

			PerformLayout();

			this.Refresh();
		}

		private void FormPOLine_Load(object sender, EventArgs e)
		{			
			// The cache is created here, not in the constructor, so every part lookup must happen
			// after Load.
			_cachePartsList = new PartListCache();
			_listCostCentres = CostCentreList.GetAll();

			comboCostCentres.DataSource = _listCostCentres;
			comboCostCentres.DisplayMember = "Name";
			comboCostCentres.ValueMember = "ID";

			Teams teamList = Teams.GetAll();
			// The None entry at index 0 lets a line have no team and keeps comboTeam.SelectedItem
			// non-null in bnOK_Click.
			teamList.Insert(0,new Team(Constants.None) );
			comboTeam.DataSource = teamList;
			comboTeam.DisplayMember = "Name";
			comboTeam.ValueMember = "Id";
			// Selects the line's stored team; new lines show whatever TeamId AddLine gave them.
			comboTeam.Value = _purchaseOrderLine.TeamId;
		
			_cachePartsList.Reset();


			// A new line (ID 0) always opens in part mode. An existing line is classified by its
			// stored values: OrderedCount -1 means a comment, PartID 0 means a miscellaneous item,
			// and anything else is a part line.
			if (_purchaseOrderLine.ID == 0)
			{
				rdAddPart.Checked = true;
			}

			
			else if (_purchaseOrderLine.OrderedCount == -1)
			{
				// Checking this radio fires rdAddPart_CheckedChanged, which swaps the parts panel
				// for the comment panel.
				rdAddComment.Checked = true;
				tbCommentText.Text = _purchaseOrderLine.Description;
			}
			else if (_purchaseOrderLine.PartID == 0) 
			{
				rdAddMisc.Checked = true;
				// The "-" part number lets bnOK_Click's part-number check pass for miscellaneous
				// lines. rdAddPart_CheckedChanged also looks for it when switching back to part
				// mode.
				tbPartNumber.Text = "-";
				tbDescription.Text = _purchaseOrderLine.Description;
			}
			else 
			{
				rdAddPart.Checked = true;
				// Fills the part fields and a suggested price; for saved lines the price is then
				// replaced by the stored UnitCost below.
				DisplayPart(_purchaseOrderLine.Part);
			}

			if (_purchaseOrderLine.OrderedCount != -1)
			{
				if (_purchaseOrderLine.EventID != 0)
				{
					// Only the event's subject is shown; EventID on the line is left unchanged.
					CalendarEvent calendarEvent = CalendarEvent.Get(_purchaseOrderLine.EventID);
					tbEvent.Text = calendarEvent.Subject;
				}

				// Setting this fires dteContractDeliveryDate_ValueChanged, which copies it into
				// the expected date, so the stored expected date must be assigned after it.
				dteContractDeliveryDate.DateTime = _purchaseOrderLine.ContractDate;
				dteExpectedDeliveryDate.DateTime = _purchaseOrderLine.ExpectedDate;
				// The stored count must fall within the editor's 1 to 9999 range, or NumericUpDown
				// throws when the value is assigned.
				nupQuantity.Value = _purchaseOrderLine.OrderedCount;
				// Overrides the price DisplayPart suggested, so reopening a line keeps the cost
				// that was saved.
				uceUnitPrice.Value = _purchaseOrderLine.UnitCost;
				comboIssueNumbers.Text = _purchaseOrderLine.IssueNumber;
				tbRequestNumber.Text = _purchaseOrderLine.RequestNumber;

				// A cost centre stored on the line but no longer in the list is added back, so
				// that FindStringExact can select it and the value is not lost on save.
				if (_listCostCentres.Find(_purchaseOrderLine.CostCentre) == null)
				{
					_listCostCentres.Add(new CostCentre(_purchaseOrderLine.CostCentre));
				}
				// The exact name match selects the entry; the entry added above means a match
				// exists even for retired cost centres.
				comboCostCentres.SelectedIndex = comboCostCentres.FindStringExact(_purchaseOrderLine.CostCentre);

				tbInvoiceNumber.Text = _purchaseOrderLine.InvoiceNumber;
				cbPaid.Checked = _purchaseOrderLine.Paid;			
			}

			// Cleared last, so the radio and combo changes made during load do not trigger a
			// resize of the part finder.
			_initialising = false;


		}

		private void lvMatches_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
		{
			// With zero items selected the button is disabled, so bnSelect_Click never sees an
			// empty selection.
			bnSelect.Enabled = lvMatches.SelectedItems.Count == 1;
		}
		
		/// <summary>
		/// Runs for both the radio being cleared and the one being checked, but reads the final
		/// checked states, so the result after a switch does not depend on the order of those
		/// events.
		/// </summary>
		private void rdAddPart_CheckedChanged(object sender, EventArgs e)
		{
			if (rdAddPart.Checked)
			{
				tbDescription.ReadOnly = true;
				// When switching back from miscellaneous mode, the "-" placeholder is replaced by
				// stepping to the next cached part.
				if (tbPartNumber.Text == "-")
				{
					bnNextPart_Click(this,null);
				}
			}
			else
			{
				// The description stays read-only in comment mode and is editable only for
				// miscellaneous items.
				if (!rdAddComment.Checked)
					tbDescription.ReadOnly = false;
			}

			
			// Comment mode hides the parts panel, including the Part Finder, and shows only the
			// comment text box.
			panelParts.Visible = !rdAddComment.Checked;
			panelComment.Visible = !panelParts.Visible;
				
		}


		private void tbPartNumber_Leave(object sender, EventArgs e)
		{
			// An unknown part number clears the description and makes it editable, ready for a new
			// part definition.
			DisplayPart(_cachePartsList.FindMatchingPart(tbPartNumber.Text));
		}

		#endregion Methods 

		/// <summary>
		/// Set once in the constructor; AddPartLine calls AddLine on it for each extra part.
		/// </summary>
		private PurchaseOrder _purchaseOrder = null;
		/// <summary>
		/// Replaced during AddPartLine's loop, so after a multi-part add it no longer points at the
		/// line that was first edited.
		/// </summary>
		private PurchaseOrderLine _purchaseOrderLine = null;

		/// <summary>
		/// Shared by every part lookup, so Prev/Next step from the last part displayed or selected.
		/// </summary>
		private PartListCache _cachePartsList = null;
		private CostCentreList _listCostCentres = null;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The Cancel button closes the dialog through its DialogResult without running validation.
		/// </summary>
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
		private RadioButton rdFindByManufacturer;
		private RadioButton rdFindByDescription;
		private RadioButton rdFindByName;
		private TextBox tbSearchString;
		private UltraButton bnSelect;
		private UltraListView lvMatches;
		private UltraLabel ultraLabel4;
		private UltraButton bnFind;
		private System.Windows.Forms.Panel panelParts;
		private UltraGroupBox gbInvoicing;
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
		private UltraDateTimeEditor dteExpectedDeliveryDate;
		private UltraLabel ultraLabel13;
		private UltraLabel ultraLabel15;
		private UltraComboEditor comboTeam;
	}
}
