/*
 * Edits the category and name of one PartClass passed in. The category combo lists the existing
 * categories but also takes free text, so a new category can be typed. Save needs a name that is
 * not blank, trims both values, and adds the part class when its Id is 0, otherwise updates it.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds (Id 0) or edits a part class: its category and name.
    /// </summary>
    public class FormPartClassProperties : EditDialog
    {
        private readonly PartClass _partClass;
        private readonly ComboBox comboCategory;
        private readonly TextBox tbName;

        public FormPartClassProperties(PartClass partClass)
        {
            _partClass = partClass;
            Text = partClass.Id == 0 ? "New Part Class" : "Part Class - " + partClass.FullName;
            comboCategory = AddField("Category :", new ComboBox());
            foreach (string category in GlobalSettings.Instance.PartClasses.Categories)
                comboCategory.Items.Add(category);
            // Setting Text rather than SelectedIndex lets a category that is not in the list still
            // show.
            comboCategory.Text = partClass.Category ?? "";
            tbName = AddField("Name :", new TextBox { Text = partClass.Name ?? "" });
        }

        protected override bool Save()
        {
            if (tbName.Text.Trim() == "")
                return Fail("Please enter the part class name.");
            _partClass.Category = comboCategory.Text.Trim();
            _partClass.Name = tbName.Text.Trim();
            if (_partClass.Id == 0)
                _partClass.Add();
            else
                _partClass.Update();
            return true;
        }
    }
}
