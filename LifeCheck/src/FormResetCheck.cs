/*
 * Resets one check on a list of components from a chosen date and records the dialog's notes,
 * documents and any service sheet with each reset. On load, the components fill a flat list, and
 * when exactly one component is given, its sub-components fill a tickable tree keyed by component
 * id. After the user confirms, ResetChecks handles each component in turn: it points the shared
 * notes and documents at that component, completes a service sheet if one matches, and resets the
 * check. It then passes the reset down to sub-components according to the All, None or Select
 * buttons and moves single-use children of top-level assemblies to scrap. Those scope buttons
 * drive both the sub-component reset and the choice of what FindSingleUseChildren returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;
using Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Dialog that resets one check on the given components from a chosen date, recording notes,
	/// documents and any service sheet with each reset, and optionally resetting sub-components and
	/// moving single-use parts of an assembly to the scrap location.
	/// </summary>
	public class FormResetCheck: ShadedForm
	{
		/// <summary>
		/// Components passed in by the caller; element 0 is the root of the sub-component tree, so
		/// the tree is only built when Count is 1. With Count 0 the list stays empty, Select is
		/// disabled and the reset loop does nothing.
		/// </summary>
		private readonly ComponentList _components;
		/// <summary>
		/// Check being reset; its Name fills the read-only box, the prompts and the default note
		/// category, and it selects which service sheet parts are looked up.
		/// </summary>
		private readonly CheckName _check;
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utpcChecks;
		private Infragistics.Win.Misc.UltraButton bnCancel;
		private Infragistics.Win.Misc.UltraButton bnOk;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private NotesControl notesControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private DocumentsControl documentsControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTree.UltraTree tvComponents;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteServiceDate;
		private Label label6;
		private TextBox tbCheckName;
		private Label label1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.Misc.UltraGroupBox ugbResetScope;
		private Label label2;
		private UltraRadioButton rbResetAll;
		private UltraRadioButton rbResetNone;
		private UltraRadioButton rbResetPartial;
		private Label label3;
		private UltraTree tvSubComponents;

		/// <summary>
		/// Returns the editor's full DateTime, whereas every reset below uses only its Date part.
		/// </summary>
		public DateTime ResetDate => dteServiceDate.DateTime;

		public FormResetCheck(ComponentList components, CheckName check)
		{
			InitializeComponent();

			_components = components;
			_check = check;
		}

		/// <summary>
		/// Runs after the constructor, so both readonly fields are already set when the controls
		/// are filled.
		/// </summary>
		private void FormResetCheck_Load(object sender, EventArgs e)
		{
			tbCheckName.Text = _check.Name;

			// Replaces the fixed date set in InitializeComponent, so the editor opens on today.
			dteServiceDate.DateTime = DateTime.Today;

			foreach (Component component in _components)
			{
				// These cell keys match tvComponents' own column set, which differs from the
				// Constants keys used in tvSubComponents.
				var node = tvComponents.Nodes.Add();

				node.Cells["PartNumber"].Value = component.PartNumber;
				node.Cells["Description"].Value = component.Description;
				node.Cells["Life Code"].Value = component.LifeCode;
			}

			// Only allow sub-assembly reset if one component has been selected
			if (_components.Count == 1)
			{
				// Allow selecting sub-components
				rbResetPartial.Enabled = true;
				tvComponents.Enabled = true;

				// Ensure sub-components displayed
				DisplaySubAssembly(null);
			}
			else
			{
				// Don't allow any operations unless performed on top-level assembly
				rbResetPartial.Enabled = false;
				tvComponents.Enabled = false;
			}

			// For a check named "Annual", new notes default to the category "Annual Reset".
			notesControl1.DefaultCategory = _check.Name + " Reset";
		}

		private void bnOk_Click(object sender, EventArgs e)
		{
			string prompt;
			if (_components.Count == 1)
			{
				prompt = "Please confirm the reset of the " + _check.Name + " Interval for the selected component";
			}
			else
			{
				prompt = "Please confirm the reset of the " + _check.Name + " Interval for " + _components.Count.ToString() + " components";
			}

			if (MessageBox.Show(prompt, Resources.PleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				// None keeps the modal dialog open so the user can change the date, scope or notes
				// before trying again.
				DialogResult = DialogResult.None;
				return;
			}

			// Perform check reset
			if (ResetChecks(_components, true) != 0)
			{
				// Shown only when at least one service sheet was completed; resets made without a
				// sheet close with no message.
				MessageBox.Show("'" + _check.Name + "' has been reset for the selected component(s).", "Reset Successful", MessageBoxButtons.OK);
			}
			// Set even if every service sheet was cancelled, so the caller sees OK whenever the
			// prompt was confirmed.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// topLevel is true only for the call from the Reset button; the recursive "All" call
		/// passes false, so scrap moves happen only for the chosen components and not for nested
		/// assemblies. Returns the sheets completed at this level; the recursive call's count is
		/// discarded.
		/// </summary>
		private int ResetChecks(ComponentList components, bool topLevel)
		{
			int sheetsCompleted = 0;

			// The same note and document objects are reused for every component, and the loops
			// below overwrite their Id and ParentId on each pass, so each Reset receives items
			// aimed at the current component.
			NoteList notes = notesControl1.Notes;
			DocumentList documents = documentsControl1.Documents;

			foreach (Component component in components)
			{
				foreach (Note note in notes)
				{
					// Always want to create new notes
					note.Id = 0;

					note.Type = Note.OWNER.COMPONENT;
					note.ParentId = component.Id;
				}
				foreach (Document document in documents)
				{
					// Always want to create new documents
					document.Id = 0;

					document.Type = Document.OWNER.COMPONENT;
					document.ParentId = component.Id;
				}

				// Only the first matching sheet is used; if none exists the check is reset with no
				// sheet and nothing is added to the returned count.
				ServiceSheetPartList sheetParts = ServiceSheetPartList.GetAll(null, component.Part, _check); // first service sheet containing the selected check of this part type
				if (sheetParts.Count > 0)
				{
					ServiceSheet sheet = sheetParts[0].GetServiceSheet;

					FormServiceSheetComplete form = new FormServiceSheetComplete(sheet, _check, component);
					// A cancelled sheet skips this component's own reset, but the sub-component
					// reset and scrap move below still run for it.
					if (form.ShowDialog() != DialogResult.OK)
					{
						MessageBox.Show("Reset Check for " + component.PartNumber + " skipped as the service Sheet was not completed", "Reset Failed");
					}
					else
					{
						// Passing Date drops the time, so an editor value of 14:30 is stored as
						// midnight of that day.
						ComponentHistory resetCheckEvent = _check.Reset(component, documents, notes, dteServiceDate.DateTime.Date);

						// The stored sheet needs the id and date of the history event, so the
						// reset must run before the sheet is saved.
						ServiceSheetCompleted storedServiceSheet = new ServiceSheetCompleted(sheet, component, resetCheckEvent.ID, resetCheckEvent.Date, _check.Name, form.Notes);
						storedServiceSheet.Add();

						foreach (ServiceSheetAnswer answer in form.Answers)
						{
							// Answers can only be linked once Add has given the stored sheet its
							// Id.
							answer.ServiceSheetCompletedId = storedServiceSheet.Id;
							answer.Add();
						}

						sheetsCompleted++;
					}
				}
				else
				{
					_check.Reset(component, documents, notes, dteServiceDate.DateTime.Date);
				}

				// Reset all sub-component checks
				if (rbResetAll.Checked && component.Part.IsAssembly)
				{
					// Sub-components go through the same sheet lookup, so a nested part can open
					// its own service sheet dialog.
					ResetChecks(component.ChildComponents, false);
				}
				else if (rbResetPartial.Checked && component.Part.IsAssembly)
				{
					// The partial tree is built from the first component only, which is why the
					// "Select" option is enabled only when a single component is chosen.
					ResetSubComponentChecks(tvSubComponents.Nodes);
				}

				// If Component is an assembly, send child components to scrap
				if (component.Part.IsAssembly && topLevel)
				{
					// Returns an empty list when None is chosen, so nothing is moved and no
					// message appears.
					ComponentList singleUseChildren = FindSingleUseChildren(component);
					if (singleUseChildren.Count != 0)
					{
						// Looked up on each assembly; the message and move rely on this setting
						// naming a location that exists.
						Location scrapLocation = GlobalSettings.Instance.Locations.FindById(Settings.Default.SingleUseScrapLocation, false);

						MessageBox.Show(string.Format("This assembly contains {0} single-use / service component(s) which will be moved from the assembly to {1}.",
							singleUseChildren.Count, scrapLocation.FullNameIncludingDepartment), "Single-Use Components Found", MessageBoxButtons.OK);

						foreach (Component component2 in singleUseChildren)
						{
							// Each child is moved and then updated before the next one; the list
							// has already been filtered by the scope buttons.
							component2.Move(scrapLocation, null, false);
							component2.Update();
						}
					}
				}
			}

			// Components updated
			return sheetsCompleted;
		}

		/// <summary>
		/// Walks the whole tree, including the children of unchecked nodes, so a checked child is
		/// still reset under an unchecked parent.
		/// </summary>
		private void ResetSubComponentChecks(TreeNodesCollection nodes)
		{
			// Notes and documents here are not re-pointed, so they keep the Id and ParentId last
			// set in ResetChecks for the top-level component.
			foreach (UltraTreeNode node in nodes)
			{
				// DisplaySubAssembly sets every Checked cell to true, so the cast never sees an
				// empty value for nodes it created.
				if ((bool)node.Cells["Checked"].Value)
				{
					// Reads the component from the cell tag set in DisplaySubAssembly, not from
					// the node tag.
					Component component = node.Cells[Constants.PartNumberColumn].Tag as Component;
					_check.Reset(component, documentsControl1.Documents, notesControl1.Notes, dteServiceDate.DateTime.Date);
				}
				if (node.Nodes.Count > 0)
				{
					ResetSubComponentChecks(node.Nodes);
				}
			}
		}

		private void rbReset_CheckedChanged(object sender, EventArgs e)
		{
			// Wired to all three buttons, so the tree is editable only while Select is the chosen
			// button.
			tvSubComponents.Enabled = rbResetPartial.Checked;
		}

		/// <summary>
		/// A null parent means the root: children of _components[0] are added at the tree's top
		/// level; otherwise the parent component is read from its part-number cell tag. Assemblies
		/// recurse depth-first.
		/// </summary>
		private void DisplaySubAssembly(UltraTreeNode parentNode)
		{
			Component parentComponent;

			if (parentNode == null)
			{
				parentComponent = _components[0];
			}
			else
			{
				parentComponent = parentNode.Cells[Constants.PartNumberColumn].Tag as Component;
			}

			foreach (Component component in parentComponent.ChildComponents)
			{
				UltraTreeNode childNode = (parentNode == null)
					? tvSubComponents.Nodes.Add()
					: parentNode.Nodes.Add();

				// The key is the component id so FindSingleUseChildren can match components to
				// nodes with GetNodeByKey.
				childNode.Key = component.Id.ToString();

				childNode.Tag = component;

				// Every sub-component starts ticked, so choosing "Select" without changes resets
				// the whole tree.
				childNode.Cells["Checked"].Value = true;
				childNode.Cells[Constants.PartNumberColumn].Value = component.PartNumber;
				childNode.Cells[Constants.DescriptionColumn].Value = component.Part.Description;
				childNode.Cells[Constants.LifecodeColumn].Value = component.LifeCode;

				// Set cell tag to component for quicker lookup on save
				childNode.Cells[Constants.PartNumberColumn].Tag = component;

				childNode.Cells[Constants.PartNumberColumn].Appearance.Image = PartIcon.GetIconForComponent(component);

				if (component.Part.IsAssembly)
				{
					// The recursive call reads this node's part-number cell tag, so the tag must
					// be set above before this line runs.
					DisplaySubAssembly(childNode);
				}
			}
		}

		/// <summary>
		/// Both "All" and "Select" start from GetAllChildren(component, true, null); only "Select"
		/// then filters by the ticks in tvSubComponents.
		/// </summary>
		private ComponentList FindSingleUseChildren(Component component)
		{
			ComponentList singleUseChildren = new ComponentList();
			if (rbResetNone.Checked)
			{
				return singleUseChildren;
			}

			// With "All", every single-use child goes to scrap regardless of the ticks in the
			// tree.
			if (rbResetAll.Checked)
			{
				singleUseChildren = ComponentList.GetAllChildren(component, true, null);
			}
			else
			{
				singleUseChildren = ComponentList.GetAllChildren(component, true, null);

				// i only advances when nothing is removed, because RemoveAt shifts the next item
				// into slot i.
				for (int i = 0; i < singleUseChildren.Count; )
				{
					// Example: for children A, B, C with B unticked, A is kept and i becomes 1; B
					// is removed, C moves to 1 and is kept, leaving A and C.
					Component component2 = singleUseChildren[i];

					// Found by the id-string key given in DisplaySubAssembly.
					UltraTreeNode node2 = tvSubComponents.GetNodeByKey(component2.Id.ToString());
					if (node2 == null)
					{
						// A child with no node in the tree is never moved to scrap in partial
						// mode.
						singleUseChildren.RemoveAt(i);
					}
					else if (!(bool)node2.Cells["Checked"].Value)
					{
						singleUseChildren.RemoveAt(i);
					}
					else
					{
						i++;
					}
				}
			}

			return singleUseChildren;
		}

		private void tvSubComponents_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			// Pushes the new tick state down one level; each child's own change event then carries
			// it further down the tree.
			foreach (UltraTreeNode node in e.Cell.Node.Nodes)
			{
				// Ticks flow only downward: ticking a child leaves its parent's value unchanged.
				node.Cells["Checked"].Value = e.CurrentValue;
			}
		}

		/// <summary>
		/// The designer container is disposed only on an explicit Dispose, not from a finaliser,
		/// and the base form then releases its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Requried method for designer support
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn4 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn5 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.UltraWinTree.Override override2 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn6 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn7 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn8 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance("documents");
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance("notes");
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tvSubComponents = new Infragistics.Win.UltraWinTree.UltraTree();
			this.label3 = new System.Windows.Forms.Label();
			this.ugbResetScope = new Infragistics.Win.Misc.UltraGroupBox();
			this.rbResetPartial = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
			this.rbResetAll = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
			this.rbResetNone = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.tvComponents = new Infragistics.Win.UltraWinTree.UltraTree();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.documentsControl1 = new DocumentsControl();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.notesControl1 = new NotesControl();
			this.dteServiceDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.label6 = new System.Windows.Forms.Label();
			this.tbCheckName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.utpcChecks = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.bnCancel = new Infragistics.Win.Misc.UltraButton();
			this.bnOk = new Infragistics.Win.Misc.UltraButton();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tvSubComponents)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbResetScope)).BeginInit();
			this.ugbResetScope.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rbResetPartial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbResetAll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbResetNone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tvComponents)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			this.ultraTabPageControl5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dteServiceDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.tvSubComponents);
			this.ultraTabPageControl1.Controls.Add(this.label3);
			this.ultraTabPageControl1.Controls.Add(this.ugbResetScope);
			this.ultraTabPageControl1.Controls.Add(this.label2);
			this.ultraTabPageControl1.Controls.Add(this.tvComponents);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(629, 434);
			// 
			// tvSubComponents
			// 
			this.tvSubComponents.AllowDrop = true;
			this.tvSubComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvSubComponents.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            ultraTreeColumnSet1.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn1.DataType = typeof(bool);
            ultraTreeNodeColumn1.Key = "Checked";
            ultraTreeNodeColumn1.Text = " ";
            ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn2.DataType = typeof(string);
            ultraTreeNodeColumn2.Key = "Part Number";
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(164, 19);
            ultraTreeNodeColumn2.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(164, 23);
            ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn2.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            ultraTreeNodeColumn2.Text = "Part Number";
            ultraTreeNodeColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn3.DataType = typeof(string);
            ultraTreeNodeColumn3.Key = "Description";
            ultraTreeNodeColumn3.LayoutInfo.PreferredCellSize = new System.Drawing.Size(206, 19);
            ultraTreeNodeColumn3.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(206, 23);
            ultraTreeNodeColumn3.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn3.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn3.Text = "Description";
            ultraTreeNodeColumn4.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn4.DataType = typeof(string);
            ultraTreeNodeColumn4.Key = "Life Code";
            ultraTreeNodeColumn4.LayoutInfo.PreferredCellSize = new System.Drawing.Size(118, 19);
            ultraTreeNodeColumn4.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(118, 23);
            ultraTreeNodeColumn4.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn4.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn4.Text = "Life Code";
            ultraTreeNodeColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn5.Key = "Component";
            ultraTreeNodeColumn5.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn5.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn5.Visible = false;
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn4);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn5);
            ultraTreeColumnSet1.Key = "Components";
            this.tvSubComponents.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.tvSubComponents.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.True;
            this.tvSubComponents.Enabled = false;
            this.tvSubComponents.FullRowSelect = true;
            this.tvSubComponents.Location = new System.Drawing.Point(9, 259);
            this.tvSubComponents.Name = "tvSubComponents";
            override2.CellClickAction = Infragistics.Win.UltraWinTree.CellClickAction.EditCell;
            override2.ColumnSetIndex = 0;
            override2.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            override2.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;
            this.tvSubComponents.Override = override2;
            this.tvSubComponents.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.SingleCell;
            this.tvSubComponents.Size = new System.Drawing.Size(599, 164);
            this.tvSubComponents.TabIndex = 47;
            this.tvSubComponents.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            this.tvSubComponents.CellValueChanged += new Infragistics.Win.UltraWinTree.CellValueChangedEventHandler(this.tvSubComponents_CellValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(6, 243);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 46;
            this.label3.Text = "Sub-Component(s)";
            // 
            // ugbResetScope
            // 
            this.ugbResetScope.Controls.Add(this.rbResetPartial);
            this.ugbResetScope.Controls.Add(this.rbResetAll);
            this.ugbResetScope.Controls.Add(this.rbResetNone);
            this.ugbResetScope.Location = new System.Drawing.Point(9, 168);
            this.ugbResetScope.Name = "ugbResetScope";
            this.ugbResetScope.Size = new System.Drawing.Size(599, 62);
            this.ugbResetScope.TabIndex = 44;
            this.ugbResetScope.Text = "Reset check for sub-components";
            // 
            // rbResetPartial
            // 
            this.rbResetPartial.AutoSize = true;
            this.rbResetPartial.Location = new System.Drawing.Point(219, 30);
            this.rbResetPartial.Name = "rbResetPartial";
            this.rbResetPartial.Size = new System.Drawing.Size(53, 17);
            this.rbResetPartial.TabIndex = 42;
            this.rbResetPartial.TabStop = false;
            this.rbResetPartial.Text = "Select";
            this.rbResetPartial.CheckedChanged += new System.EventHandler(this.rbReset_CheckedChanged);
            // 
            // rbResetAll
            // 
            this.rbResetAll.AutoSize = true;
            this.rbResetAll.Checked = true;
            this.rbResetAll.Location = new System.Drawing.Point(37, 30);
            this.rbResetAll.Name = "rbResetAll";
            this.rbResetAll.Size = new System.Drawing.Size(34, 17);
            this.rbResetAll.TabIndex = 40;
            this.rbResetAll.Text = "All";
            this.rbResetAll.CheckedChanged += new System.EventHandler(this.rbReset_CheckedChanged);
            // 
            // rbResetNone
            // 
            this.rbResetNone.AutoSize = true;
            this.rbResetNone.Location = new System.Drawing.Point(121, 30);
            this.rbResetNone.Name = "rbResetNone";
            this.rbResetNone.Size = new System.Drawing.Size(48, 17);
            this.rbResetNone.TabIndex = 41;
            this.rbResetNone.TabStop = false;
            this.rbResetNone.Text = "None";
            this.rbResetNone.CheckedChanged += new System.EventHandler(this.rbReset_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(6, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Component(s)";
            // 
            // tvComponents
            // 
            this.tvComponents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvComponents.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            ultraTreeNodeColumn6.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            ultraTreeNodeColumn6.CellAppearance = appearance1;
            ultraTreeNodeColumn6.DataType = typeof(string);
            ultraTreeNodeColumn6.Key = "PartNumber";
            ultraTreeNodeColumn6.LayoutInfo.PreferredCellSize = new System.Drawing.Size(195, 16);
            ultraTreeNodeColumn6.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(195, 0);
            ultraTreeNodeColumn6.Text = "Part Number";
            ultraTreeNodeColumn7.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn7.DataType = typeof(string);
            ultraTreeNodeColumn7.Key = "Description";
            ultraTreeNodeColumn7.LayoutInfo.PreferredCellSize = new System.Drawing.Size(182, 16);
            ultraTreeNodeColumn7.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(182, 0);
            ultraTreeNodeColumn7.SortType = Infragistics.Win.UltraWinTree.SortType.None;
            ultraTreeNodeColumn7.Text = "Description";
            ultraTreeNodeColumn8.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn8.Key = "Life Code";
            ultraTreeNodeColumn8.Text = "Life Code";
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn6);
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn7);
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn8);
            this.tvComponents.ColumnSettings.RootColumnSet = ultraTreeColumnSet2;
            this.tvComponents.HideSelection = false;
            this.tvComponents.Location = new System.Drawing.Point(9, 29);
            this.tvComponents.Name = "tvComponents";
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            override1.NodeAppearance = appearance3;
            override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;
            override1.Sort = Infragistics.Win.UltraWinTree.SortType.Descending;
            this.tvComponents.Override = override1;
            this.tvComponents.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToLastItem;
            this.tvComponents.Size = new System.Drawing.Size(599, 113);
            this.tvComponents.TabIndex = 38;
            this.tvComponents.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.documentsControl1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(629, 434);
            // 
            // documentsControl1
            // 
            this.documentsControl1.AllowEditing = true;
            this.documentsControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.documentsControl1.BackColor = System.Drawing.Color.Transparent;
            this.documentsControl1.Location = new System.Drawing.Point(0, 0);
            this.documentsControl1.Name = "documentsControl1";
            this.documentsControl1.Size = new System.Drawing.Size(619, 432);
            this.documentsControl1.TabIndex = 0;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.notesControl1);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(629, 434);
            // 
            // notesControl1
            // 
            this.notesControl1.AllowEditing = true;
            this.notesControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.notesControl1.BackColor = System.Drawing.Color.Transparent;
            this.notesControl1.DefaultCategory = "";
            this.notesControl1.Location = new System.Drawing.Point(0, 0);
            this.notesControl1.Name = "notesControl1";
            this.notesControl1.Size = new System.Drawing.Size(619, 432);
            this.notesControl1.TabIndex = 1;
            // 
            // dteServiceDate
            // 
            this.dteServiceDate.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteServiceDate.Location = new System.Drawing.Point(441, 20);
            this.dteServiceDate.Name = "dteServiceDate";
            this.dteServiceDate.Size = new System.Drawing.Size(94, 21);
            this.dteServiceDate.TabIndex = 36;
            this.dteServiceDate.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(379, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 35;
            this.label6.Text = "On Date  :";
            // 
            // tbCheckName
            // 
            this.tbCheckName.BackColor = System.Drawing.SystemColors.Window;
            this.tbCheckName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbCheckName.Location = new System.Drawing.Point(163, 21);
            this.tbCheckName.Name = "tbCheckName";
            this.tbCheckName.ReadOnly = true;
            this.tbCheckName.Size = new System.Drawing.Size(183, 20);
            this.tbCheckName.TabIndex = 26;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(19, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Check to be Reset :";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(643, 388);
            // 
            // utpcChecks
            // 
            this.utpcChecks.Location = new System.Drawing.Point(-10000, -10000);
            this.utpcChecks.Name = "utpcChecks";
            this.utpcChecks.Size = new System.Drawing.Size(643, 388);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance5;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(567, 527);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 26;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.reset_16;
            this.bnOk.Appearance = appearance4;
            this.bnOk.Location = new System.Drawing.Point(466, 527);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 25;
            this.bnOk.Text = "&Reset";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(629, 434);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraTabControl1.Appearance = appearance2;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Location = new System.Drawing.Point(12, 61);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(633, 460);
            this.ultraTabControl1.TabIndex = 18;
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.checks_16;
            ultraTab1.Appearance = appearance6;
            ultraTab1.Key = "check";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Check";
            appearance7.Image = global::CALDARIO.LifeCheck.Properties.Resources.Document_16;
            ultraTab2.Appearance = appearance7;
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Documents";
            appearance8.Image = global::CALDARIO.LifeCheck.Properties.Resources.note_16;
            ultraTab3.Appearance = appearance8;
            ultraTab3.TabPage = this.ultraTabPageControl5;
            ultraTab3.Text = "Notes";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // FormResetCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 567);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.tbCheckName);
            this.Controls.Add(this.dteServiceDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Name = "FormResetCheck";
            this.Text = "Reset Check ";
            this.Load += new System.EventHandler(this.FormResetCheck_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvSubComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbResetScope)).EndInit();
            this.ugbResetScope.ResumeLayout(false);
            this.ugbResetScope.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbResetPartial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbResetAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbResetNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dteServiceDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
