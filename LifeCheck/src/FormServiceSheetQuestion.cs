using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds (null handed in) or edits a question of a service sheet: category, sub-category, text
    /// and answer type.
    /// </summary>
    public class FormServiceSheetQuestion : EditDialog
    {
        private static readonly string[] AnswerTypes = { "Yes / No", "Text", "Number" };
        private readonly ServiceSheet _sheet;
        private readonly ServiceSheetQuestion _question;
        private readonly ComboBox comboCategory;
        private readonly ComboBox comboSubCategory;
        private readonly TextBox tbText;
        private readonly ComboBox comboAnswerType;

        public FormServiceSheetQuestion(ServiceSheet sheet, ServiceSheetQuestion question)
        {
            _sheet = sheet;
            _question = question;
            Text = question == null ? "New Question" : "Edit Question";
            comboCategory = AddField("Category :", new ComboBox());
            comboCategory.Items.AddRange(sheet.Categories().ToArray());
            comboSubCategory = AddField("Sub-Category :", new ComboBox());
            comboCategory.TextChanged += (s, e) =>
            {
                comboSubCategory.Items.Clear();
                comboSubCategory.Items.AddRange(sheet.SubCategories(comboCategory.Text).ToArray());
            };
            tbText = AddField("Question :", new TextBox { Multiline = true }, 60);
            comboAnswerType = AddField("Answer :", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            comboAnswerType.Items.AddRange(AnswerTypes);
            comboCategory.Text = question?.Category ?? "";
            comboSubCategory.Text = question?.SubCategory ?? "";
            tbText.Text = question?.Text ?? "";
            comboAnswerType.SelectedIndex = question == null || question.AnswerType >= AnswerTypes.Length ? 0 : question.AnswerType;
        }

        protected override bool Save()
        {
            if (tbText.Text.Trim() == "")
                return Fail("Please enter the question.");
            ServiceSheetQuestion question = _question ?? new ServiceSheetQuestion(_sheet, comboCategory.Text.Trim(), comboSubCategory.Text.Trim(), tbText.Text.Trim());
            question.Category = comboCategory.Text.Trim();
            question.SubCategory = comboSubCategory.Text.Trim();
            question.Text = tbText.Text.Trim();
            question.AnswerType = comboAnswerType.SelectedIndex;
            if (_question == null)
                question.Add();
            else
                question.Update();
            return true;
        }
    }
}
