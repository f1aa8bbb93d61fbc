/*
 * Edits one Person, or a new one when null is passed in, through text boxes and a Disabled
 * checkbox. GetPerson holds that object from the constructor on. Save writes the trimmed fields
 * into it, keeping notes as typed, before adding or updating it, so callers read GetPerson after a
 * successful save to get the stored person. Only a new person is given the logged-in department;
 * an existing one keeps its own.
 */
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds (null handed in) or edits a person of the fault tracking personnel. GetPerson is the
    /// person saved.
    /// </summary>
    public class FormPersonDetails : EditDialog
    {
        private readonly TextBox tbName, tbInitials, tbTitle, tbPosition, tbTelephone, tbMobile, tbEmail, tbNotes;
        private readonly CheckBox cbDisabled;

        public Person GetPerson { get; private set; }

        public FormPersonDetails(Person person)
        {
            // GetPerson is set here, before any save, so after a cancel it is the person passed
            // in, unchanged, or a blank new one.
            GetPerson = person ?? new Person();
            Text = person == null ? "New Person" : "Person - " + person.Name;
            tbName = AddField("Name :", new TextBox { Text = GetPerson.Name ?? "" });
            tbInitials = AddField("Initials :", new TextBox { Text = GetPerson.Initials ?? "" });
            tbTitle = AddField("Title :", new TextBox { Text = GetPerson.Title ?? "" });
            tbPosition = AddField("Position :", new TextBox { Text = GetPerson.Position ?? "" });
            tbTelephone = AddField("Telephone :", new TextBox { Text = GetPerson.Telephone ?? "" });
            tbMobile = AddField("Mobile :", new TextBox { Text = GetPerson.Mobile ?? "" });
            tbEmail = AddField("Email :", new TextBox { Text = GetPerson.Email ?? "" });
            tbNotes = AddField("Notes :", new TextBox { Multiline = true, Text = GetPerson.Notes ?? "" }, 48);
            cbDisabled = AddField(null, new CheckBox { Text = "Disabled", Checked = GetPerson.Disabled });
        }

        protected override bool Save()
        {
            if (tbName.Text.Trim() == "")
                return Fail("Please enter the name.");
            GetPerson.Name = tbName.Text.Trim();
            GetPerson.Initials = tbInitials.Text.Trim();
            GetPerson.Title = tbTitle.Text.Trim();
            GetPerson.Position = tbPosition.Text.Trim();
            GetPerson.Telephone = tbTelephone.Text.Trim();
            GetPerson.Mobile = tbMobile.Text.Trim();
            GetPerson.Email = tbEmail.Text.Trim();
            GetPerson.Notes = tbNotes.Text;
            GetPerson.Disabled = cbDisabled.Checked;
            // Id 0 marks a person not yet stored. The department is set only here, so an edit
            // never moves a person to another department.
            if (GetPerson.Id == 0)
            {
                GetPerson.DepartmentId = GlobalSettings.Instance.LoggedInDepartment.Id;
                GetPerson.Add();
            }
            else
                GetPerson.Update();
            return true;
        }
    }
}
