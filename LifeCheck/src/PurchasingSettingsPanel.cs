/*
 * Loads the purchasing settings into the controls on the first OnPanelOpening. OnPanelClosing
 * writes them all back, but only when SettingsChanged has marked them dirty. Cost centres,
 * personnel and countries sit in BindingLists bound to ListBoxes. Their buttons persist each
 * object through its own Add, Update or Delete and then change the BindingList so the ListBox
 * follows. The name validators share _itemSelected with the edit handlers to tell an add from an
 * edit. The receive department and location combos are chained: choosing a department rebinds the
 * locations, and each location choice goes straight into Properties.Settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Purchasing settings panel covering numbering, print templates, output folder, currency,
	/// request and approval field rules, cost centres, personnel, countries and the default receive
	/// location. Most values are written when the panel closes. The receive location is saved as
	/// soon as it is picked, and list entries are added, updated or deleted through their own
	/// objects as each button is used.
	/// </summary>
	public class  PurchasingSettingsPanel : LifeCheckMainPanel
	{
		#region Constructors

		/// <summary>
		/// Only builds the controls. No setting or list is read until OnPanelOpening.
		/// </summary>
		public  PurchasingSettingsPanel()
		{
			InitializeComponent();
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// When dirty, every value is written, not only the ones that changed, and a single
		/// UpdateSettings call follows.
		/// </summary>
		public override void OnPanelClosing()
		{
			// Nothing is written unless a change handler has set _settingsAreDirty.
			if (_settingsAreDirty)
			{
				LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;
				// Flags are stored as "YES" or "NO". Initialise reads a missing value as "YES" and
				// any other text as unchecked.
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.AutoPONumbering, cbAutoPurchaseOrders.Checked ? "YES" : "NO", true);
				// The prefix is stored exactly as typed, including an empty string.
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.POPrefix, tbPOPrefix.Text, true);
				// The whole-number decimal is stored as plain digits, for example 42 becomes "42",
				// which Initialise reads back.
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PONextNumber, nupPONext.Value.ToString(), true);

				// cbAutoGRN is created disabled, so the user cannot toggle it on this panel, and
				// the value written back is the one Initialise loaded.
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.AutoGRNNumbering, cbAutoGRN.Checked ? "YES" : "NO", true);
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.GRNPrefix, tbGRNPrefix.Text, true);
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.GRNNextNumber, nupGRNNext.Value.ToString(), true);

				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.DefaultCurrencySymbol, tbCurrencySymbol.Text, true);

				if (Convert.ToInt32(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PONextNumber, "1")) < (int)nupPONext.Value)
				{
					settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PONextNumber, (int)nupPONext.Value, true);
				}

				// Paths are stored as plain text. Nothing here checks that the folder or files
				// exist.
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingOutputFolder, tbPOOutputFolder.Text, true);
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.POPrintTemplate, tbPOTemplate.Text, true);
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.POPrintLayout, tbPOPrintLayout.Text, true);

				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.GRNPrintTemplate, tbGRNTemplate.Text, true);
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.GRNPrintLayout, tbGRNPrintLayout.Text, true);

				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingAuthorisedByList, cbAuthorisedByList.Checked ? "YES" : "NO", true);
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingAuthorisedByMandatory, cbAuthorisedByMandatory.Checked ? "YES" : "NO", true);

				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingRequestedByList, cbRequestedByList.Checked ? "YES" : "NO", true);
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingRequestedByMandatory, cbRequestedByMandatory.Checked ? "YES" : "NO", true);

				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingRequiredByList, cbRequiredByList.Checked ? "YES" : "NO", true);
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingRequiredByMandatory, cbRequiredByMandatory.Checked ? "YES" : "NO", true);
				
				// The flag is cleared only after this call, so an exception here leaves the panel
				// dirty for the next close.
				settings.UpdateSettings();
				_settingsAreDirty = false;
			}
		}

		public override void OnPanelOpening()
		{
			// Initialise appends to the binding lists rather than replacing them, so it must run
			// only once. A second call would list every cost centre, person and country twice.
			if (_initialising)
			{
				Initialise();
				// Cleared only after Initialise returns. If Initialise throws, the next opening
				// runs it again and appends to whatever the lists already hold.
				_initialising = false;
			}
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Setting the controls here raises their TextChanged and CheckedChanged handlers. Loading
		/// can therefore mark the settings dirty itself, and the next close then writes every value
		/// back.
		/// </summary>
		private void Initialise()
		{
            // Each GetSetting below passes the default to use when nothing is stored.
            LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;
			tbPOOutputFolder.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingOutputFolder, "");
			cbAutoPurchaseOrders.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.AutoPONumbering, "YES") == "YES";
			// A missing prefix falls back to PO#, and the GRN prefix below falls back to GRN#.
			tbPOPrefix.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.POPrefix, "PO#");
			// Convert.ToDecimal uses the current culture and throws on non-numeric text. A value
			// outside the control's range of 0 to 99999999 makes the Value assignment throw.
			nupPONext.Value = Convert.ToDecimal(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PONextNumber, "1"));

			cbAutoGRN.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.AutoGRNNumbering, "YES") == "YES";
			tbGRNPrefix.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.GRNPrefix, "GRN#");
			// Follows the same conversion and range rules as the PO number above.
			nupGRNNext.Value = Convert.ToDecimal(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.GRNNextNumber, "1"));

			// MaxLength of 1 limits only typing. A longer stored symbol is shown and saved back
			// unchanged.
			tbCurrencySymbol.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultCurrencySymbol, "£");
			tbPOTemplate.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.POPrintTemplate, "");
			tbPOPrintLayout.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.POPrintLayout, "");

			tbGRNTemplate.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.GRNPrintTemplate, "");
			tbGRNPrintLayout.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.GRNPrintLayout, "");

			foreach (CostCentre c in CostCentreList.GetAll())
			{
				// Appends to the BindingList created with the field, so the ListBox bound below
				// gets these very items.
				_costcentreList.Add(c);
			}

			// Bound after filling, so the ListBox receives the complete list in one go.
			lbCostCentres.DataSource = _costcentreList;
			// An empty list leaves no selection. The edit and delete handlers then see -1 and
			// return.
			if (_costcentreList.Count > 0)
			{
				lbCostCentres.SelectedIndex = 0;
			}

			foreach (Person p in Personnel.GetAll(null))
			{
				_personnelList.Add(p);
			}

			lbPersonnel.DataSource = _personnelList;
			// Only personnel get a DisplayMember. Cost centres and countries are shown through
			// their ToString.
			lbPersonnel.DisplayMember = "Name";
			if (_personnelList.Count > 0)
			{
				lbPersonnel.SelectedIndex = 0;
			}

			CountryList l = new CountryList();
			// Countries are loaded by populating a new CountryList rather than through a static
			// GetAll.
			l.Populate();
			foreach (Country c in l)
			{
				_countryList.Add( c);
			}

			lbCountries.DataSource = _countryList;
			if (_countryList.Count > 0)
			{
				lbCountries.SelectedIndex = 0;
			}

			cbRequestedByList.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingRequestedByList, "YES") == "YES";
			cbRequestedByMandatory.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingRequestedByMandatory, "YES") == "YES";
			cbRequiredByList.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingRequiredByList, "YES") == "YES";
			cbRequiredByMandatory.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingRequiredByMandatory, "YES") == "YES";
			cbAuthorisedByList.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingAuthorisedByList, "YES") == "YES";
			cbAuthorisedByMandatory.Checked = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingAuthorisedByMandatory, "YES") == "YES";

			Departments ds = Departments.GetDepartments(false);
			// Order matters. The holding and shared entries go after the real departments, and the
			// DepartmentId 0 case below takes the last item as the shared one.
			ds.Add(Department.HoldingDepartment);
			ds.Add(Department.SharedDepartment);
			// The holding and shared entries are added to the list object itself before binding,
			// so they appear as ordinary combo items.
			comboReceiveDepartment.DataSource = ds;

			comboReceiveDepartment.DisplayMember = "Name";
			// ValueMember is ID, but the lookups below match by displayed name, not by this value.
			comboReceiveDepartment.ValueMember = "ID";

			// 0 means no receive location has been stored, so the logged-in department is used.
			if (Properties.Settings.Default.ReceiveLocation != 0)
			{
				Location sl = CALDARIO.LifeCheck.Location.FindById(Properties.Settings.Default.ReceiveLocation);
				if (sl != null)
				{
					// A location with DepartmentId 0 belongs to the shared department. Its entry
					// is the last item in the combo because SharedDepartment is added last above.
					if (sl.DepartmentId == 0)
					{
						comboReceiveDepartment.SelectedIndex = comboReceiveDepartment.Items.Count - 1;
					}
					else
					{
						// Falls back to the logged-in user's department when the location's
						// department is not in the combo.
						int selindex = comboReceiveDepartment.FindStringExact(sl.Department.Name);
						if (selindex == -1)
						{
							selindex = comboReceiveDepartment.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
						}
						// If the logged-in department's name is also missing, selindex stays -1
						// and no department is selected.
						comboReceiveDepartment.SelectedIndex = selindex;
					}

					// Must run after the department is selected. That selection rebinds
					// comboReceiveLocation through comboReceiveDepartment_SelectionChanged, so a
					// lookup done earlier would search the old list.
					int selidx = comboReceiveLocation.FindStringExact(sl.Name);
					if (selidx != -1)
					{
						comboReceiveLocation.SelectedIndex = selidx;
					}
				}
				else
				{
					// A stored location ID that FindById no longer resolves falls back to the
					// logged-in department.
					comboReceiveDepartment.SelectedIndex = comboReceiveDepartment.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
				}
			}
			else
			{
				// The same fallback applies when no receive location was ever stored.
				comboReceiveDepartment.SelectedIndex = comboReceiveDepartment.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// One handler serves the TextChanged, CheckedChanged and ValueChanged events of every
		/// control saved on close. It only ever sets the flag; clearing it is left to
		/// OnPanelClosing.
		/// </summary>
		private void SettingsChanged(object sender, EventArgs e)
		{
			_settingsAreDirty = true;
		}

		#endregion

		#region Purchase Orders

		/// <summary>
		/// Wired to both CheckedChanged and Click, so one click can run it twice. It only mirrors
		/// the check state and sets the flag, so the repeat changes nothing.
		/// </summary>
		private void cbAutoPurchaseOrders_CheckedChanged(object sender, EventArgs e)
		{
			// Disabling the panel greys out the prefix and next-number controls, but their values
			// are still saved on close.
			panelPurchaseOrders.Enabled = cbAutoPurchaseOrders.Checked;
			SettingsChanged(sender, e);
		}

		#endregion

		#region GRN

		private void cbAutoGRN_CheckedChanged(object sender, EventArgs e)
		{
			// Mirrors the purchase order box for the GRN prefix and number panel.
			panelGRN.Enabled = cbAutoGRN.Checked;
			SettingsChanged(sender, e);
		}

		#endregion

		#region Folders

		private void bnBrowsePOOutputFolder_Click(object sender, EventArgs e)
		{
			// Cancel leaves the text, and so the dirty flag, untouched.
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				// Assigning Text raises TextChanged, which marks the settings dirty.
				tbPOOutputFolder.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		private void bnBrowsePrintTemplate_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.DefaultExt = "xls";
			dlg.FileName = "potemplate.xlsx";
			// The filter comes from a resource string, and FileName only seeds the dialog's
			// suggested name.
			dlg.Filter = Properties.Resources.MicrosoftExcelSpecification;
			dlg.Title = "Select P.O Print Template file";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Assigning the path raises TextChanged, as in the folder browser, so the template
				// is saved on close.
				tbPOTemplate.Text = dlg.FileName;
			}
		}

		private void bnBrowseLayout_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.DefaultExt = "ini";
			dlg.FileName = "potemplate.xlsx";
			dlg.Filter = "Configuration Settings files (*.ini)|*.ini|All files (*.*)|*.*\"";
			dlg.Title = "Select P.O Print Layout file";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The chosen path is stored as is. The All files filter lets any file be picked.
				tbPOPrintLayout.Text = dlg.FileName;
			}
		}

		private void bnBrowseGRNTemplate_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.DefaultExt = "xls";
			dlg.FileName = "grntemplate.xlsx";
			dlg.Filter = Properties.Resources.MicrosoftExcelSpecification;
			dlg.Title = "Select P.O Print Template file";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// The GRN template path is kept separate from the purchase order one, though the
				// dialog is set up the same way.
				tbGRNTemplate.Text = dlg.FileName;
			}
		}

		private void bnBrowseGRNLayout_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.DefaultExt = "ini";
			dlg.FileName = "grntemplate.xlsx";
			dlg.Filter = "Configuration Settings files (*.ini)|*.ini|All files (*.*)|*.*\"";
			dlg.Title = "Select P.O Print Layout file";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Stored through TextChanged like the other paths.
				tbGRNPrintLayout.Text = dlg.FileName;
			}
		}

		#endregion

		#region Cost Centres

		private void bnAddCostCentre_Click(object sender, EventArgs e)
		{
			FormSingleInput dlg = new FormSingleInput("New Cost Centre", "Cost Centre Name : ", "", (List<string>)null);
			dlg.ValidateInputCallback = new FormSingleInput.ValidateInputDelegate(ValidateCostCentreCallback);

			// The validator reads _itemSelected, so it is set before the dialog opens. With -1 no
			// entry is exempt, and any name already in the list is rejected.
			_itemSelected = -1;

			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return ;
			}

			// The cost centre is saved through Add before it joins the list, so if Add throws the
			// list stays unchanged.
			CostCentre newc = new CostCentre();
			newc.Name = dlg.InputValue;
			newc.Add();

			// Adding to the BindingList is what makes the bound ListBox show the new entry.
			_costcentreList.Add(newc);
		}

		private void bnEditCostCentre_Click(object sender, EventArgs e)
		{
			// Lets the validator skip this cost centre by ID, so keeping the unchanged name is
			// accepted.
			_itemSelected = lbCostCentres.SelectedIndex;
			if (_itemSelected == -1)
			{
				return;
			}

			// SelectedItem is the same CostCentre instance held in _costcentreList, which is why
			// IndexOf finds it below.
			CostCentre cost = (CostCentre)lbCostCentres.SelectedItem;

			FormSingleInput dlg = new FormSingleInput("Edit Cost Centre", "Cost Centre Name : ", "", (List<string>)null);
			dlg.ValidateInputCallback = new FormSingleInput.ValidateInputDelegate(ValidateCostCentreCallback);
			// Prefills the dialog with the current name, so the validator sees it unchanged unless
			// the user edits it.
			dlg.InputValue = cost.Name;

			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return ;
			}

			// The name changes only after OK, and Update then persists it.
			cost.Name = dlg.InputValue;
			cost.Update();

			int index = _costcentreList.IndexOf(cost);
			// ResetItem makes the bound ListBox redisplay the renamed entry.
			_costcentreList.ResetItem(index);
		}

		private void bnDeleteCostCentre_Click(object sender, EventArgs e)
		{
			// Does nothing when no cost centre is selected.
			if (lbCostCentres.SelectedIndex == -1)
			{
				return;
			}

			// Only Yes deletes; No and Cancel both leave the entry in place.
			if (MessageBox.Show("Are you sure that you want to delete this Cost Centre?", Properties.Resources.ConfirmDelete, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				CostCentre cost = (CostCentre)lbCostCentres.SelectedItem;
				// The entry leaves the list before Delete runs, so it is gone from view even if
				// Delete throws.
				_costcentreList.Remove(cost);
				cost.Delete();
			}
		}

		/// <summary>
		/// Returns false with a message to show, or true with an empty error. The out parameter is
		/// assigned on every path.
		/// </summary>
		private bool ValidateCostCentreCallback(string costcentre, out string error)
		{
			if (costcentre == "")
			{
				error = "You must specify a name for the Cost Centre";
				return false;
			}

			// For an edit, the entry being edited is excluded by ID. For an add, item is null and
			// every exact match fails. The comparison is case-sensitive, and only the empty string
			// counts as no name.
			CostCentre item = (_itemSelected == -1) ? null : lbCostCentres.Items[_itemSelected] as CostCentre;

			foreach (object o in lbCostCentres.Items)
			{
				CostCentre c = o as CostCentre;
				if (costcentre == c.Name)
				{
					// Worked example: editing Ops with ID 5 and keeping Ops matches itself, is
					// skipped because the IDs are equal, and passes. Renaming it to Admin, held by
					// ID 2, fails because 2 differs from 5.
					if (item == null || (c.ID != item.ID))
					{
						error = "The name specified for this Cost Centre matches that of an existing Cost Centre.  Cost Centre names must be unique";
						return false;
					}
				}
			}

			error = "";
			return true;
		}

		#endregion

		#region Personnel

		private void bnAddPersonnel_Click(object sender, EventArgs e)
		{
			FormSingleInput dlg = new FormSingleInput("New Person", "Person Name : ", "", (List<string>)null);
			dlg.ValidateInputCallback = new FormSingleInput.ValidateInputDelegate(ValidatePersonnelCallback);

			// Reset so the validator treats any existing person with the same name as a clash.
			_itemSelected = -1;

			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return ;
			}

			// Follows the same order as cost centres: the person is persisted first and then
			// listed.
			Person newp = new Person();
			newp.Name = dlg.InputValue;
			newp.Add();

			_personnelList.Add(newp);
		}

		private void bnEditPersonnel_Click(object sender, EventArgs e)
		{
			// Lets the validator skip this person by Id, so keeping the unchanged name is
			// accepted.
			_itemSelected = lbPersonnel.SelectedIndex;
			if (_itemSelected == -1)
			{
				return;
			}

			// Despite its name, this variable holds the selected Person.
			Person cost = (Person)lbPersonnel.SelectedItem;

			FormSingleInput dlg = new FormSingleInput("Edit Personnel", "Personnel Name : ", "", (List<string>)null);
			dlg.ValidateInputCallback = new FormSingleInput.ValidateInputDelegate(ValidatePersonnelCallback);
			dlg.InputValue = cost.Name;

			if (dlg.ShowDialog() != DialogResult.OK)
			{
				return ;
			}

			cost.Name = dlg.InputValue;
			cost.Update();

			// ResetItem makes the ListBox redisplay the renamed person.
			int index = _personnelList.IndexOf(cost);
			_personnelList.ResetItem(index);
		}

		private void bnDeletePersonnel_Click(object sender, EventArgs e)
		{
			if (lbPersonnel.SelectedIndex == -1)
			{
				return;
			}

			if (MessageBox.Show("Are you sure that you want to delete this Person?", Properties.Resources.ConfirmDelete, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Person person = (Person)lbPersonnel.SelectedItem;
				// As with cost centres, the entry leaves the list before Delete runs.
				_personnelList.Remove(person);
				person.Delete();
			}
		}

		/// <summary>
		/// Follows the same rules as the cost centre validator, but the edited entry is excluded by
		/// Person.Id.
		/// </summary>
		private bool ValidatePersonnelCallback(string item, out string error)
		{
			if (item == "")
			{
				error = "You must specify a name for the Personnel";
				return false;
			}

			Person personnel = (_itemSelected == -1) ? null : lbPersonnel.Items[_itemSelected] as Person;

			foreach (object o in lbPersonnel.Items)
			{
				Person c = o as Person;
				if (item == c.Name)
				{
					// Worked example: with _itemSelected at -1, personnel is null, so any exact,
					// case-sensitive name match fails.
					if (personnel == null || (c.Id != personnel.Id))
					{
						error = "The name specified for this Person matches that of an existing Person.  Personnel names must be unique";
						return false;
					}
				}
			}

			error = "";
			return true;
		}

		#endregion

		#region Countries

		private void bnCountryAdd_Click(object sender, EventArgs e)
		{
			Country country = new Country();
			FormCountry fp = new FormCountry(country);
			// The new Country is listed only when the dialog returns OK. On Cancel the object is
			// simply dropped.
			if (fp.ShowDialog() == DialogResult.OK)
			{
				_countryList.Add(country);
			}
		}

		private void bnCountryEdit_Click(object sender, EventArgs e)
		{
			// Reuses the shared index field. No validator runs for countries.
			_itemSelected = lbCountries.SelectedIndex;

			if (_itemSelected == -1)
			{
				return;
			}

			// The dialog receives the very object held in the list, and on OK only its displayed
			// text is refreshed.
			FormCountry fp = new FormCountry((Country)lbCountries.Items[_itemSelected]);
			if (fp.ShowDialog() == DialogResult.OK)
			{
				// Uses the ListBox index as the BindingList index, so both must hold the items in
				// the same order.
				_countryList.ResetItem(_itemSelected);
			}
		}

		private void bnCountryDelete_Click(object sender, EventArgs e)
		{
			_itemSelected = lbCountries.SelectedIndex;
			if (_itemSelected == -1)
			{
				return;
			}

			Country country = (Country)lbCountries.Items[_itemSelected];

			// A country still referenced by a supplier is refused before anything is removed.
			if (Country.InUse(country.ID))
			{
				MessageBox.Show("1 or more Suppliers reference this Country and as such this Country cannot be deleted.", "Delete Failed");
				return;
			}

			// Unlike cost centres and personnel, the object is deleted first and only then removed
			// from the list.
			country.Delete();
			_countryList.Remove(country);

			// Confirms only after both the Delete and the list removal have run.
			MessageBox.Show("Country Deleted", "Deleted");
		}
		#endregion

		/// <summary>
		/// Department Id 0 lists the shared locations. The location stored as SwapLocation is
		/// preselected only when it belongs to the chosen department. Otherwise, or when its name
		/// is not found, the first location is taken.
		/// </summary>
		private void comboReceiveDepartment_SelectionChanged(object sender, EventArgs e)
		{
			// Read again on every department change. sl is null when the stored ID matches no
			// location.
			Location sl = CALDARIO.LifeCheck.Location.FindById(Properties.Settings.Default.SwapLocation);

			// ListObject is the Department bound through DataSource in Initialise.
			Department d = (Department)comboReceiveDepartment.SelectedItem.ListObject;
			LocationList locs;

			if (d.Id == 0)
			{
				locs = LocationList.SharedLocations;
			}
			else
			{
				locs = LocationList.GetLocations(d, 0, false);
			}

			comboReceiveLocation.DataSource = locs;
			comboReceiveLocation.DisplayMember = "Name";
			comboReceiveLocation.ValueMember = "ID";
			// DataBind runs after DisplayMember and ValueMember are set, so the list shows
			// location names.
			comboReceiveLocation.DataBind();

			int selidx = 0;
			if (sl != null)
			{
				// Worked example: when SwapLocation belongs to department 3 and department 3 is
				// chosen, it is looked up by name. When department 4 is chosen, index 0 is used.
				if (d.Id == sl.DepartmentId)
				{
					selidx = comboReceiveLocation.FindStringExact(sl.Name);
					if (selidx == -1)
					{
						selidx = 0;
					}
				}
			}

			// The location handler saves this choice as ReceiveLocation. During Initialise, the
			// lookup that follows reselects the stored location only when its name is found.
			comboReceiveLocation.SelectedIndex = selidx;
		}

		/// <summary>
		/// Saves straight away through Properties.Settings, not through the dirty flag and
		/// OnPanelClosing. Every selection change overwrites ReceiveLocation, including those
		/// caused by rebinding when the department changes.
		/// </summary>
		private void comboReceiveLocation_SelectionChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, and then nothing is saved.
			if (comboReceiveLocation.SelectedIndex != -1)
			{
				Location l = (Location)comboReceiveLocation.SelectedItem.ListObject;

				Properties.Settings.Default.ReceiveLocation = l.Id;
				// Save persists the user setting at once, independent of the dirty flag and
				// OnPanelClosing.
				Properties.Settings.Default.Save();
			}
		}

		#region IDisposable

		/// <summary>
		/// Disposes the designer container when one exists. The base Dispose then disposes the
		/// child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
      this.ultraGroupBox33 = new Infragistics.Win.Misc.UltraGroupBox();
      this.bnCountryEdit = new Infragistics.Win.Misc.UltraButton();
      this.bnCountryDelete = new Infragistics.Win.Misc.UltraButton();
      this.bnCountryAdd = new Infragistics.Win.Misc.UltraButton();
      this.lbCountries = new System.Windows.Forms.ListBox();
      this.cbAuthorisedByMandatory = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbAuthorisedByList = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbRequiredByMandatory = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbRequiredByList = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbRequestedByMandatory = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbRequestedByList = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.bnBrowsePOOutputFolder = new Infragistics.Win.Misc.UltraButton();
      this.tbPOOutputFolder = new System.Windows.Forms.TextBox();
      this.ultraLabel52 = new Infragistics.Win.Misc.UltraLabel();
      this.panelGRN = new System.Windows.Forms.Panel();
      this.ultraLabel50 = new Infragistics.Win.Misc.UltraLabel();
      this.nupGRNNext = new System.Windows.Forms.NumericUpDown();
      this.ultraLabel51 = new Infragistics.Win.Misc.UltraLabel();
      this.tbGRNPrefix = new System.Windows.Forms.TextBox();
      this.cbAutoGRN = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.bnBrowseGRNLayout = new Infragistics.Win.Misc.UltraButton();
      this.tbGRNPrintLayout = new System.Windows.Forms.TextBox();
      this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
      this.bnBrowseGRMTemplate = new Infragistics.Win.Misc.UltraButton();
      this.tbGRNTemplate = new System.Windows.Forms.TextBox();
      this.ultraLabel49 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraGroupBox23 = new Infragistics.Win.Misc.UltraGroupBox();
      this.bnPersonnelEdit = new Infragistics.Win.Misc.UltraButton();
      this.bnPersonnelDelete = new Infragistics.Win.Misc.UltraButton();
      this.bnPersonnelAdd = new Infragistics.Win.Misc.UltraButton();
      this.lbPersonnel = new System.Windows.Forms.ListBox();
      this.ultraGroupBox22 = new Infragistics.Win.Misc.UltraGroupBox();
      this.bnCostCentreEdit = new Infragistics.Win.Misc.UltraButton();
      this.bnCostCentreDelete = new Infragistics.Win.Misc.UltraButton();
      this.bnCostCentreAdd = new Infragistics.Win.Misc.UltraButton();
      this.lbCostCentres = new System.Windows.Forms.ListBox();
      this.bnBrowseLayout = new Infragistics.Win.Misc.UltraButton();
      this.tbPOPrintLayout = new System.Windows.Forms.TextBox();
      this.ultraLabel43 = new Infragistics.Win.Misc.UltraLabel();
      this.bnBrowsePrintTemplate = new Infragistics.Win.Misc.UltraButton();
      this.tbPOTemplate = new System.Windows.Forms.TextBox();
      this.ultraLabel42 = new Infragistics.Win.Misc.UltraLabel();
      this.tbCurrencySymbol = new System.Windows.Forms.TextBox();
      this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
      this.panelPurchaseOrders = new System.Windows.Forms.Panel();
      this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
      this.nupPONext = new System.Windows.Forms.NumericUpDown();
      this.ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
      this.tbPOPrefix = new System.Windows.Forms.TextBox();
      this.cbAutoPurchaseOrders = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      this.comboReceiveDepartment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel91 = new Infragistics.Win.Misc.UltraLabel();
      this.comboReceiveLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel92 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel93 = new Infragistics.Win.Misc.UltraLabel();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox33)).BeginInit();
      this.ultraGroupBox33.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbAuthorisedByMandatory)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbAuthorisedByList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbRequiredByMandatory)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbRequiredByList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbRequestedByMandatory)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbRequestedByList)).BeginInit();
      this.panelGRN.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupGRNNext)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbAutoGRN)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox23)).BeginInit();
      this.ultraGroupBox23.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox22)).BeginInit();
      this.ultraGroupBox22.SuspendLayout();
      this.panelPurchaseOrders.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupPONext)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbAutoPurchaseOrders)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboReceiveDepartment)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboReceiveLocation)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraGroupBox33
      // 
      appearance80.BackColor = System.Drawing.Color.Transparent;
      this.ultraGroupBox33.Appearance = appearance80;
      appearance87.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
      this.ultraGroupBox33.ContentAreaAppearance = appearance87;
      this.ultraGroupBox33.Controls.Add(this.bnCountryEdit);
      this.ultraGroupBox33.Controls.Add(this.bnCountryDelete);
      this.ultraGroupBox33.Controls.Add(this.bnCountryAdd);
      this.ultraGroupBox33.Controls.Add(this.lbCountries);
      this.ultraGroupBox33.Location = new System.Drawing.Point(562, 245);
      this.ultraGroupBox33.Name = "ultraGroupBox33";
      this.ultraGroupBox33.Size = new System.Drawing.Size(268, 157);
      this.ultraGroupBox33.TabIndex = 55;
      this.ultraGroupBox33.Text = "Countries && VAT Rates";
      // 
      // bnCountryEdit
      // 
      appearance25.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
      this.bnCountryEdit.Appearance = appearance25;
      this.bnCountryEdit.Location = new System.Drawing.Point(187, 59);
      this.bnCountryEdit.Name = "bnCountryEdit";
      this.bnCountryEdit.Size = new System.Drawing.Size(75, 30);
      this.bnCountryEdit.TabIndex = 2;
      this.bnCountryEdit.Text = "&Edit";
      this.bnCountryEdit.Click += new System.EventHandler(this.bnCountryEdit_Click);
      // 
      // bnCountryDelete
      // 
      appearance88.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
      this.bnCountryDelete.Appearance = appearance88;
      this.bnCountryDelete.Location = new System.Drawing.Point(187, 95);
      this.bnCountryDelete.Name = "bnCountryDelete";
      this.bnCountryDelete.Size = new System.Drawing.Size(75, 30);
      this.bnCountryDelete.TabIndex = 3;
      this.bnCountryDelete.Text = "&Delete";
      this.bnCountryDelete.Click += new System.EventHandler(this.bnCountryDelete_Click);
      // 
      // bnCountryAdd
      // 
      appearance84.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
      this.bnCountryAdd.Appearance = appearance84;
      this.bnCountryAdd.Location = new System.Drawing.Point(187, 23);
      this.bnCountryAdd.Name = "bnCountryAdd";
      this.bnCountryAdd.Size = new System.Drawing.Size(75, 30);
      this.bnCountryAdd.TabIndex = 1;
      this.bnCountryAdd.Text = "&Add";
      this.bnCountryAdd.Click += new System.EventHandler(this.bnCountryAdd_Click);
      // 
      // lbCountries
      // 
      this.lbCountries.Location = new System.Drawing.Point(19, 23);
      this.lbCountries.Name = "lbCountries";
      this.lbCountries.Size = new System.Drawing.Size(162, 121);
      this.lbCountries.Sorted = true;
      this.lbCountries.TabIndex = 0;
      // 
      // cbAuthorisedByMandatory
      // 
      this.cbAuthorisedByMandatory.Checked = true;
      this.cbAuthorisedByMandatory.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbAuthorisedByMandatory.Location = new System.Drawing.Point(339, 475);
      this.cbAuthorisedByMandatory.Name = "cbAuthorisedByMandatory";
      this.cbAuthorisedByMandatory.Size = new System.Drawing.Size(272, 20);
      this.cbAuthorisedByMandatory.TabIndex = 61;
      this.cbAuthorisedByMandatory.Text = "\'Authorised By\' is Mandatory";
      this.cbAuthorisedByMandatory.CheckedChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // cbAuthorisedByList
      // 
      this.cbAuthorisedByList.Checked = true;
      this.cbAuthorisedByList.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbAuthorisedByList.Location = new System.Drawing.Point(17, 475);
      this.cbAuthorisedByList.Name = "cbAuthorisedByList";
      this.cbAuthorisedByList.Size = new System.Drawing.Size(272, 20);
      this.cbAuthorisedByList.TabIndex = 60;
      this.cbAuthorisedByList.Text = "Limit \'Authorised By\' user to Defined Personnel";
      this.cbAuthorisedByList.CheckedChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // cbRequiredByMandatory
      // 
      this.cbRequiredByMandatory.Checked = true;
      this.cbRequiredByMandatory.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbRequiredByMandatory.Location = new System.Drawing.Point(339, 449);
      this.cbRequiredByMandatory.Name = "cbRequiredByMandatory";
      this.cbRequiredByMandatory.Size = new System.Drawing.Size(272, 20);
      this.cbRequiredByMandatory.TabIndex = 59;
      this.cbRequiredByMandatory.Text = "\'Required By\' is Mandatory";
      this.cbRequiredByMandatory.CheckedChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // cbRequiredByList
      // 
      this.cbRequiredByList.Checked = true;
      this.cbRequiredByList.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbRequiredByList.Location = new System.Drawing.Point(17, 449);
      this.cbRequiredByList.Name = "cbRequiredByList";
      this.cbRequiredByList.Size = new System.Drawing.Size(272, 20);
      this.cbRequiredByList.TabIndex = 58;
      this.cbRequiredByList.Text = "Limit \'Required By\' user to Defined Personnel";
      this.cbRequiredByList.CheckedChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // cbRequestedByMandatory
      // 
      this.cbRequestedByMandatory.Checked = true;
      this.cbRequestedByMandatory.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbRequestedByMandatory.Location = new System.Drawing.Point(339, 423);
      this.cbRequestedByMandatory.Name = "cbRequestedByMandatory";
      this.cbRequestedByMandatory.Size = new System.Drawing.Size(272, 20);
      this.cbRequestedByMandatory.TabIndex = 57;
      this.cbRequestedByMandatory.Text = "\'Requested By\' is Mandatory";
      this.cbRequestedByMandatory.CheckedChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // cbRequestedByList
      // 
      this.cbRequestedByList.Checked = true;
      this.cbRequestedByList.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbRequestedByList.Location = new System.Drawing.Point(17, 423);
      this.cbRequestedByList.Name = "cbRequestedByList";
      this.cbRequestedByList.Size = new System.Drawing.Size(272, 20);
      this.cbRequestedByList.TabIndex = 56;
      this.cbRequestedByList.Text = "Limit \'Requested By\' user to Defined Personnel";
      this.cbRequestedByList.CheckedChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // bnBrowsePOOutputFolder
      // 
      this.bnBrowsePOOutputFolder.Location = new System.Drawing.Point(351, 105);
      this.bnBrowsePOOutputFolder.Name = "bnBrowsePOOutputFolder";
      this.bnBrowsePOOutputFolder.Size = new System.Drawing.Size(25, 20);
      this.bnBrowsePOOutputFolder.TabIndex = 40;
      this.bnBrowsePOOutputFolder.Text = "...";
      this.bnBrowsePOOutputFolder.Click += new System.EventHandler(this.bnBrowsePOOutputFolder_Click);
      // 
      // tbPOOutputFolder
      // 
      this.tbPOOutputFolder.Location = new System.Drawing.Point(14, 105);
      this.tbPOOutputFolder.Name = "tbPOOutputFolder";
      this.tbPOOutputFolder.Size = new System.Drawing.Size(331, 20);
      this.tbPOOutputFolder.TabIndex = 39;
      this.tbPOOutputFolder.TextChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // ultraLabel52
      // 
      appearance78.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel52.Appearance = appearance78;
      this.ultraLabel52.AutoSize = true;
      this.ultraLabel52.Location = new System.Drawing.Point(14, 85);
      this.ultraLabel52.Name = "ultraLabel52";
      this.ultraLabel52.Size = new System.Drawing.Size(169, 14);
      this.ultraLabel52.TabIndex = 38;
      this.ultraLabel52.Text = "PO and GRN Print Output Folder";
      // 
      // panelGRN
      // 
      this.panelGRN.Controls.Add(this.ultraLabel50);
      this.panelGRN.Controls.Add(this.nupGRNNext);
      this.panelGRN.Controls.Add(this.ultraLabel51);
      this.panelGRN.Controls.Add(this.tbGRNPrefix);
      this.panelGRN.Location = new System.Drawing.Point(310, 42);
      this.panelGRN.Name = "panelGRN";
      this.panelGRN.Size = new System.Drawing.Size(275, 27);
      this.panelGRN.TabIndex = 36;
      // 
      // ultraLabel50
      // 
      appearance75.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel50.Appearance = appearance75;
      this.ultraLabel50.AutoSize = true;
      this.ultraLabel50.Location = new System.Drawing.Point(135, 1);
      this.ultraLabel50.Name = "ultraLabel50";
      this.ultraLabel50.Size = new System.Drawing.Size(34, 14);
      this.ultraLabel50.TabIndex = 2;
      this.ultraLabel50.Text = "Next :";
      // 
      // nupGRNNext
      // 
      this.nupGRNNext.Location = new System.Drawing.Point(191, 0);
      this.nupGRNNext.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
      this.nupGRNNext.Name = "nupGRNNext";
      this.nupGRNNext.Size = new System.Drawing.Size(81, 20);
      this.nupGRNNext.TabIndex = 3;
      this.nupGRNNext.ValueChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // ultraLabel51
      // 
      appearance79.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel51.Appearance = appearance79;
      this.ultraLabel51.AutoSize = true;
      this.ultraLabel51.Location = new System.Drawing.Point(14, 2);
      this.ultraLabel51.Name = "ultraLabel51";
      this.ultraLabel51.Size = new System.Drawing.Size(39, 14);
      this.ultraLabel51.TabIndex = 0;
      this.ultraLabel51.Text = "Prefix :";
      // 
      // tbGRNPrefix
      // 
      this.tbGRNPrefix.Location = new System.Drawing.Point(59, 0);
      this.tbGRNPrefix.Name = "tbGRNPrefix";
      this.tbGRNPrefix.Size = new System.Drawing.Size(55, 20);
      this.tbGRNPrefix.TabIndex = 1;
      this.tbGRNPrefix.TextChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // cbAutoGRN
      // 
      this.cbAutoGRN.Checked = true;
      this.cbAutoGRN.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbAutoGRN.Enabled = false;
      this.cbAutoGRN.Location = new System.Drawing.Point(310, 17);
      this.cbAutoGRN.Name = "cbAutoGRN";
      this.cbAutoGRN.Size = new System.Drawing.Size(272, 20);
      this.cbAutoGRN.TabIndex = 34;
      this.cbAutoGRN.Text = "Auto-Generate Goods Received Note Numbers";
      this.cbAutoGRN.CheckedChanged += new System.EventHandler(this.cbAutoGRN_CheckedChanged);
      this.cbAutoGRN.Click += new System.EventHandler(this.cbAutoGRN_CheckedChanged);
      // 
      // bnBrowseGRNLayout
      // 
      this.bnBrowseGRNLayout.Location = new System.Drawing.Point(800, 219);
      this.bnBrowseGRNLayout.Name = "bnBrowseGRNLayout";
      this.bnBrowseGRNLayout.Size = new System.Drawing.Size(25, 20);
      this.bnBrowseGRNLayout.TabIndex = 52;
      this.bnBrowseGRNLayout.Text = "...";
      this.bnBrowseGRNLayout.Click += new System.EventHandler(this.bnBrowseGRNLayout_Click);
      // 
      // tbGRNPrintLayout
      // 
      this.tbGRNPrintLayout.Location = new System.Drawing.Point(475, 219);
      this.tbGRNPrintLayout.Name = "tbGRNPrintLayout";
      this.tbGRNPrintLayout.Size = new System.Drawing.Size(319, 20);
      this.tbGRNPrintLayout.TabIndex = 51;
      this.tbGRNPrintLayout.TextChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // ultraLabel39
      // 
      appearance76.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel39.Appearance = appearance76;
      this.ultraLabel39.AutoSize = true;
      this.ultraLabel39.Location = new System.Drawing.Point(475, 197);
      this.ultraLabel39.Name = "ultraLabel39";
      this.ultraLabel39.Size = new System.Drawing.Size(250, 14);
      this.ultraLabel39.TabIndex = 50;
      this.ultraLabel39.Text = "Goods Received Note Print Template Layout File";
      // 
      // bnBrowseGRMTemplate
      // 
      this.bnBrowseGRMTemplate.Location = new System.Drawing.Point(351, 211);
      this.bnBrowseGRMTemplate.Name = "bnBrowseGRMTemplate";
      this.bnBrowseGRMTemplate.Size = new System.Drawing.Size(25, 20);
      this.bnBrowseGRMTemplate.TabIndex = 49;
      this.bnBrowseGRMTemplate.Text = "...";
      this.bnBrowseGRMTemplate.Click += new System.EventHandler(this.bnBrowseGRNTemplate_Click);
      // 
      // tbGRNTemplate
      // 
      this.tbGRNTemplate.Location = new System.Drawing.Point(14, 213);
      this.tbGRNTemplate.Name = "tbGRNTemplate";
      this.tbGRNTemplate.Size = new System.Drawing.Size(331, 20);
      this.tbGRNTemplate.TabIndex = 48;
      this.tbGRNTemplate.TextChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // ultraLabel49
      // 
      appearance59.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel49.Appearance = appearance59;
      this.ultraLabel49.AutoSize = true;
      this.ultraLabel49.Location = new System.Drawing.Point(14, 193);
      this.ultraLabel49.Name = "ultraLabel49";
      this.ultraLabel49.Size = new System.Drawing.Size(191, 14);
      this.ultraLabel49.TabIndex = 47;
      this.ultraLabel49.Text = "Goods Received Note Print Template";
      // 
      // ultraGroupBox23
      // 
      appearance57.BackColor = System.Drawing.Color.Transparent;
      this.ultraGroupBox23.Appearance = appearance57;
      appearance31.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
      this.ultraGroupBox23.ContentAreaAppearance = appearance31;
      this.ultraGroupBox23.Controls.Add(this.bnPersonnelEdit);
      this.ultraGroupBox23.Controls.Add(this.bnPersonnelDelete);
      this.ultraGroupBox23.Controls.Add(this.bnPersonnelAdd);
      this.ultraGroupBox23.Controls.Add(this.lbPersonnel);
      this.ultraGroupBox23.Location = new System.Drawing.Point(288, 245);
      this.ultraGroupBox23.Name = "ultraGroupBox23";
      this.ultraGroupBox23.Size = new System.Drawing.Size(268, 157);
      this.ultraGroupBox23.TabIndex = 54;
      this.ultraGroupBox23.Text = "Personnel";
      // 
      // bnPersonnelEdit
      // 
      appearance30.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
      this.bnPersonnelEdit.Appearance = appearance30;
      this.bnPersonnelEdit.Location = new System.Drawing.Point(187, 59);
      this.bnPersonnelEdit.Name = "bnPersonnelEdit";
      this.bnPersonnelEdit.Size = new System.Drawing.Size(75, 30);
      this.bnPersonnelEdit.TabIndex = 2;
      this.bnPersonnelEdit.Text = "&Edit";
      this.bnPersonnelEdit.Click += new System.EventHandler(this.bnEditPersonnel_Click);
      // 
      // bnPersonnelDelete
      // 
      appearance34.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
      this.bnPersonnelDelete.Appearance = appearance34;
      this.bnPersonnelDelete.Location = new System.Drawing.Point(187, 95);
      this.bnPersonnelDelete.Name = "bnPersonnelDelete";
      this.bnPersonnelDelete.Size = new System.Drawing.Size(75, 30);
      this.bnPersonnelDelete.TabIndex = 3;
      this.bnPersonnelDelete.Text = "&Delete";
      this.bnPersonnelDelete.Click += new System.EventHandler(this.bnDeletePersonnel_Click);
      // 
      // bnPersonnelAdd
      // 
      appearance37.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
      this.bnPersonnelAdd.Appearance = appearance37;
      this.bnPersonnelAdd.Location = new System.Drawing.Point(187, 23);
      this.bnPersonnelAdd.Name = "bnPersonnelAdd";
      this.bnPersonnelAdd.Size = new System.Drawing.Size(75, 30);
      this.bnPersonnelAdd.TabIndex = 1;
      this.bnPersonnelAdd.Text = "&Add";
      this.bnPersonnelAdd.Click += new System.EventHandler(this.bnAddPersonnel_Click);
      // 
      // lbPersonnel
      // 
      this.lbPersonnel.Location = new System.Drawing.Point(6, 23);
      this.lbPersonnel.Name = "lbPersonnel";
      this.lbPersonnel.Size = new System.Drawing.Size(162, 121);
      this.lbPersonnel.Sorted = true;
      this.lbPersonnel.TabIndex = 0;
      // 
      // ultraGroupBox22
      // 
      appearance32.BackColor = System.Drawing.Color.Transparent;
      this.ultraGroupBox22.Appearance = appearance32;
      appearance50.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
      this.ultraGroupBox22.ContentAreaAppearance = appearance50;
      this.ultraGroupBox22.Controls.Add(this.bnCostCentreEdit);
      this.ultraGroupBox22.Controls.Add(this.bnCostCentreDelete);
      this.ultraGroupBox22.Controls.Add(this.bnCostCentreAdd);
      this.ultraGroupBox22.Controls.Add(this.lbCostCentres);
      this.ultraGroupBox22.Location = new System.Drawing.Point(14, 245);
      this.ultraGroupBox22.Name = "ultraGroupBox22";
      this.ultraGroupBox22.Size = new System.Drawing.Size(268, 157);
      this.ultraGroupBox22.TabIndex = 53;
      this.ultraGroupBox22.Text = "Cost Centres";
      // 
      // bnCostCentreEdit
      // 
      appearance49.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
      this.bnCostCentreEdit.Appearance = appearance49;
      this.bnCostCentreEdit.Location = new System.Drawing.Point(187, 59);
      this.bnCostCentreEdit.Name = "bnCostCentreEdit";
      this.bnCostCentreEdit.Size = new System.Drawing.Size(75, 30);
      this.bnCostCentreEdit.TabIndex = 2;
      this.bnCostCentreEdit.Text = "&Edit";
      this.bnCostCentreEdit.Click += new System.EventHandler(this.bnEditCostCentre_Click);
      // 
      // bnCostCentreDelete
      // 
      appearance47.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
      this.bnCostCentreDelete.Appearance = appearance47;
      this.bnCostCentreDelete.Location = new System.Drawing.Point(187, 95);
      this.bnCostCentreDelete.Name = "bnCostCentreDelete";
      this.bnCostCentreDelete.Size = new System.Drawing.Size(75, 30);
      this.bnCostCentreDelete.TabIndex = 3;
      this.bnCostCentreDelete.Text = "&Delete";
      this.bnCostCentreDelete.Click += new System.EventHandler(this.bnDeleteCostCentre_Click);
      // 
      // bnCostCentreAdd
      // 
      appearance107.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
      this.bnCostCentreAdd.Appearance = appearance107;
      this.bnCostCentreAdd.Location = new System.Drawing.Point(187, 23);
      this.bnCostCentreAdd.Name = "bnCostCentreAdd";
      this.bnCostCentreAdd.Size = new System.Drawing.Size(75, 30);
      this.bnCostCentreAdd.TabIndex = 1;
      this.bnCostCentreAdd.Text = "&Add";
      this.bnCostCentreAdd.Click += new System.EventHandler(this.bnAddCostCentre_Click);
      // 
      // lbCostCentres
      // 
      this.lbCostCentres.Location = new System.Drawing.Point(19, 23);
      this.lbCostCentres.Name = "lbCostCentres";
      this.lbCostCentres.Size = new System.Drawing.Size(162, 121);
      this.lbCostCentres.Sorted = true;
      this.lbCostCentres.TabIndex = 0;
      // 
      // bnBrowseLayout
      // 
      this.bnBrowseLayout.Location = new System.Drawing.Point(800, 165);
      this.bnBrowseLayout.Name = "bnBrowseLayout";
      this.bnBrowseLayout.Size = new System.Drawing.Size(25, 20);
      this.bnBrowseLayout.TabIndex = 46;
      this.bnBrowseLayout.Text = "...";
      this.bnBrowseLayout.Click += new System.EventHandler(this.bnBrowseLayout_Click);
      // 
      // tbPOPrintLayout
      // 
      this.tbPOPrintLayout.Location = new System.Drawing.Point(475, 165);
      this.tbPOPrintLayout.Name = "tbPOPrintLayout";
      this.tbPOPrintLayout.Size = new System.Drawing.Size(319, 20);
      this.tbPOPrintLayout.TabIndex = 45;
      this.tbPOPrintLayout.TextChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // ultraLabel43
      // 
      appearance106.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel43.Appearance = appearance106;
      this.ultraLabel43.AutoSize = true;
      this.ultraLabel43.Location = new System.Drawing.Point(475, 143);
      this.ultraLabel43.Name = "ultraLabel43";
      this.ultraLabel43.Size = new System.Drawing.Size(219, 14);
      this.ultraLabel43.TabIndex = 44;
      this.ultraLabel43.Text = "Purchase Order Print Template Layout File";
      // 
      // bnBrowsePrintTemplate
      // 
      this.bnBrowsePrintTemplate.Location = new System.Drawing.Point(351, 157);
      this.bnBrowsePrintTemplate.Name = "bnBrowsePrintTemplate";
      this.bnBrowsePrintTemplate.Size = new System.Drawing.Size(25, 20);
      this.bnBrowsePrintTemplate.TabIndex = 43;
      this.bnBrowsePrintTemplate.Text = "...";
      this.bnBrowsePrintTemplate.Click += new System.EventHandler(this.bnBrowsePrintTemplate_Click);
      // 
      // tbPOTemplate
      // 
      this.tbPOTemplate.Location = new System.Drawing.Point(14, 159);
      this.tbPOTemplate.Name = "tbPOTemplate";
      this.tbPOTemplate.Size = new System.Drawing.Size(331, 20);
      this.tbPOTemplate.TabIndex = 42;
      this.tbPOTemplate.TextChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // ultraLabel42
      // 
      appearance108.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel42.Appearance = appearance108;
      this.ultraLabel42.AutoSize = true;
      this.ultraLabel42.Location = new System.Drawing.Point(14, 139);
      this.ultraLabel42.Name = "ultraLabel42";
      this.ultraLabel42.Size = new System.Drawing.Size(161, 14);
      this.ultraLabel42.TabIndex = 41;
      this.ultraLabel42.Text = "Purchase Order Print Template";
      // 
      // tbCurrencySymbol
      // 
      this.tbCurrencySymbol.Location = new System.Drawing.Point(613, 41);
      this.tbCurrencySymbol.MaxLength = 1;
      this.tbCurrencySymbol.Name = "tbCurrencySymbol";
      this.tbCurrencySymbol.Size = new System.Drawing.Size(68, 20);
      this.tbCurrencySymbol.TabIndex = 37;
      this.tbCurrencySymbol.Text = "£";
      this.tbCurrencySymbol.TextChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // ultraLabel38
      // 
      appearance104.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel38.Appearance = appearance104;
      this.ultraLabel38.AutoSize = true;
      this.ultraLabel38.Location = new System.Drawing.Point(613, 20);
      this.ultraLabel38.Name = "ultraLabel38";
      this.ultraLabel38.Size = new System.Drawing.Size(130, 14);
      this.ultraLabel38.TabIndex = 35;
      this.ultraLabel38.Text = "Default Currency Symbol";
      // 
      // panelPurchaseOrders
      // 
      this.panelPurchaseOrders.Controls.Add(this.ultraLabel40);
      this.panelPurchaseOrders.Controls.Add(this.nupPONext);
      this.panelPurchaseOrders.Controls.Add(this.ultraLabel41);
      this.panelPurchaseOrders.Controls.Add(this.tbPOPrefix);
      this.panelPurchaseOrders.Location = new System.Drawing.Point(14, 42);
      this.panelPurchaseOrders.Name = "panelPurchaseOrders";
      this.panelPurchaseOrders.Size = new System.Drawing.Size(275, 27);
      this.panelPurchaseOrders.TabIndex = 33;
      // 
      // ultraLabel40
      // 
      appearance101.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel40.Appearance = appearance101;
      this.ultraLabel40.AutoSize = true;
      this.ultraLabel40.Location = new System.Drawing.Point(135, 1);
      this.ultraLabel40.Name = "ultraLabel40";
      this.ultraLabel40.Size = new System.Drawing.Size(34, 14);
      this.ultraLabel40.TabIndex = 2;
      this.ultraLabel40.Text = "Next :";
      // 
      // nupPONext
      // 
      this.nupPONext.Location = new System.Drawing.Point(191, 0);
      this.nupPONext.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
      this.nupPONext.Name = "nupPONext";
      this.nupPONext.Size = new System.Drawing.Size(81, 20);
      this.nupPONext.TabIndex = 3;
      this.nupPONext.ValueChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // ultraLabel41
      // 
      appearance102.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel41.Appearance = appearance102;
      this.ultraLabel41.AutoSize = true;
      this.ultraLabel41.Location = new System.Drawing.Point(14, 2);
      this.ultraLabel41.Name = "ultraLabel41";
      this.ultraLabel41.Size = new System.Drawing.Size(39, 14);
      this.ultraLabel41.TabIndex = 0;
      this.ultraLabel41.Text = "Prefix :";
      // 
      // tbPOPrefix
      // 
      this.tbPOPrefix.Location = new System.Drawing.Point(59, 0);
      this.tbPOPrefix.Name = "tbPOPrefix";
      this.tbPOPrefix.Size = new System.Drawing.Size(55, 20);
      this.tbPOPrefix.TabIndex = 1;
      this.tbPOPrefix.TextChanged += new System.EventHandler(this.SettingsChanged);
      // 
      // cbAutoPurchaseOrders
      // 
      this.cbAutoPurchaseOrders.Checked = true;
      this.cbAutoPurchaseOrders.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbAutoPurchaseOrders.Location = new System.Drawing.Point(14, 17);
      this.cbAutoPurchaseOrders.Name = "cbAutoPurchaseOrders";
      this.cbAutoPurchaseOrders.Size = new System.Drawing.Size(272, 20);
      this.cbAutoPurchaseOrders.TabIndex = 32;
      this.cbAutoPurchaseOrders.Text = "Auto-Generate Purchase Order Numbers";
      this.cbAutoPurchaseOrders.CheckedChanged += new System.EventHandler(this.cbAutoPurchaseOrders_CheckedChanged);
      this.cbAutoPurchaseOrders.Click += new System.EventHandler(this.cbAutoPurchaseOrders_CheckedChanged);
      // 
      // comboReceiveDepartment
      // 
      this.comboReceiveDepartment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboReceiveDepartment.Location = new System.Drawing.Point(18, 561);
      this.comboReceiveDepartment.Name = "comboReceiveDepartment";
      this.comboReceiveDepartment.Size = new System.Drawing.Size(187, 21);
      this.comboReceiveDepartment.TabIndex = 64;
      this.comboReceiveDepartment.SelectionChanged += new System.EventHandler(this.comboReceiveDepartment_SelectionChanged);
      // 
      // ultraLabel91
      // 
      appearance94.TextHAlignAsString = "Left";
      this.ultraLabel91.Appearance = appearance94;
      this.ultraLabel91.AutoSize = true;
      this.ultraLabel91.Location = new System.Drawing.Point(18, 542);
      this.ultraLabel91.Name = "ultraLabel91";
      this.ultraLabel91.Size = new System.Drawing.Size(63, 14);
      this.ultraLabel91.TabIndex = 63;
      this.ultraLabel91.Text = "Department";
      // 
      // comboReceiveLocation
      // 
      this.comboReceiveLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboReceiveLocation.Location = new System.Drawing.Point(235, 562);
      this.comboReceiveLocation.Name = "comboReceiveLocation";
      this.comboReceiveLocation.Size = new System.Drawing.Size(187, 21);
      this.comboReceiveLocation.TabIndex = 66;
      this.comboReceiveLocation.SelectionChanged += new System.EventHandler(this.comboReceiveLocation_SelectionChanged);
      // 
      // ultraLabel92
      // 
      appearance91.TextHAlignAsString = "Left";
      this.ultraLabel92.Appearance = appearance91;
      this.ultraLabel92.AutoSize = true;
      this.ultraLabel92.Location = new System.Drawing.Point(235, 542);
      this.ultraLabel92.Name = "ultraLabel92";
      this.ultraLabel92.Size = new System.Drawing.Size(47, 14);
      this.ultraLabel92.TabIndex = 65;
      this.ultraLabel92.Text = "Location";
      // 
      // ultraLabel93
      // 
      appearance67.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel93.Appearance = appearance67;
      this.ultraLabel93.Location = new System.Drawing.Point(14, 514);
      this.ultraLabel93.Name = "ultraLabel93";
      this.ultraLabel93.Size = new System.Drawing.Size(465, 27);
      this.ultraLabel93.TabIndex = 62;
      this.ultraLabel93.Text = "When Receiving Components, by default place them in the specified location";
      // 
      // PurchasingSettingsPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.comboReceiveDepartment);
      this.Controls.Add(this.ultraLabel91);
      this.Controls.Add(this.comboReceiveLocation);
      this.Controls.Add(this.ultraLabel92);
      this.Controls.Add(this.ultraLabel93);
      this.Controls.Add(this.ultraGroupBox33);
      this.Controls.Add(this.cbAuthorisedByMandatory);
      this.Controls.Add(this.cbAuthorisedByList);
      this.Controls.Add(this.cbRequiredByMandatory);
      this.Controls.Add(this.cbRequiredByList);
      this.Controls.Add(this.cbRequestedByMandatory);
      this.Controls.Add(this.cbRequestedByList);
      this.Controls.Add(this.bnBrowsePOOutputFolder);
      this.Controls.Add(this.tbPOOutputFolder);
      this.Controls.Add(this.ultraLabel52);
      this.Controls.Add(this.panelGRN);
      this.Controls.Add(this.cbAutoGRN);
      this.Controls.Add(this.bnBrowseGRNLayout);
      this.Controls.Add(this.tbGRNPrintLayout);
      this.Controls.Add(this.ultraLabel39);
      this.Controls.Add(this.bnBrowseGRMTemplate);
      this.Controls.Add(this.tbGRNTemplate);
      this.Controls.Add(this.ultraLabel49);
      this.Controls.Add(this.ultraGroupBox23);
      this.Controls.Add(this.ultraGroupBox22);
      this.Controls.Add(this.bnBrowseLayout);
      this.Controls.Add(this.tbPOPrintLayout);
      this.Controls.Add(this.ultraLabel43);
      this.Controls.Add(this.bnBrowsePrintTemplate);
      this.Controls.Add(this.tbPOTemplate);
      this.Controls.Add(this.ultraLabel42);
      this.Controls.Add(this.tbCurrencySymbol);
      this.Controls.Add(this.ultraLabel38);
      this.Controls.Add(this.panelPurchaseOrders);
      this.Controls.Add(this.cbAutoPurchaseOrders);
      this.Name = "PurchasingSettingsPanel";
      this.Size = new System.Drawing.Size(912, 652);
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox33)).EndInit();
      this.ultraGroupBox33.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.cbAuthorisedByMandatory)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbAuthorisedByList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbRequiredByMandatory)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbRequiredByList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbRequestedByMandatory)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbRequestedByList)).EndInit();
      this.panelGRN.ResumeLayout(false);
      this.panelGRN.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupGRNNext)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbAutoGRN)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox23)).EndInit();
      this.ultraGroupBox23.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox22)).EndInit();
      this.ultraGroupBox22.ResumeLayout(false);
      this.panelPurchaseOrders.ResumeLayout(false);
      this.panelPurchaseOrders.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupPONext)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbAutoPurchaseOrders)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboReceiveDepartment)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboReceiveLocation)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion

		#region Private Data
		/// <summary>
		/// True until the first OnPanelOpening has loaded the controls.
		/// </summary>
		private bool _initialising = true;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Index of the entry being edited, or -1 while adding. The three lists share it, and each
		/// handler sets it before use.
		/// </summary>
		private int _itemSelected = -1;
		/// <summary>
		/// The ListBoxes are bound to these same instances, so Add, Remove and ResetItem here
		/// update what is shown.
		/// </summary>
		private System.ComponentModel.BindingList<CostCentre> _costcentreList = new System.ComponentModel.BindingList<CostCentre>();       
		private System.ComponentModel.BindingList<Person> _personnelList = new System.ComponentModel.BindingList<Person>();
		private System.ComponentModel.BindingList<Country> _countryList = new System.ComponentModel.BindingList<Country>();
		/// <summary>
		/// Set by SettingsChanged and cleared only after a successful UpdateSettings in
		/// OnPanelClosing.
		/// </summary>
		private bool _settingsAreDirty = false;
		#endregion

    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox33;
    private Infragistics.Win.Misc.UltraButton bnCountryEdit;
    private Infragistics.Win.Misc.UltraButton bnCountryDelete;
    private Infragistics.Win.Misc.UltraButton bnCountryAdd;
    private System.Windows.Forms.ListBox lbCountries;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAuthorisedByMandatory;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAuthorisedByList;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRequiredByMandatory;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRequiredByList;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRequestedByMandatory;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRequestedByList;
    private Infragistics.Win.Misc.UltraButton bnBrowsePOOutputFolder;
    private System.Windows.Forms.TextBox tbPOOutputFolder;
    private Infragistics.Win.Misc.UltraLabel ultraLabel52;
    private System.Windows.Forms.Panel panelGRN;
    private Infragistics.Win.Misc.UltraLabel ultraLabel50;
    private System.Windows.Forms.NumericUpDown nupGRNNext;
    private Infragistics.Win.Misc.UltraLabel ultraLabel51;
    private System.Windows.Forms.TextBox tbGRNPrefix;
    /// <summary>
    /// Wired to both CheckedChanged and Click, as the purchase order box is.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAutoGRN;
    private Infragistics.Win.Misc.UltraButton bnBrowseGRNLayout;
    private System.Windows.Forms.TextBox tbGRNPrintLayout;
    private Infragistics.Win.Misc.UltraLabel ultraLabel39;
    private Infragistics.Win.Misc.UltraButton bnBrowseGRMTemplate;
    private System.Windows.Forms.TextBox tbGRNTemplate;
    private Infragistics.Win.Misc.UltraLabel ultraLabel49;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox23;
    private Infragistics.Win.Misc.UltraButton bnPersonnelEdit;
    private Infragistics.Win.Misc.UltraButton bnPersonnelDelete;
    private Infragistics.Win.Misc.UltraButton bnPersonnelAdd;
    private System.Windows.Forms.ListBox lbPersonnel;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox22;
    private Infragistics.Win.Misc.UltraButton bnCostCentreEdit;
    private Infragistics.Win.Misc.UltraButton bnCostCentreDelete;
    private Infragistics.Win.Misc.UltraButton bnCostCentreAdd;
    private System.Windows.Forms.ListBox lbCostCentres;
    private Infragistics.Win.Misc.UltraButton bnBrowseLayout;
    private System.Windows.Forms.TextBox tbPOPrintLayout;
    private Infragistics.Win.Misc.UltraLabel ultraLabel43;
    private Infragistics.Win.Misc.UltraButton bnBrowsePrintTemplate;
    private System.Windows.Forms.TextBox tbPOTemplate;
    private Infragistics.Win.Misc.UltraLabel ultraLabel42;
    /// <summary>
    /// MaxLength of 1 in the designer limits typing to a single character.
    /// </summary>
    private System.Windows.Forms.TextBox tbCurrencySymbol;
    private Infragistics.Win.Misc.UltraLabel ultraLabel38;
    private System.Windows.Forms.Panel panelPurchaseOrders;
    private Infragistics.Win.Misc.UltraLabel ultraLabel40;
    private System.Windows.Forms.NumericUpDown nupPONext;
    private Infragistics.Win.Misc.UltraLabel ultraLabel41;
    private System.Windows.Forms.TextBox tbPOPrefix;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAutoPurchaseOrders;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    /// <summary>
    /// Its SelectionChanged handler rebinds comboReceiveLocation for the chosen department.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboReceiveDepartment;
    private Infragistics.Win.Misc.UltraLabel ultraLabel91;
    /// <summary>
    /// Each selection change is written straight to Properties.Settings.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboReceiveLocation;
    private Infragistics.Win.Misc.UltraLabel ultraLabel92;
    private Infragistics.Win.Misc.UltraLabel ultraLabel93;
	}
}
