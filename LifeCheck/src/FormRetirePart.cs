using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Asks what happens to the components of a part being retired: deleted, or moved to a
    /// location (RelocateLocation).
    /// </summary>
    public class FormRetirePart : EditDialog
    {
        private readonly RadioButton rbDelete;
        private readonly RadioButton rbMove;
        private readonly ComboBox comboLocation;

        public bool DeleteComponents => rbDelete.Checked;
        public Location RelocateLocation => comboLocation.SelectedItem as Location;

        public FormRetirePart(Part part)
        {
            Text = "Retire Part - " + part.PartNumber;
            AddField(null, new Label { Text = "The part " + part.PartNumber + " has " + part.ComponentCount + " components. What should happen to them?" }, 36);
            rbMove = AddField(null, new RadioButton { Text = "Move them to :", Checked = true });
            comboLocation = AddField("Location :", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "FullNameIncludingDepartment" });
            foreach (Location location in GlobalSettings.Instance.Locations)
                if (!location.IsChassis)
                    comboLocation.Items.Add(location);
            rbDelete = AddField(null, new RadioButton { Text = "Delete them" });
            rbMove.CheckedChanged += (s, e) => comboLocation.Enabled = rbMove.Checked;
        }

        protected override bool Save()
        {
            return DeleteComponents || RelocateLocation != null || Fail("Please choose the location to move the components to.");
        }
    }
}
