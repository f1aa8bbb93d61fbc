/*
 * Implements a two-pane panel. The left tree lists parts, part classes, or wheels and wheel sets;
 * these are loaded into cached lists by RefreshDataToDisplay and drawn by RefreshTree. The right
 * ComponentTree shows the components of whichever part or class is selected first. Selection
 * changes flow through tvParts_AfterSelect and RefreshComponents into that tree, while
 * context-menu actions apply to every selected node and write changes back through Part methods.
 * The _initialising flag keeps RefreshTree from re-entering and stops sort changes made during a
 * fill from being saved. Display mode, sort, splitter and last selection persist through
 * application settings, and a timed keystroke buffer lets a barcode scanner typing into the tree
 * open matching components.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.Misc;
using CALDARIO.Common;
using Infragistics.Win;
using System.Drawing;
using Syncfusion.XlsIO;
using CALDARIO.LifeCheck.Forms.UserControls;
using System.Linq;
using System.Web.UI.WebControls;
using TreeNode = Infragistics.Win.UltraWinTree.UltraTreeNode;
using System.Threading.Tasks;

namespace CALDARIO.LifeCheck
{
  public partial class PartViewControl : LifeCheckMainPanel
  {
    /// <summary>
    /// Builds the designer layout, then applies runtime settings: product-key and read-only gating
    /// of menu items, the tree's selection and sort behaviour, and the component tree's column
    /// layout.
    /// </summary>
    public PartViewControl()
    {
      InitializeComponent();
      // The purchase-order item is shown only when the inventory option is set in the product key.
      tsmiViewPurchaseOrders.Visible = GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.LCO_USE_INVENTORY);

      // Replaces the designer's Override, whose selection type is None, so that several parts can
      // be selected at once for the bulk menu actions. New nodes are also sorted ascending.
      tvParts.Override = new Override
      {
        ColumnSetIndex = 0,
        SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended,
        NodeSpacingBefore = 4,
        Sort = Infragistics.Win.UltraWinTree.SortType.Ascending
      };
      tvParts.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
      // The default layout and the user's saved layout are both passed in, so the component tree
      // has a fallback for columns missing from the saved string.
      ColumnLayoutList defaultcolunmlayout = ColumnLayoutList.FromString(Properties.Settings.Default.DefaultPartViewFormColumns);
      ColumnLayoutList columnlayout = ColumnLayoutList.FromString(Properties.Settings.Default.PartsViewFormColumns);
      componentTree.InitializeDisplay(BasicComponentTree.DISPLAYMODE.part, defaultcolunmlayout, columnlayout, false, false);
      // A change to a component in the right tree re-runs tvParts_AfterSelect, so the list and
      // title are reloaded.
      componentTree.RaiseComponentChangedEvent += ComponentTree_ComponentChangedEvent;
      // Read-only users keep only Show, View Service Sheets, Part Use, Export and Properties.
      // Separators are not ToolStripMenuItems, so the loop leaves them visible.
      if (GlobalSettings.Instance.LoggedInUser.IsReadOnly)
      {
        foreach (var item in cmsOptions.Items)
        {
          if (item is ToolStripMenuItem)
          {
            ToolStripMenuItem menu = (ToolStripMenuItem)item;
            if (menu != tsmiShow && menu != tsmiViewServiceSheets && menu != tsmiPartUse && menu != tsmiExport && menu != tsmiProperties)
              menu.Visible = false;
          }
        }
      }
    }

    /// <summary>
    /// Runs each time the panel is shown and when the component tree fires its timed refresh. It
    /// rebuilds the part-class and assembly-template submenus from the database, builds the
    /// department submenu once, applies option gating, and reloads all data and the tree.
    /// </summary>
    public override void OnPanelOpening()
    {
      // build the part classes menu
      PartClassList p = PartClassList.GetAll();
      List<string> Categories = p.Categories;
      // Clearing first stops repeated openings from stacking duplicate entries.
      tsmiPartClass.DropDownItems.Clear();
      foreach (string category in Categories)
      {
        // Part classes with an empty category go straight into the menu. Every other category gets
        // its own submenu item holding that category's classes.
        List<PartClass> templist = p.OfCategory(category);
        // if there are uncategorised part classes add them directly to the menu
        if (category == "")
        {
          foreach (PartClass pc in templist)
          {
            ToolStripMenuItem t = new ToolStripMenuItem(pc.Name);
            // The Tag carries the PartClass to the click handler. Category header items get no
            // Tag, which is why that handler returns on a null Tag.
            t.Tag = pc;
            tsmiPartClass.DropDownItems.Add(t);
            t.Click += tsmiSelectPartClassFromDropDown_Click;
          }
        }
        else
        {
          ToolStripMenuItem t = new ToolStripMenuItem(category);
          tsmiPartClass.DropDownItems.Add(t);
          foreach (PartClass pc in templist)
          {
            ToolStripMenuItem tc = new ToolStripMenuItem(pc.Name);
            tc.Tag = pc;
            t.DropDownItems.Add(tc);
            tc.Click += tsmiSelectPartClassFromDropDown_Click;
          }
        }
      }

      // Build the templates shortcut menu item
      BuildTemplates b = BuildTemplates.GetAll(BuildTemplate.TemplateType.TEMPLATE_ASSEMBLY);
      List<string> Categories1 = b.Categories;
      // Built the same way as the part-class menu. Each leaf item carries its BuildTemplate in
      // Tag, and category headers have none.
      tsmiSetAssemblyTemplate.DropDownItems.Clear();
      foreach (string category1 in Categories1)
      {
        List<BuildTemplate> templist = b.OfCategory(category1);
        // if there are uncategorised templates add them directly to the menu
        if (category1 == "")
        {
          foreach (BuildTemplate bt in templist)
          {
            ToolStripMenuItem t = new ToolStripMenuItem(bt.Name);
            t.Tag = bt;
            tsmiSetAssemblyTemplate.DropDownItems.Add(t);
            t.Click += tsmiSetAssemblyTemplateFromDropDown_Click;
          }
        }
        else
        {
          ToolStripMenuItem t = new ToolStripMenuItem(category1);
          tsmiSetAssemblyTemplate.DropDownItems.Add(t);
          foreach (BuildTemplate bt in templist)
          {
            ToolStripMenuItem tc = new ToolStripMenuItem(bt.Name);
            tc.Tag = bt;
            t.DropDownItems.Add(tc);
            tc.Click += tsmiSetAssemblyTemplateFromDropDown_Click;
          }
        }
      }

      // load departments menu
      Departments l = Departments.GetLoginDepartments();
      // Unlike the two menus above, the department list is filled only once, while it is still
      // empty. Later openings keep the first list, and the departments fetched above go unused.
      if (tsmiSetOwnerDepartment.DropDownItems.Count == 0)
      {
        // A "<Select>" entry is inserted at the head of the list, so it appears as the first item
        // of the submenu.
        Department d = new Department();
        d.Name = "<Select>";
        l.Insert(0, d);
        foreach (Department ld in l)
        {
          ToolStripMenuItem tmi = new ToolStripMenuItem()
          {
            Name = "tsmi" + ld.Name,
            Size = new Size(243, 22),
            Text = ld.Name,
            Tag = ld
          };
          tmi.Click += tsmiSetOwnerDepartment_Click;
          tsmiSetOwnerDepartment.DropDownItems.Add(tmi);
        }
      }

      // The wheels display mode can only be chosen when the TR3 product option is set.
      rdDisplayWheels.Enabled = GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.LCO_TR3);

      tsmiDeletePart.Visible = !GlobalSettings.Instance.LoggedInUser.IsReadOnly && GlobalSettings.Instance.LoggedInUser.CanDeleteFaults;
      // Passing null sender and args is enough because the handler ignores them. It reloads all
      // three cached lists and redraws the tree.
      bnRefresh_Click(null, null);
      base.OnPanelOpening();
    }

    /// <summary>
    /// Closes any open find dialog, so its find events cannot reach this panel after it closes.
    /// </summary>
    public override void OnPanelClosing()
    {
      if (_findPartForm != null)
      {
        _findPartForm.Close();
        _findPartForm = null;
      }
      ColumnLayoutList columnlayout = new ColumnLayoutList();
      foreach (Infragistics.Win.UltraWinTree.UltraTreeNodeColumn position in tvParts.ColumnSettings.RootColumnSet.Columns)
      {
        ColumnLayout c = new ColumnLayout()
        {
          ColumnName = position.Text,
          SortType = position.SortType,
          Width = position.LayoutInfo.PreferredCellSize.Width,
          Index = position.LayoutInfo.OriginXResolved
        };
        columnlayout.Add(c);
      }
      base.OnPanelClosing();
    }

    /// <summary>
    /// Restores display mode, splitter and previous selection from settings. Setting a radio's
    /// Checked raises DisplayItem_CheckedChanged, which refreshes the tree.
    /// </summary>
    public override void RestoreLayout()
    {
      base.RestoreLayout();
      // 0 means parts and 1 means part classes. Any other stored value falls through to wheels,
      // matching the 0/1/2 written in SaveLayout.
      if (Properties.Settings.Default.PartsViewDisplayType == 0)
        rdDisplayParts.Checked = true;
      else if (Properties.Settings.Default.PartsViewDisplayType == 1)
        rdDisplayPartClasses.Checked = true;
      else rdDisplayWheels.Checked = true;

      tvParts.Focus();
      splitContainer1.SplitterDistance = Properties.Settings.Default.PartsViewSplitterPosition;

      // select previous node
      if (Properties.Settings.Default.PartsViewLastSelectedPart != "")
      {
        // The stored string is looked up as a part number in parts mode and as a part class name
        // otherwise. Wheels mode also takes the part-class branch.
        TreeNode node = rdDisplayParts.Checked ? FindNodeForPart(Properties.Settings.Default.PartsViewLastSelectedPart) : FindNodeForPartClass(Properties.Settings.Default.PartsViewLastSelectedPart);
        if (node != null)
        {
          // Clearing first makes the restored node the only selection, so AfterSelect shows just
          // its components.
          tvParts.SelectedNodes.Clear();
          node.Selected = true;
          node.BringIntoView();
        }
      }
    }

    /// <summary>
    /// Searches only top-level nodes. In part-class mode parts sit under class nodes and are not
    /// found here, so it returns null.
    /// </summary>
    private TreeNode FindNodeForPart(string partnumber)
    {
      foreach (TreeNode node in tvParts.Nodes)
      {
        if ((node.Tag is Part) && ((Part)node.Tag).PartNumber == partnumber)
          return node;
      }
      return null;
    }

    /// <summary>
    /// Also searches top-level nodes only, which is where RefreshTree places class nodes.
    /// </summary>
    private TreeNode FindNodeForPartClass(string partclass)
    {
      foreach (TreeNode node in tvParts.Nodes)
      {
        if ((node.Tag is PartClass) && ((PartClass)node.Tag).Name == partclass)
          return node;
      }
      return null;
    }

    /// <summary>
    /// Writes the component tree's column layout, display mode (0 parts, 1 classes, 2 wheels),
    /// splitter position and the single selected item to user settings, then saves them.
    /// </summary>
    public override void SaveLayout()
    {
      base.SaveLayout();
      ColumnLayoutList columnlayout = componentTree.GetLayout();
      Properties.Settings.Default.PartsViewFormColumns = columnlayout.ToString();
      Properties.Settings.Default.PartsViewDisplayType = rdDisplayParts.Checked ? 0 : rdDisplayPartClasses.Checked ? 1 : 2;
      Properties.Settings.Default.PartsViewSplitterPosition = splitContainer1.SplitterDistance;

      // save selected node
      if (tvParts.SelectedNodes.Count == 1)
      {
        if (tvParts.SelectedNodes[0].Tag is Part)
        {
          Part p = (Part)tvParts.SelectedNodes[0].Tag;
          Properties.Settings.Default.PartsViewLastSelectedPart = p.PartNumber;
        }
        else
        {
          // Any node that is not a Part is treated as a PartClass here, and its FullName is
          // stored.
          PartClass p = (PartClass)tvParts.SelectedNodes[0].Tag;
          Properties.Settings.Default.PartsViewLastSelectedPart = p.FullName;
        }
      }

      Properties.Settings.Default.Save();
    }

    private void ComponentTree_ComponentChangedEvent(object sender, EventArgs e)
    {
      tvParts_AfterSelect(sender, null);
    }

    /// <summary>
    /// Assigns the clicked part class to every selected node and saves each part. Every selected
    /// node's Tag is taken to be a Part.
    /// </summary>
    private void tsmiSelectPartClassFromDropDown_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem tmi = (ToolStripMenuItem)sender;
      // Category header items carry no Tag; clicking one does nothing.
      if (tmi.Tag == null)
        return;
      PartClass p = (PartClass)tmi.Tag;
      foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in tvParts.SelectedNodes)
      {
        Part part = (Part)node.Tag;
        part.PartClassID = p.Id;
        part.Update();
      }
    }
    /// <summary>
    /// Gathers all selected parts into one list, so the add-check dialog applies to all of them.
    /// </summary>
    private void tsmiAddCheck_Click(object sender, EventArgs e)
    {
      PartList p = new PartList();
      foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in tvParts.SelectedNodes)
      {
        Part part = (Part)node.Tag;
        p.Add(part);
      }
      FormAddCheck f = new FormAddCheck(p);
      f.ShowDialog();
    }

    /// <summary>
    /// Sets the clicked build template on selected parts. Only parts that are assemblies change;
    /// other selected parts are skipped silently.
    /// </summary>
    private void tsmiSetAssemblyTemplateFromDropDown_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem tmi = (ToolStripMenuItem)sender;
      if (tmi.Tag == null)
        return;
      BuildTemplate bt = (BuildTemplate)tmi.Tag;
      foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in tvParts.SelectedNodes)
      {
        Part part = (Part)node.Tag;
        if (part.IsAssembly)
        {
          part.BuildTemplateId = bt.Id;
          part.Update();
        }
      }
    }

    /// <summary>
    /// Applies the clicked department's Id as owner of every selected part through
    /// UpdateOwnerDepartmentId.
    /// </summary>
    private void tsmiSetOwnerDepartment_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem tmi = (ToolStripMenuItem)sender;
      Department d = (Department)tmi.Tag;
      foreach (TreeNode node in tvParts.SelectedNodes)
      {
        Part part = (Part)node.Tag;
        part.UpdateOwnerDepartmentId(d.Id);
      }
    }

    /// <summary>
    /// Rebuilds tvParts from the cached lists without querying the database. The current display
    /// mode decides which list is drawn. Selection is restored afterwards by node key, which
    /// AddPartNode sets to the part number.
    /// </summary>
    private async Task RefreshTree()
    {
      // A call arriving while a fill is running returns at once. The flag also tells
      // tvParts_AfterSortChange to ignore sort changes made during the fill.
      if (_initialising)
        return;

      _initialising = true;
      var selectedNodes = tvParts.SelectedNodes;
      // Keys are copied to a list before the nodes are cleared, because the SelectedNodes
      // collection itself would empty with them.
      var selectedNodeKeys = selectedNodes.Cast<TreeNode>().Select(node => node.Key).ToList();
      var colSort = tvParts.Override.Sort;
      // Sorting is switched off while nodes are added. The saved sort column is applied once the
      // fill is done.
      tvParts.Override.Sort = Infragistics.Win.UltraWinTree.SortType.None;
      tvParts.ColumnSettings.RootColumnSet.Columns["partclass"].Visible = Properties.Settings.Default.partsview_showpartclass;
      using (new WaitCursor())
      {
        // Declared outside the try, so the finally block can put the mode name into the count
        // label even if filling failed.
        string itemtype = "";
        try
        {
          tvParts.Visible = false;
          bnRefresh.Enabled = false;

          // Position and display the loading control
          loadingControl1.Left = (panel1.Width - loadingControl1.Width) / 2;
          loadingControl1.Visible = true;

          tvParts.ColumnSettings.RootColumnSet.Columns["MfrPartNumber"].Visible = Properties.Settings.Default.partsview_ShowManufacturerPartNumber;
          // BeginUpdate holds off repainting until EndUpdate in the finally block, so each added
          // node does not redraw the tree.
          tvParts.BeginUpdate();
          tvParts.Nodes.Clear();

          // The tree's nodes are added on the control's own thread: the background task hands the
          // fill to it through Invoke and waits until it is done.
          await Task.Run(() => Invoke((MethodInvoker)(() =>
          {
            Console.WriteLine($"Refreshing Tree, part count {_parts.Count}, Part Filer: {_partFilter}");
            // In part-class mode, every class gets a top-level node, with its parts from _parts
            // added as children. Classes with no visible parts still get a node.
            if (rdDisplayPartClasses.Checked)
            {
              itemtype = "PART CLASSES";
              foreach (PartClass c in _partClasses)
              {
                TreeNode th = tvParts.Nodes.Add();
                th.Cells[0].Value = c.ToString();
                th.Tag = c;
                th.Cells[0].Appearance.Image = Properties.Resources.partclass_16;
                PartList p = _parts.FindOfClass(c);
                foreach (Part part in p)
                  AddPartNode(th, part);
              }
            }
            else if (rdDisplayWheels.Checked)
            {
              itemtype = "WHEELS";
              foreach (Part part in _wheels)
                AddPartNode(null, part);
            }
            else
            {
              foreach (Part part in _parts)
              {
                // In parts mode only, the text filter keeps parts whose number contains it,
                // ignoring case. For example, a filter "abc" keeps "XABC-1". An empty filter keeps
                // all parts.
                if (_partFilter == "" || part.PartNumber.IndexOf(_partFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                  AddPartNode(null, part);
              }
              itemtype = $"PARTS{(_partFilter == "" ? "" : " (Filtered)")}";
            }

            // Re-applies the sort saved by tvParts_AfterSortChange. 0 sorts by part number, 1 by
            // description, 2 by both, and -1 or any other value leaves the order unsorted.
            switch (Properties.Settings.Default.partsview_sortcolumn)
            {
              case 0:
                tvParts.Nodes.ColumnSetResolved.Columns[0].SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
                break;
              case 1:
                tvParts.Nodes.ColumnSetResolved.Columns[1].SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
                break;
              case 2:
                tvParts.Nodes.ColumnSetResolved.Columns[0].SortType = tvParts.Nodes.ColumnSetResolved.Columns[1].SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
                break;
              case -1:
              default: break;
            }
          })));
        }
        catch (Exception ex)
        {
          // Exceptions raised inside the invoked delegate are passed back through Invoke and the
          // awaited task, so a failed fill ends here in a message box.
          MessageBox.Show(ex.Message);
        }
        finally
        {
          Console.WriteLine($"Finished Refreshing Tree, part count {_parts.Count}");
          _initialising = false;
          tvParts.EndUpdate();
          // Counts top-level nodes only. In part-class mode, 5 class nodes give "5 PART CLASSES",
          // whatever the number of parts under them.
          lblPartCount.Text = tvParts.Nodes.Count.ToString() + " " + itemtype;
          // Runs after _initialising is cleared, so selection events raised by restoring nodes are
          // handled normally.
          RestoreSelectedNodes(selectedNodeKeys);
          loadingControl1.Visible = false;
          tvParts.Visible = true;
          bnRefresh.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Adds one part as a node under parentNode, or at top level when parentNode is null, unless a
    /// view setting hides it. Cell indexes 0 to 4 follow the designer column order: part number,
    /// description, part class, manufacturer number, type.
    /// </summary>
    private void AddPartNode(TreeNode parentNode, Part part)
    {
      // When "show retired" is set, only retired parts are shown; active ones are skipped.
      if (Properties.Settings.Default.partsview_showretired && !part.IsRetired)
        return;

      if (Properties.Settings.Default.PartsView_ShowUiilOnly && !part.Uiil)
        return;

      // When the non-car setting is on, only PT_OTHER parts are shown.
      if (Properties.Settings.Default.PartsView_ShowNonCarParts && part.PartType != Part.PARTTYPE.PT_OTHER)
        return;

      // Parts that are not lifed are hidden unless the matching setting allows them. Assemblies
      // and plain parts each have their own setting.
      if (!Properties.Settings.Default.partsview_shownonlifedassemblies && !part.Lifed && part.IsAssembly)
        return;

      if (!Properties.Settings.Default.partsview_shownonlifedparts && !part.Lifed && !part.IsAssembly)
        return;

      if (!Properties.Settings.Default.partsview_showsundry && part.IsSundry)
        return;

      TreeNode node;
      if (parentNode == null)
        node = tvParts.Nodes.Add();
      else
        node = parentNode.Nodes.Add();

      node.Cells[0].Value = part.PartNumber;
      node.Cells[1].Value = part.Description;
      node.Cells[4].Value = Part.PartTypeToStringShort(part.PartType);
      // The class column is filled only when it is shown. A PartClassID of 0 means no class and
      // leaves the cell empty.
      if (Properties.Settings.Default.partsview_showpartclass)
        node.Cells[2].Value = part.PartClassID == 0 ? "" : part.PartClass.FullName;
      node.Tag = part;
      // The part number is used as the node key, which RestoreSelectedNodes uses to find the node
      // again after a rebuild.
      node.Key = part.PartNumber;
      if (Properties.Settings.Default.partsview_ShowManufacturerPartNumber)
        node.Cells[3].Value = part.ManufacturerNumber;
      // A custom icon is used when the part names one that GlobalSettings has loaded. Otherwise
      // PartIcon picks an icon from the part itself.
      if (part.Icon != "" && GlobalSettings.Instance.CustomPartIcons.ContainsKey(part.Icon))
        node.Cells[0].Appearance.Image = GlobalSettings.Instance.CustomPartIcons[part.Icon];
      else node.Cells[0].Appearance.Image = PartIcon.GetIconForPart(part);

      if (part.OwnerDepartmentId != 0)
      {
        Department d = GlobalSettings.Instance.Departments.Find(part.OwnerDepartmentId);
        // White owner colours are ignored, so only departments with a distinct colour tint the
        // part-number cell.
        if (d != null && d.OwnerColor != Color.White)
        {
          var cell = node.Cells["PartNumber"];
          if (cell != null)
            cell.Appearance.BackColor = d.OwnerColor;
        }
      }
      // Parts included in the UIIL are drawn in green.
      if (part.Uiil)
        node.Override.NodeAppearance.ForeColor = System.Drawing.Color.Green;
    }

    /// <summary>
    /// Stores the component tree's new column layout as soon as it changes, rather than waiting for
    /// SaveLayout.
    /// </summary>
    private bool componentTree_OnTreeColumnsChanged(ColumnLayoutList columns)
    {
      Properties.Settings.Default.PartsViewFormColumns = columns.ToString();
      Properties.Settings.Default.Save();
      return true;
    }

    /// <summary>
    /// Reloads all three lists before redrawing, so the list for every mode is current when the
    /// user switches mode.
    /// </summary>
    private void bnRefresh_Click(object sender, EventArgs e)
    {
      RefreshDataToDisplay(true);
      RefreshTree();
    }

    /// <summary>
    /// Getsthe latest info for the required table
    /// </summary>
    /// <param name="all">true if parts, part classes and wheels are all to be refreshed, otherwise only the displayed table</param>
    private void RefreshDataToDisplay(bool all)
    {
      // When all is false, only the list for the checked mode is queried again, and the other
      // cached lists are kept as they are.
      if (all || rdDisplayParts.Checked)
      {
        // The obsolete-only setting overrides the normal query. Otherwise the retired and
        // no-instance settings are passed through to PartList.GetAll.
        if (Properties.Settings.Default.PartsView_ObsoletePartsOnly)
          _parts = PartList.GetObsolete();
        else _parts = PartList.GetAll(Properties.Settings.Default.partsview_showretired, 0, null, false, FindEventArgs.FINDBY.FB_PARTNUMBER, "", null, 0, 0, !Properties.Settings.Default.partsview_shownoinstances);
      }
      if (all || rdDisplayPartClasses.Checked)
        _partClasses = PartClassList.GetAll();
      if (all || rdDisplayWheels.Checked)
      {
        // The wheels list combines both wheels and wheel sets, in that order.
        _wheels = PartList.GetParts(Part.PARTTYPE.PT_WHEEL);
        _wheels.AddRange(PartList.GetParts(Part.PARTTYPE.PT_WHEELSET));
      }
    }

    /// <summary>
    /// Catches Ctrl+F anywhere in the panel, including when focus is in the component tree. The
    /// base call still runs, so the key is not consumed.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      if (msg.Msg == Constants.WM_KEYDOWN || msg.Msg == Constants.WM_SYSKEYDOWN)
      {
        if (keyData == (Keys.Control | Keys.F))
        {
          ShowFindForm();
        }
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// Only one find dialog exists at a time. Further calls while it is open do nothing, so Ctrl+F
    /// caught both here and in tvParts_KeyUp opens a single form.
    /// </summary>
    private void ShowFindForm()
    {
      // The dialog is modeless and owned by this control; its find events drive the search below.
      if (_findPartForm == null)
      {
        _findPartForm = new FormFindPart();
        _findPartForm.RaiseFindNextEvent += new EventHandler<FindEventArgs>(findPartForm_RaiseFindNextEvent);
        _findPartForm.Closed += new EventHandler(findPartForm_Closed);
        _findPartForm.Show(this);
      }
    }

    /// <summary>
    /// Clearing the reference lets the next Ctrl+F or Find click open a new dialog.
    /// </summary>
    private void findPartForm_Closed(object sender, EventArgs e)
    {
      _findPartForm = null;
    }

    private FormFindPart _findPartForm;
    /// <summary>
    /// search for the text to find event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void findPartForm_RaiseFindNextEvent(object sender, FindEventArgs e)
    {
      // Both the search text and each field are upper-cased before the Contains test, so matching
      // ignores case.
      string upcFindText = e.FindText.ToUpper();

      if (tvParts.Nodes.Count == 0)
      {
        MessageBox.Show("There are no items in the list to search", "No Items");
        return;
      }

      TreeNode node;
      bool fromTop = false;
      // start from the last selected node, or from the top of the list
      if (tvParts.SelectedNodes.Count != 0 && e.Direction != FindEventArgs.DIRECTION.START)
      {
        node = tvParts.SelectedNodes[tvParts.SelectedNodes.Count - 1];
      }
      else
      {
        node = tvParts.Nodes[0];
        fromTop = true;
      }
      bool searching;
      do
      {
        searching = false;
        TreeNode nextNode = node;
        // Checking begins at the next sibling, so the node the search starts from is not tested
        // again, unless the search starts from the top, where the first node is tested too. Only
        // top-level nodes are walked here; class nodes hand their children to FindInPartClass.
        while (fromTop || nextNode.GetSibling(NodePosition.Next) != null)
        {
          if (!fromTop)
            nextNode = nextNode.GetSibling(NodePosition.Next);
          fromTop = false;
          // A class node's children are all searched before the walk moves to the next top-level
          // node. A match there selects the child part.
          if (nextNode.Tag is PartClass && nextNode.HasNodes)
          {
            TreeNode subNode = FindInPartClass(nextNode.Nodes[0], upcFindText, e);
            if (subNode != null)
            {
              tvParts.SelectedNodes.Clear();
              subNode.Selected = true;
              subNode.BringIntoView();
              return;
            }
          }
          else if (nextNode.Tag is Part)
          {
            Part part = (Part)nextNode.Tag;
            // Only the field chosen in FindBy is compared. The part-class test is skipped for
            // parts with PartClassID 0, which have no class to read.
            if (e.FindBy == FindEventArgs.FINDBY.FB_PARTNUMBER && part.PartNumber.ToUpper().Contains(upcFindText) ||
                 (e.FindBy == FindEventArgs.FINDBY.FB_MFRNUMBER && part.ManufacturerNumber.ToUpper().Contains(upcFindText)) ||
                 (e.FindBy == FindEventArgs.FINDBY.FB_DESCRIPTION && part.Description.ToUpper().Contains(upcFindText)) || ((e.FindBy == FindEventArgs.FINDBY.FB_PARTCLASS) && part.PartClassID != 0 && part.PartClass.FullName.ToUpper().Contains(upcFindText)))
            {
              tvParts.SelectedNodes.Clear();
              nextNode.Selected = true;
              nextNode.BringIntoView();
              return;
            }
          }
        }
        // When the search did not start at the first node, the user may wrap to the top. Yes
        // restarts the walk with fromTop set so node 0 is tested too; No ends the search.
        if (node != tvParts.Nodes[0])
        {
          if (MessageBox.Show("No more matches, would you like to search from the top of the list?", "No Matches", MessageBoxButtons.YesNo) == DialogResult.Yes)
          {
            tvParts.SelectedNodes.Clear();
            tvParts.Nodes[0].Selected = true;
            node = tvParts.Nodes[0];
            fromTop = true;
            searching = true;
          }
          else
            searching = false;
        }
        else
        {
          MessageBox.Show("No More Matches", "No Matches");
          searching = false;
        }
      } while (searching);
    }

    /// <summary>
    /// Tests node and each of its following siblings in order, using the same field rules as the
    /// top-level search, and returns the first match or null. It does not look below the given
    /// level.
    /// </summary>
    private TreeNode FindInPartClass(TreeNode node, string upcFindText, FindEventArgs e)
    {
      // search in the current subnodes
      TreeNode subNode = node;
      do
      {
        if (subNode.Tag is Part)
        {
          Part part = (Part)subNode.Tag;
          if (e.FindBy == FindEventArgs.FINDBY.FB_PARTNUMBER && part.PartNumber.ToUpper().Contains(upcFindText) ||
               (e.FindBy == FindEventArgs.FINDBY.FB_MFRNUMBER && part.ManufacturerNumber.ToUpper().Contains(upcFindText)) ||
               (e.FindBy == FindEventArgs.FINDBY.FB_DESCRIPTION && part.Description.ToUpper().Contains(upcFindText)) ||
               (e.FindBy == FindEventArgs.FINDBY.FB_PARTCLASS && part.PartClassID != 0 && part.PartClass.FullName.ToUpper().Contains(upcFindText)))
          {
            return subNode;
          }
        }
        subNode = subNode.GetSibling(NodePosition.Next);
      } while (subNode != null);
      return null;
    }

    /// <summary>
    /// Keys that no longer exist after a rebuild, such as deleted or filtered-out parts, are
    /// skipped. Each restored node is scrolled into view in turn, so the last one found ends up
    /// visible.
    /// </summary>
    private void RestoreSelectedNodes(List<string> selectedNodes)
    {
      foreach (var nodeKey in selectedNodes)
      {
        UltraTreeNode restoredNode = tvParts.GetNodeByKey(nodeKey);
        if (restoredNode != null)
        {
          restoredNode.BringIntoView();
          if (!restoredNode.Selected)
            restoredNode.Selected = true;
        }
      }
    }

    /// <summary>
    /// Reloads the component tree and its title for the first selected node. It is also called
    /// directly with null args after component changes, so it does not rely on its event arguments.
    /// </summary>
    private void tvParts_AfterSelect(object sender, SelectEventArgs e)
    {
      if (tvParts.SelectedNodes.Count == 0)
      {
        componentTree.Nodes.Clear();
        lblComponentTitle.Text = "Components";
      }
      else
      {
        // Components are loaded before the title is built. The status bar count below reflects the
        // new list.
        RefreshComponents();
        string title;

        if (tvParts.SelectedNodes[0].Tag is Part)
        {
          Part p = (Part)tvParts.SelectedNodes[0].Tag;
          title = "Inventory of Part " + p.PartNumber + " (" + p.Description + ")";
          componentTree.DisplayPartDetailColumns(true);
        }
        else
        {
          PartClass p = (PartClass)tvParts.SelectedNodes[0].Tag;
          title = "Inventory of Part Class: " + p.FullName;
          componentTree.DisplayPartDetailColumns(true);
        }

        // A non-zero team setting adds the team's name to the title. A team that is not found
        // leaves the name empty through the null-conditional.
        if (Properties.Settings.Default.PartsView_Team != 0)
        {
          Team _team = Team.GetDetails(Properties.Settings.Default.PartsView_Team);
          title = $"{title}   Team Filter: {_team?.Name}";
        }
        componentTree.Title = lblComponentTitle.Text = title;
      }
      // Copies the label text to the component tree's title. This matters when nothing is selected
      // and the label has just been reset to "Components".
      componentTree.Title = lblComponentTitle.Text;
      ultraStatusBar1.Text = $"{componentTree.Nodes.Count} Components Found {componentTree.SelectedNodes.Count} Selected";
    }

    /// <summary>
    /// Loads the components of the first selected part or part class into the right tree, filtered
    /// to the saved team when it is non-zero. Only the part path passes the holding-location
    /// setting. With nothing selected the tree is cleared.
    /// </summary>
    private void RefreshComponents()
    {
      if (tvParts.SelectedNodes.Count != 0)
      {
        int _team = Properties.Settings.Default.PartsView_Team;
        if (tvParts.SelectedNodes[0].Tag is Part)
        {
          Part p = (Part)tvParts.SelectedNodes[0].Tag;
          componentTree.RefreshTree(p, null, _team, _team != 0, Properties.Settings.Default.partsview_includeholdinglocation);
        }
        else if (tvParts.SelectedNodes[0].Tag is PartClass)
        {
          PartClass p = (PartClass)tvParts.SelectedNodes[0].Tag;
          componentTree.RefreshTree(p, null, _team, _team != 0);
        }
      }
      else
      {
        componentTree.Nodes.Clear();
      }
    }

    private void tsmiProperties_Click(object sender, EventArgs e)
    {
      ShowProperties();
    }

    /// <summary>
    /// Opens the properties dialog for the first selected node, if it is a Part. On OK the node's
    /// Tag is replaced by a fresh Part.Find, so later actions use the saved values.
    /// </summary>
    private void ShowProperties()
    {
      if (tvParts.SelectedNodes.Count == 0 || !(tvParts.SelectedNodes[0].Tag is Part))
        return;
      Part p = (Part)tvParts.SelectedNodes[0].Tag;
      if (new FormPartProperties(p).ShowDialog() == DialogResult.OK)
      {
        tvParts.SelectedNodes[0].Tag = Part.Find(p.ID);
        RefreshComponents();
      }
    }

    /// <summary>
    /// Sets each menu item's enabled state for the node under the mouse, and selects that node so
    /// right-click acts on it.
    /// </summary>
    private void cmsOptions_Opening(object sender, CancelEventArgs e)
    {
      var pos = tvParts.PointToClient(MousePosition);
      var node = tvParts.GetNodeFromPoint(pos);
      // Under extended selection, this adds the clicked node to the selection rather than
      // replacing it.
      if (node != null)
        node.Selected = true;

      if (node?.Tag is Part)
      {
        // Retiring and deleting are blocked in detached mode and when departments are detached.
        // Deleting also needs the user's delete-parts right.
        tsmiRetirePart.Enabled = !GlobalSettings.Instance.DetachedMode && !GlobalSettings.Instance.DepartmentsAreDetached;
        tsmiDeletePart.Enabled = (!GlobalSettings.Instance.DetachedMode && !GlobalSettings.Instance.DepartmentsAreDetached) && GlobalSettings.Instance.LoggedInUser.CanDeleteParts;
        node.Selected = true;
        // Read-only users stop here, after retire and delete have been set; their other items were
        // hidden in the constructor.
        if (GlobalSettings.Instance.LoggedInUser.IsReadOnly)
          return;
        tsmiNewPart.Enabled = GlobalSettings.Instance.LoggedInUser.CanAddComponents;
        if (tvParts.SelectedNodes.Count == 1)
        {
          Part p = (Part)node.Tag;
          tsmiSetPartIcon.Enabled = true;
          tsmiPartClass.Enabled = true;
          tsmiProperties.Enabled = true;
          tsmiSetAssemblyTemplate.Enabled = p.IsAssembly;
          tsmiNewComponent.Enabled = GlobalSettings.Instance.LoggedInUser.CanAddComponents;
          tsmiAddNote.Enabled = true;
          tsmiProperties.Enabled = true;
          // The drawing item is enabled only when a drawings folder setting is configured.
          tsmiViewTechnicalDrawing.Enabled = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsFolder, "") != "";
          tsmiServiceSheets.Enabled = true;
          tsmiViewServiceSheets.Enabled = true;
          // A part with no owner department can be reassigned by anyone. An owned part can be
          // reassigned by administrators or by users logged into the owning department.
          tsmiSetOwnerDepartment.Enabled = (p.OwnerDepartmentId == 0 ||
              (GlobalSettings.Instance.LoggedInUser.IsAdministrator || GlobalSettings.Instance.LoggedInDepartment.Id == p.OwnerDepartmentId));
        }
        else
        {
          tsmiSetPartIcon.Enabled = true;
          tsmiPartClass.Enabled = true;
          tsmiServiceSheets.Enabled = true;
          // disable options where it doesn't make sense for more than one selected item
          tsmiProperties.Enabled = false;
          tsmiNewComponent.Enabled = false;
          tsmiAddNote.Enabled = false;
          tsmiProperties.Enabled = false;
          tsmiViewTechnicalDrawing.Enabled = false;
          tsmiViewServiceSheets.Enabled = false;
          tsmiSetAssemblyTemplate.Enabled = true;
          // With several parts selected, a non-administrator may set the owner only if every
          // selected part is unowned or owned by the user's current department.
          if (GlobalSettings.Instance.LoggedInUser.IsAdministrator)
            tsmiSetOwnerDepartment.Enabled = true;
          else
          {
            bool extra = true;
            foreach (var item in tvParts.SelectedNodes)
            {
              Part p = (Part)item.Tag;
              if (!(p.OwnerDepartmentId == 0 || GlobalSettings.Instance.LoggedInDepartment.Id == p.OwnerDepartmentId))
              {
                extra = false;
                break;
              }
            }
            tsmiSetOwnerDepartment.Enabled = extra;
          }
        }
      }
      else
      {
        // With no part under the mouse, such as a class node or empty space, part-specific actions
        // are disabled.
        tsmiPartClass.Enabled = tsmiProperties.Enabled = tsmiRetirePart.Enabled = tsmiSetPartIcon.Enabled = tsmiDeletePart.Enabled = tsmiNewComponent.Enabled = tsmiAddNote.Enabled = tsmiViewTechnicalDrawing.Enabled = tsmiProperties.Enabled = tsmiViewServiceSheets.Enabled = tsmiServiceSheets.Enabled = tsmiSetOwnerDepartment.Enabled = false;
        tsmiIncludeInUiil.Enabled = false;
      }
      // UIIL inclusion is hidden altogether when the product key lacks the UIIL option.
      if (!GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.LCO_UIIL))
        tsmiIncludeInUiil.Visible = false;
      tsmiDeletePart.Visible = GlobalSettings.Instance.LoggedInUser.IsAdministrator;
      // In the retired view the same item reactivates. The click handler chooses its path from the
      // first selected part's IsRetired state.
      tsmiRetirePart.Text = Properties.Settings.Default.partsview_showretired ? "Re-activate Part(s)" : "Retire Part(s)";
    }

    /// <summary>
    /// Deletes every selected part with all of its components, after a confirmation whose default
    /// button is No. The loading control runs the action for each node and shows progress.
    /// </summary>
    private async void tsmiDeletePart_Click(object sender, EventArgs e)
    {
      if (tvParts.SelectedNodes.Count == 0)
        return;
      if (MessageBox.Show($"Warning: Deleting Parts is an irreversible action and will also result in deletion of ALL instances of this Part(s) (All Components / Checks/ History / Notes\n\nAre you sure that you want to DELETE the selected {tvParts.SelectedNodes.Count} Part(s)?\n\n" +
        "Perhaps consider using the RETIRE option instead to retain the history and check values associated with the Part(s)?", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        return;

      int deletedCount = 0;
      // Each part's components are deleted before the part itself, and the part is removed from
      // the cached list so RefreshTree no longer draws it. Nodes that are not parts are skipped
      // and not counted.
      Action<UltraTreeNode> action = node =>
      {
        if (node.Tag is Part)
        {
          Part part = (Part)node.Tag;
          part.DeleteAllComponents();
          part.Delete();
          _parts.Remove(part);
          deletedCount++;
        }
      };

      // The selection is copied to a list first, so the nodes to process are fixed before any
      // deletion starts.
      List<UltraTreeNode> nodes = tvParts.SelectedNodes.Cast<UltraTreeNode>().ToList();
      await loadingControl1.ProcessNodesAsync(nodes, action);

      RefreshTree();
      MessageBox.Show($"{deletedCount} Part(s) DELETED.", Properties.Resources.Success);
    }

    private void DeleteParts(IProgress<int> progress)
    {
      int tally = 0;
      foreach (UltraTreeNode node in tvParts.SelectedNodes)
      {
        if (node.Tag is Part)
        {
          Part p = (Part)node.Tag;
          p.DeleteAllComponents();
          p.Delete();
          _parts.Remove(p);
          tally++;
          progress.Report(tally);
        }
      }
    }

    /// <summary>
    /// Retires selected parts, or reactivates them when the first selected part is already retired.
    /// The confirmation defaults to No.
    /// </summary>
    private void tsmiRetirePart_Click(object sender, EventArgs e)
    {
      if (tvParts.SelectedNodes.Count == 0)
        return;
      if (MessageBox.Show($"Are you sure you want to retire the selected {tvParts.SelectedNodes.Count} Part(s)?", "Confirm Retire", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        return;
      if (!((Part)tvParts.SelectedNodes[0].Tag).IsRetired)
      {
        // if any have components warn of impact
        foreach (UltraTreeNode node in tvParts.SelectedNodes)
        {
          Part p = (Part)node.Tag;
          // A part that still has components needs a choice from FormRetirePart: delete its
          // components, or move each one to the chosen location. Cancel stops the loop, and parts
          // already retired earlier in the loop stay retired.
          if (p.ComponentCount > 0)
          {
            FormRetirePart f = new FormRetirePart(p);
            if (f.ShowDialog() == DialogResult.Cancel)
              return;
            p.Retire(true);
            // The component list is reset after retiring, so the Components read below comes from
            // a fresh load.
            p.ResetComponentList();
            if (f.DeleteComponents)
              p.DeleteAllComponents();
            else
            {
              foreach (Component c in p.Components)
                c.Move(f.RelocateLocation, null, false);
            }
          }
          else
          {
            p.Retire(true);
            p.ResetComponentList();
          }
          // Removing the part from the cached list keeps it out of the redraw without querying the
          // database again.
          _parts.Remove(p);
        }
        // The count is taken before the tree is rebuilt, since the rebuild replaces the nodes that
        // make up the selection.
        int answer = tvParts.SelectedNodes.Count;
        RefreshTree();
        MessageBox.Show(string.Format("{0} Part(s) retired.  They can be re-activated from the Parts View", answer), Properties.Resources.Success);
      }
      else
      {
        foreach (UltraTreeNode node in tvParts.SelectedNodes)
        {
          Part p = (Part)node.Tag;
          p.Retire(false);
          p.ResetComponentList();
        }
        // Reactivated parts are removed straight from the tree, without a redraw. The selection is
        // copied first because removing nodes changes the collection.
        foreach (UltraTreeNode node in tvParts.SelectedNodes.Cast<UltraTreeNode>().ToList())
          tvParts.Nodes.Remove(node);
        MessageBox.Show("Part(s) Re-activated", Properties.Resources.Success);
      }
    }

    /// <summary>
    /// Opens the add-component dialog for the first selected part, with a start location and the
    /// part's next life code filled in. On OK the component tree is reloaded.
    /// </summary>
    private void tsmiNewComponent_Click(object sender, EventArgs e)
    {
      if (tvParts.SelectedNodes.Count == 0)
        return;
      Part selectedPart = tvParts.SelectedNodes[0].Tag as Part;
      Location loc;
      // The default setting uses the first location of the logged-in department. Otherwise the
      // location saved by department and name is looked up, falling back to that first location
      // when it is not found.
      if (Properties.Settings.Default.UserCreateComponentPartsViewDefault)
        loc = GlobalSettings.Instance.LoggedInDepartment.Locations()[0];
      else
      {
        loc = CALDARIO.LifeCheck.Location.FindByName(Properties.Settings.Default.UserCreateComponentPartsViewDepartment, Properties.Settings.Default.UserCreateComponentPartsViewLocation);
        if (loc == null)
          loc = GlobalSettings.Instance.LoggedInDepartment.Locations()[0];
      }

      FormAddComponent form = new FormAddComponent(null, selectedPart, null, loc, LifeCode.GetNextLifeCode(selectedPart));
      if (form.ShowDialog() == DialogResult.OK)
        tvParts_AfterSelect(sender, null);
    }

    /// <summary>
    /// Switches the main form to the Purchasing panel, hands it the first selected part, and calls
    /// OnPanelOpening so it loads for that part.
    /// </summary>
    private void tsmiViewPurchaseOrders_Click(object sender, EventArgs e)
    {
      if (tvParts.SelectedNodes.Count == 0)
        return;
      Part selectedPart = tvParts.SelectedNodes[0].Tag as Part;
      PurchasingControl c = (PurchasingControl)((FormMain)GlobalSettings.Instance.GetMainForm).DisplayPanel("Purchasing");
      c.SelectPart = selectedPart;
      c.OnPanelOpening();
    }

    private void bnFind_Click(object sender, EventArgs e)
    {
      ShowFindForm();
    }

    private void bnDatabaseFind_Click(object sender, EventArgs e)
    {
      ShowFindInDataBase();
    }

    /// <summary>
    /// Opens the modal component search. If the user picks a component to jump to, the main form
    /// switches to the Relocate panel showing it.
    /// </summary>
    private void ShowFindInDataBase()
    {
      FormFindComponents f = new FormFindComponents();
      f.ShowDialog();
      if (f.JumpToComponent != null)
      {
        RelocateControl r = (RelocateControl)((FormMain)GlobalSettings.Instance.GetMainForm).DisplayPanel("Relocate");
        r.DisplayComponent(f.JumpToComponent);
      }
    }

    /// <summary>
    /// Handles the component tree's timed refresh by re-running OnPanelOpening, which rebuilds the
    /// menus and reloads all data.
    /// </summary>
    private bool componentTree_OnTimedRefresh()
    {
      OnPanelOpening();
      return true;
    }

    /// <summary>
    /// After the view options dialog returns OK, only the list for the current mode is queried
    /// again, then the tree is redrawn with the new filters.
    /// </summary>
    private void showToolStripMenuItem_Click(object sender, EventArgs e)
    {
      FormShowPartsSelect f = new FormShowPartsSelect();
      if (f.ShowDialog() == DialogResult.OK)
      {
        RefreshDataToDisplay(false);
        RefreshTree();
      }
    }

    /// <summary>
    /// Only the first selected part's Id is passed, so the note is attached to that one part even
    /// when several are selected.
    /// </summary>
    private void tsmiAddNote_Click(object sender, EventArgs e)
    {
      if (tvParts.SelectedNodes.Count == 0)
        return;
      var _id = new List<int>();
      _id.Add(((Part)tvParts.SelectedNodes[0].Tag).ID);
      FormAddNote f = new FormAddNote(Note.OWNER.NO_PART, _id, "");
      f.ShowDialog();
    }

    private void viewTechnicalDrawingToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (tvParts.SelectedNodes.Count == 0)
        return;
      Part p = tvParts.SelectedNodes[0].Tag as Part;

      // The drawings folder and extension come from LifeCheck settings, with "pdf" as the default
      // extension. An outcome of 1 means no drawing was found and -1 means it could not be opened.
      int outcome = p.ViewTechnicalDrawing(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsFolder, ""),
        GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsExtension, "pdf"));
      if (outcome == 1) MessageBox.Show("No Technical Drawing was found for the selected part", "No Drawing Found");
      else if (outcome == -1) MessageBox.Show("Failed to view the specified Technical Drawings file, please check the application mappings");
    }

    private void addPartRequestToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (tvParts.SelectedNodes.Count == 0)
        return;
      Part part = tvParts.SelectedNodes[0].Tag as Part;
      FormPartRequest f = new FormPartRequest(null, part.ID);
      f.ShowDialog();
    }

    /// <summary>
    /// Applies the chosen custom icon to every selected part, then redraws the tree so AddPartNode
    /// picks up the new icons.
    /// </summary>
    private void tsmiSetPartIcon_Click(object sender, EventArgs e)
    {
      FormSelectPartIcon f = new FormSelectPartIcon();
      if (f.ShowDialog() == DialogResult.OK)
      {
        foreach (UltraTreeNode node in tvParts.SelectedNodes)
        {
          Part p = node.Tag as Part;
          p.Icon = f.CustomIconSelected();
        }
        // Refreshes so that the parts show their new icon.
        RefreshTree();
      }
    }

    /// <summary>
    /// Marks every selected part as UIIL and saves it, skipping wheel sets, then redraws the tree
    /// so the included parts turn green.
    /// </summary>
    private void tsmiIncludeInUiil_Click(object sender, EventArgs e)
    {
      foreach (UltraTreeNode node in tvParts.SelectedNodes)
      {
        Part p = node.Tag as Part;
        if (p.PartType != Part.PARTTYPE.PT_WHEELSET)
        {
          p.Uiil = true;
          p.Update();
        }
      }
      RefreshTree();
    }

    private void tsmiServiceSheets_Click(object sender, EventArgs e)
    {
      PartList selectedParts = new PartList();
      // Every selected Tag is cast to Part, so all selected parts go to one assignment dialog.
      selectedParts.AddRange(tvParts.SelectedNodes.Cast<UltraTreeNode>().Select(selectedNode => (Part)selectedNode.Tag));
      FormAssignServiceSheet f = new FormAssignServiceSheet(selectedParts);
      f.ShowDialog();
    }

    private void tsmiViewServiceSheets_Click(object sender, EventArgs e)
    {
      if (tvParts.SelectedNodes.Count == 0)
        return;
      FormServiceSheets f = new FormServiceSheets(null, tvParts.SelectedNodes[0].Tag as Part);
      f.ShowDialog();
    }

    /// <summary>
    /// Uses the UI element last under the mouse rather than the selection, so double-clicking empty
    /// space or a class node opens nothing.
    /// </summary>
    private void tvParts_DoubleClick(object sender, EventArgs e)
    {
      var lastSelected = tvParts.UIElement.LastElementEntered;
      if (lastSelected == null)
        return;
      var depNode = lastSelected.GetContext(typeof(UltraTreeNode)) as UltraTreeNode;
      if (depNode == null)
        return;
      if (depNode.Tag is Part)
        new FormPartProperties((Part)depNode.Tag).ShowDialog();
    }

    private void componentTree_RaiseSelectionChangedEvent(object sender, EventArgs e)
    {
      ultraStatusBar1.Text = $"{componentTree.Nodes.Count} Components Found {componentTree.SelectedNodes.Count} Selected";
    }

    /// <summary>
    /// Filtering applies only in parts mode, so the filter button is enabled only there. When the
    /// mode changes, both the radio that clears and the one that becomes checked raise this event;
    /// a call that arrives during a fill returns at once through the _initialising guard.
    /// </summary>
    private void DisplayItem_CheckedChanged(object sender, EventArgs e)
    {
      bnFilter.Enabled = rdDisplayParts.Checked;
      RefreshTree();
    }

    /// <summary>
    /// Characters collected from fast key presses in the tree, treated as one scanned barcode.
    /// </summary>
    private string _barcode;
    /// <summary>
    /// True while RefreshTree is filling the tree. It blocks a second fill and keeps
    /// tvParts_AfterSortChange from saving sorts made during the fill.
    /// </summary>
    private bool _initialising;
    /// <summary>
    /// Time of the last buffered key press. Its default value lies far in the past, so the first
    /// key press always starts a fresh buffer.
    /// </summary>
    private DateTime _inputStart = new DateTime();
    /// <summary>
    /// Cached query results drawn by RefreshTree. They are replaced by RefreshDataToDisplay and
    /// trimmed in place by delete and retire.
    /// </summary>
    private PartList _parts;
    private PartClassList _partClasses;
    private PartList _wheels;
    /// <summary>
    /// Part-number filter for parts mode. An empty string means no filter, and bnFilter_Click
    /// toggles it.
    /// </summary>
    private string _partFilter = "";

    /// <summary>
    /// Collects characters from the tree as a barcode. A gap of more than 400 ms since the last key
    /// starts a new buffer, so only rapid input such as a scanner's builds up. Enter after at least
    /// one character hands the buffer to ProcessBarcode.
    /// </summary>
    private void tvParts_KeyPress(object sender, KeyPressEventArgs e)
    {
      if ((DateTime.Now - _inputStart).TotalMilliseconds > 400)
        _barcode = "";
      if (e.KeyChar == '\r' && _barcode.Length > 0)
        ProcessBarcode();
      else
      {
        _barcode += e.KeyChar.ToString();
        _inputStart = DateTime.Now;
        // Buffered keys are marked handled, so they do not also reach the tree.
        e.Handled = true;
      }
    }

    private void ProcessBarcode()
    {
      MessageBox.Show("Barcode Scanned was " + _barcode);
      string barcode;
      string model;
      string serial;
      string partnumber;
      string manufacturernumber;
      string revision;
      // The decoded fields are tried in order: barcode, then part number, then model. If all are
      // empty the buffer is cleared and nothing is searched. The serial is passed along with
      // whichever value is chosen.
      if (Barcode.Decode(_barcode, out barcode, out model, out partnumber, out serial, out manufacturernumber, out revision))
      {
        ComponentList.MatchOn parttype;
        string matchvalue;
        if (!string.IsNullOrEmpty(barcode))
        {
          matchvalue = barcode;
          parttype = ComponentList.MatchOn.MO_BARCODE;
        }
        else if (!string.IsNullOrEmpty(partnumber))
        {
          parttype = ComponentList.MatchOn.MO_PARTNUMBER;
          matchvalue = partnumber;
        }
        else if (!string.IsNullOrEmpty(model))
        {
          matchvalue = model;
          parttype = ComponentList.MatchOn.MO_MODEL;
        }
        else
        {
          _barcode = "";
          return;
        }

        ComponentList complist = ComponentList.GetAllMatches(matchvalue, serial, parttype, false);
        // No match shows a message, one match opens that component's properties, and several open
        // a list from which one can be chosen to view.
        if (complist.Count == 0)
          MessageBox.Show("No Components Found Matching the Barcode read (" + _barcode + ")");
        else if (complist.Count == 1)
        {
          FormComponentProperties f = new FormComponentProperties(complist[0]);
          f.ShowDialog();
        }
        else
        {
          FormComponents f = new FormComponents(complist);
          f.ShowDialog();
          if (f.JumpToComponent != null)
          {
            FormComponentProperties f1 = new FormComponentProperties(f.JumpToComponent);
            f1.ShowDialog();
          }
        }
      }
      _barcode = "";
    }

    /// <summary>
    /// After the new part is saved, it reloads the current mode's list, awaits the redraw, and then
    /// selects the new part.
    /// </summary>
    private async void tsmiNewPart_Click(object sender, EventArgs e)
    {
      FormAddPart form = new FormAddPart();
      if (form.ShowDialog() == DialogResult.OK)
      {
        string selectedPartNumber = form.PartNumber;
        RefreshDataToDisplay(false);
        // The new part is looked for once the tree has been filled again.
        await RefreshTree();
        // Only top-level nodes are checked, so in part-class mode the new part, which sits under
        // its class, is not selected.
        foreach (UltraTreeNode node in tvParts.Nodes)
        {
          if (node.Text == selectedPartNumber)
          {
            node.Selected = true;
            node.BringIntoView();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Stores the user's sort choice as 0 for part number, 1 for description, 2 for both, or -1 for
    /// none. These are the same values RefreshTree applies.
    /// </summary>
    private void tvParts_AfterSortChange(object sender, Infragistics.Win.UltraWinTree.AfterSortChangeEventArgs e)
    {
      if (_initialising)
        return;

      if (tvParts.Nodes.ColumnSetResolved.Columns[0].SortType == Infragistics.Win.UltraWinTree.SortType.None)
        Properties.Settings.Default.partsview_sortcolumn = tvParts.Nodes.ColumnSetResolved.Columns[1].SortType == Infragistics.Win.UltraWinTree.SortType.None ? -1 : 1;
      else
        Properties.Settings.Default.partsview_sortcolumn = tvParts.Nodes.ColumnSetResolved.Columns[1].SortType == Infragistics.Win.UltraWinTree.SortType.None ? 0 : 2;
      // bring any selected row into view
      if (tvParts.SelectedNodes.Count > 0)
        tvParts.SelectedNodes[0].BringIntoView();
    }

    private void tsmiOpenDocumentsFolder_Click(object sender, EventArgs e)
    {
      if (tvParts.SelectedNodes.Count == 0)
        return;
      Part p = (Part)tvParts.SelectedNodes[0].Tag;
      // An empty folder setting gives an error message. Otherwise the directory part of the stored
      // path is opened, so a value such as "Docs\P1\spec.pdf" opens "Docs\P1".
      if (p.DocumentsFolder == "")
        MessageBox.Show("No folder set", "Error");
      else
        System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(p.DocumentsFolder));
    }

    private void tsmiPartsCatalogue_Click(object sender, EventArgs e)
    {
      if (tvParts.SelectedNodes.Count == 0)
        return;
      Part p = (Part)tvParts.SelectedNodes[0].Tag;
      // A null catalogue name means no catalogue; otherwise the catalogue is opened with the
      // configured PDF viewer.
      if (p.CatalogName == null)
      {
        MessageBox.Show("No Parts Catalogue found");
        return;
      }
      p.ViewPartsCatalog(Properties.Settings.Default.PdfViewer);
    }

    /// <summary>
    /// Switches the main form to the Component Use Report panel, hands it the first selected part,
    /// and calls OnPanelOpening so it loads for that part.
    /// </summary>
    private void tsmiPartUse_Click(object sender, EventArgs e)
    {
      if (tvParts.SelectedNodes.Count == 0)
        return;
      Part selectedPart = tvParts.SelectedNodes[0].Tag as Part;
      SessionComponentReportView c = (SessionComponentReportView)((FormMain)GlobalSettings.Instance.GetMainForm).DisplayPanel("Component Use Report");
      c.SelectPart = selectedPart;
      c.OnPanelOpening();
    }

    private void tsmiExportXLS_Click(object sender, EventArgs e)
    {
        ExportToXLS();
    }

    /// <summary>
    /// Exports the tree as shown, including filters and sort, to partsview.xlsx in the export
    /// folder, using the Excel template settings. The PDF and XPS handlers below differ only in
    /// format and file name.
    /// </summary>
    private void ExportToXLS()
    {
        UltraGrid grid = new UltraGrid();

        UltraWinTreeExporter exporter = new UltraWinTreeExporter();
        if (exporter.ExportTree("LifeCheck", tvParts, grid, UltraWinTreeExporter.EXPORTTYE.xls, Properties.Settings.Default.ExportFolder, @"partsview.xlsx", "LifeCheck PartsView",
            Properties.Settings.Default.exportexceltemplate, Properties.Settings.Default.exportexceltemplaterow, 0, true, true, false))
            MessageBox.Show("Data successfully exported", "Success");
    }
    private void tsmiExportPDF_Click(object sender, EventArgs e)
    {
      UltraGrid grid = new UltraGrid();

      UltraWinTreeExporter exporter = new UltraWinTreeExporter();
      if (exporter.ExportTree("LifeCheck", tvParts, grid, UltraWinTreeExporter.EXPORTTYE.pdf, Properties.Settings.Default.ExportFolder, @"partsview.pdf", "LifeCheck PartsView",
          Properties.Settings.Default.exportexceltemplate, Properties.Settings.Default.exportexceltemplaterow, 0, true, true, false))
        MessageBox.Show("Data successfully exported", "Success");
    }
    private void tsmiExportXPS_Click(object sender, EventArgs e)
    {
        UltraGrid grid = new UltraGrid();

        UltraWinTreeExporter exporter = new UltraWinTreeExporter();
        if (exporter.ExportTree("LifeCheck", tvParts, grid, UltraWinTreeExporter.EXPORTTYE.xps, Properties.Settings.Default.ExportFolder, @"partsview.xps", "LifeCheck PartsView",
            Properties.Settings.Default.exportexceltemplate, Properties.Settings.Default.exportexceltemplaterow, 0, true, true, false))
            MessageBox.Show("Data successfully exported", "Success");
    }

    /// <summary>
    /// The Ctrl+Shift+F test comes first because Ctrl+F also matches when Shift is held, and that
    /// key would otherwise open the local find dialog.
    /// </summary>
    private void tvParts_KeyUp(object sender, KeyEventArgs e)
    {
      // Ctrl + Shift + F show find in database form
      if (e.Control && e.Shift && e.KeyCode == Keys.F)
      {
        ShowFindInDataBase();
        return;
      }

      if (e.Control && e.KeyCode == Keys.F)
      {
        ShowFindForm();
        return;
      }
      // Ctrl + X show export to xls
      if (e.Control && e.KeyCode == Keys.X)
      {
        ExportToXLS();
        return;
      }
      // Shift + p show properties
      if (e.Shift && e.KeyCode == Keys.P)
        ShowProperties();
    }

    /// <summary>
    /// Acts as a toggle. While a filter is active, a click clears it and restores the plain icon;
    /// otherwise it asks for a filter string, stores it and switches to the clear-filter icon.
    /// Either way the tree is redrawn from the cached list without a new query.
    /// </summary>
    private void bnFilter_Click(object sender, EventArgs e)
    {
      if(_partFilter != "")
      {
        _partFilter = "";
        bnFilter.Appearance.Image = Properties.Resources.filter;
        RefreshTree();
      }
      else
      {
        FormSingleInput f = new FormSingleInput("Filter Parts", "Filter String:", _partFilter);
        f.AllowBlank = true;
        if (f.ShowDialog() == DialogResult.OK)
        {
  
          _partFilter = f.InputValue;
          bnFilter.Appearance.Image = Properties.Resources.filter_clear;
          RefreshTree();
        }
      }
    }
  }
}
