/*
 * Shows a supplier's fields in a dialog and writes them back when saved. The constructor loads
 * each field from the supplier and fills the country list. Save checks the name and payment days,
 * copies every field onto the same supplier object, then either adds it or updates it.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds (Id 0) or edits a supplier: name, code, address, contact, payment and bank details.
    /// </summary>
    public class FormSupplierProperties : EditDialog
    {
        private readonly Supplier _supplier;
        /// <summary>
        /// Built from the supplier before any field is edited, and passed to Update so that call
        /// gets the values as they were when the dialog opened.
        /// </summary>
        private readonly Supplier _original;
        private readonly TextBox tbName, tbCode, tbAddress, tbCity, tbRegion, tbPostcode, tbContact, tbEmail, tbTelephone, tbWww, tbPaymentDays,
            tbBankName, tbBankAddress, tbBankIban, tbBankSwift, tbBankVat, tbNotes;
        private readonly ComboBox comboCountry;

        public FormSupplierProperties(Supplier supplier)
        {
            _supplier = supplier;
            _original = new Supplier(supplier);
            Text = "Supplier - " + supplier.Name;
            tbName = AddField("Name :", new TextBox { Text = supplier.Name ?? "" });
            tbCode = AddField("Code :", new TextBox { Text = supplier.Code ?? "" });
            tbAddress = AddField("Address :", new TextBox { Multiline = true, Text = supplier.Address ?? "" }, 48);
            tbCity = AddField("City :", new TextBox { Text = supplier.City ?? "" });
            tbRegion = AddField("Region :", new TextBox { Text = supplier.Region ?? "" });
            tbPostcode = AddField("Postcode :", new TextBox { Text = supplier.Postcode ?? "" });
            // DropDownList lets the user pick only a listed country, shown by its Name; typed text
            // is not allowed.
            comboCountry = AddField("Country :", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" });
            CountryList countries = new CountryList();
            countries.Populate();
            // A country is selected only when its Id equals the supplier's CountryId. If none
            // matches, for example a new supplier whose CountryId is 0, nothing is selected and
            // Save stores 0.
            foreach (Country country in countries)
            {
                comboCountry.Items.Add(country);
                if (country.Id == supplier.CountryId)
                    comboCountry.SelectedItem = country;
            }
            tbContact = AddField("Contact :", new TextBox { Text = supplier.Contact ?? "" });
            tbEmail = AddField("Email :", new TextBox { Text = supplier.Email ?? "" });
            tbTelephone = AddField("Telephone :", new TextBox { Text = supplier.Telephone ?? "" });
            tbWww = AddField("Web Site :", new TextBox { Text = supplier.WWW ?? "" });
            // Payment days is shown as text, so Save must parse it back to an integer.
            tbPaymentDays = AddField("Payment Days :", new TextBox { Text = supplier.PaymentDays.ToString() });
            tbBankName = AddField("Bank Name :", new TextBox { Text = supplier.BankName ?? "" });
            tbBankAddress = AddField("Bank Address :", new TextBox { Text = supplier.BankAddress ?? "" });
            tbBankIban = AddField("IBAN :", new TextBox { Text = supplier.BankIban ?? "" });
            tbBankSwift = AddField("SWIFT :", new TextBox { Text = supplier.BankSwift ?? "" });
            tbBankVat = AddField("VAT Number :", new TextBox { Text = supplier.BankVat ?? "" });
            tbNotes = AddField("Notes :", new TextBox { Multiline = true, Text = supplier.Notes ?? "" }, 48);
        }

        protected override bool Save()
        {
            // Both checks run before any field is written, so a failed save leaves the supplier
            // object unchanged.
            if (tbName.Text.Trim() == "")
                return Fail("Please enter the supplier name.");
            // For example, "30" parses to 30, while "30.5" or an empty box fails here.
            if (!int.TryParse(tbPaymentDays.Text, out int paymentDays))
                return Fail("Payment days must be a whole number.");
            // Only Name and Code are trimmed; the other text fields are stored exactly as typed.
            _supplier.Name = tbName.Text.Trim();
            _supplier.Code = tbCode.Text.Trim();
            _supplier.Address = tbAddress.Text;
            _supplier.City = tbCity.Text;
            _supplier.Region = tbRegion.Text;
            _supplier.Postcode = tbPostcode.Text;
            // If no country is selected, the pattern match fails and CountryId becomes 0.
            _supplier.CountryId = comboCountry.SelectedItem is Country country ? country.Id : 0;
            _supplier.Contact = tbContact.Text;
            _supplier.Email = tbEmail.Text;
            _supplier.Telephone = tbTelephone.Text;
            _supplier.WWW = tbWww.Text;
            _supplier.PaymentDays = paymentDays;
            _supplier.BankName = tbBankName.Text;
            _supplier.BankAddress = tbBankAddress.Text;
            _supplier.BankIban = tbBankIban.Text;
            _supplier.BankSwift = tbBankSwift.Text;
            _supplier.BankVat = tbBankVat.Text;
            _supplier.Notes = tbNotes.Text;
            // Id 0 marks a supplier not yet stored, so it is added; any other Id is updated
            // against the snapshot.
            if (_supplier.Id == 0)
                _supplier.Add();
            else
                _supplier.Update(_original);
            return true;
        }
    }
}
