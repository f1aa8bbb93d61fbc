/*
 * Shows the sub-components of one assembly component as a tree and compares them with a chosen
 * source: a chassis build template, an assembly build template, or another existing component of
 * the same part. Load fills the header boxes and template lists and checks one radio button, and
 * every later radio or combo change ends in DisplayAssembly, which clears the tree, writes the
 * root row and hands off to one of three builders. The builders recurse through template entries
 * or template components, match them to fitted components by part number or part class, mark empty
 * slots red and add extra fitted parts with a red cross. The context menu reads each node's Tag
 * (the fitted component) and its Part Number cell Tag (the template side) to choose which actions
 * apply. Each action that changes data then redraws only the children of the selected node's
 * parent.
 */
namespace CALDARIO.LifeCheck
{
	using Infragistics.Shared;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.UltraWinEditors;
	using Infragistics.Win.UltraWinTree;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using CALDARIO.Common;
	using Properties;

	/// <summary>
	/// Summary description for FormAssemblyBuilder.
	/// </summary>
	public class FormAssemblyBuilder : ShadedForm
	{
		/// <summary>
		/// The component being built. It becomes the root node's Tag, fills the header boxes, and
		/// its part number names the export files.
		/// </summary>
		private readonly Component _assemblyToBuild;
		/// <summary>
		/// Set by whichever template builder last ran. DisplaySubAssemblyByTemplate reads its Id to
		/// load child entries, so the menu actions' partial redraws depend on a full template
		/// redraw having run first.
		/// </summary>
		private BuildTemplate _selectedChassisTemplate;
		private string _limit1Name;
		private string _limit2Name;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip cmsOptions;
		private System.Windows.Forms.ToolStripMenuItem tsmiSwapComponent;
		private System.Windows.Forms.ToolStripMenuItem tsmiSelectComponent;
		private System.Windows.Forms.ToolStripMenuItem tsmiComponentNode;
		private System.Windows.Forms.ToolStripMenuItem tsmiNewComponent;
		private System.Windows.Forms.ToolStripMenuItem tsmiRemoveFromChassis;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem tsmiExpandAll;
		private System.Windows.Forms.ToolStripMenuItem tsmiContractAll;
		private System.Windows.Forms.ToolStripMenuItem exportDataToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsmiExportXLS;
		private System.Windows.Forms.ToolStripMenuItem tsmiExportPDF;
		private System.Windows.Forms.ToolStripMenuItem tsmiExportXPS;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem tsmiProperties;
		/// <summary>
		/// Each node carries two tags. The node Tag is the fitted Component, or null when the slot
		/// is empty. The Part Number cell Tag is the template side: a BuildTemplatePart in template
		/// modes, a Component in existing-assembly mode, and null for an extra part.
		/// </summary>
		private BasicComponentTree tvComponents;
		private UltraButton bnOK;
		private Panel panelUseChassisTemplate;
		private UltraLabel ultraLabel1;
		private UltraComboEditor comboChassisTemplate;
		private Label label7;
		private Panel panelExistingAssembly;
		private ComboBox comboTemplateLifeCode;
		private Label label5;
		private RadioButton rdUseExistingAssembly;
		private RadioButton rdUseChassisTemplate;
		private TextBox tbDescription;
		private TextBox tbPartNumber;
		private Label label1;
		private Label label4;
		private TextBox tbLifeCode;
		private Label lbLifeCode;
		private ToolStripMenuItem tsmiQuickSwapComponent;
		private RadioButton rdUseAssemblyTemplate;
		/// <summary>
		/// Both lists start empty, so they are never null before Load replaces them.
		/// </summary>
		private BuildTemplates _chassisTemplates = new BuildTemplates();
		private BuildTemplates _assemblyTemplates = new BuildTemplates();

		/// <summary>
		/// Only stores the component. Nothing is read from it until Load, which runs when the form
		/// is first shown.
		/// </summary>
		public FormAssemblyBuilder(Component assemblyToBuild)
		{
			InitializeComponent();
			_assemblyToBuild = assemblyToBuild;
		}

		private void FormAssemblyBuilder_Load(object sender, EventArgs e)
		{
			tbPartNumber.Text = _assemblyToBuild.PartNumber;
			tbDescription.Text = _assemblyToBuild.Description;
			tbLifeCode.Text = _assemblyToBuild.LifeCode;

			_chassisTemplates = BuildTemplates.GetAll(BuildTemplate.TemplateType.ChassisBuild, false);
			_assemblyTemplates = BuildTemplates.GetAll(BuildTemplate.TemplateType.AssemblyBuild, false);

			// The assembly itself is taken out of the candidate list, so it can't be chosen as its
			// own template.
			ComponentList	childComponents = _assemblyToBuild.Part.Components;
			Component		existingmatch	= childComponents.FindByLifeCode(_assemblyToBuild.LifeCode);
			if (existingmatch != null)
				childComponents.Remove(existingmatch);

			// The remaining entries of this part's component list become the existing-assembly
			// choices, shown by LifeCode with ID as the value.
			comboTemplateLifeCode.DataSource = childComponents;
			
			// The radio label takes the configured container name, so it may differ from the
			// designer text "Chassis Template".
			rdUseChassisTemplate.Text = GlobalSettings.Instance.PrimaryContainerName + " Template";
			// A source with no templates is disabled. The default choice below depends on these
			// Enabled flags.
			rdUseChassisTemplate.Enabled = _chassisTemplates.Count > 0;
			rdUseAssemblyTemplate.Enabled = _assemblyTemplates.Count > 0;

			// The first source that has templates is chosen, in order chassis, assembly, existing.
			// Setting Checked raises CheckChanged, and that draws the first tree.
			if (rdUseChassisTemplate.Enabled)
				rdUseChassisTemplate.Checked = true;
			else if (rdUseAssemblyTemplate.Enabled)
				rdUseAssemblyTemplate.Checked = true; 
			else 
				rdUseExistingAssembly.Checked = true;

			LifeCheckSettings lifeChkSettings = GlobalSettings.Instance.LifeCheckSettings;
			// Falls back to the default name when no label is configured.
			_limit1Name	= lifeChkSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);		//The name of the first limit to show
			// Kept for the Life Left column; DisplayAssembly reads the setting again rather than
			// using these fields.
			_limit2Name	= lifeChkSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);		//The name of the second limit to show
		}

		/// <summary>
		/// Shared CheckedChanged handler for all three radio buttons. It is raised for the button
		/// that turns off as well as the one that turns on, so it can run twice per switch. It
		/// reads the current Checked states each time, so the last run leaves the display
		/// consistent.
		/// </summary>
		private void rdAssemblyComponents_CheckChanged(object sender, EventArgs e)
		{
			if (rdUseAssemblyTemplate.Checked)
			{
				// Both template kinds share one combo. The data source is swapped and rebound
				// before a value is set.
				comboChassisTemplate.DataSource	= _assemblyTemplates;
				comboChassisTemplate.DataBind();
				// Selects this part's own build template, if it is in the list.
				comboChassisTemplate.Value		= _assemblyToBuild.Part.BuildTemplateId;
			}
			else if (rdUseChassisTemplate.Checked)
			{
				comboChassisTemplate.DataSource	= _chassisTemplates;
				comboChassisTemplate.DataBind();
				// Throws if the chassis list is empty; the radio button is disabled in that case,
				// so Load does not check it.
				comboChassisTemplate.SelectedIndex = 0;
			}
            // The life-code panel shows only in existing-assembly mode, and the template panel
            // shows in both template modes.
            panelExistingAssembly.Visible = rdUseExistingAssembly.Checked;
            panelUseChassisTemplate.Visible = !panelExistingAssembly.Visible;
			DisplayAssembly();
		}

		/// <summary>
		/// A different template rebuilds the whole tree.
		/// </summary>
		private void comboChassisTemplate_SelectionChanged(object sender, EventArgs e)
		{
			DisplayAssembly();
		}

		/// <summary>
		/// A different template component rebuilds the whole tree in existing-assembly mode.
		/// </summary>
		private void comboTemplateLifeCode_SelectedIndexChanged(object sender, EventArgs e)
		{
			DisplayAssembly();
		}

		/// <summary>
		/// Rebuilds the whole tree for the current source choice. Returns early, leaving the old
		/// tree, when a chassis template is chosen but the template list is empty, or an existing
		/// assembly is chosen with no life code selected. Any exception while building is
		/// swallowed, so a partial tree may stay on screen, but EndUpdate always runs.
		/// </summary>
		private void DisplayAssembly()
		{
			// && binds tighter than ||, so this reads as (chassis mode with no templates) or
			// (existing mode with nothing selected).
			if(rdUseChassisTemplate.Checked && (comboChassisTemplate.Items.Count == 0) || rdUseExistingAssembly.Checked && (comboTemplateLifeCode.SelectedIndex == -1))
				return;

			// The root's life cell key is built from this name and has to match a column key in
			// the tree, such as the designer's "Life Left (Race)". Child rows use Limit1LeftString
			// instead.
			string				limit1Name	= GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);	

			try
			{
				// BeginUpdate holds repainting while the tree is cleared and refilled. The finally
				// block below pairs it with EndUpdate.
				tvComponents.BeginUpdate();

				tvComponents.Nodes.Clear();

				// The root row is always Nodes[0]. Each builder below fetches it by that index and
				// fills in its tags.
				UltraTreeNode	aNode	= tvComponents.Nodes.Add();

				aNode.Cells[Constants.PartNumberColumn].Value	= _assemblyToBuild.PartNumber;
				aNode.Cells[Constants.DescriptionColumn].Value	= _assemblyToBuild.Part.Description;
				aNode.Cells[Constants.LifecodeColumn].Value		= _assemblyToBuild.DisplayLifeCode;
				// The cast to int truncates, so a new-life limit below 1 counts as not lifed and
				// leaves the cell empty.
				if((int)_assemblyToBuild.LifeLimit1New != 0)
					aNode.Cells["Life Left (" + limit1Name + ")"].Value = _assemblyToBuild.LifeLeft;
				else
					aNode.Cells["Life Left (" + limit1Name + ")"].Value = null;

				// Exactly one radio button is expected to be checked. If neither template button
				// is checked, existing-assembly mode is used.
				if (rdUseChassisTemplate.Checked)
					DisplayAssemblyByTemplate();
				else if (rdUseAssemblyTemplate.Checked)
					DisplayAssemblyByAssemblyTemplate();
				else 
				{
					DisplayAssemblyByComponent();
				}

				// Only the root is expanded here.
				aNode.Expanded = true;
			}
			catch (Exception)
			{}
			finally
			{
				tvComponents.EndUpdate();
			}
		}

		/// <summary>
		/// The root's node Tag is the assembly being built, and its Part Number cell Tag is the
		/// chosen template component. DisplaySubAssembly reads both to compare the two child lists.
		/// </summary>
		private void DisplayAssemblyByComponent()
		{
			UltraTreeNode	node		= tvComponents.Nodes[0];

			Component selectedComponent = comboTemplateLifeCode.SelectedItem as Component;
			node.Tag					= _assemblyToBuild;
			node.Cells[Constants.PartNumberColumn].Tag = selectedComponent;
			tvComponents.SetIcon(node, _assemblyToBuild);

			DisplaySubAssembly(node);
		}

		/// <summary>
		/// Rebuilds the children of parentNode in existing-assembly mode and recurses into
		/// assemblies. It is also called on its own by the menu actions to redraw a single level
		/// after a change.
		/// </summary>
		private void DisplaySubAssembly(UltraTreeNode	parentNode)
		{
			parentNode.Nodes.Clear();

			// The template side comes from the Component kept in the parent's Part Number cell
			// Tag, not from the node Tag. The node Tag holds the matching component actually
			// fitted, and is null where nothing is fitted.
			ComponentList	childComponentsInTemplate	= (((UltraTreeNode)parentNode).Cells[Constants.PartNumberColumn].Tag as Component).ChildComponents;
			// ChildComponents is read again on each call, and matched items are removed from this
			// list as the loop goes. Whatever is left after the loop is shown as an extra part
			// with a red cross.
			ComponentList	childComponentsOnAssembly	= (parentNode.Tag as Component) == null ? new ComponentList() : (parentNode.Tag as Component).ChildComponents;

			// One row per child of the template component, in that list's order.
			foreach (Component component in childComponentsInTemplate)	
			{
				UltraTreeNode	node	= parentNode.Nodes.Add();

				node.Cells[Constants.PartNumberColumn].Value	= component.PartNumber;
				node.Cells[Constants.DescriptionColumn].Value	= component.Part.Description;
				// The cell Tag keeps the template component, so the recursive call and the context
				// menu can read the template side for this row.
				node.Cells[Constants.PartNumberColumn].Tag		= component;
				
				//find a matching component
				Component existingComponent	= childComponentsOnAssembly.FindByPartNumber(component.PartNumber);
				// A template part with nothing fitted is marked red. "<Select>" is shown only when
				// the parent node holds a real component, so a child can be added there; otherwise
				// "-" is shown.
				if (existingComponent == null)
				{
					node.Cells[Constants.LifecodeColumn].Value = (parentNode.Tag != null)? "<Select>" : "-";
					node.Cells[Constants.LifecodeColumn].Appearance.BackColor = Color.Red;
					node.Cells[GlobalSettings.Instance.Limit1LeftString].Value = null;
					node.Tag = null;
				}
				else
				{
					// Example: a fitted component with LifeLimit1New 2000 shows its LifeLeft,
					// while one with 0 leaves the cell empty. Unlike the root row, there is no int
					// cast here, so any nonzero limit shows life left.
					node.Cells[Constants.LifecodeColumn].Value		= existingComponent.DisplayLifeCode;
					if(existingComponent.LifeLimit1New != 0)
						node.Cells[GlobalSettings.Instance.Limit1LeftString].Value	= existingComponent.LifeLeft;
					else
						node.Cells[GlobalSettings.Instance.Limit1LeftString].Value = null;
					// The tag is set before colouring. Colour coding uses the fitted component,
					// not the template one.
					node.Tag										= existingComponent;
					tvComponents.SetLifeColourCoding(node, existingComponent);
					tvComponents.ColorCodeComponentStatus(node, existingComponent);
			 

					// Removing the match stops a second template entry with the same part number
					// from claiming the same component, and keeps it out of the unmatched list
					// below.
					childComponentsOnAssembly.Remove(existingComponent);
				}
 
				// The icon comes from the template component, whether or not anything is fitted.
				tvComponents.SetIcon(node, component);
				// Recursion reads this node's two tags, which are set above, so it has to come
				// after them. An empty slot passes a null node Tag, and its children then show
				// "-".
				if (component.Part.IsAssembly)
					DisplaySubAssembly(node);
			}

			// Fitted children that no template row claimed. They get no recursion and no life or
			// colour cells.
			foreach (Component unmatchedComponent in childComponentsOnAssembly)	
			{
				UltraTreeNode	node	= parentNode.Nodes.Add();
				
				// The extra component stays in the node Tag, so the menu can still remove it.
				node.Tag											= unmatchedComponent;

				node.Cells[Constants.PartNumberColumn].Value		= unmatchedComponent.PartNumber;
				node.Cells[Constants.DescriptionColumn].Value		= unmatchedComponent.Part.Description;
				// A null cell Tag marks an extra part with no template entry. cmsOptions_Opening
				// relies on this to offer only Remove for such a node.
				node.Cells[Constants.PartNumberColumn].Tag			= null;
				node.Cells[Constants.PartNumberColumn].Appearance.Image		= Resources.red_cross;

			}
		}

		/// <summary>
		/// Finds the first entry in the chassis template whose part is this assembly's part, and
		/// builds the tree from that entry's children. If no entry matches, the root cell Tag is
		/// null and the root keeps no children.
		/// </summary>
		private void DisplayAssemblyByTemplate()
		{
			UltraTreeNode	node		= tvComponents.Nodes[0];
			// SelectedItem is the combo's list item, and ListObject is the bound BuildTemplate
			// behind it.
			_selectedChassisTemplate	= comboChassisTemplate.SelectedItem.ListObject as BuildTemplate;

			node.Tag					= _assemblyToBuild;

			tvComponents.SetIcon(node, _assemblyToBuild);

			BuildTemplateParts buildTemplateParts	= new BuildTemplateParts();
			// Parent id -1 loads the entries at all levels here, so the match can sit anywhere in
			// the template.
			buildTemplateParts.Populate(_selectedChassisTemplate.Id, -1);

			BuildTemplatePart	firstMatch	= null;
			foreach(BuildTemplatePart buildTemplatePart in buildTemplateParts)
			{
				// PartId 0 marks a part-class entry. Such entries are skipped, so only an
				// exact-part entry can match this assembly's part.
				if ((buildTemplatePart.PartId != 0) && (buildTemplatePart.Part.ID == _assemblyToBuild.PartId))
				{
					firstMatch = buildTemplatePart;
					break;
				}
			}
			// Stored on the root so that redraws of the root's children pass this entry back to
			// DisplaySubAssemblyByTemplate and load the same child level.
			node.Cells[Constants.PartNumberColumn].Tag	= firstMatch;
			if (firstMatch == null)
				return;

			// The matched entry's children are shown, not the template's top level.
			DisplaySubAssemblyByTemplate(node, firstMatch);
		}

		/// <summary>
		/// An assembly template is shown from its top level (null template part → parent id 0),
		/// with no search for a matching entry. The parts loaded here are not read afterwards.
		/// </summary>
		private void DisplayAssemblyByAssemblyTemplate()
		{
			UltraTreeNode	node					= tvComponents.Nodes[0];
			_selectedChassisTemplate				= comboChassisTemplate.SelectedItem.ListObject as BuildTemplate;

			// In this mode the root's cell Tag is never set, so it stays null on the new root
			// node.
			node.Tag								= _assemblyToBuild;

			tvComponents.SetIcon(node, _assemblyToBuild);

			BuildTemplateParts buildTemplateParts	= new BuildTemplateParts();
			buildTemplateParts.Populate(_selectedChassisTemplate.Id, -1);

			// Null asks for the top-level entries. Because the root cell Tag is also null, later
			// redraws of the root's children reach the same level.
			DisplaySubAssemblyByTemplate(node, null);
		}

		/// <summary>
		/// Shows the children of one template part under parentNode and matches them to the
		/// components fitted on the parent node's component. A null templatePart asks for the
		/// template's top-level parts (parent id 0). The same pass marks missing and extra parts,
		/// as DisplaySubAssembly does.
		/// </summary>
		private void DisplaySubAssemblyByTemplate(UltraTreeNode parentNode,  BuildTemplatePart templatePart)
		{
			// The old children are removed first, so a redraw of one level never duplicates rows.
			parentNode.Nodes.Clear();

			BuildTemplateParts	childBuildTemplateParts	= new BuildTemplateParts();
			// Loads only the direct children of the given entry (parent id 0 for the top level)
			// within the template last chosen by a full redraw.
			childBuildTemplateParts.Populate(_selectedChassisTemplate.Id, templatePart==null? 0 : templatePart.Id);

			// The parent's fitted component, or null when the parent slot is empty.
			Component parent = parentNode.Tag as Component;
			// When the parent slot is empty, an empty list is used, so every child shows as
			// missing and nothing is listed as extra.
			ComponentList	childComponentsOnAssembly = parent==null?new ComponentList():parent.ChildComponents;

			// Each iteration writes both tags on a new row. The recursion at the end of the loop
			// reads them.
			foreach (BuildTemplatePart buildTemplatePart in childBuildTemplateParts)	
			{
				UltraTreeNode	node	= parentNode.Nodes.Add();
				string			description;
				Component		existingComponent;

				// A template entry names either a part class (PartClassId set) or one exact part.
				// A class entry matches the first fitted component of that class and shows the
				// fitted part number; when nothing is fitted it shows the class name with no
				// description.
				if (buildTemplatePart.PartClassId != 0)
				{
					// Matched components are removed below, so repeated class entries take
					// different components. Example: two entries for one class with three fitted
					// components of that class give two filled rows and one red-cross extra.
					existingComponent = childComponentsOnAssembly.FindByPartClass(buildTemplatePart.PartClassId);
					if (existingComponent == null)
					{
						// The class name stands in the part-number column for an empty class slot.
						description = buildTemplatePart.PartClass.FullName;
						node.Cells[Constants.DescriptionColumn].Value	= "";
					}
					else
					{
						description = existingComponent.PartNumber;
						node.Cells[Constants.DescriptionColumn].Value	= existingComponent.Part.Description;

					}
				}
				else
				{
					description = buildTemplatePart.Part.PartNumber;
					// An exact-part entry matches by the part's number. The description comes from
					// the template part even when something is fitted.
					existingComponent	= childComponentsOnAssembly.FindByPartNumber(buildTemplatePart.Part.PartNumber);
					node.Cells[Constants.DescriptionColumn].Value	= buildTemplatePart.Part.Description;
				}

				// Comment and OPTIONAL are added to the display text only. The entry itself stays
				// in the cell Tag, and later handlers read it from there.
				if (buildTemplatePart.Comment != "") description += "    (" + buildTemplatePart.Comment + ")";
				if (buildTemplatePart.Optional) description += "  (OPTIONAL) ";

				// The display text is written after any comment or OPTIONAL note has been
				// appended.
				node.Cells[Constants.PartNumberColumn].Value	= description;
				node.Cells[Constants.PartNumberColumn].Tag		= buildTemplatePart;

				//find a matching component
				if (existingComponent == null)
				{
					// As in DisplaySubAssembly, "<Select>" appears only under a parent with a
					// fitted component.
					node.Cells[Constants.LifecodeColumn].Value = (parentNode.Tag != null)? "<Select>" : "-";
					node.Cells[Constants.LifecodeColumn].Appearance.BackColor = Color.Red;
					node.Cells[GlobalSettings.Instance.Limit1LeftString].Value = null;
					node.Tag = null;
				}
				else
				{
					node.Cells[Constants.LifecodeColumn].Value		= existingComponent.DisplayLifeCode;
					// Same life rule as DisplaySubAssembly: any nonzero new-life limit shows the
					// life left.
					if(existingComponent.LifeLimit1New != 0)
						node.Cells[GlobalSettings.Instance.Limit1LeftString].Value	= existingComponent.LifeLeft;
					else
						node.Cells[GlobalSettings.Instance.Limit1LeftString].Value = null;
					node.Tag										= existingComponent;
					tvComponents.SetLifeColourCoding(node, existingComponent);
					tvComponents.ColorCodeComponentStatus(node, existingComponent);
			 

					// Removing the match keeps it from being claimed twice and from the extras
					// list below.
					childComponentsOnAssembly.Remove(existingComponent);
				}

				// Part-class entries have no Part, so the icon is taken from the fitted component,
				// or the class icon when none is fitted.
				if (buildTemplatePart.PartId != 0)
					tvComponents.SetIcon(node, buildTemplatePart.Part);
				else
					this.SetIcon(node, existingComponent);

				// Recurses only for exact-part entries whose part is an assembly; part-class
				// entries are never expanded.
				if (buildTemplatePart.Part != null? buildTemplatePart.Part.IsAssembly : false)
					DisplaySubAssemblyByTemplate(node, buildTemplatePart);
			}

			// Fitted children not claimed by any template entry of this level. They show a red
			// cross and get a null cell Tag, which the menu treats as remove-only.
			foreach (Component unmatchedComponent in childComponentsOnAssembly)	
			{
				UltraTreeNode	node	= parentNode.Nodes.Add();

				node.Tag											= unmatchedComponent;
				node.Cells[Constants.PartNumberColumn].Value		= unmatchedComponent.PartNumber;
				node.Cells[Constants.DescriptionColumn].Value		= unmatchedComponent.Part.Description;
				node.Cells[Constants.PartNumberColumn].Tag			= null;
				node.Cells[Constants.PartNumberColumn].Appearance.Image		= Resources.red_cross;
			}
		}

		/// <summary>
		/// Icon for a part-class slot. A null component gives the class icon; a locked component
		/// shows the lock whether it is an assembly or not.
		/// </summary>
		private void SetIcon(UltraTreeNode node, Component component)
		{
			if (component == null)
				node.Cells[Constants.PartNumberColumn].Appearance.Image = Resources.partclass_16;
			else
			{
				// The section check comes first, so a section never shows the assembly, component
				// or lock icon.
				if(component.Part.PartType == Part.PARTTYPE.Section)
					node.Cells[Constants.PartNumberColumn].Appearance.Image = Resources.section_32;
				else if (component.Part.IsAssembly)
					node.Cells[Constants.PartNumberColumn].Appearance.Image = component.IsLocked ? Resources.lock_48 : Resources.assembly_16;
				else
					node.Cells[Constants.PartNumberColumn].Appearance.Image = component.IsLocked ? Resources.lock_48 : Resources.component_16;
			}
		}

		/// <summary>
		/// All actions start off disabled and are turned on only for a single selected non-root
		/// node. A node whose cell Tag is neither a template part nor a component is an extra part,
		/// and can only be removed.
		/// </summary>
		private void cmsOptions_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// These are reset on every opening, so settings from the last node never carry over.
			tsmiRemoveFromChassis.Enabled	= tsmiNewComponent.Enabled	= tsmiSwapComponent.Enabled = tsmiQuickSwapComponent.Enabled = tsmiSelectComponent.Enabled = false;
		
			// With no selection or several selected nodes, every action stays disabled.
			if (tvComponents.SelectedNodes.Count == 1)
			{
				UltraTreeNode selectedNode = tvComponents.SelectedNodes[0];

				BuildTemplatePart	selectedTemplatePart;
				Component			selectedComponent;
				// The mode decides which type the cell Tag is read as. The `as` casts leave the
				// other variable null.
				if (rdUseChassisTemplate.Checked || rdUseAssemblyTemplate.Checked) 
				{
					selectedTemplatePart  = selectedNode.Cells[Constants.PartNumberColumn].Tag as BuildTemplatePart;
					selectedComponent	  = null;
				}
				else
				{
					selectedTemplatePart  = null;
					selectedComponent	  = selectedNode.Cells[Constants.PartNumberColumn].Tag as Component;
				}

				bool isPartClass = false;
				// The root row has no parent and so gets no actions.
				if (selectedNode.Parent != null)
				{
					if ((selectedTemplatePart == null) && (selectedComponent == null))
						tsmiRemoveFromChassis.Enabled = true;
					else if (selectedNode.Tag is Component)
					{
						Component	currentComponent = selectedNode.Tag as Component;
						// A fitted slot can be swapped or removed. New and Select stay off.
						tsmiQuickSwapComponent.Enabled = tsmiSwapComponent.Enabled = tsmiRemoveFromChassis.Enabled = true;

						ComponentList swappableWith = new ComponentList();
						if (rdUseChassisTemplate.Checked || rdUseAssemblyTemplate.Checked) 
						{
							// An exact-part entry offers that part's components as candidates. A
							// class entry offers every component of the class and sets
							// isPartClass.
							if (selectedTemplatePart.PartId != 0)
								swappableWith = selectedTemplatePart.Part.Components;
							else
							{
								swappableWith  = selectedTemplatePart.PartClass.Components();
								isPartClass = true;
							}
						}
						else	
							swappableWith  = selectedComponent.Part.Components;

						//add to "quick swap" dropdown
						tsmiQuickSwapComponent.DropDownItems.Clear();
						// The list is rebuilt on each opening, and the dropdown was cleared just
						// above.
						foreach(Component aComponent in swappableWith)
						{
							// Ids are compared, so the component already fitted here is not
							// offered as its own swap.
							if(aComponent.Id != currentComponent.Id)
							{
								// Example: a lifed component with LifeLeft 1234.5 shows "Life Left
								// " plus that value formatted to DistanceDecimalPlaces. An unlifed
								// one shows "Not Lifed".
								string life = (aComponent.Lifed)?("Life Left " + Utility.FormatDouble(aComponent.LifeLeft, Properties.Settings.Default.DistanceDecimalPlaces)):"Not Lifed";
								ToolStripMenuItem menuItem = new ToolStripMenuItem(aComponent.LifeCode + "  [" + life + "]" ) {Tag = aComponent};
								// Candidates already on a chassis are highlighted, because taking
								// one moves it off another chassis.
								if (aComponent.Location.IsChassis)
								{
									menuItem.BackColor = ColorTranslator.FromHtml("#FFFF80");
									menuItem.ForeColor = Color.Black;
									menuItem.Image = Resources.chassis_16;
								}

								tsmiQuickSwapComponent.DropDownItems.Add(menuItem);
								// The item's Tag carries the candidate, and the click handler
								// reads it back from the sender.
								menuItem.Click += new EventHandler(tsmiQuickSwapComponentFromDropDown_Click);
							}
						}
					}
					else
					{
						// An empty slot can be filled with a new component or an existing one.
						// Swap and Remove stay off.
						tsmiNewComponent.Enabled	= true;
						tsmiSelectComponent.Enabled = true;

						//add to "select" dropdown
						tsmiSelectComponent.DropDownItems.Clear();

						ComponentList swappableWith = new ComponentList();
						if (rdUseChassisTemplate.Checked || rdUseAssemblyTemplate.Checked) 
						{
							if (selectedTemplatePart.PartId != 0)
								swappableWith = selectedTemplatePart.Part.Components;
							else
							{
								swappableWith  = selectedTemplatePart.PartClass.Components();
								isPartClass = true;
							}
						}
						else
							swappableWith  = selectedComponent.Part.Components;

						// Nothing is fitted here, so no candidate is left out, unlike the quick
						// swap list.
						foreach(Component aComponent in swappableWith)
						{
							string life = (aComponent.Lifed)?("Life Left " + Utility.FormatDouble(aComponent.LifeLeft, Properties.Settings.Default.DistanceDecimalPlaces)):"Not Lifed";
							ToolStripMenuItem menuItem;
							// Class slots can hold different parts, so the part number is added to
							// the label to tell them apart.
							if (!isPartClass)
							{
								menuItem = new ToolStripMenuItem(aComponent.LifeCode + "  [" + life + "]") {Tag = aComponent};
							}
							else
							{
								menuItem = new ToolStripMenuItem(aComponent.PartNumber + " " + aComponent.LifeCode + "  [" + life + "]" ) {Tag = aComponent};
							}
							if (aComponent.Location.IsChassis)
							{
								menuItem.BackColor = ColorTranslator.FromHtml("#FFFF80");
								menuItem.ForeColor = Color.Black;
								menuItem.Image = Resources.chassis_16;
							}

							tsmiSelectComponent.DropDownItems.Add(menuItem);
							menuItem.Click += new EventHandler(tsmiSelectComponentFromDropDown_Click);
						}
					}
				}
			}
		}

		/// <summary>
		/// Swaps the selected fitted component with the one in the menu item's Tag, after optional
		/// confirmation when the new one is already on a chassis. Then only the parent's children
		/// are redrawn, not the whole tree.
		/// </summary>
		private void tsmiQuickSwapComponentFromDropDown_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem	selectedItem	= (ToolStripMenuItem)sender;
			if (selectedItem.Tag == null)
				return;

			// Acts on the node that was selected when the menu opened.
			UltraTreeNode	node		= tvComponents.SelectedNodes[0];

			Component		swapInComponent		= selectedItem.Tag as Component;
			Component		swapFromComponent	= node.Tag as Component;

			// The container name for the prompt comes from LifeCheckSettings with its default, not
			// from GlobalSettings.Instance.PrimaryContainerName used in Load.
			string			primaryContainerName	= GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PrimaryContainerName, LifeCheckSettings.DEF_PRIMARYCONTAINERNAME);
			Location		swapFromLocation	= swapFromComponent.Location;
			// The prompt appears only when the user setting asks for it and the incoming component
			// is on a chassis. The default button is No.
			if ((Settings.Default.UserWarnSwapOffChassis) && (swapInComponent.Location.IsChassis))
			{
				if (MessageBox.Show("The Component being Swapped-in is already on another " + primaryContainerName + ".  Are you sure you want to do this?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
					return;
			}

			// The swap is done before any redraw. The tree below is rebuilt from the data as it
			// stands after the swap.
			Component.SwapComponents(swapFromComponent, swapInComponent, Settings.Default.SwapToTeam, null, null);

			if (rdUseChassisTemplate.Checked || rdUseAssemblyTemplate.Checked) 
			{
				// The parent cell Tag is the template entry whose children are redrawn; on the
				// root it may be null, which redrawing treats as top level.
				BuildTemplatePart templatePart = (BuildTemplatePart)node.Parent.Cells[Constants.PartNumberColumn].Tag;
				DisplaySubAssemblyByTemplate(node.Parent, templatePart);
			}
			else
			{
				// In existing-assembly mode the parent's own tags are enough to redraw its
				// children.
				DisplaySubAssembly(node.Parent);
			}
		}

		//add the selected component to the chassis...
		private void tsmiSelectComponentFromDropDown_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem	selectedItem	= (ToolStripMenuItem)sender;
			if (selectedItem.Tag == null)
				return;

			UltraTreeNode		node		= tvComponents.SelectedNodes[0];

			UltraTreeNode		parentNode	= node.Parent;
			Component			parent		= parentNode.Tag as Component;

			Component component = selectedItem.Tag as Component;
			// Fits the chosen component under the slot's parent component. The slot is shown as
			// empty, so its own node Tag is null.
			component.Move(null, parent, false);

			// Only the slot's level is redrawn. The newly fitted component is then matched and
			// coloured by the template pass.
			if (rdUseChassisTemplate.Checked || rdUseAssemblyTemplate.Checked) 
			{
				BuildTemplatePart templatePart = (BuildTemplatePart)parentNode.Cells[Constants.PartNumberColumn].Tag;
				DisplaySubAssemblyByTemplate(parentNode, templatePart);
			}
			else
			{
				DisplaySubAssembly(parentNode);
			}
		}
		
		/// <summary>
		/// Opens the full swap dialog for the selected node.
		/// </summary>
		private void tsmiSwapComponent_Click(object sender, EventArgs e)
		{
			SwapComponent();
		}

		private void tsmiQuickSwapComponent_Click(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Clicking the parent item, rather than a dropdown entry, opens the selection dialog.
		/// </summary>
		private void tsmiSelectComponent_Click(object sender, EventArgs e)
		{
			SelectComponent();
		}

		/// <summary>
		/// Menu entry for removing the selected fitted component.
		/// </summary>
		private void tsmiRemoveFromAssembly_Click(object sender, EventArgs e)
		{
			RemoveFromAssembly();
		}

		private void tsmiExpandAll_Click(object sender, EventArgs e)
		{
			tvComponents.ExpandAll();
		}

		private void tsmiContractAll_Click(object sender, EventArgs e)
		{
			tvComponents.ContractAll();
		}

		private void tsmiNewComponent_Click(object sender, EventArgs e)
		{
			UltraTreeNode selectedNode	= tvComponents.SelectedNodes[0];
			Part part;
			// The slot's part comes from the template entry or from the template component,
			// depending on mode.
			if (rdUseChassisTemplate.Checked || rdUseAssemblyTemplate.Checked) 
				part = ((BuildTemplatePart)selectedNode.Cells[Constants.PartNumberColumn].Tag).Part;
			else
				part = ((Component)selectedNode.Cells[Constants.PartNumberColumn].Tag).Part;

			// A part-class entry has no Part, so New Component does nothing for a class slot.
			if (part == null)
				return;

			// The new component is offered at the assembly's location with the next life code for
			// this part.
			FormAddComponent frmAddComponent	= new FormAddComponent(null, part, null, _assemblyToBuild.Location, LifeCode.GetNextLifeCode(part, false)); 
			if (frmAddComponent.ShowDialog() == DialogResult.OK)
			{
				// Only the first added component is fitted, and it is linked by setting ParentId
				// directly rather than through Move.
				Component newComponent		= frmAddComponent.AddedComponents()[0];
				UltraTreeNode	parentNode	= selectedNode.Parent;
				// Under an empty parent slot no ParentId is set, but the component is still saved.
				if (parentNode.Tag is Component)
					newComponent.ParentId	= (parentNode.Tag as Component).Id;
				// Update persists the component before the redraw, so the redraw finds it among
				// the parent's children.
				newComponent.Update();

				if (rdUseChassisTemplate.Checked || rdUseAssemblyTemplate.Checked) 
				{
					BuildTemplatePart templatePart = (BuildTemplatePart)parentNode.Cells[Constants.PartNumberColumn].Tag;
					DisplaySubAssemblyByTemplate(parentNode, templatePart);
				}
				else
				{
					DisplaySubAssembly(parentNode);
				}
			}
		}

		private void tsmiExportXLS_Click(object sender, EventArgs e)
		{
			string subTitle =  string.Format("LifeCheck Assembly Builder - Assembly : {0}", _assemblyToBuild.PartNumber);
			// The "hhmmss" format is 12-hour with no AM/PM, so two exports of the same assembly
			// twelve hours apart get the same name.
			string fileName = string.Format("LifeCheck_assembly_{0}_{1}.xlsx", _assemblyToBuild.PartNumber, DateTime.Now.ToString("hhmmss"));
			tvComponents.ExportToXLS(subTitle, fileName);
		}

		private void tsmiExportPDF_Click(object sender, EventArgs e)
		{
			// PDF export uses the same title and time-stamped naming as the Excel export.
			string subTitle =  string.Format("LifeCheck Assembly Builder - Assembly : {0}", _assemblyToBuild.PartNumber);
			string fileName = string.Format("LifeCheck_assembly_{0}_{1}.pdf", _assemblyToBuild.PartNumber, DateTime.Now.ToString("hhmmss"));
			tvComponents.ExportToPDF(subTitle, fileName);
		}

		private void tsmiExportXPS_Click(object sender, EventArgs e)
		{
			// XPS export uses the same title and time-stamped naming as the Excel export.
			string subTitle =  string.Format("LifeCheck Assembly Builder - Assembly : {0}", _assemblyToBuild.PartNumber);
			string fileName = string.Format("LifeCheck_assembly_{0}_{1}.xps", _assemblyToBuild.PartNumber, DateTime.Now.ToString("hhmmss"));
			tvComponents.ExportToXPS(subTitle, fileName);
		}

		private void tsmiProperties_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Opens the component picker limited to the slot's part or class, fits the choice under
		/// the parent component and redraws that level.
		/// </summary>
		private void SelectComponent()
		{
			Part part			= null;
			PartClass partClass = null;

			UltraTreeNode	node		= tvComponents.SelectedNodes[0];
			if (rdUseChassisTemplate.Checked || rdUseAssemblyTemplate.Checked) 
			{
				// Template mode passes both Part and PartClass. For a given entry, one of them is
				// expected to be set.
				BuildTemplatePart buildTemplatePart		= (BuildTemplatePart)node.Cells[Constants.PartNumberColumn].Tag;
				part		= buildTemplatePart.Part;
				partClass	= buildTemplatePart.PartClass;
			}
			else
			{
				// In existing-assembly mode only a part is passed, taken from the template
				// component.
				part = ((Component)node.Cells[Constants.PartNumberColumn].Tag).Part; 
			}

			FormSelectComponent		formSelectComponent	= new FormSelectComponent(null, part, partClass); 
			if (formSelectComponent.ShowDialog() == DialogResult.OK)
			{
				// The chosen component is read only after the dialog returns OK.
				Component newComponent		= formSelectComponent.SelectedComponent();

				UltraTreeNode	parentNode	= node.Parent;
				// When the parent slot holds no component, the chosen component is not moved, but
				// the tree is still redrawn.
				if (parentNode.Tag is Component) 
				{
					Component parent			= parentNode.Tag as Component;
					newComponent.Move(null, parent, false);
				}

				if (rdUseChassisTemplate.Checked || rdUseAssemblyTemplate.Checked) 
				{
					BuildTemplatePart templatePart = (BuildTemplatePart)parentNode.Cells[Constants.PartNumberColumn].Tag;
					DisplaySubAssemblyByTemplate(parentNode, templatePart);
				}
				else
				{
					DisplaySubAssembly(parentNode);
				}
			}
		}

		/// <summary>
		/// The swap is done by the dialog itself. This method only opens it and then redraws the
		/// level.
		/// </summary>
		private void SwapComponent()
		{
			UltraTreeNode			selectedNode			= tvComponents.SelectedNodes[0];
			// The menu enables Swap only when this Tag is a Component.
			Component				component				= selectedNode.Tag as Component;
			FormSwapComponent		formSwapComponent		= new FormSwapComponent(null, component, null);

			if (formSwapComponent.ShowDialog() == DialogResult.OK)
			{
				// DoSwap runs only after the dialog returns OK. The redraw follows so the new
				// fitted component appears.
				formSwapComponent.DoSwap();

				UltraTreeNode	parentNode	= selectedNode.Parent;
				if (rdUseChassisTemplate.Checked || rdUseAssemblyTemplate.Checked) 
				{
					BuildTemplatePart templatePart = (BuildTemplatePart)parentNode.Cells[Constants.PartNumberColumn].Tag;
					DisplaySubAssemblyByTemplate(parentNode, templatePart);
				}
				else
				{
					DisplaySubAssembly(parentNode);
				}
			}
		}

		/// <summary>
		/// Moves the selected component to the first location of the logged-in department, then
		/// redraws its siblings so the slot shows as missing. Nodes with no component do nothing.
		/// </summary>
		protected void RemoveFromAssembly()
		{
			UltraTreeNode		selectedNode		= tvComponents.SelectedNodes[0];
			if (selectedNode.Tag is Component) 
			{
				((Component)selectedNode.Tag).Move(GlobalSettings.Instance.LoggedInDepartment.Locations()[0], null, false);
				selectedNode.Tag					= null;

				UltraTreeNode	parentNode	= selectedNode.Parent;
				// The parent's template entry, or the parent component in existing mode, decides
				// which level is redrawn.
				if (rdUseChassisTemplate.Checked || rdUseAssemblyTemplate.Checked) 
				{
					BuildTemplatePart templatePart = (BuildTemplatePart)parentNode.Cells[Constants.PartNumberColumn].Tag;
					DisplaySubAssemblyByTemplate(parentNode, templatePart);
				}
				else
				{
					DisplaySubAssembly(parentNode);
				}
			}
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer's container owns the context menu, so disposing it releases the menu as
			// well.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. The three radio buttons share one CheckedChanged handler, the tree gets
		/// the context menu and four columns keyed "Part Number", "Description", "Life Code" and
		/// "Life Left (Race)", and the Close button returns DialogResult.OK.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn11 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn12 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn13 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn14 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.Override _tmpOverride1 = new Infragistics.Win.UltraWinTree.Override();
            this.cmsOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiQuickSwapComponent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSwapComponent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelectComponent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiComponentNode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewComponent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemoveFromChassis = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiContractAll = new System.Windows.Forms.ToolStripMenuItem();
            this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportXLS = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExportXPS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.panelUseChassisTemplate = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.comboChassisTemplate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.panelExistingAssembly = new System.Windows.Forms.Panel();
            this.comboTemplateLifeCode = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rdUseExistingAssembly = new System.Windows.Forms.RadioButton();
            this.rdUseChassisTemplate = new System.Windows.Forms.RadioButton();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbLifeCode = new System.Windows.Forms.TextBox();
            this.lbLifeCode = new System.Windows.Forms.Label();
            this.rdUseAssemblyTemplate = new System.Windows.Forms.RadioButton();
            this.tvComponents = new BasicComponentTree();
            this.cmsOptions.SuspendLayout();
            this.panelUseChassisTemplate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassisTemplate)).BeginInit();
            this.panelExistingAssembly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).BeginInit();
            this.SuspendLayout();
            // 
            // cmsOptions
            // 
            this.cmsOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiQuickSwapComponent,
            this.tsmiSwapComponent,
            this.tsmiSelectComponent,
            this.tsmiNewComponent,
            this.tsmiRemoveFromChassis,
            this.toolStripSeparator3,
            this.tsmiExpandAll,
            this.tsmiContractAll,
            this.exportDataToolStripMenuItem,
            this.toolStripSeparator2,
            this.tsmiProperties});
            this.cmsOptions.Name = "cmsOptions";
            this.cmsOptions.Size = new System.Drawing.Size(204, 214);
            this.cmsOptions.Text = "&Export...";
            this.cmsOptions.Opening += new System.ComponentModel.CancelEventHandler(this.cmsOptions_Opening);
            // 
            // tsmiQuickSwapComponent
            // 
            this.tsmiQuickSwapComponent.Name = "tsmiQuickSwapComponent";
            this.tsmiQuickSwapComponent.Size = new System.Drawing.Size(203, 22);
            this.tsmiQuickSwapComponent.Text = "Quick Swap Component";
            this.tsmiQuickSwapComponent.Click += new System.EventHandler(this.tsmiQuickSwapComponent_Click);
            // 
            // tsmiSwapComponent
            // 
            this.tsmiSwapComponent.Name = "tsmiSwapComponent";
            this.tsmiSwapComponent.Size = new System.Drawing.Size(203, 22);
            this.tsmiSwapComponent.Text = "&Swap Component";
            this.tsmiSwapComponent.Click += new System.EventHandler(this.tsmiSwapComponent_Click);
            // 
            // tsmiSelectComponent
            // 
            this.tsmiSelectComponent.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiComponentNode});
            this.tsmiSelectComponent.Name = "tsmiSelectComponent";
            this.tsmiSelectComponent.Size = new System.Drawing.Size(203, 22);
            this.tsmiSelectComponent.Text = "&Select Component";
            this.tsmiSelectComponent.Click += new System.EventHandler(this.tsmiSelectComponent_Click);
            // 
            // tsmiComponentNode
            // 
            this.tsmiComponentNode.Name = "tsmiComponentNode";
            this.tsmiComponentNode.Size = new System.Drawing.Size(103, 22);
            this.tsmiComponentNode.Tag = "0";
            this.tsmiComponentNode.Text = "None";
            // 
            // tsmiNewComponent
            // 
            this.tsmiNewComponent.Name = "tsmiNewComponent";
            this.tsmiNewComponent.Size = new System.Drawing.Size(203, 22);
            this.tsmiNewComponent.Text = "&New Component...";
            this.tsmiNewComponent.Click += new System.EventHandler(this.tsmiNewComponent_Click);
            // 
            // tsmiRemoveFromChassis
            // 
            this.tsmiRemoveFromChassis.Name = "tsmiRemoveFromChassis";
            this.tsmiRemoveFromChassis.Size = new System.Drawing.Size(203, 22);
            this.tsmiRemoveFromChassis.Text = "&Remove Component";
            this.tsmiRemoveFromChassis.Click += new System.EventHandler(this.tsmiRemoveFromAssembly_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(200, 6);
            // 
            // tsmiExpandAll
            // 
            this.tsmiExpandAll.Name = "tsmiExpandAll";
            this.tsmiExpandAll.Size = new System.Drawing.Size(203, 22);
            this.tsmiExpandAll.Text = "Expand All";
            this.tsmiExpandAll.Click += new System.EventHandler(this.tsmiExpandAll_Click);
            // 
            // tsmiContractAll
            // 
            this.tsmiContractAll.Name = "tsmiContractAll";
            this.tsmiContractAll.Size = new System.Drawing.Size(203, 22);
            this.tsmiContractAll.Text = "Contract All";
            this.tsmiContractAll.Click += new System.EventHandler(this.tsmiContractAll_Click);
            // 
            // exportDataToolStripMenuItem
            // 
            this.exportDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiExportXLS,
            this.tsmiExportPDF,
            this.tsmiExportXPS});
            this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
            this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.exportDataToolStripMenuItem.Text = "&Export Data to...";
            // 
            // tsmiExportXLS
            // 
            this.tsmiExportXLS.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
            this.tsmiExportXLS.Name = "tsmiExportXLS";
            this.tsmiExportXLS.Size = new System.Drawing.Size(250, 22);
            this.tsmiExportXLS.Text = "&Excel";
            this.tsmiExportXLS.Click += new System.EventHandler(this.tsmiExportXLS_Click);
            // 
            // tsmiExportPDF
            // 
            this.tsmiExportPDF.Image = global::CALDARIO.LifeCheck.Properties.Resources.pdf;
            this.tsmiExportPDF.Name = "tsmiExportPDF";
            this.tsmiExportPDF.Size = new System.Drawing.Size(250, 22);
            this.tsmiExportPDF.Text = "Portable Document Format (PDF)";
            this.tsmiExportPDF.Click += new System.EventHandler(this.tsmiExportPDF_Click);
            // 
            // tsmiExportXPS
            // 
            this.tsmiExportXPS.Image = global::CALDARIO.LifeCheck.Properties.Resources.xps_16;
            this.tsmiExportXPS.Name = "tsmiExportXPS";
            this.tsmiExportXPS.Size = new System.Drawing.Size(250, 22);
            this.tsmiExportXPS.Text = "XML Paper Specification (XPS)";
            this.tsmiExportXPS.Click += new System.EventHandler(this.tsmiExportXPS_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(200, 6);
            // 
            // tsmiProperties
            // 
            this.tsmiProperties.Name = "tsmiProperties";
            this.tsmiProperties.Size = new System.Drawing.Size(203, 22);
            this.tsmiProperties.Text = "&Properties";
            this.tsmiProperties.Click += new System.EventHandler(this.tsmiProperties_Click);
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(737, 534);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 25;
            this.bnOK.Text = "&Close";
            // 
            // panelUseChassisTemplate
            // 
            this.panelUseChassisTemplate.Controls.Add(this.ultraLabel1);
            this.panelUseChassisTemplate.Controls.Add(this.comboChassisTemplate);
            this.panelUseChassisTemplate.Location = new System.Drawing.Point(50, 132);
            this.panelUseChassisTemplate.Name = "panelUseChassisTemplate";
            this.panelUseChassisTemplate.Size = new System.Drawing.Size(375, 30);
            this.panelUseChassisTemplate.TabIndex = 49;
            // 
            // ultraLabel1
            // 
            appearance3.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel1.TabIndex = 55;
            this.ultraLabel1.Text = "Template  :";
            // 
            // comboChassisTemplate
            // 
            this.comboChassisTemplate.DisplayMember = "FullName";
            this.comboChassisTemplate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboChassisTemplate.LimitToList = true;
            this.comboChassisTemplate.Location = new System.Drawing.Point(110, 4);
            this.comboChassisTemplate.Name = "comboChassisTemplate";
            this.comboChassisTemplate.Size = new System.Drawing.Size(262, 21);
            this.comboChassisTemplate.TabIndex = 54;
            this.comboChassisTemplate.ValueMember = "ID";
            this.comboChassisTemplate.SelectionChanged += new System.EventHandler(this.comboChassisTemplate_SelectionChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(9, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(190, 13);
            this.label7.TabIndex = 50;
            this.label7.Text = "Assembly Sub-Components Defined By";
            // 
            // panelExistingAssembly
            // 
            this.panelExistingAssembly.Controls.Add(this.comboTemplateLifeCode);
            this.panelExistingAssembly.Controls.Add(this.label5);
            this.panelExistingAssembly.Location = new System.Drawing.Point(50, 133);
            this.panelExistingAssembly.Name = "panelExistingAssembly";
            this.panelExistingAssembly.Size = new System.Drawing.Size(349, 29);
            this.panelExistingAssembly.TabIndex = 46;
            this.panelExistingAssembly.Visible = false;
            // 
            // comboTemplateLifeCode
            // 
            this.comboTemplateLifeCode.DisplayMember = "LifeCode";
            this.comboTemplateLifeCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTemplateLifeCode.FormattingEnabled = true;
            this.comboTemplateLifeCode.Location = new System.Drawing.Point(155, 5);
            this.comboTemplateLifeCode.Name = "comboTemplateLifeCode";
            this.comboTemplateLifeCode.Size = new System.Drawing.Size(191, 21);
            this.comboTemplateLifeCode.TabIndex = 36;
            this.comboTemplateLifeCode.ValueMember = "ID";
            this.comboTemplateLifeCode.SelectedIndexChanged += new System.EventHandler(this.comboTemplateLifeCode_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(-1, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "Template Assembly Life Code :";
            // 
            // rdUseExistingAssembly
            // 
            this.rdUseExistingAssembly.AutoSize = true;
            this.rdUseExistingAssembly.Location = new System.Drawing.Point(314, 103);
            this.rdUseExistingAssembly.Name = "rdUseExistingAssembly";
            this.rdUseExistingAssembly.Size = new System.Drawing.Size(108, 17);
            this.rdUseExistingAssembly.TabIndex = 48;
            this.rdUseExistingAssembly.Text = "Existing Assembly";
            this.rdUseExistingAssembly.UseVisualStyleBackColor = true;
            this.rdUseExistingAssembly.CheckedChanged += new System.EventHandler(this.rdAssemblyComponents_CheckChanged);
            // 
            // rdUseChassisTemplate
            // 
            this.rdUseChassisTemplate.AutoSize = true;
            this.rdUseChassisTemplate.Location = new System.Drawing.Point(28, 103);
            this.rdUseChassisTemplate.Name = "rdUseChassisTemplate";
            this.rdUseChassisTemplate.Size = new System.Drawing.Size(108, 17);
            this.rdUseChassisTemplate.TabIndex = 47;
            this.rdUseChassisTemplate.Text = "Chassis Template";
            this.rdUseChassisTemplate.UseVisualStyleBackColor = true;
            this.rdUseChassisTemplate.CheckedChanged += new System.EventHandler(this.rdAssemblyComponents_CheckChanged);
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(94, 38);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ReadOnly = true;
            this.tbDescription.Size = new System.Drawing.Size(681, 20);
            this.tbDescription.TabIndex = 58;
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new System.Drawing.Point(94, 12);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.ReadOnly = true;
            this.tbPartNumber.Size = new System.Drawing.Size(211, 20);
            this.tbPartNumber.TabIndex = 54;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(9, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 57;
            this.label1.Text = "Description :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(9, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 53;
            this.label4.Text = "Part No :";
            // 
            // tbLifeCode
            // 
            this.tbLifeCode.Location = new System.Drawing.Point(402, 12);
            this.tbLifeCode.Name = "tbLifeCode";
            this.tbLifeCode.ReadOnly = true;
            this.tbLifeCode.Size = new System.Drawing.Size(152, 20);
            this.tbLifeCode.TabIndex = 52;
            // 
            // lbLifeCode
            // 
            this.lbLifeCode.AutoSize = true;
            this.lbLifeCode.BackColor = System.Drawing.Color.Transparent;
            this.lbLifeCode.Location = new System.Drawing.Point(338, 15);
            this.lbLifeCode.Name = "lbLifeCode";
            this.lbLifeCode.Size = new System.Drawing.Size(58, 13);
            this.lbLifeCode.TabIndex = 51;
            this.lbLifeCode.Text = "Life Code :";
            // 
            // rdUseAssemblyTemplate
            // 
            this.rdUseAssemblyTemplate.AutoSize = true;
            this.rdUseAssemblyTemplate.Location = new System.Drawing.Point(160, 103);
            this.rdUseAssemblyTemplate.Name = "rdUseAssemblyTemplate";
            this.rdUseAssemblyTemplate.Size = new System.Drawing.Size(116, 17);
            this.rdUseAssemblyTemplate.TabIndex = 59;
            this.rdUseAssemblyTemplate.Text = "Assembly Template";
            this.rdUseAssemblyTemplate.UseVisualStyleBackColor = true;
            this.rdUseAssemblyTemplate.CheckedChanged += new System.EventHandler(this.rdAssemblyComponents_CheckChanged);
            // 
            // tvComponents
            // 
            this.tvComponents.AllowComponentRetireOption = false;
            this.tvComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvComponents.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNodeColumn11.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            ultraTreeNodeColumn11.DataType = typeof(string);
            ultraTreeNodeColumn11.Key = "Part Number";
            ultraTreeNodeColumn11.LayoutInfo.PreferredCellSize = new System.Drawing.Size(245, 16);
            ultraTreeNodeColumn11.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(245, 0);
            ultraTreeNodeColumn11.Text = "Part Number";
            ultraTreeNodeColumn12.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            ultraTreeNodeColumn12.DataType = typeof(string);
            ultraTreeNodeColumn12.Key = "Description";
            ultraTreeNodeColumn12.LayoutInfo.PreferredCellSize = new System.Drawing.Size(293, 16);
            ultraTreeNodeColumn12.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(293, 0);
            ultraTreeNodeColumn12.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            ultraTreeNodeColumn12.Text = "Description";
            ultraTreeNodeColumn13.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            ultraTreeNodeColumn13.DataType = typeof(string);
            ultraTreeNodeColumn13.Key = "Life Code";
            ultraTreeNodeColumn13.LayoutInfo.PreferredCellSize = new System.Drawing.Size(103, 16);
            ultraTreeNodeColumn13.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(103, 0);
            ultraTreeNodeColumn13.Text = "Life Code";
            ultraTreeNodeColumn14.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Never;
            ultraTreeNodeColumn14.DataType = typeof(double);
            ultraTreeNodeColumn14.Key = "Life Left (Race)";
            ultraTreeNodeColumn14.LayoutInfo.PreferredCellSize = new System.Drawing.Size(168, 16);
            ultraTreeNodeColumn14.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(168, 0);
            ultraTreeNodeColumn14.Text = "Life Left (Race)";
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn11);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn12);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn13);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn14);
            ultraTreeColumnSet1.Key = "default";
            this.tvComponents.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.tvComponents.ContextMenuStrip = this.cmsOptions;
            this.tvComponents.DataOnly = false;
            this.tvComponents.DisplayMode = BasicComponentTree.DISPLAYMODE.component;
            this.tvComponents.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.tvComponents.FullRowSelect = true;
            this.tvComponents.HideSelection = false;
            this.tvComponents.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tvComponents.Location = new System.Drawing.Point(12, 178);
            this.tvComponents.Name = "tvComponents";
            this.tvComponents.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.tvComponents.OfflineMode = false;
            _tmpOverride1.ColumnSetIndex = 0;
            _tmpOverride1.NodeSpacingBefore = 4;
            _tmpOverride1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            this.tvComponents.Override = _tmpOverride1;
            this.tvComponents.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.tvComponents.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.RowSelect;
            this.tvComponents.SimulatedDistance = 0;
            this.tvComponents.Size = new System.Drawing.Size(816, 343);
            this.tvComponents.TabIndex = 24;
            this.tvComponents.Title = "";
            this.tvComponents.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            // 
            // FormAssemblyBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 574);
            this.Controls.Add(this.rdUseAssemblyTemplate);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.tbPartNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbLifeCode);
            this.Controls.Add(this.lbLifeCode);
            this.Controls.Add(this.panelUseChassisTemplate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panelExistingAssembly);
            this.Controls.Add(this.rdUseExistingAssembly);
            this.Controls.Add(this.rdUseChassisTemplate);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.tvComponents);
            this.Name = "FormAssemblyBuilder";
            this.Text = "Assembly Builder";
            this.Load += new System.EventHandler(this.FormAssemblyBuilder_Load);
            this.cmsOptions.ResumeLayout(false);
            this.panelUseChassisTemplate.ResumeLayout(false);
            this.panelUseChassisTemplate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassisTemplate)).EndInit();
            this.panelExistingAssembly.ResumeLayout(false);
            this.panelExistingAssembly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvComponents)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
