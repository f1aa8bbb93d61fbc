using System.Windows.Forms;
using CALDARIO.LifeCheck.Forms.UserControls;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The My Locations panel: the locations of the logged in department, edited through
    /// DepartmentLocationsControl.
    /// </summary>
    public class DepartmentLocationsPanel : LifeCheckMainPanel
    {
        private readonly DepartmentLocationsControl departmentLocationsControl;

        public DepartmentLocationsPanel()
        {
            departmentLocationsControl = new DepartmentLocationsControl { Dock = DockStyle.Fill };
            Controls.Add(departmentLocationsControl);
            Dock = DockStyle.Fill;
        }

        public override void OnPanelOpening()
        {
            base.OnPanelOpening();
            RefreshPanel();
        }

        public override void RefreshPanel()
        {
            departmentLocationsControl.Department = GlobalSettings.Instance.LoggedInDepartment;
            departmentLocationsControl.Initialise();
        }
    }
}
