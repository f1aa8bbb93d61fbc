/*
 * A panel for managing manufacturers, suppliers and supplier types, each shown in its own list box
 * bound to a BindingList. Initialise loads all three lists from their GetAll calls the first time
 * the panel opens. The click handlers open a properties dialog or a single-input dialog, save
 * through the entity's own methods where they call them, then update the matching BindingList so
 * the list box refreshes. _itemSelected is shared between the supplier type handlers and
 * ValidateSupplierTypeCallback, so it must be set before the dialog opens.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
	public class ManufacturersAndSuppliersPanel : LifeCheckMainPanel
	{
		#region Member Variables

		/// <summary>
		/// Prevents OnPanelOpening from being called more than once
		/// </summary>
		private bool _initialising = true;

        /// <summary>
        /// The index of supplier or supplier type that is/has been selected
        /// </summary>
        private int _itemSelected = -1;

        /// <summary>
        /// Initialise replaces these. The list boxes bind to them, so Add, Remove and ResetItem on
        /// these lists are what update the display.
        /// </summary>
        private BindingList<Manufacturer> Manufacturers = new BindingList<Manufacturer>();
        private BindingList<Supplier> Suppliers = new BindingList<Supplier>();
        private BindingList<SupplierType> SupplierTypes = new BindingList<SupplierType>();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UltraButton bnEditSupplierType;
        private UltraButton bnDeleteSupplierType;
        private UltraButton bnAddSupplierType;
        private ListBox lbSupplierTypes;
        private Label label9;
        private UltraButton bnEditSupplier;
        private UltraButton bnDeleteSupplier;
        private UltraButton bnAddSupplier;
        private ListBox lbSuppliers;
        private Label label14;
        private UltraLabel headerLabel;
        private UltraButton bnEditManufacturer;
        private UltraButton bnDeleteManufacturer;
        private UltraButton bnAddManufacturer;
        private ListBox lbManufacturers;
        private Label label1;

        #endregion

        #region Constructor / Destructor

        public ManufacturersAndSuppliersPanel()
		{
			InitializeComponent();
		}

		#endregion

		#region Overrides

		public override void OnPanelClosing()
		{
		}

		/// <summary>
		/// The panel may be opened many times, but the data loads only on the first opening. Later
		/// openings show the lists as they stand in memory.
		/// </summary>
		public override void OnPanelOpening()
		{
			if (_initialising)
			{
				Initialise();
				_initialising = false;
			}
		}

		#endregion

		/// <summary>
		/// Sorted is cleared before each DataSource is set because a ListBox throws if a data
		/// source is bound while Sorted is true, and the designer sets it to true. Items therefore
		/// appear in the order GetAll returns them.
		/// </summary>
		private void Initialise()
		{
            Manufacturers allManufacturers = CALDARIO.LifeCheck.Manufacturers.GetAll();
            Manufacturers = new BindingList<Manufacturer>(allManufacturers);
            lbManufacturers.Sorted = false;
            lbManufacturers.DataSource = Manufacturers;

            SupplierList allSuppliers = SupplierList.GetAll(0);
            Suppliers = new BindingList<Supplier>(allSuppliers);
            lbSuppliers.Sorted = false;
            lbSuppliers.DataSource = Suppliers;

            SupplierTypeList tmpList = SupplierTypeList.GetAll();
			SupplierTypes = new BindingList<SupplierType>(tmpList);
            lbSupplierTypes.Sorted = false;
            lbSupplierTypes.DataSource = SupplierTypes;
        }

		private void lbSuppliers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Edit and Delete are enabled only while a supplier is selected. SelectedIndex is -1
			// when nothing is selected.
			bool enable = (lbSuppliers.SelectedIndex != -1);
			bnEditSupplier.Enabled = bnDeleteSupplier.Enabled = enable;
		}

		private void bnAddSupplier_Click(object sender, EventArgs ea)
		{
			// The placeholder name is what the dialog shows first. The supplier joins the list
			// only on OK, and this handler never saves it itself.
			Supplier newSupplier = new Supplier();
			newSupplier.Name = "<New Supplier>";

			FormSupplierProperties dlg = new FormSupplierProperties(newSupplier);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
                Suppliers.Add(newSupplier);
            }
		}

		private void bnEditSupplier_Click(object sender, EventArgs ea)
		{
			_itemSelected = lbSuppliers.SelectedIndex;
			if (_itemSelected == -1) return;

			Supplier supplier = lbSuppliers.SelectedItem as Supplier;
			FormSupplierProperties dlg = new FormSupplierProperties(supplier);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// ResetItem makes the bound list box re-read the item, so a changed name shows at
				// once.
				int index = Suppliers.IndexOf(supplier);
                Suppliers.ResetItem(index);
			}
		}

		private void bnDeleteSupplier_Click(object sender, System.EventArgs e)
		{
			if (lbSuppliers.SelectedIndex == -1) return;

			Supplier supplier = lbSuppliers.SelectedItem as Supplier;

			// Linked purchase orders block deletion outright. Linked parts only ask for
			// confirmation, and answering No aborts.
			int linkedPOs = supplier.PurchaseOrderCount();
			if (linkedPOs != 0)
			{
				MessageBox.Show("This Supplier is linked to " + linkedPOs + " Purchase Orders and cannot be deleted.", "Delete Error");
				return;
			}
			else
			{
				int suppliedParts = supplier.SuppliedPartsCount();
				if (suppliedParts != 0)
				{
					DialogResult confirmDelete = MessageBox.Show("This Supplier is linked to " + suppliedParts + " Parts - deleting this Supplier will clear it from these parts.  Are you sure that you want to continue?",
						Properties.Resources.ConfirmDelete, MessageBoxButtons.YesNo);
					if (confirmDelete == DialogResult.No) return;
				}
			}
			// The record is deleted first and then removed from the bound list, which also drops
			// it from the list box.
			supplier.Delete();
			Suppliers.Remove(supplier);
		}

		private void lbSupplierTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			bool enable = (lbSupplierTypes.SelectedIndex != -1);
			bnEditSupplierType.Enabled = bnDeleteSupplierType.Enabled = enable;
		}

		private void bnAddSupplierType_Click(object sender, EventArgs ea)
		{
			// Names typed into the dialog are checked by ValidateSupplierTypeCallback. It rejects
			// empty or duplicate names.
			FormSingleInput dlg = new FormSingleInput("New Type", "Supplier Type : ", "", (List<string>)null);
			dlg.ValidateInputCallback = new FormSingleInput.ValidateInputDelegate(ValidateSupplierTypeCallback);

			_itemSelected = -1; //lets the callback know this is an add rather than an edit
			if (dlg.ShowDialog() != DialogResult.OK) return;

			SupplierType st = new SupplierType();
			st.Name = dlg.InputValue;
			// Add saves the new type before it is shown in the list.
			st.Add();
			SupplierTypes.Add(st);
		}

		private void bnEditSupplierType_Click(object sender, EventArgs ea)
		{
			// This is stored before the dialog opens so the callback can find the type being
			// edited and skip it in the duplicate check.
			_itemSelected = lbSupplierTypes.SelectedIndex;
			if (_itemSelected == -1) return;

			SupplierType supplierType = lbSupplierTypes.SelectedItem as SupplierType;

			FormSingleInput dlg = new FormSingleInput("Edit Supplier Type", "Supplier Type : ", "", (List<string>)null);
			dlg.ValidateInputCallback = new FormSingleInput.ValidateInputDelegate(ValidateSupplierTypeCallback);
			// The dialog opens with the current name filled in.
			dlg.InputValue = supplierType.Name;
			if (dlg.ShowDialog() != DialogResult.OK) return;

			supplierType.Name = dlg.InputValue;
			// The in-memory name is changed before Update is called. ResetItem then refreshes the
			// displayed text.
			supplierType.Update();

			int index = SupplierTypes.IndexOf(supplierType);
			SupplierTypes.ResetItem(index);
		}

		private void bnDeleteSupplierType_Click(object sender, EventArgs ea)
		{
			_itemSelected = lbSupplierTypes.SelectedIndex;
			if (_itemSelected == -1) return;

			// The item is read by the stored index rather than SelectedItem. Both give the same
			// item here.
			SupplierType st = lbSupplierTypes.Items[_itemSelected] as SupplierType;

			// When a type is in use, the user must confirm. Answering No leaves everything
			// unchanged.
			if (SupplierType.InUse(st.ID))
			{
				DialogResult confirmDelete = MessageBox.Show(
					"1 or more Suppliers reference this Supplier Type.  Deleting this item will reset the corresponding Suppliers.  Are you sure that you want to continue?",
					Properties.Resources.ConfirmDelete, MessageBoxButtons.YesNo);
				if (confirmDelete == DialogResult.No) return;
			}

			st.Delete();
			SupplierTypes.Remove(st);
			MessageBox.Show("Supplier Type Deleted", "Deleted");
		}

		private bool ValidateSupplierCallback(string supplier, out string error)
		{
			if (supplier == "")
			{
				error = "You must specify a name for the Supplier";
				return false;
			}

			Supplier editedSupplier = (_itemSelected == -1) ? null : lbSuppliers.Items[_itemSelected] as Supplier;
			
			//Check to see if the name specified for the supplier matches a name that is already in use
			foreach (object item in lbSuppliers.Items)
			{
				Supplier s = item as Supplier;
				if (supplier == s.Name)
				{
					if (editedSupplier == null || s.Id != editedSupplier.Id)
					{
						error = "The name specified for this Supplier matches that of an existing Supplier.  Supplier names must be unique";
						return false;
					}
				}
			}
			error = "";
			return true;
		}

		/// <summary>
		/// The result is true when the name is non-empty and no other list entry has exactly that
		/// name. The comparison is case-sensitive, so "Air" and "air" both pass. When _itemSelected
		/// is -1 every match fails. Otherwise a match passes only if its ID equals that of the
		/// edited item. Example: renaming type 3 "Air" to "Air" passes because the IDs match, but
		/// adding "Air" fails.
		/// </summary>
		private bool ValidateSupplierTypeCallback(string supplierType, out string error)
		{
			if (supplierType == "")
			{
				error = "You must specify a name for the Supplier Type";
				return false;
			}

			// -1 marks an add, and is set by bnAddSupplierType_Click. Any other value is the list
			// index of the type being edited.
			SupplierType editedSupplierType = (_itemSelected == -1) ? null : lbSupplierTypes.Items[_itemSelected] as SupplierType;

			//Check to see if the name specified for the supplier type matches a name that is already in use
			foreach (object item in lbSupplierTypes.Items)
			{
				SupplierType st = item as SupplierType;
				if (supplierType == st.Name)
				{
					if (editedSupplierType == null || st.ID != editedSupplierType.ID)
					{
						error = "The name specified for this Supplier Type matches that of an existing Supplier Type.  Supplier Types must be unique";
						return false;
					}
				}
			}
			error = "";
			return true;
		}

		private void lbManufacturers_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Unlike the other two lists, this requires exactly one selected item rather than just
			// a selected index.
			bnEditManufacturer.Enabled = bnDeleteManufacturer.Enabled =
				(lbManufacturers.SelectedItems.Count == 1);
		}

		private void bnAddManufacturer_Click(object sender, EventArgs ea)
		{
			Manufacturer newMan = new Manufacturer();
			newMan.Name = "<New Manufacturer>";

			FormManufacturerProperties dlg = new FormManufacturerProperties(newMan);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
                Manufacturers.Add(newMan);
            }
		}

		private void bnEditManufacturer_Click(object sender, EventArgs ea)
		{
			// _itemSelected is updated here too, but only the supplier type callback reads it.
			_itemSelected = lbManufacturers.SelectedIndex;

			if (_itemSelected == -1) return;

			Manufacturer man = lbManufacturers.SelectedItem as Manufacturer;
			FormManufacturerProperties dlg = new FormManufacturerProperties(man);

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				int index = Manufacturers.IndexOf(man);
                Manufacturers.ResetItem(index);
            }
        }

		private void bnDeleteManufacturer_Click(object sender, System.EventArgs e)
		{
			if (lbManufacturers.SelectedIndex == -1) return;

			Manufacturer man = lbManufacturers.SelectedItem as Manufacturer;

			// Linked parts never block deletion. They only ask for confirmation.
			int linkedParts = man.ManufacturerPartsCount();
			if (linkedParts != 0)
			{
				DialogResult confirmDelete = MessageBox.Show(
					"This Manufacturer is linked to " + linkedParts + " Parts - deleting this Manufacturer will clear it from these parts.  Are you sure that you want to continue?",
					Properties.Resources.ConfirmDelete, MessageBoxButtons.YesNo);
				if (confirmDelete == DialogResult.No) return;
			}

			man.Delete();
            Manufacturers.Remove(man);
        }

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is disposed only on an explicit Dispose call, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			this.bnEditSupplierType = new Infragistics.Win.Misc.UltraButton();
			this.bnDeleteSupplierType = new Infragistics.Win.Misc.UltraButton();
			this.bnAddSupplierType = new Infragistics.Win.Misc.UltraButton();
			this.lbSupplierTypes = new ListBox();
			this.label9 = new System.Windows.Forms.Label();
			this.bnEditSupplier = new Infragistics.Win.Misc.UltraButton();
			this.bnDeleteSupplier = new Infragistics.Win.Misc.UltraButton();
			this.bnAddSupplier = new Infragistics.Win.Misc.UltraButton();
			this.lbSuppliers = new ListBox();
			this.label14 = new System.Windows.Forms.Label();
			this.headerLabel = new Infragistics.Win.Misc.UltraLabel();
			this.bnEditManufacturer = new Infragistics.Win.Misc.UltraButton();
			this.bnDeleteManufacturer = new Infragistics.Win.Misc.UltraButton();
			this.bnAddManufacturer = new Infragistics.Win.Misc.UltraButton();
			this.lbManufacturers = new ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// bnEditSupplierType
			// 
			appearance8.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
			this.bnEditSupplierType.Appearance = appearance8;
			this.bnEditSupplierType.Location = new System.Drawing.Point(776, 139);
			this.bnEditSupplierType.Name = "bnEditSupplierType";
			this.bnEditSupplierType.Size = new System.Drawing.Size(75, 30);
			this.bnEditSupplierType.TabIndex = 34;
			this.bnEditSupplierType.Text = "&Edit";
			this.bnEditSupplierType.Click += new System.EventHandler(this.bnEditSupplierType_Click);
			// 
			// bnDeleteSupplierType
			// 
			appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
			this.bnDeleteSupplierType.Appearance = appearance3;
			this.bnDeleteSupplierType.Location = new System.Drawing.Point(776, 175);
			this.bnDeleteSupplierType.Name = "bnDeleteSupplierType";
			this.bnDeleteSupplierType.Size = new System.Drawing.Size(75, 30);
			this.bnDeleteSupplierType.TabIndex = 35;
			this.bnDeleteSupplierType.Text = "&Delete";
			this.bnDeleteSupplierType.Click += new System.EventHandler(this.bnDeleteSupplierType_Click);
			// 
			// bnAddSupplierType
			// 
			appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
			this.bnAddSupplierType.Appearance = appearance2;
			this.bnAddSupplierType.Location = new System.Drawing.Point(776, 103);
			this.bnAddSupplierType.Name = "bnAddSupplierType";
			this.bnAddSupplierType.Size = new System.Drawing.Size(75, 30);
			this.bnAddSupplierType.TabIndex = 33;
			this.bnAddSupplierType.Text = "&Add";
			this.bnAddSupplierType.Click += new System.EventHandler(this.bnAddSupplierType_Click);
			// 
			// lbSupplierTypes
			// 
			this.lbSupplierTypes.HorizontalScrollbar = true;
			this.lbSupplierTypes.Location = new System.Drawing.Point(587, 103);
			this.lbSupplierTypes.Name = "lbSupplierTypes";
			this.lbSupplierTypes.Size = new System.Drawing.Size(183, 394);
			this.lbSupplierTypes.Sorted = true;
			this.lbSupplierTypes.TabIndex = 32;
			this.lbSupplierTypes.SelectedIndexChanged += new System.EventHandler(this.lbSupplierTypes_SelectedIndexChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point,
				((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(620, 68);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(103, 17);
			this.label9.TabIndex = 31;
			this.label9.Text = "Supplier Types";
			// 
			// bnEditSupplier
			// 
			appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
			this.bnEditSupplier.Appearance = appearance4;
			this.bnEditSupplier.Location = new System.Drawing.Point(491, 139);
			this.bnEditSupplier.Name = "bnEditSupplier";
			this.bnEditSupplier.Size = new System.Drawing.Size(75, 30);
			this.bnEditSupplier.TabIndex = 29;
			this.bnEditSupplier.Text = "&Edit";
			this.bnEditSupplier.Click += new System.EventHandler(this.bnEditSupplier_Click);
			// 
			// bnDeleteSupplier
			// 
			appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
			this.bnDeleteSupplier.Appearance = appearance5;
			this.bnDeleteSupplier.Location = new System.Drawing.Point(491, 175);
			this.bnDeleteSupplier.Name = "bnDeleteSupplier";
			this.bnDeleteSupplier.Size = new System.Drawing.Size(75, 30);
			this.bnDeleteSupplier.TabIndex = 30;
			this.bnDeleteSupplier.Text = "&Delete";
			this.bnDeleteSupplier.Click += new System.EventHandler(this.bnDeleteSupplier_Click);
			// 
			// bnAddSupplier
			// 
			appearance9.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
			this.bnAddSupplier.Appearance = appearance9;
			this.bnAddSupplier.Location = new System.Drawing.Point(491, 103);
			this.bnAddSupplier.Name = "bnAddSupplier";
			this.bnAddSupplier.Size = new System.Drawing.Size(75, 30);
			this.bnAddSupplier.TabIndex = 28;
			this.bnAddSupplier.Text = "&Add";
			this.bnAddSupplier.Click += new System.EventHandler(this.bnAddSupplier_Click);
			// 
			// lbSuppliers
			// 
			this.lbSuppliers.HorizontalScrollbar = true;
			this.lbSuppliers.Location = new System.Drawing.Point(302, 103);
			this.lbSuppliers.Name = "lbSuppliers";
			this.lbSuppliers.Size = new System.Drawing.Size(183, 394);
			this.lbSuppliers.Sorted = true;
			this.lbSuppliers.TabIndex = 27;
			this.lbSuppliers.SelectedIndexChanged += new System.EventHandler(this.lbSuppliers_SelectedIndexChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point,
				((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(331, 68);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(67, 17);
			this.label14.TabIndex = 26;
			this.label14.Text = "Suppliers";
			// 
			// headerLabel
			// 
			appearance14.BackColor = System.Drawing.Color.Transparent;
			appearance14.Image = global::CALDARIO.LifeCheck.Properties.Resources.supplier_48;
			appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
			appearance14.TextHAlignAsString = "Center";
			appearance14.TextVAlignAsString = "Middle";
			this.headerLabel.Appearance = appearance14;
			this.headerLabel.AutoSize = true;
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.ImageSize = new System.Drawing.Size(48, 48);
			this.headerLabel.Location = new System.Drawing.Point(7, 5);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.headerLabel.Size = new System.Drawing.Size(342, 48);
			this.headerLabel.TabIndex = 5;
			this.headerLabel.Text = "Manufacturers && Suppliers";
			// 
			// bnEditManufacturer
			// 
			appearance15.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
			this.bnEditManufacturer.Appearance = appearance15;
			this.bnEditManufacturer.Location = new System.Drawing.Point(204, 139);
			this.bnEditManufacturer.Name = "bnEditManufacturer";
			this.bnEditManufacturer.Size = new System.Drawing.Size(75, 30);
			this.bnEditManufacturer.TabIndex = 38;
			this.bnEditManufacturer.Text = "&Edit";
			this.bnEditManufacturer.Click += new System.EventHandler(this.bnEditManufacturer_Click);
			// 
			// bnDeleteManufacturer
			// 
			appearance16.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
			this.bnDeleteManufacturer.Appearance = appearance16;
			this.bnDeleteManufacturer.Location = new System.Drawing.Point(204, 175);
			this.bnDeleteManufacturer.Name = "bnDeleteManufacturer";
			this.bnDeleteManufacturer.Size = new System.Drawing.Size(75, 30);
			this.bnDeleteManufacturer.TabIndex = 39;
			this.bnDeleteManufacturer.Text = "&Delete";
			this.bnDeleteManufacturer.Click += new System.EventHandler(this.bnDeleteManufacturer_Click);
			// 
			// bnAddManufacturer
			// 
			appearance17.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
			this.bnAddManufacturer.Appearance = appearance17;
			this.bnAddManufacturer.Location = new System.Drawing.Point(204, 103);
			this.bnAddManufacturer.Name = "bnAddManufacturer";
			this.bnAddManufacturer.Size = new System.Drawing.Size(75, 30);
			this.bnAddManufacturer.TabIndex = 37;
			this.bnAddManufacturer.Text = "&Add";
			this.bnAddManufacturer.Click += new System.EventHandler(this.bnAddManufacturer_Click);
			// 
			// lbManufacturers
			// 
			this.lbManufacturers.HorizontalScrollbar = true;
			this.lbManufacturers.Location = new System.Drawing.Point(15, 103);
			this.lbManufacturers.Name = "lbManufacturers";
			this.lbManufacturers.Size = new System.Drawing.Size(183, 394);
			this.lbManufacturers.Sorted = true;
			this.lbManufacturers.TabIndex = 36;
			this.lbManufacturers.SelectedIndexChanged += new System.EventHandler(this.lbManufacturers_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point,
				((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(39, 68);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(99, 17);
			this.label1.TabIndex = 40;
			this.label1.Text = "Manufacturers";
			// 
			// ManufacturersAndSuppliersPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.bnEditManufacturer);
			this.Controls.Add(this.bnDeleteManufacturer);
			this.Controls.Add(this.bnAddManufacturer);
			this.Controls.Add(this.lbManufacturers);
			this.Controls.Add(this.bnEditSupplierType);
			this.Controls.Add(this.bnDeleteSupplierType);
			this.Controls.Add(this.bnAddSupplierType);
			this.Controls.Add(this.lbSupplierTypes);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.bnEditSupplier);
			this.Controls.Add(this.bnDeleteSupplier);
			this.Controls.Add(this.bnAddSupplier);
			this.Controls.Add(this.lbSuppliers);
			this.Controls.Add(this.label14);
			this.Name = "ManufacturersAndSuppliersPanel";
			this.Size = new System.Drawing.Size(865, 616);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
