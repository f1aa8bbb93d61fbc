/*
 * Holds one part definition and moves it between data rows, XML, JSON and the store, which is
 * reached through LifeCheckDataProvider. The part type decides behaviour: sundries are never
 * lifed, only certain types can hold children or take checks, and sundry counts add up component
 * quantities. Related objects such as components, subsection, parent part, manufacturer, supplier,
 * class and category load lazily on first use and stay cached in private fields; several methods
 * clear the component cache so the next read reloads it. Add and Update pass the call to each
 * other depending on whether ID is still 0. Update compares Uiil with the value last loaded or
 * saved and raises a webhook when it differs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Newtonsoft.Json;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// One part definition plus the component instances stored under it; most setters only change
	/// memory, while the Set*, Retire, Image and Icon members write to the store at once.
	/// </summary>
	public class Part
	{
		/// <summary>
		/// Part categories stored in the database as ints; the first nine values are the core types
		/// and the rest are extra types with names and short codes of their own.
		/// </summary>
		public enum PARTTYPE
		{
			part = 0,
			assembly = 1,
			sundry = 2,
			wheelset = 3,
			wheel = 4,
			servicekit = 5,
			noncar = 6,
			section = 7,
			opticalfibre = 8,
			// The names the desktop program uses: the same types under other names, then types of its own.
			Part = part, Material = part, Component = part, COMPONENT = part, Standard = part, STANDARD = part, StandardPart = part,
			Assembly = assembly,
			Sundry = sundry, SUNDRY = sundry, SundryUnit = sundry, Service = sundry,
			WheelSet = wheelset, PT_WHEELSET = wheelset, PARTTYPE_WHEELSET = wheelset,
			Wheel = wheel, WHEEL = wheel, PT_WHEEL = wheel,
			ServiceKit = servicekit,
			Other = noncar, PT_OTHER = noncar,
			Section = section, SECTION = section,
			/// <summary>
			/// Both spellings share the service kit value, so their text form is "Service Kit" and
			/// they can have children.
			/// </summary>
			SubSection = servicekit, Subsection = servicekit,
			Consumable = noncar, CONSUMABLE = noncar,
			/// <summary>
			/// Values from here on have no lower-case core name; CanHaveChildren rejects them, and
			/// IsPart is false for each of them.
			/// </summary>
			Subassembly = 9,
			Module = 10, MODULE = Module,
			TRUCK = 11,
			SPARE = 12,
			Product = 13,
			ENTERPRISE = 14,
			ONCYCLE = 15,
			OFFCYCLE = 16,
			FlightHours = 17,
			Time = 18,
			UtilitySW = 19
		}

		private PARTTYPE _type;

		private int _supplierId = 0;

		private string _image = "";
		private string _icon = "";

		private int _partclassId;
		private bool _created;
		private bool _modified;

		[JsonIgnore]
		private Part _parentPart = null;

		[JsonIgnore]
		private ComponentList _components = null;

		[JsonIgnore]
		private SubSection _subSection = null;

		[JsonIgnore]
		private Manufacturer _manufacturer = null;

		[JsonIgnore]
		private Supplier _supplier = null;

		[JsonIgnore]
		private FactorName _factor = null;

		[JsonIgnore]
		private PartClass _partClass = null;

		[JsonIgnore]
		private PartCategory _partCategory = null;

		/// <summary>
		/// Uiil as last read from a row or saved; it stays null until FromData, Clone, Add or
		/// Update sets it, and while it is null Update raises no Uiil webhook.
		/// </summary>
		private bool? _savedUiil = null;

		public Int32 ID { get; set; }
		public Int32 ParentPartID { get; set; }
		public Int32 SubSectionID		{ get; set; }

		/// <summary>
		/// True for every type CanHaveChildren accepts, so wheel sets, wheels, service kits and
		/// sections count as assemblies as well as the assembly type.
		/// </summary>
		public bool IsAssembly
		{
			get { return CanHaveChildren(_type); }
		}
		public bool IsPart
		{
			get { return _type == PARTTYPE.part; }
		}
		public bool IsSundry
		{
			get { return _type == PARTTYPE.sundry; }
		}
		public bool IsWheelOrSet
		{
			get { return IsWheelSet || IsWheel; }
		}
		public bool IsWheelSet
		{
			get { return _type == PARTTYPE.wheelset; }
		}
		public bool IsWheel
		{
			get { return _type == PARTTYPE.wheel; }
		}
		public bool IsNonCar
		{
			get { return _type == PARTTYPE.noncar; }
		}
		public bool IsOpticalFibre
		{
			get { return _type == PARTTYPE.opticalfibre; }
		}

		[JsonIgnore]
		public DateTime DeletedDate { get; private set; }

		[JsonIgnore]
		public string DeletedBy { get; private set; }

		/// <summary>
		/// Sundries, sections and service kits cannot carry checks; every other type, including the
		/// extra ones, can.
		/// </summary>
		public bool SupportsChecks
		{
			get { return _type != PARTTYPE.sundry && _type != PARTTYPE.section && _type != PARTTYPE.servicekit; }
		}

		[JsonIgnore]
		public ComponentList Components
		{
			// Loaded on first read with this call's fixed arguments and sorted by LifeCode as
			// strings, so "10" comes before "9"; the list is then reused until ResetComponentList,
			// Delete, Clone or SetPartExpires clears it.
			get
			{
				if (_components == null)
				{
                    _components = ComponentList.GetAll(this, -1, null, 0, false, false, null, -1);
					_components.Sort((c1, c2) => c1.LifeCode.CompareTo(c2.LifeCode));
				}

				return _components;
			}
		}

		public PARTTYPE PartType
		{
			get
			{
				return _type;
			}

			// Setting the type to sundry also clears Lifed; going back to another type leaves
			// Lifed false until it is set again.
			set
			{
				_type = value;

				//sundries are never lifed
				if (_type == PARTTYPE.sundry)
				{
					Lifed = false; 
				}
			}
		}

		[JsonIgnore]
		public string PartTypeString
		{
			get
			{
				return PartTypeToString(_type);
			}	
		} 
		
		/// <summary>
		/// Matches the exact display text, case included, so "Wheel Set" gives wheelset but "wheel
		/// set" or any unknown text gives part.
		/// </summary>
		public static PARTTYPE PartTypeFromString(String partType)
		{
			switch (partType)
			{
				case "Assembly": return PARTTYPE.assembly;
				case "Part": return PARTTYPE.part;
				case "Section": return PARTTYPE.section;
				case "Sundry": return PARTTYPE.sundry;
				case "Wheel Set": return PARTTYPE.wheelset;
				case "Wheel": return PARTTYPE.wheel;
				case "Service Kit": return PARTTYPE.servicekit;
				case "Non Car": return PARTTYPE.noncar;
				case "Optical Fibre": return PARTTYPE.opticalfibre;
				case "Sub Assembly": return PARTTYPE.Subassembly;
				case "Module": return PARTTYPE.Module;
				case "Truck": return PARTTYPE.TRUCK;
				case "Spare": return PARTTYPE.SPARE;
				case "Product": return PARTTYPE.Product;
				case "Enterprise": return PARTTYPE.ENTERPRISE;
				case "On Cycle": return PARTTYPE.ONCYCLE;
				case "Off Cycle": return PARTTYPE.OFFCYCLE;
				case "Flight Hours": return PARTTYPE.FlightHours;
				case "Time": return PARTTYPE.Time;
				case "Utility SW": return PARTTYPE.UtilitySW;
				default: return PARTTYPE.part;
			}
		}

		/// <summary>
		/// Alias names share their base values, so PARTTYPE.Component gives "Part" and
		/// PARTTYPE.SubSection gives "Service Kit"; any value outside the enum also gives "Part".
		/// </summary>
		public static String PartTypeToString(PARTTYPE partType)
		{
			switch (partType)
			{
				case PARTTYPE.assembly: return "Assembly";
				case PARTTYPE.part: return "Part";
				case PARTTYPE.section: return "Section";
				case PARTTYPE.sundry: return "Sundry";
				case PARTTYPE.wheelset: return "Wheel Set";
				case PARTTYPE.wheel: return "Wheel";
				case PARTTYPE.servicekit: return "Service Kit";
				case PARTTYPE.noncar: return "Non Car";
				case PARTTYPE.opticalfibre: return "Optical Fibre";
				case PARTTYPE.Subassembly: return "Sub Assembly";
				case PARTTYPE.Module: return "Module";
				case PARTTYPE.TRUCK: return "Truck";
				case PARTTYPE.SPARE: return "Spare";
				case PARTTYPE.Product: return "Product";
				case PARTTYPE.ENTERPRISE: return "Enterprise";
				case PARTTYPE.ONCYCLE: return "On Cycle";
				case PARTTYPE.OFFCYCLE: return "Off Cycle";
				case PARTTYPE.FlightHours: return "Flight Hours";
				case PARTTYPE.Time: return "Time";
				case PARTTYPE.UtilitySW: return "Utility SW";
				default: return "Part";
			}
		}

		/// <summary>
		/// Short codes for storage or display; unknown values fall back to "P", the same as part.
		/// </summary>
		public static String PartTypeToStringShort(PARTTYPE partType)
		{
			switch (partType)
			{
				case PARTTYPE.section: return "S";
				case PARTTYPE.assembly: return "A";
				case PARTTYPE.part: return "P";
				case PARTTYPE.sundry: return "SU";
				case PARTTYPE.wheelset: return "WS";
				case PARTTYPE.wheel : return "W";
				case PARTTYPE.servicekit: return "SK";
				case PARTTYPE.noncar: return "N";
				case PARTTYPE.opticalfibre: return "OF";
				case PARTTYPE.Subassembly: return "SA";
				case PARTTYPE.Module: return "M";
				case PARTTYPE.TRUCK: return "T";
				case PARTTYPE.SPARE: return "SP";
				case PARTTYPE.Product: return "PR";
				case PARTTYPE.ENTERPRISE: return "E";
				case PARTTYPE.ONCYCLE: return "ON";
				case PARTTYPE.OFFCYCLE: return "OFF";
				case PARTTYPE.FlightHours: return "FH";
				case PARTTYPE.Time: return "TI";
				case PARTTYPE.UtilitySW: return "U";
				default: 
					return "P";
			}
		}

		/// <summary>
		/// Reverses PartTypeToStringShort without regard to case, so "ws" and "WS" both give
		/// wheelset; null, blank or unknown codes give part.
		/// </summary>
		public static PARTTYPE PartTypeFromStringShort(string shortCode)
		{
			if (string.IsNullOrWhiteSpace(shortCode))
				return PARTTYPE.part;

			switch (shortCode.ToUpperInvariant())
			{
				case "S": return PARTTYPE.section;
				case "A": return PARTTYPE.assembly;
				case "P": return PARTTYPE.part;
				case "SU": return PARTTYPE.sundry;
				case "WS": return PARTTYPE.wheelset;
				case "W": return PARTTYPE.wheel;
				case "SK": return PARTTYPE.servicekit;
				case "N": return PARTTYPE.noncar;
				case "OF": return PARTTYPE.opticalfibre;
				case "SA": return PARTTYPE.Subassembly;
				case "M": return PARTTYPE.Module;
				case "T": return PARTTYPE.TRUCK;
				case "SP": return PARTTYPE.SPARE;
				case "PR": return PARTTYPE.Product;
				case "E": return PARTTYPE.ENTERPRISE;
				case "ON": return PARTTYPE.ONCYCLE;
				case "OFF": return PARTTYPE.OFFCYCLE;
				case "FH": return PARTTYPE.FlightHours;
				case "TI": return PARTTYPE.Time;
				case "U": return PARTTYPE.UtilitySW;
				default:
					return PARTTYPE.part;
			}
		}

		/// <summary>
		/// Lists the short code for each value Enum.GetValues returns, in the order it returns
		/// them.
		/// </summary>
		public static List<string> PartTypeShortStrings()
		{
			List<string> args = new List<string>();
			foreach (var val in Enum.GetValues(typeof(PARTTYPE)))
			{
				string str = PartTypeToStringShort((PARTTYPE)val);
				args.Add(str);
			}
			return args;
		}

		/// <summary>
		/// Only these five core types can hold child parts; this decides IsAssembly.
		/// </summary>
		public static bool CanHaveChildren(PARTTYPE partType)
		{
			switch (partType)
			{
				case PARTTYPE.assembly:
				case PARTTYPE.wheelset:
				case PARTTYPE.wheel:
				case PARTTYPE.servicekit:
				case PARTTYPE.section:
					return true;
				default:
					return false;
			}
		}
		public Int32	CountOnCar		{ get; set; }
		public bool		Lifed			{ get; set; }
		public bool		Directional		{ get; set; }
		public bool		SingleUse		{ get; set; }
		public bool		Uiil			{ get; set; }	//unless it is repairable
		public bool		Retired			{ get; set; }
		public Int32	FactorID		{ get; set; }
		public String	PartNumber		{ get; set; }
		public String	ManufacturerNumber { get; set; }
		public String	Description		{ get; set; }
		/// <summary>
		/// Part number, three spaces, then the description in brackets, e.g. "AB12   (Bolt)".
		/// </summary>
		public String	FullDescription { get { return PartNumber + "   (" + Description + ")"; } }
		public Int32	ManufacturerID	{ get; set; }

		public Int32	SupplierID
		{
			get
			{
				return _supplierId;
			}
			// Clearing the cached supplier makes PartSupplier load the new one on its next read.
			set
			{
				_supplierId = value;
				_supplier = null;
			}
		}

		public Int32	LowStock1		{ get; set; }
		public Int32	LowStock2		{ get; set; }
		public Int32	MinStock		{ get; set; }
		public Int32	LeadDays		{ get; set; }
		public String	LastLifeCode	{ get; set; }

		public float	DefaultLifeLimit1{get;set;	}
		public float	DefaultLifeTest	{ get; set;	}
		public float	DefaultServiceLimit1{ get; set;	}
		public float	DefaultServiceLimit2{ get; set; }
		public float	DefaultWeightedLimit	{ get; set; }
		public Int32	DefaultDuration1	{ get; set; }
		public Int32	DefaultDuration2	{ get; set; }
		public decimal  Cost { get; set; }

		public String DocumentsFolder { get; set; }
		public String CatalogName { get; set; }
		public Int32 CatalogPage { get; set; }

		public int OwnerDepartmentId { get; set; }

		/// <summary>
		/// Initialise the Component list so that it is automatically sorted by Life Code.  THe get of Components will not bother with affected components
		/// </summary>
		public void InitialiseComponentList(bool excludeOnChassis)
		{
            // Same load and LifeCode sort as the Components getter, but the caller chooses the
            // excludeOnChassis flag.
            _components = ComponentList.GetAll(this, -1, null, 0, false, excludeOnChassis, null, -1);
			_components.Sort((c1, c2) => c1.LifeCode.CompareTo(c2.LifeCode));
		}

		/// <summary>
		/// The next read of Components loads the list again from the store.
		/// </summary>
		public void ResetComponentList()
		{
			_components = null;
		}

		[JsonIgnore]
		public SubSection SubSection
		{
			get
			{
				if (_subSection == null)
				{
					_subSection = new SubSection(SubSectionID);
				}
				return _subSection;
			}
		}
		[JsonIgnore]
		public Part ParentPart
		{
			get
			{
				// An ID of 0 means no parent, and the getter then returns null; otherwise the
				// parent is loaded in full once and kept.
				if (ParentPartID != 0 && _parentPart == null)
				{
					_parentPart = new Part(ParentPartID);
				}

				return _parentPart;
			}
		}
		[JsonIgnore]
		public Manufacturer PartManufacturer
		{
			get
			{
				if (ManufacturerID != 0 && _manufacturer == null)
				{
					_manufacturer = new Manufacturer(ManufacturerID);
				}

				return _manufacturer;
			}
		}
		[JsonIgnore]
		public Supplier PartSupplier
		{
			get
			{
				if (_supplierId != 0 && _supplier == null)
				{
					_supplier = new Supplier(_supplierId);
				}

				return _supplier;
			}
		}
		[JsonIgnore]
		public FactorName Factor
		{
			get
			{
				if (_factor == null || FactorID == 0)
				{
					_factor = new FactorName(FactorID);
				}

				return _factor;
			}
		}
		public bool PartExpires { get; set; }

		[JsonIgnore]
		public int ComponentCount
		{
			// Sundry components carry a quantity, so their counts are added up, e.g. components
			// with counts 3 and 4 give 7; for other types each component counts once.
			get
			{
				// We don't need to count the underlying ins_count table, since the quantity is stored in the Component

				if (PartType == PARTTYPE.sundry)
				{
					int count = 0;
					foreach (Component component in Components)
					{
						count += component.Count;
					}
					return count;
				}
				else
				{
					return Components.Count;
				}
			}
		}

		[JsonIgnore]
		public string ImagePath
		{
			// With no images folder setting the stored file name is used as it stands; with one,
			// the stored name or the default name built from the part number is joined to that
			// folder.
			get
			{
				var imagePath = "";

				var defaultFolder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PartImagesFolder , "");

				if (String.IsNullOrEmpty(defaultFolder))
				{
					imagePath = _image;
				}
				else
				{
					if (String.IsNullOrEmpty(_image))
					{
						imagePath = Path.Combine(defaultFolder, GetDefaultImage());
					}
					else
					{
						imagePath = Path.Combine(defaultFolder, _image);
					}
				}

				// Callers get an empty string rather than a path to a file that does not exist.
				if (!File.Exists(imagePath))
				{
					return ""; 
				}

				return imagePath;
			}
		}

		[JsonIgnore]
		public string Image
		{
			get
			{
				if (_image == "")
				{
					return GetDefaultImage();
				}
				else
				{
					return _image;
				}
			}

			// Saves to the store straight away; the getter then returns the stored name, or the
			// name built from the part number when it is empty.
			set
			{
				_image = value;
				new LifeCheckDataProvider().PartImage(this, _image);
			}
		}

		[JsonIgnore]
		public string Icon
		{
			get
			{
				return _icon;
			}

			// Saves straight away, like Image.
			set
			{
				_icon = value;
				new LifeCheckDataProvider().PartIcon(this);
			}
		}
		
		[JsonIgnore]
		public String FullSectionName
		{
			get
			{
				// Empty unless a subsection is set and it has a parent section; otherwise the text
				// is "Section - Subsection".
				if (this.SubSectionID > 0 && this.SubSection.ParentSection != null)
				{
					return this.SubSection.ParentSection.Name + " - " + this.SubSection.Name;
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Every character not allowed in a file name becomes "-" and the extension setting is
		/// added, "bmp" when unset; e.g. part number "AB/12" gives "AB-12.bmp".
		/// </summary>
		private string GetDefaultImage()
		{
			var imageFormat = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PartImagesExtension, "bmp");

			var invalid = new string(Path.GetInvalidFileNameChars());
			var removeInvalidChars = new Regex(string.Format("[{0}]", Regex.Escape(invalid)));

			return removeInvalidChars.Replace(PartNumber, "-") + "."+ imageFormat;
		}

		private bool Created
		{
			get { return _created; }
		}
		private bool Modified
		{
			get { return _modified; }
		}
		public bool IsRetired
		{
			get { return Retired;  }
		}
		public int PartClassID
		{
			get
			{
				return _partclassId;
			}

			// Clearing the cached class makes PartClass load the new one on its next read.
			set 
			{
				_partclassId = value;
				_partClass = null;
			}
		}

		[JsonIgnore]
		public PartClass PartClass
		{
			get
			{
				if (_partClass == null && _partclassId != 0)
				{
					_partClass = CALDARIO.LifeCheck.PartClass.Get(_partclassId);
				}
				return _partClass;
			}
		}

		public int BuildTemplateId { get; set; }

		public int PartCategoryId { get; set; }

		/// <summary>
		/// Replace makes Json.NET assign a newly built category through the setter instead of
		/// filling the one the getter would lazily load.
		/// </summary>
		[JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
		public PartCategory PartCategory
		{
			get
			{
				if (_partCategory == null && PartCategoryId != 0)
				{
					_partCategory = CALDARIO.LifeCheck.PartCategory.Get(PartCategoryId);
				}
				return _partCategory;
			}
			set { _partCategory = value; }
		}

		[JsonIgnore]
		public int PartComponentCount { get; private set; }

		/// <param name="locationId">The locationId is interpreted as "Me and my children" if there are children, else it means me alone.  If MHU is chosen, then all MHU components are included</param>
		public void GetTotals(int locationId, List<int> statuses, out int totalNew, out int totalUsed, out decimal totalValue,
							  out float totalDistanceRun, out float totalDistanceLeft, out int totalStarts, out Int32 onOrder)
		{
			// Every out value is set before any other work, so callers get zeros when nothing
			// matches.
			totalNew = 0;
			totalUsed = 0;
			totalDistanceRun = 0;
			totalDistanceLeft = 0;
			totalStarts = 0;
			totalValue = 0;

			//get all the location ids for the given location prime and its children
			var selectedLocations = locationId == 0 ? new LocationList() : GlobalSettings.Instance.Locations.GetAll(locationId);

			// No point in getting this is if not using Purchasing!	
			if (GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPT_PURCHASING))
			{
				onOrder = new LifeCheckDataProvider().GetPartOnOrderCount(this);
			}
			else
			{
				onOrder = 0;
			}

			// A locationId of 0 takes every component; otherwise a component counts when it is at
			// that location or at any location in the list returned for it. A null statuses list
			// takes every status.
			foreach (var component in Components)
			{
				//if the component is in the location, or contains us
				if (locationId == 0 || (locationId == component.LocationId || selectedLocations.FindById(component.LocationId, false) != null))
				{
					//and if we want this status
					if (statuses == null || statuses.Contains(component.Status))
					{
						// New means life left exactly equals the new life limit. E.g. limit 5000,
						// life left 3000, count 2: used goes up by 2, distance run by 4000,
						// distance left by 6000, and value by twice the cost.
						if (component.LifeLeft == component.LifeLimit1New)
						{
							totalNew += component.Count;
						}
						else
						{
							totalUsed += component.Count;
						}

						totalValue += (component.Cost * component.Count);
						totalDistanceRun += (component.LifeLimit1New - component.LifeLeft) * component.Count;
						totalDistanceLeft += component.LifeLeft * component.Count;
						totalStarts += component.StartCount * component.Count;
					}
				}
			}
		}

		#region Constructors
        public Part()
            : this(true)
        {
        }
		/// <summary>
		/// Passing false skips the settings lookups, which FromData relies on because it overwrites
		/// the defaults from the row anyway.
		/// </summary>
		public Part(bool setDefaults)
		{
			ID = 0;
			PartCategoryId = 0;
			ParentPartID = 0;
            SubSectionID = 0;
            _type = PARTTYPE.part;
			Lifed = true;
			Directional = false;
			SingleUse = false;
			Uiil = false;
			FactorID = 0;
			PartNumber = "";
			ManufacturerNumber = "";
			Description	= "";
			ManufacturerID = 0;
			_supplierId = 0;
			LowStock1 = 0;
			LowStock2 = 0;
			MinStock = 0;
			LeadDays = 0;
			LastLifeCode = "";
            CountOnCar = 0;
			_image = "";
			_icon = "";
			_partclassId = 0;
			_created = false;
			_modified = false;
			_components = null;
			CatalogName = "";
			CatalogPage = 0;
			Retired = false;
			PartExpires = false;
            Cost = 0m;
            DocumentsFolder = string.Empty;

			// Default limits come from the global settings, falling back to 5000 and 10000;
			// service limit 2 starts as a copy of service limit 1.
			if (setDefaults)
			{
				LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;

				DefaultLifeLimit1 = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit1Life, 5000);
				DefaultLifeTest = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit2Life, 10000);
				DefaultServiceLimit1 = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultRaceService, 5000);
				DefaultServiceLimit2 = DefaultServiceLimit1;
				DefaultWeightedLimit = 0.0f;
				DefaultDuration1 = DefaultDuration2 = 0;
			}
		}

		/// <summary>
		/// Builds a part from a row without going back to the store; pass the column indexes from
		/// an earlier call when reading many rows from one table, so they are found only once.
		/// </summary>
		public static Part FromData(DataRow row, PartColumnIndexes ord = null)
		{
			if (row == null)
			{
				return null;
			}

			if (ord == null)
			{
				ord = PartColumnIndexes.FromTable(row.Table);
			}

			// The type goes straight into the field, so the PartType setter rule does not run
			// here; the Lifed rule is applied below instead.
			Part p = new Part(false)
			{
				ID = Utility.GetDataColumnValueAsIntFast(row, ord.ID),
                ParentPartID = Utility.GetDataColumnValueAsIntFast(row, ord.ParentPartID),
				PartNumber = Utility.GetDataColumnValueAsStringFast(row, ord.PartNumber),
                PartCategoryId = Utility.GetDataColumnValueAsIntFast(row, ord.PartCategoryId),
				ManufacturerNumber = Utility.GetDataColumnValueAsStringFast(row, ord.ManufacturerNumber),
				SubSectionID = Utility.GetDataColumnValueAsIntFast(row, ord.SubSectionID),

				// Enum types are stored as an int in the db, so need this converter to go from the db type to the enum
				_type = (PARTTYPE)Utility.GetDataColumnValueAsIntFast(row, ord.Type),
				
				
				Directional = Utility.GetDataColumnValueAsBoolFast(row, ord.Directional),
				FactorID = Utility.GetDataColumnValueAsIntFast(row, ord.FactorID),
				Description = Utility.GetDataColumnValueAsStringFast(row, ord.Description),
				ManufacturerID = Utility.GetDataColumnValueAsIntFast(row, ord.ManufacturerID),
				_supplierId = Utility.GetDataColumnValueAsIntFast(row, ord.SupplierId),
                LowStock1 = Utility.GetDataColumnValueAsIntFast(row, ord.LowStock1),
                LowStock2 = Utility.GetDataColumnValueAsIntFast(row, ord.LowStock2),
				MinStock = Utility.GetDataColumnValueAsIntFast(row, ord.MinStock),
				LeadDays = Utility.GetDataColumnValueAsIntFast(row, ord.LeadDays),
				CountOnCar = Utility.GetDataColumnValueAsIntFast(row, ord.CountOnCar),
				LastLifeCode = Utility.GetDataColumnValueAsStringFast(row, ord.LastLifeCode),
				_image = Utility.GetDataColumnValueAsStringFast(row, ord.Image),
				_icon = Utility.GetDataColumnValueAsStringFast(row, ord.Icon),
				_created = Utility.GetDataColumnValueAsBoolFast(row, ord.Created, true),
				_modified = Utility.GetDataColumnValueAsBoolFast(row, ord.Modified, true),
				Retired = Utility.GetDataColumnValueAsBoolFast(row, ord.Retired),
				PartExpires = Utility.GetDataColumnValueAsBoolFast(row, ord.PartExpires),
				CatalogName = Utility.GetDataColumnValueAsStringFast(row, ord.CatalogName),
				CatalogPage = Utility.GetDataColumnValueAsIntFast(row, ord.CatalogPage),
                DocumentsFolder = Utility.GetDataColumnValueAsStringFast(row, ord.DocumentsFolder),
				DefaultLifeLimit1 = Utility.GetDataColumnValueAsFloatFast(row, ord.DefaultLifeLimit1),
				DefaultLifeTest = Utility.GetDataColumnValueAsFloatFast(row, ord.DefaultLifeTest),
				DefaultServiceLimit1 = Utility.GetDataColumnValueAsFloatFast(row, ord.DefaultServiceLimit1),
				DefaultServiceLimit2 = Utility.GetDataColumnValueAsFloatFast(row, ord.DefaultServiceLimit2),
				DefaultWeightedLimit = Utility.GetDataColumnValueAsFloatFast(row, ord.DefaultWeightedLimit),
				DefaultDuration1 = Utility.GetDataColumnValueAsIntFast(row, ord.DefaultDuration1),
				DefaultDuration2 = Utility.GetDataColumnValueAsIntFast(row, ord.DefaultDuration2),
				_partclassId = Utility.GetDataColumnValueAsIntFast(row, ord.PartClassId),
                BuildTemplateId = Utility.GetDataColumnValueAsIntFast(row, ord.BuildTemplateId),
                OwnerDepartmentId = Utility.GetDataColumnValueAsIntFast(row, ord.OwnerDepartmentId),
				DeletedDate = Utility.GetDataColumnValueAsDateFast(row, ord.DeletedDate),
				DeletedBy = Utility.GetDataColumnValueAsStringFast(row, ord.DeletedBy)
			};

			//cost is a float (sigh) so we lose some information
			float cost = Utility.GetDataColumnValueAsFloatFast(row, ord.Cost);
			// The float is converted to decimal, so the part keeps the float value's precision and
			// no more.
			p.Cost = System.Convert.ToDecimal(cost);

			// Sundries are never lifed whatever the row says, and SingleUse is read only for plain
			// parts.
			p.Lifed = p._type == PARTTYPE.sundry ? false : Utility.GetDataColumnValueAsBoolFast(row, ord.IsLifed, true);
			p.SingleUse = p._type == PARTTYPE.part ? Utility.GetDataColumnValueAsBoolFast(row, ord.SingleUse) : false;
			p.Uiil = Utility.GetDataColumnValueAsBoolFast(row, ord.Uiil);
			// Sets the baseline that Update compares against to decide whether a Uiil webhook
			// fires.
			p._savedUiil = p.Uiil;

			// When the row comes from a join with subsection, count or category columns, those
			// objects are built from the same row so their lazy getters need no further lookup.
			if (row.Table.Columns.Contains("isubsection_name"))
			{
				p._subSection = new SubSection(row);
			}

			if (row.Table.Columns.Contains("component_count"))
			{
				p.PartComponentCount = Utility.GetDataColumnValueAsInt(row, "component_count", 0);
			}

			if (p.PartCategoryId != 0 && row.Table.Columns.Contains("partcategory_name"))
			{
				p.PartCategory = PartCategory.FromData(row);
			}

			return p;
		}

		//this constructor will fully populate the data from the key id

		public Part(int id)
			: this()
		{
			// An id of 0 leaves a default new part; if no part is found for the id, Clone ignores
			// the null and the defaults stay.
			if (id != 0)
			{
				Part p = new LifeCheckDataProvider().PartGetDetails(id);
				Clone(p);
			}
		}

		/// <summary>
		/// Looks up by part number; when nothing is found the part keeps its defaults and an ID of
		/// 0.
		/// </summary>
		public Part(string partNumber)
			: this()
		{
			Part p = new LifeCheckDataProvider().PartGetDetails(partNumber);

			if (p != null)
			{
				Clone(p);
			}
		}

		public Part(Part other)
			: this()
		{
			Clone(other);
		}

		/// <summary>
		/// Copies every stored value, the Uiil baseline and the cached class and category; a null
		/// source leaves this part unchanged.
		/// </summary>
		private void Clone(Part other)
		{
			if (other == null)
			{
				return;
			}

			ID = other.ID;
			// Cleared rather than copied, so the components are loaded again on next use.
			_components = null;	//component data might have changed
			ParentPartID = other.ParentPartID;
            OwnerDepartmentId = other.OwnerDepartmentId;
			PartNumber = other.PartNumber;
			ManufacturerNumber = other.ManufacturerNumber;
			SubSectionID = other.SubSectionID;
			_type = other.PartType;
			Lifed = other.Lifed;
			Directional = other.Directional;
			SingleUse = other.SingleUse;
			Uiil = other.Uiil;
			_savedUiil = other._savedUiil;
			FactorID = other.FactorID;
			Description = other.Description;
			ManufacturerID = other.ManufacturerID;
			_supplierId = other.SupplierID;
			LowStock1 = other.LowStock1;
			LowStock2 = other.LowStock2;
			MinStock = other.MinStock;
			LeadDays = other.LeadDays;
			LastLifeCode = other.LastLifeCode;
            CountOnCar = other.CountOnCar;
			_image = other.Image;
			_icon = other.Icon;
			DefaultLifeLimit1 = other.DefaultLifeLimit1;
			DefaultLifeTest = other.DefaultLifeTest;
			DefaultServiceLimit1 = other.DefaultServiceLimit1;
            DefaultServiceLimit2 = other.DefaultServiceLimit2;
			DefaultWeightedLimit = other.DefaultWeightedLimit;
			DefaultDuration1 = other.DefaultDuration1;
			DefaultDuration2 = other.DefaultDuration2;
			_created = other.Created;
			_modified = other.Modified;
			CatalogName = other.CatalogName;
			CatalogPage = other.CatalogPage;
			_partclassId = other.PartClassID;
			_partClass = other._partClass;
			BuildTemplateId = other.BuildTemplateId;
			PartCategoryId = other.PartCategoryId;
			_partCategory = other._partCategory;
			Retired = other.IsRetired;
			PartExpires = other.PartExpires;
			DeletedBy = other.DeletedBy;
			DeletedDate = other.DeletedDate;
            Cost = other.Cost;
		}
		#endregion
		#region Database Functions
		// Adds the part to the database
		public void Add()
		{
			//if already added - update instead
			if (ID != 0)
			{
				// An already-saved part is updated instead, so calling Add twice does not insert a
				// duplicate.
				Update();
				return;
			}

			// The store returns the new ID, which is what later turns Add calls into updates.
			ID = new LifeCheckDataProvider().PartAdd(this);

			// The saved Uiil becomes the baseline, so the first Update after this fires a webhook
			// only if Uiil changes again.
			_savedUiil = Uiil;
			_created = _modified = false;

			Audit.AddAuditableEvent(Audit.AuditAction.newpart, PartNumber, "", "Part Created");
		}

		/// <summary>
		/// A part with ID 0 is inserted instead; Add and Update each hand over to the other
		/// depending on ID, so neither loops.
		/// </summary>
		public void Update()
		{
			//if the ID is 0 - then we need to ADD not UPDATE
			if (ID == 0)
			{
				Add();
				return;
			}

			new LifeCheckDataProvider().PartUpdate(this);
			_modified = true;
			
			// The webhook fires only when a baseline exists and differs from the current Uiil, and
			// the baseline is refreshed before it fires.
			var hasUiilChanged = _savedUiil.HasValue && _savedUiil.Value != Uiil;
			_savedUiil = Uiil;
			
			if (hasUiilChanged)
				WebHookTrigger.PartUiilChanged(this, Uiil);
		}

		/// <summary>
		/// Removes child components, then build template references, then the part row, and finally
		/// writes the audit entry.
		/// </summary>
		public void Delete()
		{
			// Clearing the cache forces a fresh load, so every component now in the store is
			// deleted, not just a stale cached list.
			_components = null;

			foreach (Component component in Components)
				component.Delete();

            BuildTemplatePart.RemovePart(this);

			new LifeCheckDataProvider().PartDelete(this);
			Audit.AddAuditableEvent(Audit.AuditAction.partdeleted, PartNumber, "", "Part Deleted");
		}
		#endregion
		#region Find Methods
		//Finds the specified part number in the database unless there
		//are more than one part that have this number
		public static Part FindByName(string partNumber)
		{
			// Same lookup as the part-number constructor, but returns what the store gives, which
			// can be null.
			return new LifeCheckDataProvider().PartGetDetails(partNumber);
		}

		public static Part FindByMfrPartNumber(string name)
		{
			return new LifeCheckDataProvider().PartFindByMfrPartNumber(name);
		}
		#endregion
		#region Utility Functions

		/// <summary>
		/// Returns false with a reason in error when the part cannot be deleted by the logged-in
		/// user.
		/// </summary>
		public bool UserDeletable(ref string error)
		{
			error = "";
			// Purchase orders that reference this part block deletion for everyone, administrators
			// included, so this check comes before the administrator shortcut.
			PurchaseOrderList polist = PurchaseOrderList.Populate(0, ID, new DateTime(2010, 1, 1), new DateTime(2015, 12, 31), PurchaseOrder.STATUS.all);
			if (polist.Count != 0)
			{
                error = "This Part is referenced by " + polist.Count.ToString() + " Purchase Orders.  These must be deleted before the part can be deleted";
				return false;
			}

			// Administrators may delete parts even when components have history.
			if (GlobalSettings.Instance.LoggedInUser.IsAdministrator)
			{
				return true;
			}

			if (Components.Count == 0)
			{
				return true;
			}
			
			foreach (Component component in Components)
			{
				if (!component.UserDeletable())
				{
					error = "This Part has Component Instances with history and as such can only be deleted by an Administrator";
					return false;
				}
			}

			return true;
		}

		#endregion
		#region Utility
		public string ToJson()
		{
			return JsonConvert.SerializeObject(this);
		}

		/// <summary>
		/// Writes one "item" element under the parent and returns it; the short attribute names are
		/// the ones FromXml reads back.
		/// </summary>
		public XElement ToXml(XElement parentElement)
		{
			XElement e = new XElement("item");
			e.SetAttributeValue("id", ID.ToString());
			e.SetAttributeValue("ppid", ParentPartID.ToString());
			e.SetAttributeValue("pts", PartTypeString);
			e.SetAttributeValue("pn", PartNumber);
            // An empty class name stands for no class, and FromXml treats an empty name the same
            // way.
            e.SetAttributeValue("pc", PartClassID == 0 ? "" : PartClass.FullName);
			e.SetAttributeValue("desc", Description);
			e.SetAttributeValue("lif", Lifed ? "Y" : "N");
			e.SetAttributeValue("dir", Directional ? "Y" : "N");
			e.SetAttributeValue("sus", SingleUse ? "Y" : "N");
			e.SetAttributeValue("uiil", Uiil ? "Y" : "N");
			e.SetAttributeValue("mnu", ManufacturerNumber);
			e.SetAttributeValue("ret", IsRetired ? "Y" : "N");
			e.SetAttributeValue("sec", SubSection.ParentSection.Name);
			e.SetAttributeValue("subsec", SubSection.Name);

			e.SetAttributeValue("dlr", DefaultLifeLimit1.ToString());
			e.SetAttributeValue("dlt", DefaultLifeTest.ToString());
			e.SetAttributeValue("dsr", DefaultServiceLimit1.ToString());
			e.SetAttributeValue("dst", DefaultServiceLimit2.ToString());
			e.SetAttributeValue("dd1", DefaultDuration1.ToString());
			e.SetAttributeValue("dd2", DefaultDuration2.ToString());
            e.SetAttributeValue("cos", Cost.ToString());
			e.SetAttributeValue("exp", PartExpires ? "Y" : "N");
			
			parentElement.Add(e);
			return e;
		}

		//import a part from the XML file
		public void FromXml(XElement xElement)
		{
			// Reads the attributes ToXml writes; section, subsection and class are looked up by
			// name rather than by ID.
			ID = CaldarioXml.GetAttributeInt(xElement, "id");
			ParentPartID = CaldarioXml.GetAttributeInt(xElement, "ppid");

			string type = CaldarioXml.GetAttributeString(xElement, "pts");
			// An empty or unrecognised type text gives part.
			PartType = type  == "" ? PARTTYPE.part : PartTypeFromString(type);
			
			PartNumber = CaldarioXml.GetAttributeString(xElement, "pn");
			Description = CaldarioXml.GetAttributeString(xElement, "desc");
			Lifed = CaldarioXml.GetAttributeBool(xElement, "lif", true);
			Directional = CaldarioXml.GetAttributeBool(xElement, "dir");
			SingleUse = CaldarioXml.GetAttributeBool(xElement, "sus");
			Uiil = CaldarioXml.GetAttributeBool(xElement, "uiil");
			ManufacturerNumber = CaldarioXml.GetAttributeString(xElement, "mnu");
			
			DefaultLifeLimit1 = CaldarioXml.GetAttributeFloat(xElement, "dlr");
			DefaultLifeTest = CaldarioXml.GetAttributeFloat(xElement, "dlt");
			DefaultServiceLimit1 = CaldarioXml.GetAttributeFloat(xElement, "dsr");
			DefaultServiceLimit2 = CaldarioXml.GetAttributeFloat(xElement, "dst");
			DefaultDuration1 = CaldarioXml.GetAttributeInt(xElement, "dd1");
			DefaultDuration2 = CaldarioXml.GetAttributeInt(xElement, "dd2");
			Cost = CaldarioXml.GetAttributeDecimal(xElement, "cos", 0m);
			PartExpires = CaldarioXml.GetAttributeBool(xElement, "exp", false);

			Retired = CaldarioXml.GetAttributeBool(xElement, "ret", false);

			string partClassFullname = CaldarioXml.GetAttributeString(xElement, "pc");
			if (partClassFullname != "")
			{
				// A class name that does not exist yet is created in the store right away, so
				// importing has that side effect.
				PartClass pc = LifeCheck.PartClass.Get(partClassFullname);
				if (pc == null)
				{
					pc = new PartClass("", partClassFullname); 
					pc.Add();
				}
				PartClassID = pc.Id;
			}

			string sectionName = CaldarioXml.GetAttributeString(xElement, "sec");
			string subsectionName = CaldarioXml.GetAttributeString(xElement, "subsec");

			// When no subsection matches both names, SubSectionID becomes 0.
			SubSection ss = LifeCheck.SubSection.Find(sectionName, subsectionName);

			SubSectionID = ss != null ? ss.ID : 0;
		}

		public override string ToString()
		{
			return PartNumber;
		}

		
		/// <summary>
		/// Builds a new component of this part at the given location; an empty life code is passed
		/// through as given.
		/// </summary>
		public Component AddComponent(Location inLocation, string lifecode = "")
		{
			return new Component(this, inLocation, lifecode);
		}

		public Component GetComponentWithLifeCode(string lifeCode)
		{
			Component component = new LifeCheckDataProvider().PartFindComponentByLifeCode(this, lifeCode);
			return component;
		}

		public bool HasBeenUpissued(string lifeCode)
		{
			return new LifeCheckDataProvider().PartHasBeenUpissued(ID, lifeCode);
		}

		/// <summary>
		/// Replaces the cached component list with an empty one, so Components returns it until the
		/// cache is cleared.
		/// </summary>
		public ComponentList CreateEmptyComponentList()
		{
			_components = new ComponentList();
			return _components;
		}

		/// <summary>
		/// Merge another (new) part into this instance.
		/// </summary>
		/// <param name="partToMerge">The extra part - will be empty at the end</param>
		/// <param name="listDuplicates">If unsuccessful, will contain a list of duplicate lifecode numbers</param>
		/// <returns>True on success.  Can fail if there are duplicate lifecodes between the two parts - in which case this method
		/// will return false, and a list of the duplicates</returns>
		public bool MergeParts(Part partToMerge, out List<string> listDuplicates)
		{
			// All duplicate life codes are collected before anything moves, so a clash leaves both
			// parts untouched; e.g. if both hold "L100", the method returns false with ["L100"].
			listDuplicates = new List<string>();
			//first make sure there are no duplicates
			foreach (Component component in partToMerge.Components)
			{
				if (Components.FindByLifeCode(component.LifeCode) != null)
				{
					listDuplicates.Add(component.LifeCode);
				}
			}

			if (listDuplicates.Count != 0)
			{
				return false;
			}

			//all merged values should be ok
			foreach (Component component in partToMerge.Components)
			{
				// Each component is reissued under this part's ID and added to this part's cached
				// list.
				component.Upissue(ID);
				Components.Add(component);
			}

			// The other part's cached list is emptied before its Delete runs.
			partToMerge.Components.Clear();
			partToMerge.Delete();
			return true;
		}

		/// <summary>
		/// Does nothing when the value is unchanged; otherwise saves at once and marks the part as
		/// modified.
		/// </summary>
		public void SetLifed(bool lifed)
		{
			if (lifed == Lifed)
			{
				return;
			}

			Lifed = lifed;
			new LifeCheckDataProvider().PartSetLifed(this);
			_modified = true;
		}

		/// <summary>
		/// Goes through the PartType setter, so changing to sundry also clears Lifed before the
		/// part is saved; the store is called directly, not through Update.
		/// </summary>
		public void SetPartType(PARTTYPE parttype)
		{
			if (PartType == parttype)
			{
				return;
			}

			PartType = parttype;
			// Calls PartUpdate directly, so no Uiil webhook check is made here.
			new LifeCheckDataProvider().PartUpdate(this);
			_modified = true;
		}

		/// <summary>
		/// Always changes the value in memory, but saves it only when the part already has an ID.
		/// </summary>
		public void SetDirectional(bool directional)
		{
			Directional = directional;
			if (ID != 0)
			{
				new LifeCheckDataProvider().PartSetDirectional(this);
			}
		}

		/// <summary>
		/// True when any component has a detached department set; reads Components, so it may load
		/// the list.
		/// </summary>
		public bool IsDetached()
		{
			return Components.Any(component => component.DetachedDepartmentId != 0);
		}

		/// <summary>
		/// Each distinct issue number of the components, in first-seen order.
		/// </summary>
		public List<string> IssueNumbers()
		{
			List<string> list = new List<string>();
			foreach (Component component in Components)
			{
				if (!list.Contains(component.IssueNumber))
				{
					list.Add(component.IssueNumber);
				}
			}
			return list;
		}

		/// <summary>
		/// Searches the drawings folder for a technical drawing for this part.  Matching is done on the part number,
		/// with all characters in the partnumber that are not identifier characters (a-z, A-Z, 0-9 and underscore) removed.
		/// Case is ignored.  If the file is found it is opened.
		/// </summary>
		/// <param name="drawingsFolder"></param>
		/// <param name="extension"></param>
		/// <returns>-1 if the search failed, 0 if a file was found, 1 if no file was found</returns>
		public int ViewTechnicalDrawing(string drawingsFolder, string extension)
		{
			// Returns 0 and opens the first match, 1 when nothing matches, and -1 when the search
			// or the launch throws.
			DirectoryInfo dirInfo = new DirectoryInfo(drawingsFolder);
			// Slashes in the part number become spaces and the result is made lower case before
			// matching.
			string partnumber = PartNumber.Replace("\\", " ").Replace("/", " ").ToLower();
			string pdfEx = "*." + extension;

			try
			{
				foreach (FileInfo fi in dirInfo.GetFiles(pdfEx, SearchOption.AllDirectories))
				{
					string drawingname = fi.Name.ToLower();
					// Matches by prefix, ignoring hyphens and underscores on either side; e.g.
					// part number "AB/12-3" becomes "ab 12-3", which after stripping is "ab 123",
					// so a file named "ab 123_rev.pdf" matches.
					if (drawingname.StartsWith(partnumber) || drawingname.Replace("-", "").Replace("_", "").StartsWith(partnumber) || drawingname.StartsWith(partnumber.Replace("-", "").Replace("_", "")))
					{
						Process p = new Process();
						p.EnableRaisingEvents = false;
						p.StartInfo.FileName = fi.FullName;
						try
						{
							p.Start();
						}
						catch (Exception)
						{
							return -1;
						}
						return 0;
					}
				}
			}
			catch (Exception)
			{
				return -1;
			}
			return 1;
		}

		/// <summary>
		/// Does nothing when no catalogue file is set or the file is missing; launch errors are
		/// shown in a message box.
		/// </summary>
		public void ViewPartsCatalog(string pdfViewer)
		{
			if (CatalogName == "" || !File.Exists(CatalogName))
			{
				return;
			}

			// A page of 0 means unset and opens page 1.
			int pageNum = CatalogPage == 0 ? 1 : CatalogPage;

			Process p = new Process();

			p.StartInfo.FileName = pdfViewer;
			// The page number and the quoted catalogue path are passed to the given viewer as
			// arguments.
			p.StartInfo.Arguments = String.Format("/A \"page={0}=OpenActions\" \"{1}\"", pageNum, CatalogName);
			p.EnableRaisingEvents = false;
			try
			{
				p.Start();
			}
			catch (Exception x)
			{
				MessageBox.Show("Failed to open the parts Catalogue, reason: " + x.Message, "Launch Failed");
			}
		}

		/// <summary>
		/// Opens the image with the program the system links to its file type; a missing file or a
		/// failed launch is ignored.
		/// </summary>
		public void ViewPartImage()
		{
			string imagePath = ImagePath;
			if (File.Exists(imagePath))
			{
				Process p = new Process();
				p.EnableRaisingEvents = false;
				p.StartInfo.FileName = imagePath;
				try
				{
					p.Start();
				}
				catch (Exception)
				{
					//oh well
				}
			}
		}

		/// <summary>
		/// Deletes each component in the store, then empties the cached list.
		/// </summary>
		public void DeleteAllComponents()
		{
			foreach (Component component in Components)
			{
				component.Delete();
			}
			Components.Clear();

		}

		/// <summary>
		/// Sets the flag in memory and saves it; the result is always true.
		/// </summary>
		public bool Retire(bool retire)
		{
			//OK
			Retired = retire;
			new LifeCheckDataProvider().PartRetire(this, retire);
			return true;
		}

		/// <summary>
		/// Saves first, then drops the component cache so components load again with the new expiry
		/// setting.
		/// </summary>
		public void SetPartExpires(bool expires)
		{
			new LifeCheckDataProvider().PartExpires(this, expires);
			PartExpires = expires;
			_components = null; //force a reload
		}



		#endregion
		#region "check" applies to all instances of this part

		/// <summary>
		/// Gives every component of this part the check, reusing its existing value if there is
		/// one, with distance run reset and the given limits; returns how many components were
		/// changed.
		/// </summary>
		public Int32 AddCheck(CheckName check, float raceLimit, float testLimit)
		{
			ComponentList theComponents = GetAllComponents(this);
			foreach (Component component in theComponents)
			{
				// Components come from the store through GetAllComponents, not from the cached
				// list, so the cache is not touched.
				CheckValue value = check.GetValue(component) ?? new CheckValue(check.Id, component.Id);
				value.DistanceRun = 0.0F;
				value.LifeNew = raceLimit;
				value.TestNew = testLimit;
				value.Add();
			}

			return theComponents.Count;
		}

		/// <summary>
		/// Same pattern as AddCheck, but the limit is a duration in minutes, with the distance
		/// limits set to zero.
		/// </summary>
		public Int32 AddTimedCheck(CheckName check, Int32 minutes)
		{
			ComponentList theComponents = GetAllComponents(this);
			foreach (Component component in theComponents)
			{
				CheckValue value = check.GetValue(component) ?? new CheckValue(check.Id, component.Id);
				value.DistanceRun = 0.0F;
				value.LifeNew = 0.0F;
				value.TestNew = 0.0F;
				value.DurationRaceNew = minutes;
				value.DurationRun = 0;
				value.Add();
			}

			return theComponents.Count;
		}

		/// <summary>
		/// Calendar-based check; distance and duration values are zeroed and the interval and unit
		/// are set.
		/// </summary>
		public Int32 AddIntervalCheck(CheckName check, Int32 interval, Int32 units)
		{
			ComponentList theComponents = GetAllComponents(this);
			foreach (Component component in theComponents)
			{
				CheckValue value = check.GetValue(component) ?? new CheckValue(check.Id, component.Id); 
				value.DistanceRun = 0.0F;
				value.LifeNew = 0.0F;
				value.TestNew = 0.0F;
				value.DurationRaceNew = 0;
				value.DurationRun = 0;
				value.CalendarLastDate = component.DateAdded; //set the item to be due from adding
				value.CalendarInterval = interval;
				// The int is cast to the units enum without a range check.
				value.CalendarUnits = (CheckValue.CALENDARUNITS)units;
				value.Add();
			}

            return theComponents.Count;
		}

		/// <summary>
		/// Zeros all limits and marks the value indeterminate, so it carries no distance, duration
		/// or calendar limit.
		/// </summary>
		public int AddIndeterminateCheck(CheckName check)
		{
			ComponentList theComponents = GetAllComponents(this);
			foreach (Component component in theComponents)
			{
				CheckValue value = check.GetValue(component) ?? new CheckValue(check.Id, component.Id); 
				value.DistanceRun = 0.0F;
				value.LifeNew = 0.0F;
				value.TestNew = 0.0F;
				value.DurationRaceNew = 0;
				value.DurationRun = 0;
				value.Indeterminate = true;

				value.Add();
			}

			return theComponents.Count;
		}

		/// <summary>
		/// Removes the check from this part in the store.
		/// </summary>
		public void RemoveCheck(CheckName check)
		{
			new LifeCheckDataProvider().PartRemoveCheck(this, check);
		}

		#endregion
        #region owner department
        /// <summary>
        /// update the ownerdepartmentid of this part (and optionally of all instances in this part
        /// </summary>
        /// <param name="ownerDepartmentId"></param>
        public void UpdateOwnerDepartmentId(int ownerDepartmentId)
        {
            // This part owner changed
            OwnerDepartmentId = ownerDepartmentId;
            
            // Now ask if all instances should also be changed
            if (MessageBox.Show("You have changed the owner of the Part '" + PartNumber + "' - do you want to update all Component Instances of this part also?", "Confirm Update", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Each component is saved on its own, and only when the user answers Yes; the part
                // itself is saved after either answer.
                foreach (Component component in Components)
                {
                    component.OwnerDepartmentId = ownerDepartmentId;
                    component.Update();
                }
            }

            Update();
        }

        #endregion
		#region Static Functions
        /// <summary>
        /// Loads components straight from the store on every call, with no caching.
        /// </summary>
        public static ComponentList GetAllComponents(Part part)
        {
            return new LifeCheckDataProvider().PartGetAllComponents(part);
        }

        /// <summary>
        /// Returns the store's result as it comes, which may be null, unlike the id constructor
        /// that always gives a part.
        /// </summary>
        public static Part Find(int partId)
		{
			return new LifeCheckDataProvider().PartGetDetails(partId);
		}
		
        /// <summary>
        /// Asks the store by part ID whether the part is a chassis template parent.
        /// </summary>
        public static bool IsChassisTemplateParent(Part part)
        {
            return new LifeCheckDataProvider().PartIsChassisTemplateParent(part.ID);
        }

		public static bool IsParent(Part part)
		{
			return new LifeCheckDataProvider().PartIsParent(part);
		}

        public void Undelete()
        {
            new LifeCheckDataProvider().PartUndelete(this);
        }

        #endregion
	}
}
