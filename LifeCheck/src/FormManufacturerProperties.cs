/*
 * Edits every stored field of one Manufacturer through a column of text boxes added with AddField,
 * each filled from the object with null shown as empty. Save requires a name that is not blank,
 * and stores the name trimmed but every other field exactly as typed. It then adds the
 * manufacturer when its Id is 0 and updates it otherwise. The caller always supplies the object;
 * none is created here.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds (Id 0) or edits a manufacturer's name, address and contact details.
    /// </summary>
    public class FormManufacturerProperties : EditDialog
    {
        private readonly Manufacturer _manufacturer;
        private readonly TextBox tbName, tbAddress, tbCity, tbRegion, tbPostcode, tbContact, tbEmail, tbTelephone, tbWww, tbPaymentTerms, tbNotes;

        public FormManufacturerProperties(Manufacturer manufacturer)
        {
            _manufacturer = manufacturer;
            // The title uses the name as passed in, so a new manufacturer shows whatever name the
            // caller gave it.
            Text = "Manufacturer - " + manufacturer.Name;
            tbName = AddField("Name :", new TextBox { Text = manufacturer.Name ?? "" });
            tbAddress = AddField("Address :", new TextBox { Multiline = true, Text = manufacturer.Address ?? "" }, 48);
            tbCity = AddField("City :", new TextBox { Text = manufacturer.City ?? "" });
            tbRegion = AddField("Region :", new TextBox { Text = manufacturer.Region ?? "" });
            tbPostcode = AddField("Postcode :", new TextBox { Text = manufacturer.Postcode ?? "" });
            tbContact = AddField("Contact :", new TextBox { Text = manufacturer.Contact ?? "" });
            tbEmail = AddField("Email :", new TextBox { Text = manufacturer.Email ?? "" });
            tbTelephone = AddField("Telephone :", new TextBox { Text = manufacturer.Telephone ?? "" });
            tbWww = AddField("Web Site :", new TextBox { Text = manufacturer.WWW ?? "" });
            tbPaymentTerms = AddField("Payment Terms :", new TextBox { Text = manufacturer.PaymentTerms ?? "" });
            tbNotes = AddField("Notes :", new TextBox { Multiline = true, Text = manufacturer.Notes ?? "" }, 60);
        }

        protected override bool Save()
        {
            // A name of only spaces counts as empty.
            if (tbName.Text.Trim() == "")
                return Fail("Please enter the manufacturer name.");
            _manufacturer.Name = tbName.Text.Trim();
            // Unlike the name, these fields are not trimmed, so leading or trailing spaces are
            // stored.
            _manufacturer.Address = tbAddress.Text;
            _manufacturer.City = tbCity.Text;
            _manufacturer.Region = tbRegion.Text;
            _manufacturer.Postcode = tbPostcode.Text;
            _manufacturer.Contact = tbContact.Text;
            _manufacturer.Email = tbEmail.Text;
            _manufacturer.Telephone = tbTelephone.Text;
            _manufacturer.WWW = tbWww.Text;
            _manufacturer.PaymentTerms = tbPaymentTerms.Text;
            _manufacturer.Notes = tbNotes.Text;
            // Id 0 marks a manufacturer that is not yet stored.
            if (_manufacturer.Id == 0)
                _manufacturer.Add();
            else
                _manufacturer.Update();
            return true;
        }
    }
}
