using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using Infragistics.Shared;

namespace CALDARIO.LifeCheck
{
  public partial class SelectSectionsControl : UserControl
  {
    public SelectSectionsControl()
    {
        InitializeComponent();
        // DesignMode is still false inside a constructor because the control has no Site yet, so
        // design time is detected through LicenseManager here. Without this, the designer would
        // try to load real section data.
        if (System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime)
        {
            this.Populate();
        }
    }

    private void SelectSectionsControl_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Adds a new root without clearing existing nodes. Every other method reads only Nodes[0], so
    /// a second call leaves a second tree that nothing reads.
    /// </summary>
    public void Populate()
    {
        if (this.DesignMode == true)
            return;

      // we will populate with all sections and subsections...

      this.tvSections.BeginUpdate();

      UltraTreeNode allNode = new UltraTreeNode("All Sections");
      allNode.CheckedState = CheckState.Unchecked;
      this.tvSections.Nodes.Add(allNode);

      foreach (Section section in SectionList.GetAll())
      {
        UltraTreeNode sectionNode = new UltraTreeNode(section.Name);
        sectionNode.Tag = section;
        sectionNode.Override.NodeAppearance.Image = Properties.Resources.section_32;
        sectionNode.CheckedState = CheckState.Unchecked;
        allNode.Nodes.Add(sectionNode);

        foreach (SubSection subSection in section.SubSections)
        {
          UltraTreeNode subSectionNode = new UltraTreeNode(subSection.Name);
          subSectionNode.Key = sectionNode.Key + "|" + subSection.Name;
          subSectionNode.Override.NodeAppearance.Image = Properties.Resources.subsection_16;
          subSectionNode.Tag = subSection;
          sectionNode.Nodes.Add(subSectionNode);
        }
      }

      allNode.Expanded = true;
      this.tvSections.EndUpdate();
    }

    public void RestoreSelections(string selectedItems)
    {
      this.tvSections.BeginUpdate();

      // An empty string and "[ALL]" both mean every section. Ticking or unticking the root depends
      // on AfterCheck to carry that state to every node below it, which also clears any earlier
      // choice.
      bool allSelected = (selectedItems == "" || selectedItems == "[ALL]");
      tvSections.Nodes[0].CheckedState
        = (allSelected ? CheckState.Checked : CheckState.Unchecked);

      List<string> listStrings =
        CALDARIO.Common.Utility.ListFromString(selectedItems, Convert.ToChar(";"), true);

      // iterate through all selected items...
      foreach (string selection in listStrings)
      {
        // find the selection sectionYpe/Subsection...
        int backslashPos = selection.IndexOf('\\');
        if (backslashPos == -1)
        {
          // this is a section type
          foreach (UltraTreeNode sectionNode 
            in this.tvSections.Nodes[0].Nodes)
          {
            // Matching is by displayed Text, not Key. Only the first section with this name is
            // ticked.
            if (sectionNode.Text == selection)
            {
              sectionNode.CheckedState = CheckState.Checked;
              break;
            }
          }
          continue;
        }
       
        // otherwise it is a combilation of SectionType and SubSection  
        string sectionType = selection.Substring(0, backslashPos);
        // The split is at the first backslash only. "Health\Diet\Salt" gives section "Health" and
        // subsection "Diet\Salt", so section names cannot contain a backslash.
        string subSection = selection.Substring(backslashPos + 1);

        foreach (UltraTreeNode sectionNode in this.tvSections.Nodes[0].Nodes)
        {
          if (sectionNode.Text == sectionType)
          {
            // we have the right sectionType
            // now find the subsection
            foreach (UltraTreeNode subNode in sectionNode.Nodes)
            {
              if (subNode.Text == subSection)
              {
                // check this node
                subNode.CheckedState = CheckState.Checked;

                // the parent node already follows its subsections through AfterCheck
                if (sectionNode.CheckedState == CheckState.Unchecked)
                  sectionNode.CheckedState = CheckState.Indeterminate;
                break;
              }
            }
          }
        }
        
      }

      this.tvSections.EndUpdate();

    }

    /// <summary>
    /// Returns the format that RestoreSelections parses. A fully ticked section gives its name
    /// alone, and a partly ticked one gives each ticked subsection as "Section\Sub", all joined by
    /// ';', e.g. "Health;Work\Hours". An empty result is read back by RestoreSelections as all
    /// sections.
    /// </summary>
    public string GetSelectedItems()
    {
      string result = "";
      
      // start with the root node....
      UltraTreeNode allNode = this.tvSections.Nodes[0];

      //if we are fully checked, then we return [ALL]
      if (allNode.CheckedState == CheckState.Checked) 
        return "[ALL]";

      // Gather details of all selected sections
      foreach (UltraTreeNode sectionNode in allNode.Nodes)
      {
        switch (sectionNode.CheckedState)
        {
          case CheckState.Checked:
            // we select just the Type
            // and not ant subsections
            if (result != "")
              result += ";";
            result += sectionNode.Text;

            break;

          case CheckState.Indeterminate:
            // we find out which of the "subtype" nodes
            // have been ticked
            foreach (UltraTreeNode subNode in sectionNode.Nodes)
            {
              if (subNode.CheckedState == CheckState.Checked)
              {
                if (result != "")
                  result += ";";
                result += sectionNode.Text + "\\" + subNode.Text;
              }
            }
            break;

          case CheckState.Unchecked:
          default:
            // nothing selected for this type
            break;
        }
      }

      return result;
    }
  
    // THIS IS USED TO GET SELECTED SUBSECTIONS AS A LIST OF SUBSECTION IDs
    // - [ALL] is returned as NULL
    // - No selection is empty List<int> - not NULL
    // - we do not need into which section type each subsection belongs

    // date: 20 Feb 2014
    public List<SubSection> GetSelectedSubSectionID()
    {
        List<SubSection> result = new List<SubSection>();

        // start with the root node....
        UltraTreeNode allNode = this.tvSections.Nodes[0];

        

        if (allNode.CheckedState == CheckState.Checked)
            return null;

        // The root state is derived from its children, so an unticked root means nothing below it
        // is ticked.
        if (allNode.CheckedState == CheckState.Unchecked)
            return result;

        // Gather details of all selected sections
        foreach (UltraTreeNode sectionNode in allNode.Nodes)
        {
            // Checked sections are scanned too. Their subsections are all ticked by the cascade,
            // so each one is listed individually.
            if (sectionNode.CheckedState != CheckState.Unchecked)
            {
                foreach (UltraTreeNode subNode in sectionNode.Nodes)
                {
                    if (subNode.CheckedState == CheckState.Checked)
                    {
                        // Tag always holds the SubSection set in Populate.
                        SubSection selectedSubSection = subNode.Tag as SubSection;
                        result.Add(selectedSubSection);
                    }
                }
            }
        }
        return result;
    }


    #region CheckStates
    private void tvSections_BeforeCheck(object sender, BeforeCheckEventArgs e)
    {
      // we cannot fore check state to be indeterminate in the tree
      // - we have to 
      if (e.NewValue == CheckState.Indeterminate)
        e.Cancel = false;
    }

    /// <summary>
    /// The handler detaches itself while it runs. Otherwise every CheckedState set in UpdateStates
    /// and VerifyParentNodeCheckState would re-enter it. Children are pushed down first so that the
    /// parent check sees their final states.
    /// </summary>
    private void tvSections_AfterCheck(object sender, NodeEventArgs e)
    {
      // When you check a parent node of tree view, 
      // you wants all its children should be checked as 
      // same parent. Also parent should be checked, 
      // if all its child node are checked, in other word 
      // checking child check its parent check. 
      
      tvSections.AfterCheck -= 
        new AfterNodeChangedEventHandler(this.tvSections_AfterCheck);

      UpdateStates(e.TreeNode);
      VerifyParentNodeCheckState(e.TreeNode);

      tvSections.AfterCheck += 
        new AfterNodeChangedEventHandler(this.tvSections_AfterCheck);
    }

    /// <summary>
    /// Updates the check-state of all child nodes to match the state of the passed node.
    /// </summary>
    /// <param name="forNode">The node for which child-nodes' state shall be modified.</param>
    private void UpdateStates(UltraTreeNode forNode)
    {
      // Copies any state, including Indeterminate, down through every level.
      foreach (UltraTreeNode childNode in forNode.Nodes)
      {
        childNode.CheckedState = forNode.CheckedState;
        UpdateStates(childNode);
      }
    }

    /// <summary>
    /// Checks the check-state of the parent node matches the cumulative check-state of 
    /// all its child nodes, and updates the parent node accordingly.
    /// </summary>
    /// <param name="childNode">The child node.</param>
    private void VerifyParentNodeCheckState(UltraTreeNode childNode)
    {
        // Instead of simply checking our parent, we need to check all
        // of our parent's children and get a collective check state.
        //
        // For example, if we're unchecking a node and our parent was
        // previously checked with ten checked children, we can't just
        // uncheck our parent without checking all of its children and
        // verifying that they are also unchecked or else the parent
        // needs to be set as indeterminate, not unchecked.

        UltraTreeNode parentNode = childNode.Parent;

        if (parentNode == null)
            return;

        System.Windows.Forms.CheckState parentNodeState
            = parentNode.CheckedState;

        System.Windows.Forms.CheckState overallChildState =
            GetOverallChildState(parentNode);

        // The walk up stops at the first ancestor whose state already matches. Nodes above it
        // cannot have changed.
        if (overallChildState != parentNodeState)
        {
            // Update our current parent with our new check state.
            parentNode.CheckedState = overallChildState;

            // Verify the ancestors.
            if (parentNode.Parent != null)
                VerifyParentNodeCheckState(parentNode);
        }
    }

    private System.Windows.Forms.CheckState GetOverallChildState(UltraTreeNode parentNode)
    {
        System.Windows.Forms.CheckState overallChildState;

        // When called from VerifyParentNodeCheckState, the parent has at least one child, so the
        // zero-child branch is not reached from there.
        int childCount = parentNode.Nodes.Count;

        if (childCount == 0)
        {
            overallChildState = CheckState.Indeterminate;
        }
        else if (childCount == 1)
        {
            // There's just one, so just set our CheckedState to whatever the
            // child node's check state is;
            overallChildState = parentNode.Nodes[0].CheckedState;
        }
        else
        {
            // Take the check state of ourself and our sibling.
            overallChildState = parentNode.Nodes[0].CheckedState;

            // Compare with all other siblings.  If any siblings don't
            // match, the overallChildState is indeterminate (i.e., neither checked or unchecked).
            // If they ALL match, it means all nodes are checked, so we take the state of one of the child
            // nodes (e.g., Parent node will have the same checked state as one of its child nodes)
            for (int childNodeIndex = 1; childNodeIndex < parentNode.Nodes.Count; childNodeIndex++)
            {
                // Any mismatch makes the result Indeterminate. For example, Checked, Unchecked,
                // Checked gives Indeterminate, and all Checked gives Checked.
                if (overallChildState != parentNode.Nodes[childNodeIndex].CheckedState)
                {
                    overallChildState = CheckState.Indeterminate;
                    break;
                }
            }
        }

        return overallChildState;
    }
    #endregion
  }
}
