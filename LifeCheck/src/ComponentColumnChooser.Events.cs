using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UltraToggleEditorBase = Infragistics.Win.UltraWinEditors.UltraToggleEditorBase;
using UltraWinTree = Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Column chooser form
    /// </summary>
    public partial class ComponentColumnChooser : Form
    {
        /// <summary>
        /// Search through all component controls to find one which is of type of UltraCheckEditor and is equal to provided name
        /// </summary>
        /// <param name="parentControl">Parent control to search whitin</param>
        /// <param name="name">Name of the control to look for</param>
        /// <returns>If found then control if not then null</returns>
        private UltraCheckEditor SearchControls(Control parentControl, string name)
        {
            // Depth-first search that matches on the visible Text, not the control Name. The first
            // match wins and null means none was found. Check editors are not searched for
            // children.
            foreach (Control controlCurrent in parentControl.Controls)
            {
                if (controlCurrent is UltraCheckEditor)
                {
                    var control = ((UltraCheckEditor)controlCurrent);

                    //Return control if name equals
                    if (control.Text == name) return control;
                }
                else if (controlCurrent.Controls.Count > 0)
                {
                    //Do the search recursion

                    var result = SearchControls(controlCurrent, name);
                    if (result != null) return result;
                }
            }

            return null;
        }

        #region events

        /// <summary>
        /// Handler for click event on reset button. Resets the check selectors to default.
        /// </summary>
        /// <param name="sender">Parameter is not used in code behind.</param>
        /// <param name="e">Parameter is not used in code behind.</param>
        private void bnReset_Click(object sender, EventArgs e)
        {
            _listDisplayColumns = _listDefaultColumns.Clone();
            SetColumnsToDisplay();
        }

        /// <summary>
        /// Handler for ok button click data.
        /// </summary>
        /// <param name="sender">Parameter is not used in code behind.</param>
        /// <param name="e">Parameter is not used in code behind.</param>
        private void bnOk_Click(object sender, EventArgs e)
        {
            var colNames = new List<string>();

            // Only direct children of the panel are read; check editors nested deeper in it are
            // not collected.
            foreach (var controlCurrent in panelControls.Controls)
            {
                //Verify 
                if (controlCurrent is UltraCheckEditor)
                {
                    var control = ((UltraCheckEditor)controlCurrent);

                    //Add column to selected if if it is checked
                    if (control.CheckState == CheckState.Checked)
                        colNames.Add(control.Text);
                }
            }

            //Loop throw all form controls searching for UltraCheckEditors with parent of checks
            foreach (var controlCurrent in utpcChecks.Controls)
            {
                // Only group boxes with a Tag contribute; each ticked check inside one becomes
                // "GroupText>CheckText", e.g. group "Disk" with check "Free" gives "Disk>Free".
                if (controlCurrent is Infragistics.Win.Misc.UltraGroupBox)
                {
                    var controlGroup = ((Infragistics.Win.Misc.UltraGroupBox)controlCurrent);

                    //Verify the tag
                    if (controlGroup.Tag == null) continue;

                    //Search all sub controls for checks
                    var groupName = controlGroup.Text;
                    foreach (var controlCheckCurrent in controlGroup.Controls)
                    {
                        if (!(controlCheckCurrent is UltraCheckEditor)) continue;

                        //Verify check
                        var control = ((UltraCheckEditor)controlCheckCurrent);
                        if (!control.Checked) continue;

                        //Add check
                        colNames.Add(string.Format("{0}>{1}", groupName, control.Text));
                    }
                }
            }

            // Extension field names get a "CE>" prefix, which keeps them apart from plain columns
            // with the same text.
            foreach (var controlCurrent in ugbExtensionFields.Controls)
            {
                //Verify 
                if (controlCurrent is UltraCheckEditor)
                {
                    var control = ((UltraCheckEditor)controlCurrent);

                    //Add column to selected if if it is checked
                    if (control.Checked)
                        colNames.Add(string.Format("CE>{0}", control.Text));
                }
            }


            //Add all non existing one to list
            foreach (var name in colNames)
            {
                //Add column to list only if it doesn't exist yet.
                if (_listDisplayColumns.Contains(name)) continue;
                // Newly ticked columns are appended after the existing ones, so columns that were
                // already shown keep their positions and settings.
                _listDisplayColumns.Add(new ColumnLayout(name, UltraWinTree.SortType.Descending, -1));
            }

            //Remove all unselected names from the list
            var index = 0;
            // Additions come before this pass, so the list ends up holding exactly the ticked
            // names. The index only advances when a column is kept, because RemoveAt shifts the
            // following items down one place.
            while (index < _listDisplayColumns.Count)
            {
                var columnLayout = _listDisplayColumns[index];
                if (colNames.Contains(columnLayout.ColumnName))
                {
                    index++;
                    continue;
                }

                //Remove from list!
                _listDisplayColumns.RemoveAt(index);
            }
        }
        #endregion

        #region component code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only release the designer components when called from Dispose(), not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
