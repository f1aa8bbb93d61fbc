/*
 * Edits a country's name and VAT rate and adds or updates it depending on whether its Id is 0.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds (Id 0) or edits a country and its VAT rate.
    /// </summary>
    public class FormCountry : EditDialog
    {
        private readonly Country _country;
        private readonly TextBox tbName;
        private readonly TextBox tbVatRate;

        public FormCountry(Country country)
        {
            _country = country;
            Text = country.Id == 0 ? "New Country" : "Edit Country";
            tbName = AddField("Name :", new TextBox { Text = country.Name ?? "" });
            tbVatRate = AddField("VAT Rate (%) :", new TextBox { Text = country.VATRate.ToString() });
        }

        protected override bool Save()
        {
            if (tbName.Text.Trim() == "")
                return Fail("Please enter the country name.");
            // The rate is a percentage that must parse as a float and be zero or more; no upper
            // bound is checked, so 120 is accepted.
            if (!float.TryParse(tbVatRate.Text, out float rate) || rate < 0)
                return Fail("The VAT rate must be a number.");
            _country.Name = tbName.Text.Trim();
            _country.VATRate = rate;
            if (_country.Id == 0)
                _country.Add();
            else
                _country.Update();
            return true;
        }
    }
}
