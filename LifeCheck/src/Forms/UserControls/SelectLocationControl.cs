/*
 * A two-level location picker: assigning Department fills the top combo with that department's
 * locations, and picking a top location fills the child combo with its sub-locations behind a
 * leading placeholder entry. SelectedLocation gives the chosen child when one past the placeholder
 * is picked, otherwise the top location. Listeners get OnSelectedLocationChanged on load, once
 * after each top-level change rebuilds the child list, and on child changes made outside that
 * rebuild. Two flags, _initialising and _refreshing, keep handlers quiet while InitializeComponent
 * wires events and while the child list is rebound.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Forms.UserControls {
    public partial class SelectLocationControl : System.Windows.Forms.UserControl {
        [System.ComponentModel.Browsable(true)]
        public delegate void SelectedLocationChanged(Location newLocation);
        /// <summary>
        /// Raised with SelectedLocation, which is null when the top combo has no selection.
        /// </summary>
        public event SelectedLocationChanged OnSelectedLocationChanged = null;

        [System.ComponentModel.Browsable(true)]
        public bool IncludeChassis { get; set; }

        [System.ComponentModel.Browsable(true)]
        public bool IncludePrefixes { get; set; }

        [System.ComponentModel.Browsable(true)]
        public bool IncludeSharedLocations { get; set; }

        private Department _department;

        public Department Department {
            get { return _department; }
            set {
                _department = value;
                ResetDepartment();
            }
        }

        /// <summary>
        /// Read once from the global settings when the control is constructed.
        /// </summary>
        User _user = GlobalSettings.Instance.LoggedInUser;

        /// <summary>
        /// Starts true so ResetDepartment and the top combo's handler do nothing while
        /// InitializeComponent runs; the constructor clears it afterwards.
        /// </summary>
        bool _initialising = true;
        /// <summary>
        /// True while the child combo is rebound, so its intermediate index changes raise no event;
        /// the top combo's handler raises a single event itself afterwards.
        /// </summary>
        bool _refreshing;

        public SelectLocationControl() {
            InitializeComponent();
            _initialising = false;
        }

        private void SelectLocationControl_Load(object sender, System.EventArgs e) {
            if (DesignMode) { return; }

            // Assigning the property runs ResetDepartment, which fills both combos before the
            // initial event is raised.
            Department = GlobalSettings.Instance.LoggedInDepartment;
            OnSelectedLocationChanged?.Invoke(SelectedLocation);
        }

        [System.ComponentModel.Browsable(true)]
        public void TextColor(Color color) {
            ultraLabel1.Appearance.ForeColor = color;
            ultraLabel2.Appearance.ForeColor = color;
        }

        public void SetSelectedLocationIndex(int index) {
            // Indices at or past Items.Count are ignored and the selection is left as it was.
            if (index < comboLocation.Items.Count) {
                comboLocation.SelectedIndex = index;
            }
        }

        public void SelectLocation(Location location) {
            // A location with a parent first selects that parent, which rebuilds the child list,
            // and then searches it by Id; for example child 12 under parent 5 selects 5 at the
            // top, then 12 below. No match leaves the selection unchanged.
            if (location.ParentId != 0) {
                SelectLocation(location.ParentLocation);
                for (int i = 0; i < comboChildLocation.Items.Count; i++) {
                    if (((Location)comboChildLocation.Items[i]).Id == location.Id) {
                        comboChildLocation.SelectedIndex = i;
                        break;
                    }
                }
            } else {
                for (int i = 0; i < comboLocation.Items.Count; i++) {
                    if (((Location)comboLocation.Items[i]).Id == location.Id) {
                        comboLocation.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void ResetDepartment() {
            if (DesignMode || _initialising || Department == null) { return; }

            LocationList locList;

            // The chassis department lists only chassis, so the shared and chassis additions below
            // do not apply to it.
            if (Department.Name == Department.ChassisDepartmentName) {
                //refresh chassis
                locList = LocationList.GetChassis(Properties.Settings.Default.ChassisStartDate, Properties.Settings.Default.ChassisBeforeDate.StringToDate(), false, null);
            } else {
                locList = LocationList.GetLocations(Department, 0, Properties.Settings.Default.ShowRetiredChassis);

                // add shared locations if needed
                if (IncludeSharedLocations) {
                    Department sharedDept = new Department();
                    LocationList sharedLocations = LocationList.GetLocations(sharedDept, 0, false);
                    locList.AddRange(sharedLocations);
                }

                // add chassis locations if needed
                if (IncludeChassis && (_user.CanBuildChassis && GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllowManufactureNewChassisWithoutContent, "N") == "N" && _user.Id != 0)) {
                    // Added only when IncludeChassis is set, the user can build chassis, the
                    // setting reads "N" (its default when unset) and the user Id is nonzero.
                    LocationList chassisLocations = LocationList.GetChassis(Properties.Settings.Default.ChassisStartDate, Properties.Settings.Default.ChassisBeforeDate.StringToDate(), false, null);
                    locList.AddRange(chassisLocations);
                }
            }

            // Unbinding first lets the display and value members be reset before the new list is
            // bound.
            comboLocation.DataSource = null;
            comboLocation.SelectedIndex = -1;
            comboLocation.DisplayMember = "FullNameExcludingDepartment";
            comboLocation.ValueMember = "ID";
            comboLocation.DataSource = locList;

            if (comboLocation.Items.Count > 0) {
                // Selecting index 0 runs comboLocation_SelectedIndexChanged, which loads the
                // children and raises the event.
                comboLocation.SelectedIndex = 0;
            }
        }

        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e) {
            if (DesignMode || _initialising || comboLocation.SelectedIndex == -1) { return; }

            _refreshing = true;

            Location location = (Location)comboLocation.SelectedItem;

            LocationList locList = LocationList.GetLocations(location.Department, location.Id, Properties.Settings.Default.ShowRetiredChassis);
            // The placeholder at index 0 stands for "no child", which SelectedLocation maps back
            // to the top location.
            locList.Insert(0,new Location(location.DepartmentId,Constants.None));

            comboChildLocation.DataSource = null;
            comboChildLocation.SelectedIndex = -1;
            comboChildLocation.DisplayMember = "Name";
            comboChildLocation.ValueMember = "ID";
            comboChildLocation.DataSource = locList;

            comboChildLocation.SelectedIndex = 0;

            _refreshing = false;

            OnSelectedLocationChanged?.Invoke(SelectedLocation);
        }

        public Location SelectedLocation {
            get {
                if (comboLocation.SelectedIndex != -1) {
                    // Index 0 is the placeholder, so only indices above it return a child.
                    if (comboChildLocation.SelectedIndex > 0) {
                        return (Location)comboChildLocation.SelectedItem;
                    } else {
                        return (Location)comboLocation.SelectedItem;
                    }
                }
                return null;
            }
        }

        public int SelectedLocationIndex {
            get {
                return comboLocation.SelectedIndex;
            }
        }

        private void comboChildLocation_SelectedIndexChanged(object sender, EventArgs e) {
            if (!_refreshing) {
                OnSelectedLocationChanged?.Invoke(SelectedLocation);
            }
        }      
    }
}
