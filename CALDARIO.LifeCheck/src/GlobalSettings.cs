/*
 * A single shared settings object that holds the logged-in user, mode flags and display labels,
 * and caches several lookup lists loaded from the database. Each cached-list property reloads its
 * list when the list is empty or more than a minute old, and it records the time only after the
 * reload returns. The Refresh methods reload a list at once but leave its timestamp alone, so the
 * one-minute timer still counts from the last reload made through a property. Most values live in
 * static fields, and the private constructor means Instance is the only way to reach them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using CALDARIO.Common;
using CALDARIO.DataAccess;
using System.Drawing;

namespace CALDARIO.LifeCheck
{
	public sealed partial class GlobalSettings
	{
		private static volatile GlobalSettings instance;
		private static object syncRoot = new Object();
		private static LifeCheckSettings _lifeCheckSettings = null;
		private static LifeCheckProductKey _productKey = new LifeCheckProductKey();
		private static User _loggedInUser = null;
		private static Form _mainForm = null;
		private static string _databaseVersion = "X.X";
		private static string _distanceUnits = "Kilometers";
		private static bool _databaseDetached = false;
		private static bool _departmentsDetached = false;
		private static int _lifeCodeType = 0;
		/// <summary>
		/// Null until LoadCustomPartIcons runs; keys are image file names, including the generated
		/// "_accident.gif" names.
		/// </summary>
		public Dictionary<string, Image> CustomPartIcons;
		private Departments			_departments;
		private Users						_users;
		private LocationList		_locations;

		private CheckNameList   _checkNames;
		private ComponentStatusList _statuses;
		private PartClassList _partClasses;
		private bool _traceEnabled;
		/// <summary>
		/// MinValue makes the first age check stale, although the null check already forces the
		/// first load.
		/// </summary>
		private DateTime DepartmentLastRefresh = DateTime.MinValue;
		private DateTime UsersLastRefresh = DateTime.MinValue;
		private DateTime LocationsLastRefresh = DateTime.MinValue;
		private DateTime StatusLastRefresh = DateTime.MinValue;
		private DateTime CheckNamesLastRefresh = DateTime.MinValue;
		private DateTime PartClassesLastRefresh = DateTime.MinValue;

		/// <summary>
		/// Example: a list loaded at 12:00:00 is returned as cached at 12:00:59 and reloaded on the
		/// first read after 12:01:00.
		/// </summary>
		private readonly TimeSpan CacheCALDARIO = TimeSpan.FromMinutes(1);//how long a cached list lives before it is reloaded

		public Departments Departments
		{
			get
			{
				// If RefreshDepartments throws, the timestamp is not set, so the next read tries
				// the load again.
				if (_departments == null || DateTime.Now - DepartmentLastRefresh > CacheCALDARIO)
				{
					RefreshDepartments();
          
          DepartmentLastRefresh = DateTime.Now;
				}
				return _departments;
			}
		}

    public LocationList Locations
		{
			get
			{
				if (_locations == null || DateTime.Now - LocationsLastRefresh > CacheCALDARIO)
				{
					RefreshLocations();
          LocationsLastRefresh = DateTime.Now;
				}

				return _locations;
			}
    } 
		
    public Users      Users
		{
			get
			{
				if (_users == null || DateTime.Now - UsersLastRefresh > CacheCALDARIO)
				{
					RefreshUsers();
					UsersLastRefresh = DateTime.Now;
				}

				return _users;
			}
    }


		public ComponentStatusList Statuses
		{
			get
			{
				if (_statuses == null || DateTime.Now - StatusLastRefresh > CacheCALDARIO)
				{
					RefreshStatuses();
					StatusLastRefresh = DateTime.Now;
				}

				return _statuses;
			}
		}

		/// <summary>
		/// Same cached list and timer as Statuses.
		/// </summary>
		public ComponentStatusList ComponentStatuses
		{
			get { return Statuses; }
		}


		public CheckNameList CheckNames
		{
			get
			{
				if (_checkNames == null || DateTime.Now - CheckNamesLastRefresh > CacheCALDARIO)
				{
					RefreshCheckNames();
					CheckNamesLastRefresh = DateTime.Now;
				}

				return _checkNames;
			}
		}

    public PartClassList PartClasses
    {
      get
      {
        if (_partClasses == null || DateTime.Now - PartClassesLastRefresh > CacheCALDARIO)
        {
          RefreshPartClasses();
          PartClassesLastRefresh = DateTime.Now;
        }

        return _partClasses;
      }
    }
    
    /// <summary>
    /// Writes the static field again; this runs once, because Instance creates only one object.
    /// </summary>
    private GlobalSettings()
		{
			_distanceUnits = "Kilometers";
		}

		public LifeCheckProductKey ProductKey
		{
			get { return _productKey; }
			set { _productKey = value; }
		}
		
		public string DistanceUnits
		{
			get { return _distanceUnits; }
			set { _distanceUnits = value; }
		}

    public LifeCheckSettings LifeCheckSettings
		{
			get
			{
				// Created on first use without locking; ResetSettings clears it, so the next read
				// builds a fresh LifeCheckSettings.
				if ( _lifeCheckSettings == null )
					_lifeCheckSettings = new LifeCheckSettings();
				return _lifeCheckSettings;
			}
		}

    public void ResetSettings()
    { _lifeCheckSettings = null; }


    public Department LoggedInDepartment { get; set; }

		public User LoggedInUser
		{
			get { return _loggedInUser; }
			// The value must not be null, because its Department is read; the field has already
			// been assigned before that read.
			set
			{
				_loggedInUser = value;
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
			get { return _databaseVersion; }
			set { _databaseVersion = value; }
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

		/// <summary>
		/// Double-checked locking: the outer check skips the lock once the instance exists, and the
		/// inner check stops two threads that both passed the outer check from each creating one.
		/// Because the field is volatile, the object is fully built before other threads can see
		/// it.
		/// </summary>
		public static GlobalSettings Instance
		{
			get
			{
				if (instance == null)
				{
					lock (syncRoot)
					{
						if (instance == null)
							instance = new GlobalSettings();
					}
				}
				return instance;
			}
		}		

    
    
    /// <summary>
    /// These labels read the setting on every access. For example, a LimitLabel1 setting of "Hours"
    /// gives "Life New (Hours)", and an unset label uses the default name.
    /// </summary>
    public string Limit1NewString     { get { return "Life New (" + LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name) + ")"; } }
    public string Limit1LeftString    { get { return "Life Left (" + LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name) + ")"; } }
    public string Limit1PercentLeftString { get { return "Life Left % (" + LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name) + ")"; } }
    public string Limit2NewString     { get { return "Life New (" + LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name) + ")"; } }
    public string Limit2LeftString    { get { return "Life Left (" + LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name) + ")"; } }
    public string Limit2PercentLeftString { get { return "Life Left % (" + LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name) + ")"; } }
    public string WeightedLimitName   { get { return LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.FactoredLabel, LifeCheckSettings.DefaultFactoredName); } }
    public string WeightedRunString   { get { return "Distance Run (" + WeightedLimitName + ")"; } }
    public string WeightedNewString   { get { return "Life New (" + WeightedLimitName + ")"; } }
    public string WeightedLeftString  { get { return "Life Left (" + WeightedLimitName + ")"; } }
    public string WeightedPercentLeftString  { get { return "Life Left % (" + WeightedLimitName + ")"; } }


		/// <summary>
		/// Replaces the dictionary on each call, so a missing folder leaves it empty rather than
		/// null.
		/// </summary>
		public void LoadCustomPartIcons()
		{
			CustomPartIcons = new Dictionary<string, Image>();
			string defaultPath  = Path.Combine(Application.StartupPath, "CustomImages");
			string customPath = LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.CustomIconsFolder, defaultPath);
			if (!Directory.Exists(customPath))
				return;

			// The overlay is always taken from the default folder, even when the setting names
			// another icon folder.
			var accidentPath = Path.Combine(defaultPath, "accident.gif");
			Image accident = null;
			if (File.Exists(accidentPath))
				accident = Image.FromFile(accidentPath);

			var dir = new DirectoryInfo(customPath);
			// Every file is tried, and any failure is swallowed. A file that is not an image, or a
			// key that is already present, skips the rest of that file's work while keeping what
			// was added before the failure.
			foreach (FileInfo file in dir.GetFiles("*"))
			{
				try
				{
					var image = Image.FromFile(file.FullName);
					CustomPartIcons.Add(file.Name, image);

					// Drops the last four characters, which assumes a three-letter extension:
					// "valve.png" becomes "valve_accident.gif".
					var newName = file.Name.Substring(0, file.Name.Length - 4) + "_accident.gif";
					// Files that already end in accident.gif are added as they are, without
					// another overlay.
					if (!file.Name.EndsWith("accident.gif") && !File.Exists(newName) && accident != null)
					{
						Image newimage = Utility.MergeTwoImages(image, accident);
						CustomPartIcons.Add(newName, newimage);
						accidentPath = Path.Combine(defaultPath, newName);
						// The merged image is written into the default folder under its new name.
						newimage.Save(accidentPath);
					}
				}
				catch (Exception)
				{ }
			}
		}



    /// <summary>
    /// Reloads all six lists at once, but the timestamps are not updated.
    /// </summary>
    public void RefreshCachedTables()
    {
      RefreshDepartments();
      RefreshLocations();
      RefreshUsers();
      RefreshCheckNames();
      RefreshStatuses();
      RefreshPartClasses();
    }

    public void RefreshDepartments()
		{
			_departments = Departments.GetDepartments(true, false, false, false);
		}
		public void RefreshLocations()
		{
			LifeCheckDataProvider dp = new LifeCheckDataProvider();
			_locations = dp.EnumerateLocations(false, false, false);
		}
		public void RefreshUsers()
		{
			LifeCheckDataProvider dp = new LifeCheckDataProvider();
			_users = dp.EnumerateLoginUsers();
		}
		public void RefreshStatuses()
		{
			LifeCheckDataProvider dp = new LifeCheckDataProvider();
			_statuses = dp.ComponentStatusEnumerate();
		}
		public void RefreshCheckNames()
		{
			LifeCheckDataProvider dp = new LifeCheckDataProvider();
			_checkNames = dp.EnumerateCheckNames();
		}
		public void RefreshComponentStatus()
		{
			RefreshStatuses();
		}
		public void RefreshChecks()
		{
			RefreshCheckNames();
		}

    public void RefreshPartClasses()
    {
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      _partClasses = dp.EnumeratePartClasses();
    }


    public bool TraceEnabled
		{
			get { return _traceEnabled; }
			set
			{
				// Setting the current value again does nothing, so no log entry is written and no
				// message is shown.
				if (_traceEnabled == value)
					return;
				_traceEnabled = value;
				// Each real change is logged and confirmed in a modal message box.
				if (_traceEnabled)
				{
					LogFile.Instance.Write("Tracing enabled", true);
					MessageBox.Show("Tracing enabled to '" + LogFile.Instance.FileName + "'", "LifeCheck", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					LogFile.Instance.Write("Tracing disabled", true);
					MessageBox.Show("Tracing disabled", "LifeCheck", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}
	}
}
