/*
 * Dialog that collects a new part's number, description, type and flags, and adds the part unless
 * one with that number already exists. Load extends the type list according to product key
 * options. OK is enabled only while both text boxes are non-empty, and changing the type enables
 * or clears the flag check boxes. The caller reads PartNumber after the dialog returns OK.
 */
using System;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class FormAddPart : ShadedForm
    {
        /// <summary>
        /// Read live from the text box rather than stored in a field.
        /// </summary>
        public string PartNumber {  get { return tbPartNumber.Text; } }
        public FormAddPart()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void FormAddPart_Load(object sender, System.EventArgs e)
        {
            // Subsection and Subassembly are offered only when the sub-assembly option is set.
            // They, Module and UtilitySW are appended after the four items the designer adds.
            if (GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.LifeCheckProductSubAssemblies))
            {
                comboPartType.Items.Add((int)Part.PARTTYPE.Subsection, Part.PartTypeToString(Part.PARTTYPE.Subsection));
                comboPartType.Items.Add((int)Part.PARTTYPE.Subassembly, Part.PartTypeToString(Part.PARTTYPE.Subassembly));
            }
            comboPartType.Items.Add((int)Part.PARTTYPE.Module, Part.PartTypeToString(Part.PARTTYPE.Module));
            comboPartType.Items.Add((int)Part.PARTTYPE.UtilitySW, Part.PartTypeToString(Part.PARTTYPE.UtilitySW));
            // Index 1 is the designer's second item, Assembly with value 1, because the designer
            // items come first in the list.
            comboPartType.SelectedIndex = 1;
            cbIncludeUiil.Visible = GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.LifeCheckProductUIIL);
        }

        private void tbPartNumber_TextChanged(object sender, EventArgs e)
        {
            OkEnabled();
        }

        private void tbDescription_TextChanged(object sender, EventArgs e)
        {
            OkEnabled();
        }

        private void OkEnabled()
        {
            // For example, part number "A1" with an empty description leaves OK disabled.
            bnOK.Enabled = (tbPartNumber.Text != "") && (tbDescription.Text != "");
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            // Check if the part already exists in the database
            Part part = Part.FindByName(tbPartNumber.Text);
            if (part != null)
            {
                if (part.IsRetired)
                    MessageBox.Show("Part Number '" + tbPartNumber.Text + "' already exists but has been retired.", "Part Exists");
                else
                    MessageBox.Show("This Part Number '" + tbPartNumber.Text + "' already Exists", "Part Exists");
                // Setting None keeps the dialog open so the user can change the number; the OK
                // result below closes it.
                DialogResult = DialogResult.None;
            }
            else
            {
                // The part type comes from the selected item's DataValue, cast to the enum.
                Part addingPart = new Part { PartNumber = tbPartNumber.Text, Description = tbDescription.Text, PartType = (Part.PARTTYPE)comboPartType.SelectedItem.DataValue, 
                    Lifed = cbLifedPart.Checked, SingleUse = cbSingleUse.Checked, PartExpires = cbPartExpires.Checked, Uiil = cbIncludeUiil.Checked };
                addingPart.SetDirectional(cbDirectional.Checked);
                addingPart.Add();
                DialogResult = DialogResult.OK;
            }
        }

        private void comboPartType_SelectionChanged(object sender, EventArgs e)
        {
            // For Sundry, Section and UtilitySW, each flag box is unchecked and disabled.
            if (((int)comboPartType.Value) == (int)Part.PARTTYPE.Sundry || ((int)comboPartType.Value) == (int)Part.PARTTYPE.Section || ((int)comboPartType.Value) == (int)Part.PARTTYPE.UtilitySW)
            {
                cbLifedPart.Checked = false;
                cbLifedPart.Enabled = false;
                cbDirectional.Checked = false;
                cbDirectional.Enabled = false;
                cbSingleUse.Checked = false;
                cbSingleUse.Enabled = false;
                cbPartExpires.Checked = false;
                cbPartExpires.Enabled = false;
            }
            else
            {
                // Single-use is offered only for Standard parts. Boxes enabled again here keep
                // their cleared state rather than restoring earlier choices.
                cbSingleUse.Enabled = ((int)comboPartType.Value) == (int)Part.PARTTYPE.Standard;
                cbLifedPart.Enabled = true;
                cbDirectional.Enabled = true;
                cbPartExpires.Enabled = true;
            }
        }
    }
}
