/*
 * Builds a form with one name box and five flag checkboxes over a single Location, which is either
 * the one passed in or a new one made in the constructor. Save trims the name and rejects it when
 * it is empty or when it matches another sibling's name, ignoring case. It then copies every
 * control back into the location and adds or updates it according to its Id. The sibling list is
 * only read here, never changed.
 */
using System.Linq;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Adds a location (location null; under parent when one is given, else a top-level location of
    /// the logged in department) or edits the one given. The name must differ from the other
    /// locations handed in.
    /// </summary>
    public class FormLocationProperties : EditDialog
    {
        private readonly Location _location;
        /// <summary>
        /// May be null, which skips the duplicate-name check in Save.
        /// </summary>
        private readonly LocationList _siblings;
        private readonly TextBox tbName;
        private readonly CheckBox cbChassis;
        private readonly CheckBox cbRequiresNote;
        private readonly CheckBox cbAllocations;
        private readonly CheckBox cbSpares;
        private readonly CheckBox cbUiil;

        public FormLocationProperties(Location parent, Location location, LocationList siblings)
        {
            _siblings = siblings;
            // A new location takes its department from the parent, or from the logged-in
            // department when there is no parent, and ParentId 0 stands for top level; when
            // editing, parent is not used at all.
            _location = location ?? new Location(parent == null ? GlobalSettings.Instance.LoggedInDepartment.Id : parent.DepartmentId, "") { ParentId = parent == null ? 0 : parent.Id };
            Text = location == null ? "New Location" : "Location - " + location.Name;
            tbName = AddField("Name :", new TextBox { Text = _location.Name ?? "" });
            // The flag can be changed only while creating a top-level location; an existing
            // location or a child keeps its stored value.
            cbChassis = AddField(null, new CheckBox { Text = "This location is a " + GlobalSettings.Instance.PrimaryContainerName, Checked = _location.IsChassis, Enabled = location == null && parent == null });
            cbRequiresNote = AddField(null, new CheckBox { Text = "A note is required when components are moved here", Checked = _location.RequiresNote });
            cbAllocations = AddField(null, new CheckBox { Text = "Include in allocations", Checked = _location.IncludeAllocations });
            cbSpares = AddField(null, new CheckBox { Text = "Spares only", Checked = _location.SparesOnly });
            cbUiil = AddField(null, new CheckBox { Text = "Include in UIIL", Checked = _location.IncludeInUiil });
        }

        protected override bool Save()
        {
            string name = tbName.Text.Trim();
            if (name == "")
                return Fail("Please enter the location name.");
            // The location's own Id is left out, so an existing location may keep its name or
            // change only its case. For example, with siblings 'Bay 1' and 'bay 2', a new location
            // named 'BAY 2' is rejected.
            if (_siblings != null && _siblings.Any(l => l.Id != _location.Id && string.Equals(l.Name, name, System.StringComparison.OrdinalIgnoreCase)))
                return Fail("A location named " + name + " already exists here.");
            _location.Name = name;
            _location.IsChassis = cbChassis.Checked;
            _location.RequiresNote = cbRequiresNote.Checked;
            _location.IncludeAllocations = cbAllocations.Checked;
            _location.SparesOnly = cbSpares.Checked;
            _location.IncludeInUiil = cbUiil.Checked;
            // A nonzero Id means the location is already stored.
            if (_location.Id == 0)
                _location.Add();
            else
                _location.Update();
            return true;
        }
    }
}
