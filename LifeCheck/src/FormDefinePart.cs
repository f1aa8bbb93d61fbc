using System;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Completes a part that is about to be created from a purchase order line: number,
    /// description, type and class. The caller adds it.
    /// </summary>
    public class FormDefinePart : EditDialog
    {
        private readonly Part _part;
        private readonly TextBox tbPartNumber;
        private readonly TextBox tbDescription;
        private readonly ComboBox comboType;
        private readonly ComboBox comboClass;

        public FormDefinePart(Part part)
        {
            _part = part;
            Text = "Define New Part";
            tbPartNumber = AddField("Part Number :", new TextBox { Text = part.PartNumber ?? "" });
            tbDescription = AddField("Description :", new TextBox { Text = part.Description ?? "" });
            comboType = AddField("Part Type :", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            foreach (Part.PARTTYPE type in Enum.GetValues(typeof(Part.PARTTYPE)))
                comboType.Items.Add(type);
            comboType.SelectedItem = part.PartType;
            comboClass = AddField("Part Class :", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "FullName" });
            comboClass.Items.Add("(none)");
            foreach (PartClass partClass in GlobalSettings.Instance.PartClasses)
            {
                comboClass.Items.Add(partClass);
                if (partClass.Id == part.PartClassID)
                    comboClass.SelectedItem = partClass;
            }
            if (comboClass.SelectedIndex == -1)
                comboClass.SelectedIndex = 0;
        }

        protected override bool Save()
        {
            if (tbPartNumber.Text.Trim() == "")
                return Fail("Please enter the part number.");
            _part.PartNumber = tbPartNumber.Text.Trim();
            _part.Description = tbDescription.Text.Trim();
            _part.PartType = (Part.PARTTYPE)comboType.SelectedItem;
            _part.PartClassID = comboClass.SelectedItem is PartClass partClass ? partClass.Id : 0;
            return true;
        }
    }
}
