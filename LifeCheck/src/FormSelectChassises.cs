/*
 * Shows a checklist of chassis locations whose ChassisTemplateId is 0 or matches the given build
 * template, pre-checking those named in the initial selection. The constructor only stores its
 * arguments. The Load handler fills the list and captions. The OK click copies the checked names
 * into the list that SelectedItems returns, so callers read it after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace CALDARIO.LifeCheck
{
    public partial class FormSelectChassises : CALDARIO.Common.ShadedForm
    {
        private List<string> _initialSelection;
        private BuildTemplate _template;
 
        public FormSelectChassises(BuildTemplate template, List<string> initialSelection)
        {
            InitializeComponent();
            if (DesignMode)
            {
                return;
            }

            _initialSelection = initialSelection;
            _template = template;
 
        }

        private List<string> _finalSelection = new List<string>();
        public List<string> SelectedItems()
        {
            return _finalSelection;
        }

        private void FormSelectChassises_Load(object sender, EventArgs e)
        {
            Text = "Select " + GlobalSettings.Instance.PrimaryContainerName;
            _subtitleLabel.Text = "Select the " + GlobalSettings.Instance.PrimaryContainerName + " Required";

            LocationList cars = LocationList.GetChassis(false, null, 0, false);

            foreach (Location l in cars)
            {
                // A null template admits only chassis whose ChassisTemplateId is 0.
                if (l.ChassisTemplateId == 0 || (_template != null && l.ChassisTemplateId == _template.Id))
                {
                    int i = clbChassis.Items.Add(l.Name);
                    // Matching is by exact name, using the list's default string equality.
                    if (_initialSelection != null && _initialSelection.Contains(l.Name))
                    {
                        clbChassis.SetItemCheckState(i, CheckState.Checked);
                    } else
                    {
                        clbChassis.SetItemCheckState(i, CheckState.Unchecked);
                    }
                }
            }

            lblTemplateName.Text = (_template == null ? "" : "Car Template : " + _template.FullName);
        }

        private void bnOk_Click(object sender, EventArgs e)
        {

            // Names are appended in list order; _finalSelection stays empty when the dialog is
            // cancelled.
            foreach (int i in clbChassis.CheckedIndices)
            {
                _finalSelection.Add(clbChassis.Items[i].ToString());
            } 

        }
    }
}
