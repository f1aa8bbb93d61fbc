/*
 * Dialog that asks how many of a component's sundry items to relocate and whether to merge them at
 * the target, exposing the choice through Merge, Count and MoveAll.
 */
using System;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
  public partial class FormRelocateSundries : ShadedForm
  {
    Component _component;

    public bool Merge { get { return cbMerge.Checked; } }
    public int Count { get { return (int)nupCount.Value; } }
    /// <summary>
    /// True for the All option (data value 0), or when the chosen count equals the component's
    /// whole Count, e.g. 5 of 5.
    /// </summary>
    public bool MoveAll { get { return (int)optsetMove.Value == 0 || nupCount.Value == _component.Count; } }

    public FormRelocateSundries(Component component)
    {
      InitializeComponent();

      _component = component;
    }

    private void FormRelocateSundries_Load(object sender, System.EventArgs e)
    {
      nupCount.Minimum = 1;
      // Maximum is assigned first, so the spinner starts at the component's full count.
      nupCount.Value = nupCount.Maximum = _component.Count;
    }

    private void optsetMove_ValueChanged(object sender, EventArgs e)
    {
      nupCount.Enabled = optsetMove.CheckedIndex != 0;
    }


    private void bnOk_Click(object sender, EventArgs e)
    {
    }
  }
}
