/*
 * Builds new sub-component records under a given assembly component, copying the structure either
 * from an existing assembly of the same part or from a chassis-overhaul build template. The Load
 * handler and the source controls rebuild the dsSubComponents grid rows by walking the source
 * hierarchy depth-first, so every parent row comes before its descendants' rows. Each row proposes
 * a life code one step past the last known code for its part. The Add button validates every
 * ticked row first, then creates the components in row order, resolving each new component's
 * parent by matching against the components already created in the same run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	public partial class FormAddAssemblyComponents : ShadedForm
	{
		/// <summary>
		/// The component the new sub-components are attached to; it must be non-null because the
		/// constructor reads its Part at once.
		/// </summary>
		private Component _parentComponent;
		/// <summary>
		/// Optional source assembly to preselect in comboTemplateLifeCode; when null, Load selects
		/// the first entry instead.
		/// </summary>
		private Component _templateAssemblyComponent;
		/// <summary>
		/// Part of the target component; its Components list supplies the source assemblies, and
		/// its ID picks the matching entry inside a build template.
		/// </summary>
		private Part _parentPart;

		/// <summary>
		/// True until Load finishes, so the two combo handlers skip rebuilding the grid while Load
		/// is still setting data sources and selections.
		/// </summary>
		private bool _initializing = true;
		/// <summary>
		/// Starts as an empty list so SetOptionsEnabled can read Count even before Load replaces it
		/// with the fetched templates.
		/// </summary>
		private BuildTemplates _listChassisTemplates = new BuildTemplates();

		#region Constructors

		public FormAddAssemblyComponents(Component parentComponent, Component templateAssemblyComponent)
		{
			InitializeComponent();

			_parentComponent = parentComponent;
			_templateAssemblyComponent = templateAssemblyComponent;
			_parentPart = _parentComponent.Part;
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Fills the read-only header, binds both source combos, then chooses the source mode.
		/// Setting a radio's Checked here raises rdAssemblyComponents_CheckChanged, which has no
		/// _initializing guard, so the grid can be rebuilt before the explicit PopulateGrid call
		/// below.
		/// </summary>
		private void FormAddAssemblyComponents_Load(object sender, EventArgs e)
		{
			tbPartNumber.Text = _parentPart.PartNumber;
			tbManufacturerNumber.Text = _parentPart.ManufacturerNumber;
			tbDescription.Text = _parentPart.Description;
			tbFirstLifeCode.Text = _parentComponent.LifeCode;

			// The false argument is passed through unchanged to BuildTemplates.GetAll.
			_listChassisTemplates = BuildTemplates.GetAll(BuildTemplate.TemplateType.CHASSIS_OVERHAUL, false);
			comboChassisTemplate.DataSource = _listChassisTemplates;
			if (_listChassisTemplates.Count > 0)
			{
				comboChassisTemplate.SelectedIndex = 0;
			}

			comboTemplateLifeCode.DataSource = _parentPart.Components;
			// With a given source component, the entry is chosen by setting the text to that
			// component's ToString().
			if (_templateAssemblyComponent == null)
			{
				comboTemplateLifeCode.SelectedIndex = 0;
			}
			else
			{
				comboTemplateLifeCode.Text = _templateAssemblyComponent.ToString();
			}

			// Without any chassis templates, the template mode is locked off and the
			// existing-assembly mode is forced on.
			if (_listChassisTemplates.Count == 0)
			{
				rdUseExistingAssembly.Checked = true;
				rdUseChassisTemplate.Enabled = false;
			}
			else
			{
				rdUseChassisTemplate.Checked = true;
				rdUseChassisTemplate.Enabled = true;
			}

			PopulateGrid();

			_initializing = false;
		}
		/// <summary>
		/// Shared by both radio buttons; it shows the panel for the checked mode and hides the
		/// other one.
		/// </summary>
		private void rdAssemblyComponents_CheckChanged(object sender, EventArgs e)
		{
			panelExistingAssembly.Visible = rdUseExistingAssembly.Checked;
			panelUseChassisTemplate.Visible = rdUseChassisTemplate.Checked;

			PopulateGrid();
		}

		private void comboTemplateLifeCode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_initializing)
				return;

			PopulateGrid();
		}
		private void comboChassisTemplate_SelectionChanged(object sender, EventArgs e)
		{
			if (_initializing)
				return;

			PopulateGrid();
		}

		/// <summary>
		/// Rebuilds the grid from scratch for the current source. Every row is added on the UI
		/// thread before the cursor reset and the column visibility below, so they only run on a
		/// full grid.
		/// </summary>
		private void PopulateGrid()
		{
			// Every rebuild starts from an empty data source, so rows never build up across
			// changes of source or mode.
			dsSubComponents.Rows.Clear();

			Cursor.Current = Cursors.WaitCursor;

			if (rdUseChassisTemplate.Checked)
			{
				if (comboChassisTemplate.Items.Count == 0)
					return;

				PopulateGridFromChassisTemplateAsync();
			}
			else
			{
				if (comboTemplateLifeCode.Items.Count == 0)
					return;

				Component comp = comboTemplateLifeCode.SelectedItem as Component;

				PopulateGridFromExistingAssemblyAsync(comp);
			}

			Cursor.Current = Cursors.Default;

			// Temporary codes are generated at creation time, so the editable Life Code column is
			// hidden while that option is ticked.
			gridComponents.DisplayLayout.Bands[0].Columns["Life Code"].Hidden = cbTemporaryLifeCodes.Checked;
		}

		/// <summary>
		/// Finds the first template entry whose part is the target part and lists that entry's
		/// descendants. The PartId check comes first so that Part is only read on entries tied to a
		/// specific part. If no entry matches, the grid stays empty.
		/// </summary>
		private void PopulateGridFromChassisTemplateAsync()
		{
			BuildTemplate template = comboChassisTemplate.SelectedItem.ListObject as BuildTemplate;
			BuildTemplateParts templateParts = new BuildTemplateParts();
			templateParts.Populate(template.Id);

			BuildTemplatePart parentTemplatePart = null;
			foreach (BuildTemplatePart templatePart in templateParts)
			{
				if (templatePart.PartId != 0 && templatePart.Part.ID == _parentPart.ID)
				{
					parentTemplatePart = templatePart;
					break;
				}
			}

			if (parentTemplatePart == null)
				return;

			AddChildComponents(parentTemplatePart);
		}

		/// <summary>
		/// Takes the selected source assembly and adds rows for its whole subtree.
		/// </summary>
		private void PopulateGridFromExistingAssemblyAsync(object parameter)
		{
			Component component = parameter as Component;

			AddChildComponents(component);
		}

		private void cbTemporaryLifeCodes_CheckedChanged(object sender, EventArgs e)
		{
			PopulateGrid();
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Depth-first, pre-order: a child's row is added before rows for that child's own
		/// children. CreateComponentsFromAssembly depends on this order when it walks upward to
		/// find a parent's row.
		/// </summary>
		protected void AddChildComponents(Component parentComponent)
		{
			foreach (Component childComponent in parentComponent.ChildComponents)
			{
				// The life code is looked up before the row is added, so the lookup never finds
				// the new row itself.
				string lastLifeCode = GetLastLifeCode(childComponent);

				UltraDataRow row = dsSubComponents.Rows.Add();

				row.Tag = childComponent;
				row["Create"] = true;
				row["PartNumber"] = childComponent.Part.PartNumber;
				row[Constants.DescriptionColumn] = childComponent.Part.Description;
				row["LastLifeCode"] = lastLifeCode;
				row["Life Code"] = LifeCode.GetNextLifeCode(lastLifeCode, false);

				AddChildComponents(childComponent);
			}
		}

		/// <summary>
		/// Scans the existing rows from the bottom up for the same PartId and returns that row's
		/// proposed code; only a part with no earlier row falls back to the stored last code. For
		/// example, a part that appears twice takes the stored code L, and its rows propose next(L)
		/// and then next(next(L)).
		/// </summary>
		protected string GetLastLifeCode(Component component)
		{
			for (int index = dsSubComponents.Rows.Count; index > 0; index--)
			{
				UltraDataRow row = dsSubComponents.Rows[index - 1];

				if ((row.Tag as Component).PartId == component.PartId)
				{
					return (string)row["Life Code"];
				}
			}

			return LifeCode.GetLastLifeCode(component.Part);
		}

		/// <summary>
		/// Template counterpart of the component walk: it loads the child entries of the given
		/// template entry for the selected template and recurses in the same pre-order.
		/// </summary>
		protected void AddChildComponents(BuildTemplatePart templatePart)
		{
			BuildTemplate template = comboChassisTemplate.SelectedItem.ListObject as BuildTemplate;
			BuildTemplateParts childTemplateParts = new BuildTemplateParts();
			childTemplateParts.Populate(template.Id, templatePart.Id);

			foreach (BuildTemplatePart childTemplatePart in childTemplateParts)
			{
				// An entry tied to a part class is changed in memory into one tied to that class's
				// first part. A class with no parts is skipped together with its whole subtree,
				// because the recursion below is never reached.
				if (childTemplatePart.PartClassId != 0) // Part class - use the first part found in this class.
				{
					PartList parts = PartList.GetAll(false, 0, null, false, FindEventArgs.FINDBY.NONE, "", null, childTemplatePart.PartClassId, 0);
					if (parts.Count == 0)
						continue;

					childTemplatePart.PartClassId = 0;

					childTemplatePart.PartId = parts[0].ID;
				}

				string lastLifeCode = GetLastLifeCode(childTemplatePart);

				UltraDataRow row = dsSubComponents.Rows.Add();

				row.Tag = childTemplatePart;
				row["Create"] = true;
				row["PartNumber"] = childTemplatePart.Part.PartNumber;
				row[Constants.DescriptionColumn] = childTemplatePart.Part.Description;
				row["LastLifeCode"] = lastLifeCode;
				row["Life Code"] = LifeCode.GetNextLifeCode(lastLifeCode, false);

				AddChildComponents(childTemplatePart);
			}
		}

		/// <summary>
		/// Same bottom-up search as the component overload, but it matches on Part.ID of the
		/// template entries.
		/// </summary>
		protected string GetLastLifeCode(BuildTemplatePart templatePart)
		{
			for (int index = dsSubComponents.Rows.Count; index > 0; index--)
			{
				UltraDataRow row = dsSubComponents.Rows[index - 1];

				if ((row.Tag as BuildTemplatePart).Part.ID == templatePart.Part.ID)
				{
					return (string)row["Life Code"];
				}
			}

			return LifeCode.GetLastLifeCode(templatePart.Part);
		}
		#endregion

		#region Grid Event Handlers

		/// <summary>
		/// Greys the Life Code cell when the typed code will not be used: temporary codes are on,
		/// or the part is not lifed. Because the checkbox handler rebuilds the grid, the shading is
		/// applied again whenever the option changes.
		/// </summary>
		private void gridComponents_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			UltraGridRow row = e.Row;
			if (!row.IsDataRow)
				return;

			UltraDataRow datarow = row.ListObject as UltraDataRow;
			if (datarow.Tag is Component)
			{
				Component component = (Component)datarow.Tag;

				if (cbTemporaryLifeCodes.Checked || !component.Part.Lifed)
				{
					e.Row.Cells["Life Code"].Appearance.BackColor = Color.LightGray;
					e.Row.Cells["Life Code"].Appearance.AlphaLevel = 90;
				}
			}
			else if (datarow.Tag is BuildTemplatePart)
			{
				BuildTemplatePart component = (BuildTemplatePart)datarow.Tag;

				if (cbTemporaryLifeCodes.Checked || !component.Part.Lifed)
				{
					e.Row.Cells["Life Code"].Appearance.BackColor = Color.LightGray;
					e.Row.Cells["Life Code"].Appearance.AlphaLevel = 90;
				}
			}
		}
		#endregion

		/// <summary>
		/// Shows the activity indicator, locks the options, and runs CreateComponents on a
		/// thread-pool task. The dialog closes with OK only when that call returns true; otherwise
		/// it stays open with the options enabled again.
		/// </summary>
		private async void bnOk_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			ultraActivityIndicator1.Visible = true;
			ultraActivityIndicator1.UseWaitCursor = true;

			ultraActivityIndicator1.Start();

			SetOptionsEnabled(false);
			bool created = false;
			await Task.Run(() =>
			{
				created = CreateComponents();
			});
			SetOptionsEnabled(true);

			if (created)
				DialogResult = DialogResult.OK;
			Cursor.Current = Cursors.Default;
			ultraActivityIndicator1.Visible = false;
		}

		/// <summary>
		/// The template radio is only re-enabled when templates exist, which keeps the rule Load
		/// set.
		/// </summary>
		private void SetOptionsEnabled(bool enabled)
		{
			bnOk.Enabled = enabled;
			cbTemporaryLifeCodes.Enabled = enabled;
			rdUseExistingAssembly.Enabled = enabled;
			rdUseChassisTemplate.Enabled = enabled && _listChassisTemplates.Count > 0;
			comboTemplateLifeCode.Enabled = enabled;
			comboChassisTemplate.Enabled = enabled;
			gridComponents.Enabled = enabled;
		}

		/// <summary>
		/// Validates every ticked row before anything is created, so one bad code stops the whole
		/// batch. Any exception, from validation or from creation, is shown to the user and makes
		/// the method return false.
		/// </summary>
		private bool CreateComponents()
		{
			try
			{
				foreach (UltraDataRow row in dsSubComponents.Rows)
				{
					if ((bool)row["Create"])
					{
						if (row.Tag is Component)
						{
							ValidateRow(row, row.Tag as Component);
						}
						else
						{
							ValidateRow(row, row.Tag as BuildTemplatePart);
						}
					}
				}

				// The mode is read again here, so rows are interpreted according to the radio that
				// is checked when Add is pressed.
				if (rdUseExistingAssembly.Checked)
				{
					CreateComponentsFromAssembly();
				}
				else
				{
					CreateComponentsFromTemplate();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Validation Error");
				DialogResult = DialogResult.None;
				return false;
			}

			MessageBox.Show("All sub-components of the assembly requested have now been created",
				"Components Created",
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);
			return true;
		}


		/// <summary>
		/// Spare parts, and any row while temporary codes are on, pass without checks. Otherwise
		/// the code must be non-empty, unused by any stored component of the part, and not typed on
		/// another ticked row of the same PartId.
		/// </summary>
		protected void ValidateRow(UltraDataRow row, Component component)
		{
			string desiredLifeCode = (string)row["Life Code"];

			if (component.Part.PartType != Part.PARTTYPE.SPARE) // Spares are exempt from this check.
			{
				if (!cbTemporaryLifeCodes.Checked)
				{
					if (desiredLifeCode == "")
					{
						throw new Exception("You must specify a Life Code for Part " + component.Part.PartNumber);
					}
					else if (component.Part.GetComponentWithLifeCode(desiredLifeCode) != null)
					{
						throw new Exception("Life Code [" + desiredLifeCode + "] for Part [" + component.PartNumber + "] has already been used.");
					}
					else
					{
						// Check if the Life Code has been specified twice in our list ?
						foreach (UltraDataRow uRow in dsSubComponents.Rows)
						{
							if ((bool)uRow["Create"])
							{
								Component childComponent = uRow.Tag as Component;
								string lifeCode = (string)uRow["Life Code"];

								if (uRow != row && component.PartId == childComponent.PartId && desiredLifeCode == lifeCode)
								{
									throw new Exception("Life Code [" + desiredLifeCode + "] for Part [" + component.PartNumber + "] is already specified elsewhere in this list.");
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Same three checks as the component overload, applied to template entries and keyed on
		/// the entry's PartId.
		/// </summary>
		protected void ValidateRow(UltraDataRow row, BuildTemplatePart templatePart)
		{
			string desiredLifeCode = (string)row["Life Code"];

			if (templatePart.Part.PartType != Part.PARTTYPE.SPARE) // Spares are exempt from this check.
			{
				if (!cbTemporaryLifeCodes.Checked)
				{
					if (desiredLifeCode == "")
					{
						throw new Exception("You must specify a Life Code for Part " + templatePart.Part.PartNumber);
					}
					else if (templatePart.Part.GetComponentWithLifeCode(desiredLifeCode) != null)
					{
						throw new Exception("Life Code [" + desiredLifeCode + "] for Part [" + templatePart.Part.PartNumber + "] has already been used.");
					}
					else
					{
						// Check if the Life Code has been specified twice in our list ?
						foreach (UltraDataRow uRow in dsSubComponents.Rows)
						{
							if ((bool)uRow["Create"])
							{
								BuildTemplatePart childPart = uRow.Tag as BuildTemplatePart;
								string lifeCode = (string)uRow["Life Code"];

								if (uRow != row && templatePart.PartId == childPart.PartId && desiredLifeCode == lifeCode)
								{
									throw new Exception("Life Code [" + desiredLifeCode + "] for Part [" + templatePart.Part.PartNumber + "] is already specified elsewhere in this list.");
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Walks the rows in order, so parent rows, which come first, are created before their
		/// children.
		/// </summary>
		protected void CreateComponentsFromAssembly()
		{
			// Temporary codes start at the current tick count and go up by one per created row,
			// for example T, T+1, T+2, so they differ within one run.
			long nextTemporaryLifeCode = DateTime.Now.Ticks;
			List<Component> newComponents = new List<Component>();

			for (int index = 0; index < dsSubComponents.Rows.Count; index++)
			{
				UltraDataRow row = dsSubComponents.Rows[index];

				if ((bool)row["Create"])
				{
					Component childComponent = row.Tag as Component;
					string lifeCode;

					if (cbTemporaryLifeCodes.Checked)
					{
						lifeCode = (nextTemporaryLifeCode++).ToString();

						childComponent.TemporaryLifeCode = true;
					}
					else
					{
						lifeCode = (string)row["Life Code"];
					}

					int parentId = _parentComponent.Id;
					// Direct children of the source assembly have no parent row in the grid, so
					// they keep _parentComponent as parent. A child whose parent row is unticked
					// finds no match either and is also attached directly to _parentComponent.
					if (childComponent.ParentId != _parentComponent.Id)
					{
						// Walks up to the source parent's row, skipping unticked rows.
						// The most recent new component with the parent's part number is taken as
						// the new parent.
						for (int index2 = index; index2 >= 0; index2--)
						{
							UltraDataRow aboveRow = dsSubComponents.Rows[index2];

							if (!(bool)aboveRow["Create"])
								continue;

							Component parentComponent = aboveRow.Tag as Component;
							if (parentComponent.Id == childComponent.ParentId)
							{
								// Search backwards through the list of new Components looking for a component with the same Part as this parent.
								for (int index3 = newComponents.Count - 1; index3 >= 0; index3--)
								{
									if (newComponents[index3].PartNumber == parentComponent.PartNumber)
									{
										parentId = newComponents[index3].Id;
										break;
									}
								}
							}
						}
					}

					Component componentToAdd30 = new Component(childComponent.Part, _parentComponent.Location, "");
					componentToAdd30.ParentId = parentId;
					componentToAdd30.LifeCode = lifeCode;
					componentToAdd30.TemporaryLifeCode = cbTemporaryLifeCodes.Checked;
					componentToAdd30.TeamId = _parentComponent.TeamId;
					componentToAdd30.Add();

					// Later rows take their parent id from the Id of the objects in this list.
					newComponents.Add(componentToAdd30);
				}
			}
		}

		/// <summary>
		/// Same row-order creation as the assembly version, but each row's parent comes from the
		/// template hierarchy.
		/// </summary>
		protected void CreateComponentsFromTemplate()
		{
			long nextTemporaryLifeCode = DateTime.Now.Ticks;
			List<Component> newComponents = new List<Component>();

			for (int index = 0; index < dsSubComponents.Rows.Count; index++)
			{
				UltraDataRow row = dsSubComponents.Rows[index];

				if ((bool)row["Create"])
				{
					BuildTemplatePart childTemplatePart = row.Tag as BuildTemplatePart;

					// The newest existing component of the part is only used for its Part. When
					// the part has none, the template entry's Part is used directly.
					Component lastComponent = childTemplatePart.Part.Components.Count == 0 ? null : childTemplatePart.Part.Components[childTemplatePart.Part.Components.Count - 1];
					Component childComponent;
					if (lastComponent == null)
					{
						childComponent = new Component(childTemplatePart.Part, _parentComponent.Location, "");
					}
					else
					{
						childComponent = new Component(lastComponent.Part, _parentComponent.Location, "");
					}

					string lifeCode;
					if (cbTemporaryLifeCodes.Checked)
					{
						lifeCode = (nextTemporaryLifeCode++).ToString();

						childComponent.TemporaryLifeCode = true;
					}
					else
					{
						lifeCode = (string)row["Life Code"];
					}

					int parentId = _parentComponent.Id;
					// Entries whose parent entry is the target part are attached straight to
					// _parentComponent.
					if (childTemplatePart.ParentChassisTemplatePart.PartId == _parentPart.ID)
					{
						parentId = _parentComponent.Id;
					}
					else
					{
						// Search backwards through the list of new Components looking for a component with the same Part as this parent.
						for (int index2 = newComponents.Count - 1; index2 >= 0; index2--)
						{
							// This match by part number is only a first guess; the row walk below
							// overrides it when it finds the parent entry's row among the ticked
							// rows.
							if (newComponents[index2].PartNumber == childTemplatePart.ParentChassisTemplatePart.Part?.PartNumber)
							{
								parentId = newComponents[index2].Id;
								break;
							}
						}

						for (int index2 = index; index2 >= 0; index2--)
						{
							UltraDataRow aboveRow = dsSubComponents.Rows[index2];

							if (!(bool)aboveRow["Create"])
								continue;

							BuildTemplatePart parentTemplatePart = aboveRow.Tag as BuildTemplatePart;
							if (parentTemplatePart.Id == childTemplatePart.ParentId)
							{
								// Search backwards through the list of new Components looking for a component with the same Part as this parent.
								for (int index3 = newComponents.Count - 1; index3 >= 0; index3--)
								{
									if (newComponents[index3].PartNumber == parentTemplatePart.Part.PartNumber)
									{
										parentId = newComponents[index3].Id;
										break;
									}
								}
							}
						}
					}

					// The Part comes from the newest stored component of the part when there is
					// one, otherwise from the template entry, as chosen above.
					Component componentToAdd30 = new Component(childComponent.Part, _parentComponent.Location, "")
					{
						ParentId = parentId,
						LifeCode = lifeCode,
						TemporaryLifeCode = cbTemporaryLifeCodes.Checked,
						TeamId = _parentComponent.TeamId
					};

					componentToAdd30.Add();

					newComponents.Add(componentToAdd30);
				}
			}
		}
	}
}
