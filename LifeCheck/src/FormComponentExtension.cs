/*
 * Edits a component extension's name and data type, starting from a new extension when none is
 * given, and adds or updates it on save.
 */
using System;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds (null handed in) or edits a component extension field: its name and data type.
    /// </summary>
    public class FormComponentExtension : EditDialog
    {
        private readonly ComponentExtension _extension;
        private readonly TextBox tbName;
        private readonly ComboBox comboType;

        public FormComponentExtension(ComponentExtension extension)
        {
            // The same object backs both cases; Save adds it when its Id is 0 and updates it
            // otherwise.
            _extension = extension ?? new ComponentExtension();
            Text = extension == null ? "New Component Extension" : "Edit Component Extension";
            tbName = AddField("Name :", new TextBox { Text = _extension.Name ?? "" });
            comboType = AddField("Data Type :", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            foreach (ComponentExtension.DATATYPE type in Enum.GetValues(typeof(ComponentExtension.DATATYPE)))
                comboType.Items.Add(type);
            comboType.SelectedItem = _extension.DataType;
            // The type of a field already holding values is kept.
            comboType.Enabled = _extension.Id == 0 || _extension.InUse() == 0;
        }

        protected override bool Save()
        {
            if (tbName.Text.Trim() == "")
                return Fail("Please enter the field name.");
            _extension.Name = tbName.Text.Trim();
            // When the type combo is disabled its SelectedItem is still the original type, so an
            // in-use field's type is written back unchanged.
            _extension.DataType = (ComponentExtension.DATATYPE)comboType.SelectedItem;
            if (_extension.Id == 0)
                _extension.Add();
            else
                _extension.Update();
            return true;
        }
    }
}
