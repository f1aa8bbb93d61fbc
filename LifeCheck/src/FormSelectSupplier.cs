/*
 * Shows a modal dialog for picking one supplier, optionally filtered by supplier type. On load,
 * the type combo is filled with an "<All>" entry placed first, and then the supplier list is
 * filled. Each later change to the combo refills the list through PopulateSuppliers. Every row
 * keeps its Supplier in Tag, and SupplierSelected reads it back. OK stays disabled until a row is
 * selected, and its DialogResult of OK closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
	public class FormSelectSupplier : CALDARIO.Common.ShadedForm
	{
		public FormSelectSupplier()
		{
			InitializeComponent();
		}

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraButton bnCancel;
		private Infragistics.Win.Misc.UltraButton bnOk;
		protected System.Windows.Forms.Panel _headerPanel;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;
		protected System.Windows.Forms.Label _subtitleLabel;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinListView.UltraListView lvSuppliers;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSupplierType;

		/// <summary>
		/// Returns null when no row is selected. Selection is single, so the first selected item is
		/// the only one.
		/// </summary>
		public Supplier SupplierSelected()
		{
			if (lvSuppliers.SelectedItems.Count == 0)
				return null;
			return lvSuppliers.SelectedItems[0].Tag as Supplier;
		}

		private void FormSelectSupplier_Load(object sender, EventArgs e)
		{
			SupplierTypeList list = new SupplierTypeList();
			// Inserted at index 0 so the unfiltered choice heads the drop-down.
			list.Insert(0, new SupplierType("<All>"));
			comboSupplierType.DataSource = list;
			comboSupplierType.DisplayMember = "Name";
			comboSupplierType.ValueMember = "ID";
			comboSupplierType.Value = 0;
			PopulateSuppliers();
		}

		private void comboSupplierType_ValueChanged(object sender, System.EventArgs e)
		{
			PopulateSuppliers();
		}

		private void PopulateSuppliers()
		{
			// Passes 0 when the combo has no selected item, and otherwise the selected type's ID
			// value.
			SupplierList list = SupplierList.GetAll(this.comboSupplierType.SelectedItem == null ? 0 : (int)this.comboSupplierType.Value);

			// Repainting is suspended while the list is cleared and refilled, and it resumes at
			// EndUpdate.
			lvSuppliers.BeginUpdate();
			lvSuppliers.Items.Clear();
			foreach (Supplier supplier in list)
			{
				// Get the immediate Supplier Category
				SupplierType type = supplier.SupplierType;
				// Sub-item order must match SubItemColumns: Type, Code, Payment Method. A supplier
				// without a type shows an empty Type cell.
				Infragistics.Win.UltraWinListView.UltraListViewSubItem[] subItems = new Infragistics.Win.UltraWinListView.UltraListViewSubItem[3];
				subItems[0] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem();
				subItems[0].Value = type == null ? "" : type.Name;
				subItems[1] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem();
				subItems[1].Value = supplier.Code;
				subItems[2] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem();
				subItems[2].Value = Supplier.GetPaymentMethod(supplier.PaymentMethod);

				Infragistics.Win.UltraWinListView.UltraListViewItem item = new Infragistics.Win.UltraWinListView.UltraListViewItem( supplier.Name, subItems );
				// Tag carries the Supplier so SupplierSelected can return the object, not just the
				// displayed text.
				item.Tag = supplier;
			
				// Add a record for each supplier on the list.
				lvSuppliers.Items.Add( item );
			}
			lvSuppliers.EndUpdate();
		}


		private void lvSuppliers_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
		{
			// Keeps OK usable only while a row is selected.
			bnOk.Enabled = lvSuppliers.SelectedItems.Count != 0;
		}

		private void bnOk_Click(object sender, System.EventArgs e)
		{

		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only when disposing is true, but the base class is
			// always called.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectSupplier));
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 1");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 2");
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.bnOk = new Infragistics.Win.Misc.UltraButton();
			this._headerPanel = new System.Windows.Forms.Panel();
			this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this._subtitleLabel = new System.Windows.Forms.Label();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.lvSuppliers = new Infragistics.Win.UltraWinListView.UltraListView();
			this.comboSupplierType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvSuppliers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSupplierType)).BeginInit();
			this.SuspendLayout();
			// 
			// bnCancel
			// 
			this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
			this.bnCancel.Appearance = appearance1;
			this.bnCancel.CausesValidation = false;
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(697, 469);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 28);
			this.bnCancel.TabIndex = 64;
			this.bnCancel.Text = "&Cancel";
			// 
			// bnOk
			// 
			this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
			this.bnOk.Appearance = appearance2;
			this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnOk.Enabled = false;
			this.bnOk.Location = new System.Drawing.Point(616, 469);
			this.bnOk.Name = "bnOk";
			this.bnOk.Size = new System.Drawing.Size(75, 28);
			this.bnOk.TabIndex = 63;
			this.bnOk.Text = "&OK";
			this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
			// 
			// _headerPanel
			// 
			this._headerPanel.BackColor = System.Drawing.Color.White;
			this._headerPanel.Controls.Add(this.ultraPictureBox);
			this._headerPanel.Controls.Add(this._subtitleLabel);
			this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._headerPanel.Location = new System.Drawing.Point(0, 0);
			this._headerPanel.Name = "_headerPanel";
			this._headerPanel.Size = new System.Drawing.Size(784, 58);
			this._headerPanel.TabIndex = 62;
			// 
			// ultraPictureBox
			// 
			this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox.BorderShadowDepth = ((byte)(0));
			this.ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.ultraPictureBox.Image = ((object)(resources.GetObject("ultraPictureBox.Image")));
			this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ultraPictureBox.Location = new System.Drawing.Point(609, 7);
			this.ultraPictureBox.Name = "ultraPictureBox";
			this.ultraPictureBox.Size = new System.Drawing.Size(48, 48);
			this.ultraPictureBox.TabIndex = 7;
			this.ultraPictureBox.UseAppStyling = false;
			// 
			// _subtitleLabel
			// 
			this._subtitleLabel.BackColor = System.Drawing.Color.White;
			this._subtitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._subtitleLabel.ForeColor = System.Drawing.Color.Gray;
			this._subtitleLabel.Location = new System.Drawing.Point(12, 18);
			this._subtitleLabel.Name = "_subtitleLabel";
			this._subtitleLabel.Size = new System.Drawing.Size(278, 26);
			this._subtitleLabel.TabIndex = 6;
			this._subtitleLabel.Text = "Select a Supplier from the list below...";
			// 
			// ultraLabel1
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.ultraLabel1.Appearance = appearance5;
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(12, 72);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(80, 14);
			this.ultraLabel1.TabIndex = 66;
			this.ultraLabel1.Text = "Supplier Type : ";
			// 
			// lvSuppliers
			// 
			this.lvSuppliers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.supplier_16;
			this.lvSuppliers.ItemSettings.Appearance = appearance3;
			this.lvSuppliers.ItemSettings.HideSelection = false;
			this.lvSuppliers.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
			this.lvSuppliers.Location = new System.Drawing.Point(16, 109);
			this.lvSuppliers.MainColumn.DataType = typeof(string);
			this.lvSuppliers.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
			this.lvSuppliers.MainColumn.Text = "Supplier Name";
			this.lvSuppliers.MainColumn.VisiblePositionInDetailsView = 0;
			this.lvSuppliers.MainColumn.Width = 250;
			this.lvSuppliers.Name = "lvSuppliers";
			this.lvSuppliers.Size = new System.Drawing.Size(756, 354);
			ultraListViewSubItemColumn2.Key = "SubItemColumn 0";
			ultraListViewSubItemColumn2.Text = "Type";
			ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 1;
			ultraListViewSubItemColumn2.Width = 150;
			ultraListViewSubItemColumn1.Key = "SubItemColumn 1";
			ultraListViewSubItemColumn1.Text = "Code";
			ultraListViewSubItemColumn1.Width = 150;
			ultraListViewSubItemColumn3.Key = "SubItemColumn 2";
			ultraListViewSubItemColumn3.Text = "Payment Method";
			ultraListViewSubItemColumn3.Width = 200;
			this.lvSuppliers.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn3});
			this.lvSuppliers.TabIndex = 68;
			this.lvSuppliers.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
			this.lvSuppliers.ViewSettingsDetails.FullRowSelect = true;
			this.lvSuppliers.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvSuppliers_ItemSelectionChanged);
			// 
			// comboSupplierType
			// 
			this.comboSupplierType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboSupplierType.Location = new System.Drawing.Point(110, 68);
			this.comboSupplierType.Name = "comboSupplierType";
			this.comboSupplierType.Size = new System.Drawing.Size(191, 21);
			this.comboSupplierType.TabIndex = 69;
			this.comboSupplierType.ValueChanged += new System.EventHandler(this.comboSupplierType_ValueChanged);
			// 
			// FormSelectSupplier
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 513);
			this.Controls.Add(this.comboSupplierType);
			this.Controls.Add(this.lvSuppliers);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.bnOk);
			this.Controls.Add(this._headerPanel);
			this.Name = "FormSelectSupplier";
			this.Text = "Select Supplier";
			this.Load += new System.EventHandler(this.FormSelectSupplier_Load);
			this._headerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lvSuppliers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSupplierType)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
