using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Generic;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Application-wide settings and cached tables.
    /// </summary>
    /// 
    public sealed class GlobalSettings
    {
        /// <summary>
        /// Volatile so the double-checked lock in Instance never hands out a partly built object.
        /// </summary>
        static volatile GlobalSettings instance;
        static object syncRoot = new object();
        /// <summary>
        /// Most fields are static, so they stay shared even though access goes through the single
        /// instance.
        /// </summary>
        private static LifeCheckSettings _lifeCheckSettings = null;
        private static LifeCheckProductKey _productKey = new LifeCheckProductKey();
        private static User _loggedInUser = null;
        private static Form _mainForm = null;
        private static string _databaseVersion = "X.X";
        private static string _distanceUnits = "Kilometers";

        public Dictionary<string, Image> CustomPartIcons;

        private CheckNameList _checks;
        private FactorNames _listFactors;
        private Departments _departments;
        private Users _users;
        private LocationList _locations;
        private ComponentStatusList _componentStatuses;
        private PartClassList _partClasses;
        private static bool _databaseDetached = false;
        private static bool _departmentsDetached = false;
        private static int _lifeCodeType = 0;

        #region Cached Tables

        public Departments Departments
        {
            get
            {
                if (_departments == null)
                    RefreshDepartments();
                return _departments;
            }
        }

        public LocationList Locations
        {
            get
            {
                if (_locations == null)
                    RefreshLocations();
                return _locations;
            }
        }

        public Users Users
        {
            get
            {
                if (_users == null)
                    RefreshUsers();
                return _users;
            }
        }

        public CheckNameList Checks
        {

            get
            {
                if (_checks == null)
                    RefreshChecks();
                return _checks;
            }
        }

        public ComponentStatusList ComponentStatuses
        {
            get
            {
                if (_componentStatuses == null)
                    RefreshComponentStatus();
                return _componentStatuses;
            }
        }

        /// <summary>
        /// Loaded once and never refreshed by RefreshCachedTables.
        /// </summary>
        public FactorNames FactorList
        {
            get
            {
                if (_listFactors == null)
                {
                    _listFactors = FactorNames.GetAll();
                }

                return _listFactors;
            }
        }

        public PartClassList PartClasses
        {
            get
            {
                if (_partClasses == null)
                    RefreshPartClasses();
                return _partClasses;
            }
        }

        #endregion
        private GlobalSettings()
        {
            _distanceUnits = "Kilometers";
        }

        #region Properties

        public LifeCheckProductKey ProductKey
        {
            set { _productKey = value; }
            get { return _productKey; }
        }

        public string DistanceUnits
        {
            set { _distanceUnits = value; }
            get { return _distanceUnits; }
        }

        public LifeCheckSettings LifeCheckSettings
        {
            get
            {
                if (_lifeCheckSettings == null)
                    _lifeCheckSettings = new LifeCheckSettings();
                return _lifeCheckSettings;
            }
        }

        /// <summary>
        /// Clearing the cache makes the next LifeCheckSettings access build a new settings object.
        /// </summary>
        public void ResetSettings()
        {
            _lifeCheckSettings = null;
        }

        public Department LoggedInDepartment { get; set; }

        public User LoggedInUser
        {
            get { return _loggedInUser; }
            set
            {
                _loggedInUser = value;
                // Setting the user also sets the department from it, so a null user throws here.
                LoggedInDepartment = _loggedInUser.Department;
            }
        }
        
        public Form GetMainForm
        {
            get { return _mainForm; }
            set { _mainForm = value; }
        }

        public string DatabaseVersion
        {
            set { _databaseVersion = value; }
            get { return _databaseVersion; }
        }

        public string PrimaryContainerName { get; set; }

        public bool DetachedMode
        {
            get { return _databaseDetached; }
            set { _databaseDetached = value; }
        }

        public int LifeCodeType
        {
            get { return _lifeCodeType; }
            set { _lifeCodeType = value; }
        }

        public bool DepartmentsAreDetached
        {
            get { return _departmentsDetached; }
            set { _departmentsDetached = value; }
        }

        public static GlobalSettings Instance
        {
            get
            {
                // Checked again inside the lock so two threads racing here still create only one
                // instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new GlobalSettings();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Builds a column label from the configured limit name, e.g. "Life New (" + name + ")",
        /// falling back to the default name when unset.
        /// </summary>
        public string Limit1NewString
        {
            get { return "Life New (" + LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1,LifeCheckSettings.DefaultLimit1Name) + ")"; }
        }

        public string Limit1LeftString
        {
            get { return "Life Left (" + LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name) + ")"; }
        }

        public string Limit1PercentLeftString
        {
            get { return "Life Left % (" + LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name) + ")"; }
        }

        public string Limit2NewString
        {
            get { return "Life New (" + LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name) + ")"; }
        }

        public string Limit2LeftString
        {
            get { return "Life Left (" + LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name) + ")"; }
        }

        public string Limit2PercentLeftString
        {
            get { return "Life Left % (" + LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name) + ")"; }
        }

        #endregion

        #region Methods

        public void LoadCustomPartIcons()
        {
            CustomPartIcons = new Dictionary<string, Image>();
            var startupPath = Path.Combine(Application.StartupPath, "CustomImages");
            var customPath = LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.CustomIconsFolder, startupPath);
            // When the configured folder is missing the dictionary stays empty, never null.
            if (!Directory.Exists(customPath))
                return;

            // The overlay is always read from the startup folder, even when icons come from a
            // custom folder.
            var accidentOverlayPath = Path.Combine(startupPath, "accident.gif");
            Image accidentOverlay = null;
            if (File.Exists(accidentOverlayPath))
            {
                accidentOverlay = Image.FromFile(accidentOverlayPath);
            }
            var dirInfo = new DirectoryInfo(customPath);
            foreach (var file in dirInfo.GetFiles("*"))
            {
                try
                {
                    var img = Image.FromFile(file.FullName);
                    CustomPartIcons.Add(file.Name, img);

                    // Drops the last four characters, meant for a three-letter extension with its
                    // dot: "pump.png" gives "pump_accident.gif".
                    var accidentImageName = file.Name.Substring(0, file.Name.Length - 4) + "_accident.gif";
                    // Files that are already accident variants get no second overlay, and no
                    // variant is made when the overlay image is absent.
                    if (!file.Name.EndsWith("accident.gif") &&
                        !File.Exists(accidentImageName) &&
                        accidentOverlay != null)
                    {
                        var accidentImage = Common.Utility.MergeTwoImages(img, accidentOverlay);
                        CustomPartIcons.Add(accidentImageName, accidentImage);
                        accidentOverlayPath = Path.Combine(startupPath, accidentImageName);
                        // The merged variant is written to the startup folder under its variant
                        // name.
                        accidentImage.Save(accidentOverlayPath);
                    }
                }
                catch (System.Exception)
                {

                }
            }
        }
        /// <summary>
        /// Reloads the cached lists in one pass; part classes and factor names are not included.
        /// </summary>
        public void RefreshCachedTables()
        {
            RefreshDepartments();
            RefreshLocations();
            RefreshUsers();
            RefreshChecks();
            RefreshComponentStatus();
        }

        public void RefreshDepartments()
        {
            _departments = Departments.GetDepartments(true);
        }

        public void RefreshLocations()
        {
            var lda = new LifeCheckDataAccess();
            _locations = lda.EnumerateLocations(false, false);
        }

        public void RefreshUsers()
        {
            var lda = new LifeCheckDataAccess();
            _users = lda.EnumerateLoginUsers();
        }

        public void RefreshChecks()
        {
            var lda = new LifeCheckDataAccess();
            _checks = lda.EnumerateCheckNames();
        }

        public void RefreshComponentStatus()
        {
            var lda = new LifeCheckDataAccess();
            _componentStatuses = lda.ComponentStatusEnumerate();
        }

        public void RefreshPartClasses()
        {
            var lda = new LifeCheckDataAccess();
            _partClasses = lda.EnumeratePartClasses();
            // Sorted by name so lists built from this cache appear in alphabetical order.
            _partClasses.Sort((c1, c2) => c1.Name.CompareTo(c2.Name));
        }

        #endregion
    }
}
