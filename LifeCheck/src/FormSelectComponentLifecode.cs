/*
 * Shows the given life codes as a single-column list, preselects the first one when any exist, and
 * enables OK only while an item is selected. Double-clicking an item also accepts the dialog.
 */
using System;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
  public partial class  FormSelectComponentLifecode : ShadedForm
  {

    string[] _lifecodes;
    Part _part;
    
    public FormSelectComponentLifecode(Part part, string[] lifecodes)
    {
      InitializeComponent();
      _part = part;
      _lifecodes = lifecodes;
    }

    public string SelectedLifeCode {
      get {
        if (ulvComponents.SelectedItems.Count > 0)
        { 
          return ulvComponents.SelectedItems[0].Text;
        }
        return "";
      }
    }

    private void FormSelectComponentLifecode_Load(object sender, EventArgs e)
    {
      ulvComponents.BeginUpdate();

      foreach (string lifecode in _lifecodes)
      {
        // Each item gets no key and the life code as its text; SelectedLifeCode reads that text
        // back.
        ulvComponents.Items.Add(null, lifecode);
      }
      ulvComponents.EndUpdate();

      if (_lifecodes.Length > 0)
      {
        // OK starts disabled, and only the selection-change handler turns it on.
        ulvComponents.SelectedItems.Add(ulvComponents.Items[0]);
      }
    }

    private void ulvComponents_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
    {
      bnOk.Enabled = ulvComponents.SelectedItems.Count > 0;
    }

    private void ulvComponents_ItemDoubleClick(object sender, Infragistics.Win.UltraWinListView.ItemDoubleClickEventArgs e)
    {
      this.DialogResult = DialogResult.OK;
      this.Close();
    }
  }
}
