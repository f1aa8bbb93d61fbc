/*
 * Shows the given component matches as rows in a details list and lets the user choose one. Load
 * fills the list from the matches passed to the constructor. Selecting exactly one row enables
 * Display, whose click stores that row's component in JumpToComponent just before the OK dialog
 * result closes the form. Close also returns OK but leaves JumpToComponent null, so callers must
 * check it for null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
   public partial class FormComponents : ShadedForm
   {
      private readonly ComponentList _listMatches;
      public Component JumpToComponent { get; private set; }

      public FormComponents(ComponentList listMatches)
      {
         InitializeComponent();

         _listMatches = listMatches;
      }

      private void FormComponents_Load(object sender, EventArgs e)
      {
         DisplayComponents();
      }

      private void DisplayComponents()
      {
         // Batches redraws until EndUpdate, so the list repaints once after all rows are added.
         lvResults.BeginUpdate();
         foreach (var component in _listMatches)
         {
            // The order must match the designer's column order: Description, Life Code,
            // Department, Location, Parent Assembly.
            var subItems = new[]
            {
               new Infragistics.Win.UltraWinListView.UltraListViewSubItem
               {
                  Value = component.Description
               },

               new Infragistics.Win.UltraWinListView.UltraListViewSubItem
               {
                  Value = component.LifeCode
               },

               new Infragistics.Win.UltraWinListView.UltraListViewSubItem
               {
                  Value = component.Location.DepartmentId == 0 ? Department.SharedDepartmentName : component.Location.Department.Name
               },

               new Infragistics.Win.UltraWinListView.UltraListViewSubItem
               {
                  Value = component.Location.Name
               },

               new Infragistics.Win.UltraWinListView.UltraListViewSubItem
               {
                  Value = component.ParentId == 0 ? "-" : component.ParentComponent.PartNumber
               }
            };

            // Tag keeps the component, so bnGoto_Click can read it back from the selected row.
            var item = new Infragistics.Win.UltraWinListView.UltraListViewItem(component.Part.PartNumber, subItems)
            {
               Tag = component
            };

            item.Appearance.Image = PartIcon.GetIconForComponent(component);

            lvResults.Items.Add(item);
         }

         lvResults.EndUpdate();
      }

      private void lvResults_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
      {
         bnGoto.Enabled = lvResults.SelectedItems.Count == 1;
      }

      private void bnGoto_Click(object sender, EventArgs e)
      {
         // Index 0 relies on Display being enabled only while exactly one row is selected.
         JumpToComponent = lvResults.SelectedItems[0].Tag as Component;
      }
   }
}
