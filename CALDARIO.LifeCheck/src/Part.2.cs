using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using CALDARIO.Tasks;
using CALDARIO.Common;
using System.Diagnostics;
using Newtonsoft.Json;
using CALDARIO.Reports;

namespace CALDARIO.LifeCheck
{
	#region Part
	/// The Part class represents the individual models or components
	/// that present a three dimensional physical object that can be
	/// placed in a Location and proceed through the Life Management cycle.
	/// One or more Components (specific Instances of physical objects of this model) can be created.
	public class Part
	{
		/* ----------------------------------------------------------------------- */
		#region Types
		/// The valid types for a Part
		/// IMPLEMENTATION NOTE: These numeric values MUST match the database strings
		public enum PARTTYPE
		{
			/// <summary>
			/// Values run from 0 in declaration order (part = 0 … section = 7) and are stored as
			/// integers, so new members go at the end and existing ones are never reordered.
			/// </summary>
			part,
			assembly,
			sundry,
			wheelset,
			wheel,
			servicekit,
			noncar,
			section
		}

		// The type
		PARTTYPE _type;
		#endregion
		#region Identification
		public int ID { get; set; }
		public int ParentPartID { get; set; }
		public int SubSectionID { get; set; }

		///  Check if this part can be an Assembly (i.e. has Sub Components)
		public bool IsAssembly
		{
			get { return CanHaveChildren(_type); }
		}

		///  Check if this part is a Part
		public bool IsPart
		{
			get { return _type == PARTTYPE.part; }
		}

		///  Check if this part is just a Sundry
		public bool IsSundry
		{
			get { return _type == PARTTYPE.sundry; }
		}

		///  Accessor for IsWheelSet or IsWheel
		public bool IsWheelOrSet
		{
			get { return IsWheelSet || IsWheel; }
		}

		///  Check if this part is a WheelSet
		public bool IsWheelSet
		{
			get { return _type == PARTTYPE.wheelset; }
		}

		///  Check if this part is a Wheel
		public bool IsWheel
		{
			get { return _type == PARTTYPE.wheel; }
		}

		///  Check if this part is a Non Car part (e.g. spare built in here for safe keeping)
		public bool IsNonCar
		{
			get { return _type == PARTTYPE.noncar; }
		}

		///  Supports checks - basically an actual lifeable part
		public bool SupportsChecks
		{
			// Sundries, sections and service kits never carry checks. Every other type does.
			get { return _type != PARTTYPE.sundry && _type != PARTTYPE.section && _type != PARTTYPE.servicekit ; }
		}
		#endregion
		#region Structure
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
        public ComponentList Components
		{
			get
			{
				if (_components == null)
				{
                    // Loaded on first use and sorted by life code with string.CompareTo, which
                    // orders by the current culture, not ordinally. Checked-off components are not
                    // in this list.
                    _components = ComponentList.GetAll(this, -1, null, 0, false, false);
                    _components.Sort(delegate (Component c1, Component c2) {
                        return c1.LifeCode.CompareTo(c2.LifeCode);
                    });
				}
				return _components;
			}
		}
		#endregion
		#region Database Data

		///  Accessor for the type
		public PARTTYPE PartType
		{
			get { return _type; }
			set 
			{
				_type = value; 

				if (_type == PARTTYPE.sundry)
				{
					Lifed = false;
				}
			}
		}


		[JsonIgnore]
		public string PartTypeString
		{
			get { return PartTypeToString(_type); }
		}

		public static PARTTYPE PartTypeFromString(string partType)
		{
			switch (partType)
			{
				case "Part": return PARTTYPE.part;
				case "Assembly": return PARTTYPE.assembly;
				case "Sundry": return PARTTYPE.sundry;
				case "Wheel Set": return PARTTYPE.wheelset;
				case "Wheel": return PARTTYPE.wheel;
				case "Service Kit": return PARTTYPE.servicekit;
				case "Non Car": return PARTTYPE.noncar;
				default:
					return PARTTYPE.part;
			}
		}

		public static string PartTypeToString(PARTTYPE partType)
		{
			switch (partType)
			{
				case PARTTYPE.assembly: return "Assembly";
				case PARTTYPE.part: return "Part";
				case PARTTYPE.sundry: return "Sundry";
				case PARTTYPE.wheelset: return "Wheel Set";
				case PARTTYPE.wheel: return "Wheel";
				case PARTTYPE.servicekit: return "Service Kit";
				case PARTTYPE.noncar: return "Non Car";
				default: return "Part";
			}
		}
		public static string PartTypeToStringShort(PARTTYPE partType)
		{
			switch (partType)
			{
				case PARTTYPE.section: return "S";
				case PARTTYPE.assembly: return "A";
				case PARTTYPE.part: return "P";
				case PARTTYPE.sundry: return "SU";
				case PARTTYPE.wheelset: return "WS";
				case PARTTYPE.wheel: return "W";
				case PARTTYPE.servicekit: return "SK";
				case PARTTYPE.noncar: return "N";
				default: return "P";
			}
		}

		/// <summary>
		/// The list follows enum declaration order.
		/// </summary>
		public static List<string> PartTypeShortStrings()
		{
			List<string> types = new List<string>();
			foreach (PARTTYPE type in Enum.GetValues(typeof(PARTTYPE)))
			{
				string strType = PartTypeToStringShort(type);
				types.Add(strType);
				
			}
			return types;
		}

		///  Retrieve whether the part type can have children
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
				// The rest cannot
				default:
					return false;
			}

		}


		///  The count of Attached or Detached instances (i.e. excluding those that are checked
		///  off or On Chassis)
		public int CountOnCar { get; set; }

		///  Retrieve whether the parts is Lifed
		public bool Lifed { get; set; }

		///  Retrieve whether the assembly has a direction
		public bool Directional { get; set; }

		///  Retrieve whether the assembly is single use or not
		public bool SingleUse { get; set; }


		public bool Uiil { get; set; }

		/// Retrieve whether the part is retired.
		public bool Retired { get; set; }

		///  Access the factor for this (the factor name id).  This is mainly used by the DAC layer,
		///  but is available here should the user need to manually access it.
		public int FactorID { get; set; }

		///  Access the part number of this (the unique key for a Part)
		public string PartNumber { get; set; }

		///  Access the manufacturer number of this
		public string ManufacturerNumber { get; set; }

		///  Access the description for this
		public string Description { get; set; }

		///  Access the manufacturer id for this  This is mainly used by the DAC layer,
		///  but is available here should the user need to manually access it.
		public int ManufacturerID { get; set; }

        private int _supplierId;
		///  Access the suplier id for this  This is mainly used by the DAC layer,
		///  but is available here should the user need to manually access it.
		public int SupplierID 
		{
			get { return _supplierId; }
			set
			{
                _supplierId = value;
                // Dropping the cached supplier makes PartSupplier load the new id on its next
                // read.
                _supplier = null;
            }
        }

		///  The low stock 1 setting for this Part
		public int LowStock1 { get; set; }

		/// The low stock 2 setting for this Part
		public int LowStock2 { get; set; }

		/// The minimum stock to have in for the part
		/// This controls when the part should be reordered
		public int MinStock { get; set; }

		/// The lead time - days it takes to source the part new
		public int LeadDays { get; set; }

		///  The last life code for this. This is used for automating the lfe code of new components
		public string LastLifeCode { get; set; }

		///  The default life limit 1 to use for Component Instances
		public float DefaultLifeLimit1 { get; set; }

		///  The test limit  to use for Component Instances
		public float DefaultLifeTest { get; set; }

		///  The service limit 1 to use for Component Instances
		public float DefaultServiceLimit1 { get; set; }

		///  The service limit 2 to use for Component Instances
		public float DefaultServiceLimit2 { get; set; }

		///  The default limit for weighted checks to use for Component Instances
		public float DefaultWeightedLimit { get; set; }

		///  The default time 1 to use for Component Instances
		public int DefaultDuration1 { get; set; }

		///  The default time 2 to use for Component Instances
		public int DefaultDuration2 { get; set; }

		///  The cost of this part
		public decimal Cost { get; set; }

		///  Get and Set the documentation folder
		public string DocumentsFolder { get; set; }

		///  Get and set the catalogue name
		public string CatalogName { get; set; }


		///  Get and set the catlogue page
		public int CatalogPage { get; set; }

		
		private string _image;
		private string _icon;
		private int _partclassId;
		private bool _created;		// Indicates if the DB record was created on Adding this Part
		private bool _modified;	// Indicates if the DB record was Updated on Adding this Part

        public int OwnerDepartmentId { get; set; }

		#endregion

		#region Functions

		/// Ensure the component list is up to date. Call this if the
		/// Quantity on Chassis may have been altered (by adding/deleting
		/// components, for example) and refreshing the list is necessary. This function
		/// is primarily useful for out-of-subscriber applications wishing to
		/// reload the inventory. Checked-off components will not be loaded.
		/// indicates whether to exclude components on chassis or not
		public void InitialiseComponentList(bool excludeOnChassis)
		{
            _components = ComponentList.GetAll(this, -1, null, 0, false, excludeOnChassis);
            _components.Sort(delegate (Component c1, Component c2) {
                return c1.LifeCode.CompareTo(c2.LifeCode);
            });
		}

		/// Resets the component list, so the subscriber can add components to parts
		/// that are not currently on any chassis.
		public void ResetComponentList()
		{
			_components = null;
		}

		///  Access the subsection for this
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

		///  Access the parent part for this.
		[JsonIgnore]
		public Part ParentPart
		{
			get
			{
				// ParentPartID 0 means no parent, and the property returns null.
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

		///  Retrieve whether the part expires
		public bool PartExpires { get; set; }

		///  The count of components of this part
		[JsonIgnore]
		public int ComponentCount 
		{
			get
			{
				// For a sundry each instance carries a quantity, so the total is the sum of their
				// Counts (instances of 2, 5 and 1 give 8). For every other type each instance is
				// one item.
				if (PartType == PARTTYPE.sundry)
				{
					int totalQty = 0;
					foreach (Component component in Components)
					{
						totalQty = totalQty + component.Count;
					}
					return totalQty;
				}
				else
				{
					return Components.Count;
				}

			}
		}
		
		/// The path to the image for this part
		[JsonIgnore]
		public string ImagePath
		{
			get
			{
				string image = "";

				string folder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
					LifeCheckSettings.LifeCheckSetting.PartImagesFolder, "");

				// With no images folder set, _image is taken as a full path. Otherwise a blank
				// _image falls back to the name derived from the part number inside that folder.
				if (folder == "")
				{
					// full path
					image = _image;
				}
				else
				{
					if (_image == "")
					{
						// derive name
						image = Path.Combine(folder, GetDefaultImage());
					}
					else
					{
						// Full path
						image = Path.Combine(folder, _image);
					}
				}

				// A file that does not exist gives "", never a path, so callers can test for "".
				if (!File.Exists(image))
				{
					return "";
				}
				else
				{
                
					return image;
				}
			}
		}

		/// File name of the image
		[JsonIgnore]
		public string Image
		{
			get
			{
				// A blank stored image means the name derived from the part number, not "no
				// image".
				if (_image == "") // default
				{
					return GetDefaultImage();
				}
				else
				{
					return _image;
				}
			}
			set
			{
				// Setting the image writes it to the database at once, not on Update.
				_image = value;
				LifeCheckDataAccess dal = new LifeCheckDataAccess();
				dal.PartImage(this, _image);
			}
		}

		[JsonIgnore]
		public string Icon
		{
			get
			{
				return _icon;
			}
			set
			{
				// Setting the icon writes it to the database at once, not on Update.
				_icon = value;
				LifeCheckDataAccess dal = new LifeCheckDataAccess();
				dal.PartIcon(this);
			}
		}

		[JsonIgnore]
		public string FullSectionName
		{
			get
			{
				// SubSectionID -1 or a subsection without a parent section gives an empty name,
				// never a partial one.
				if (SubSectionID == -1 || this.SubSection.ParentSection == null)
				{
					return string.Empty;
				}
				else
				{
					return this.SubSection.ParentSection.Name + " - " + this.SubSection.Name;
					
				}

			}
		}

		#endregion

		#region Internal Properties
		private string GetDefaultImage()
		{
			// this is the image derived from the file name
			string extension = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
				LifeCheckSettings.LifeCheckSetting.PartImagesExtension, "bmp");

			// Characters not allowed in file names become '-'. With the default extension, part
			// number "AB/12" gives "AB-12.bmp".
			string invalidFileChars = new string(Path.GetInvalidFileNameChars());
			Regex regexInvalidChars = new Regex(string.Format("[{0}]", Regex.Escape(invalidFileChars)));
			string name = regexInvalidChars.Replace(PartNumber, "-");
			return name + "." + extension;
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
			get { return Retired; }
		}
		#endregion

		public int PartClassID
		{
			get
			{
				return _partclassId;
			}
			set
			{
				_partclassId = value;
				_partClass = null;	// force refresh of partclass
			}
		}

		[JsonIgnore]
		private PartClass _partClass = null;
		[JsonIgnore]
		public PartClass PartClass 
		{
			get
			{
				if (_partClass == null && _partclassId != 0)
				{
					_partClass = new PartClass(_partclassId);
				}
				return _partClass;
			}
		}
		public int BuildTemplateId { get; set; }

		/// Retrieves the summary totals for this part with the parameters
		/// This can be thought of as getting the database stock count for this part
		/// Location to limit calculations on - pass 0 for "everywhere"
		/// Statuses to retreive
		/// out parameters for info
		public void GetTotals(int locationId, List<int> statuses, out int totalNew, out int totalUsed, out decimal totalValue, out float totalDistanceRun, out float totalDistanceLeft, out int totalStarts, out int onOrder)
		{
			totalNew = totalUsed = 0;
			totalDistanceRun = totalDistanceLeft = 0;
			totalStarts = 0;
			totalValue = 0;
			LocationList availableLocations;
			// Location 0 means every location. Otherwise a component counts when it is at that
			// location or at any location in the list GetAll returns for it.
			if (locationId == 0)
			{
				availableLocations = new LocationList();
			}
			else
			{
				availableLocations = GlobalSettings.Instance.Locations.GetAll(locationId);
			}
			// The on-order count is queried only when the purchasing option is licensed. Otherwise
			// it is 0.
			onOrder = GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPT_PURCHASING)
				? new LifeCheckDataAccess().GetPartOnOrderCount(this) : 0;

			foreach (Component component in Components)
			{
				if (locationId == 0 || locationId == component.LocationId || availableLocations.FindById(component.LocationId) != null)
				{
					// Ensure we are only returning select statuses if that is requested
					if (statuses == null || statuses.Contains(component.Status)) 
					{
						// Work out if this is new or used
						if (component.LifeLeft == component.LifeLimit1New)
						{
							totalNew = totalNew + (component.Count);
						}
						else
						{
							totalUsed = totalUsed + (component.Count);
						}
						totalValue = totalValue + (component.Cost * (decimal)component.Count);
						// Each figure is weighted by the instance count. Limit 5000, 3000 left,
						// count 2 adds 4000 run and 6000 left.
						totalDistanceRun = totalDistanceRun + ((component.LifeLimit1New - component.LifeLeft) * component.Count);
						totalDistanceLeft = totalDistanceLeft + ((component.LifeLeft) * component.Count);
						totalStarts = totalStarts + (component.StartCount * component.Count);
					}
				}
			}
		}

		#region Constructors
        public Part() : this(true)
        {

        }
        /// Constructor. Ideally speaking, use the other constructors 
        /// for gettomg the object robustly from the database or using other methods to do so. 
        /// This constructor is mainly required to be able to specify whether to set the defaults for the defaultxxxx properties
		public Part(bool setDefaults)
		{
			ID = 0;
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
			Description = "";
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
			Cost = 0M;
			DocumentsFolder = string.Empty;

			// The default limits come from the global settings only when asked for. With
			// setDefaults false they stay 0.
			if (setDefaults)
			{
				LifeCheckSettings cfg = GlobalSettings.Instance.LifeCheckSettings;
				DefaultLifeLimit1 = cfg.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit1Life, 5000);
				DefaultLifeTest = cfg.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit2Life, 10000);
				DefaultServiceLimit1 = cfg.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultRaceService, 5000);
				DefaultServiceLimit2 = DefaultServiceLimit1;
				DefaultWeightedLimit = 0;
				DefaultDuration1 = DefaultDuration2 = 0;

			}

		}

		public static Part FromData(DataRow dataRow)
		{
			// Constructed without settings defaults, because every default value is overwritten
			// from the row.
			Part part = new Part(false);
			try
			{
				part.ID = dataRow.GetDataColumnValueAsInt("ipart_id", 0);
				part.ParentPartID = dataRow.GetDataColumnValueAsInt("ipart_parentpart_id", 0);
				part.PartNumber = dataRow.GetDataColumnValueAsString("ipart_number");
				part.ManufacturerNumber = dataRow.GetDataColumnValueAsString("ipart_manufacturer_number");
				part.SubSectionID = dataRow.GetDataColumnValueAsInt("isubsection_id", 0);
				// The stored integer is cast straight to PARTTYPE, so the declaration order of the
				// enum fixes what each stored number means. Unlisted numbers are kept as they are,
				// with no error.
				part._type = (PARTTYPE)dataRow.GetDataColumnValueAsInt("ipart_type", 0);
				part.Directional = dataRow.GetDataColumnValueAsBool("ipart_directional", false);
				part.FactorID = dataRow.GetDataColumnValueAsInt("ifactor_id", 0);
				part.Description = dataRow.GetDataColumnValueAsString("ipart_description");
				part.ManufacturerID = dataRow.GetDataColumnValueAsInt("imanufacturer_id", 0);
				part._supplierId = dataRow.GetDataColumnValueAsInt("isupplier_id", 0);
				part.LowStock1 = dataRow.GetDataColumnValueAsInt("ipart_lowstock1", 0);
				part.LowStock2 = dataRow.GetDataColumnValueAsInt("ipart_lowstock2", 0);
				part.MinStock = dataRow.GetDataColumnValueAsInt("ipart_minstock", 0);
				part.LeadDays = dataRow.GetDataColumnValueAsInt("ipart_leaddays", 0);
				part.CountOnCar = dataRow.GetDataColumnValueAsInt("ipart_quantityoncar", 0);
				part.LastLifeCode = dataRow.GetDataColumnValueAsString("ipart_lastlifecode");
				part._image = dataRow.GetDataColumnValueAsString("ipart_image");
				part._icon = dataRow.GetDataColumnValueAsString("ipart_icon");
				// A missing created/updated/retired/expires column reads as true, unlike the other
				// flags, which default to false.
				part._created = dataRow.GetDataColumnValueAsBool("ipart_created", true);
				part._modified = dataRow.GetDataColumnValueAsBool("ipart_updated", true);
				part.Retired = dataRow.GetDataColumnValueAsBool("ipart_retired", true);
				part.PartExpires = dataRow.GetDataColumnValueAsBool("ipart_expires", true);
				part.CatalogName = dataRow.GetDataColumnValueAsString("ipart_catalogname");
				part.CatalogPage = dataRow.GetDataColumnValueAsInt("ipart_catalogpage", 0);
				part.DocumentsFolder = dataRow.GetDataColumnValueAsString("ipart_documents");
				part.DefaultLifeLimit1 = dataRow.GetDataColumnValueAsFloat("ipart_default_life_race", 0);
				part.DefaultLifeTest = dataRow.GetDataColumnValueAsFloat("ipart_default_life_test", 0);
				part.DefaultServiceLimit1 = dataRow.GetDataColumnValueAsFloat("ipart_default_service_race", 0);
				part.DefaultServiceLimit2 = dataRow.GetDataColumnValueAsFloat("ipart_default_service_test", 0);
				part.DefaultWeightedLimit = dataRow.GetDataColumnValueAsFloat("ipart_default_life_weighted_limit", 0);
				part.DefaultDuration1 = dataRow.GetDataColumnValueAsInt("ipart_default_duration_race", 0);
				part.DefaultDuration2 = dataRow.GetDataColumnValueAsInt("ipart_default_duration_test", 0);
				part._partclassId = dataRow.GetDataColumnValueAsInt("ipartclass_id", 0);
				part.BuildTemplateId = dataRow.GetDataColumnValueAsInt("ichassistemplate_id", 0);
                part.OwnerDepartmentId = dataRow.GetDataColumnValueAsInt("owner_department_id", 0);
				// Cost is read as a float and converted to decimal, so it carries float precision.
				// A null column gives 0.
				if (dataRow.IsNull("ipart_cost"))
				{
					part.Cost = 0;
				}
				else
				{
					float cost = dataRow.GetDataColumnValueAsFloat("ipart_cost", 0);
					part.Cost = Convert.ToDecimal(cost);
				}
				// A sundry is never lifed, whatever the column says, which matches the PartType
				// setter. SingleUse can only be true for a plain part.
				part.Lifed = (part._type == PARTTYPE.sundry) ? false : dataRow.GetDataColumnValueAsBool("ipart_islifed", true);
				part.SingleUse = (part._type == PARTTYPE.part) ? dataRow.GetDataColumnValueAsBool("ipart_singleuse", false) : false;
				part.Uiil = dataRow.GetDataColumnValueAsBool("ipart_uiil", false);

				// When the row comes from a query joined with the subsection, that subsection is
				// built from the same row, so the SubSection property skips its own lookup.
				if (dataRow.Table.Columns.Contains("isubsection_name"))
				{
					part._subSection = new SubSection(dataRow);
				}

			}
			catch (Exception)
			{
				// ignore
			}
			return part;
		}

		/// Constructor where parameters are known (i.e. when field in tbl_part are retrieved)
		public Part(int id)
			: this()
		{
			// Id 0 gives a blank part with no database read.
			if (id != 0)
			{
				Part foundpart = new LifeCheckDataAccess().PartGetDetails(id);
				// If no part is found, Clone returns early and this object keeps the constructor
				// defaults.
				Clone(foundpart);
			}
		}


		public Part(string partNumber)
			: this()
		{
			Part foundpart = new LifeCheckDataAccess().PartGetDetails(partNumber);
			if (foundpart != null)
			{
				Clone(foundpart);
			}
		}


		public Part(Part other)
			: this()
		{
			Clone(other);
		}
		/// Clone the parameters of teh other
		private void Clone(Part other)
		{
			if (other == null)
			{
				return;
			}

			ID = other.ID;
			_components = null;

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
			// Image gives the derived name when the source has none, so the copy stores that name,
			// not an empty string.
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
			// The PartClass object is shared with the source, not reloaded.
			_partClass = other.PartClass;
			Retired = other.IsRetired;
			PartExpires = other.PartExpires;
			Cost = other.Cost;
		}
		#endregion

		#region DAC
		/// Add the Part to the Database. 
		public void Add()
		{
			// Add and Update hand over to each other by ID, so either one can be called. An ID of
			// 0 always inserts, and anything else always updates.
			if (ID != 0)
			{
				Update();
			}
			else
			{
				ID = new LifeCheckDataAccess().PartAdd(this);
				// A new record is neither created-on-add nor modified.
				_created = _modified = false;
                Audit.AddAuditableEvent(Audit.AuditAction.newpart, PartNumber, "", "Part Created");
            }
		}

		/// Updates the database with the current values.
		public void Update()
		{
			if (ID == 0)
			{
				Add();
			}
			else
			{
				new LifeCheckDataAccess().PartUpdate(this);
				_modified = true;
			}
		}

		/// Removes the Part from the Database
		public void Delete()
		{
			// The cache is dropped so the deletion runs over a fresh load of the instances.
			_components = null;


			foreach (Component component in Components)
			{
				component.Delete();
			}

			// remove from build template if it is there
			BuildTemplatePart.RemovePart(this);

			new LifeCheckDataAccess().PartDelete(this);
            Audit.AddAuditableEvent(Audit.AuditAction.partdeleted, PartNumber, "", "Part Deleted");
		}

		/// Finds the part in the database that matches the specified part number.
		/// The part number.
		/// The Part object.
		public static Part FindByName(string partNumber)
		{
			return new LifeCheckDataAccess().PartGetDetails(partNumber);
		}

		public static Part FindByMfrPartNumber(string name)
		{
			return new LifeCheckDataAccess().PartFindByMfrPartNumber(name);
		}

		public bool UserDeletable(ref string error)
		{
			error = "";

			// check purchase orders
			PurchaseOrderList orders = PurchaseOrderList.Populate(0, ID, new DateTime(2010, 1, 1), new DateTime(2015, 12, 31), PurchaseOrder.STATUS.all);
			if (orders.Count != 0)
			{
				error = "This Part is referenced by " + orders.Count.ToString() + " Purchase Orders.  These must be deleted before the part can be deleted";
				return false;
			}
			if (GlobalSettings.Instance.LoggedInUser.IsAdministrator)
			{
				return true;
			}

			// A part with no instances can always be deleted. Otherwise every instance must be
			// deletable by the user.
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

		#region XML
		/// Convert our part to json
		public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

		public XElement ToXml(XElement parentElement)
		{
			XElement xElement = new XElement("item");
			xElement.SetAttributeValue("id", ID.ToString());
			xElement.SetAttributeValue("ppid", ParentPartID.ToString());
			xElement.SetAttributeValue("pts", PartTypeString);
			xElement.SetAttributeValue("pn", PartNumber);
			xElement.SetAttributeValue("pc", PartClassID == 0 ? "" : PartClass.FullName);
			xElement.SetAttributeValue("desc", Description);
			xElement.SetAttributeValue("lif", Lifed ? "Y" : "N");
			xElement.SetAttributeValue("dir", Directional ? "Y" : "N");
			xElement.SetAttributeValue("sus", SingleUse ? "Y" : "N");
			xElement.SetAttributeValue("uiil", Uiil ? "Y" : "N");
			xElement.SetAttributeValue("mnu", ManufacturerNumber);
			xElement.SetAttributeValue("ret", IsRetired ? "Y" : "N");
			xElement.SetAttributeValue("sec", SubSection.ParentSection.Name);
			xElement.SetAttributeValue("subsec", SubSection.Name);
			xElement.SetAttributeValue("dlr", DefaultLifeLimit1.ToString());
			xElement.SetAttributeValue("dlt", DefaultLifeTest.ToString());
			xElement.SetAttributeValue("dsr", DefaultServiceLimit1.ToString());
			xElement.SetAttributeValue("dst", DefaultServiceLimit2.ToString());
			xElement.SetAttributeValue("dd1", DefaultDuration1.ToString());
			xElement.SetAttributeValue("dd2", DefaultDuration2.ToString());
			xElement.SetAttributeValue("cos", Cost.ToString());
			xElement.SetAttributeValue("exp", PartExpires ? "Y" : "N");
			parentElement.Add(xElement);
			return xElement;
		}

		/// Update this part from an xml element for a part
		public void FromXml(XElement xElement)
		{
			ID = xElement.GetAttributeInt("id", 0);
			ParentPartID = xElement.GetAttributeInt("ppid", 0);
			string strType = xElement.GetAttributeString("pts");
			// A missing type attribute gives a plain part, and an unrecognised string does too.
			PartType = strType == "" ? PARTTYPE.part : PartTypeFromString(strType);
			PartNumber = xElement.GetAttributeString("pn");
			Description = xElement.GetAttributeString("desc");
			// Read after the type, so this value replaces the one the PartType setter sets for a
			// sundry.
			Lifed = xElement.GetAttributeBool("lif", true);
			Directional = xElement.GetAttributeBool("dir", false);
			SingleUse = xElement.GetAttributeBool("sus", false);
			Uiil = xElement.GetAttributeBool("uiil", false);
			ManufacturerNumber = xElement.GetAttributeString("mnu");
			DefaultLifeLimit1 = xElement.GetAttributeFloat("dlr", 0);
			DefaultLifeTest = xElement.GetAttributeFloat("dlt", 0);
			DefaultServiceLimit1 = xElement.GetAttributeFloat("dsr", 0);
			DefaultServiceLimit2 = xElement.GetAttributeFloat("dst", 0);
			DefaultDuration1 = xElement.GetAttributeInt("dd1", 0);
			DefaultDuration2 = xElement.GetAttributeInt("dd2", 0);
			Cost = xElement.GetAttributeDecimal("cos", 0M);
			PartExpires = xElement.GetAttributeBool("exp", false);
			Retired = xElement.GetAttributeBool("ret", false);

			PartClass pc;
			string fullname = xElement.GetAttributeString("pc");
			// A part class name that is not found is created in the database as a side effect of
			// the import.
			if (fullname != "")
			{
				pc = PartClass.Find(fullname);
				if (pc == null)
				{
					pc = new PartClass("", fullname);
					pc.Add();
				}
				PartClassID = pc.Id;
			}

			string strSection = xElement.GetAttributeString("sec");
			string strSubsection = xElement.GetAttributeString("subsec");
			SubSection subsection = SubSection.Find(strSection, strSubsection);
			if (subsection == null)
			{
				SubSectionID = 0;
			}
			else
			{
				SubSectionID = 0;
			}
		}
		#endregion

		#region Overrides
		/// Gets the Part Number
		public override string ToString()
		{
			return PartNumber;
		}
		#endregion

		#region Component Functions
		/// Adds the component part, ready to be added (note you MUST call .Add() on the component for it to be
		/// added to the database).  Automatically added to the parent's component list
		/// The where to add this.
		/// The life code to use for this.
		public Component AddComponent(Location inLocation, string lifecode = "")
		{
			return new Component(this, inLocation, lifecode);
		}


		/// Finds a component of this kind from a matching life code (null if not found)
		/// The life code.
		public Component GetComponentWithLifeCode(string lifeCode)
		{
			return new LifeCheckDataAccess().PartFindComponentByLifeCode(this, lifeCode);
		}


		/// Creates an empty component list (used for drag and drop moves of parts)
		public ComponentList CreateEmptyComponentList()
		{
			_components = new ComponentList();
			return _components;
		}
		#endregion;

		/// Merges the part to merge into 'this' part.
		/// The part to merge.
		/// The list duplicates (any duplicate life codes).
		/// If true the merge is successful, otherwise boo
		public bool MergeParts(Part partToMerge, out List<string> listDuplicates)
		{
			// All duplicate life codes are collected before anything moves, so a merge that is
			// refused leaves both parts unchanged.
			listDuplicates = new List<string>();

			// Check for duplicates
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

			// Move the components
			foreach (Component partComponent in partToMerge.Components)
			{
				// change the issue of this one to the new part's
				partComponent.Upissue(ID);
				// and store in our part
				Components.Add(partComponent);
			}

			// and delete the other part (leave the components, as they have been moved)
			partToMerge.Components.Clear();
			partToMerge.Delete();
			return true;
		}

		/// Change the lifed flag for the part
		public void SetLifed(bool lifed)
		{
			// An unchanged value returns without a database write and without marking the part
			// modified.
			if (lifed == Lifed)
			{
				return;
			}

			Lifed = lifed;
			new LifeCheckDataAccess().PartSetLifed(this);
			_modified = true;
		}

		/// Change the type of the part
		public void SetPartType(PARTTYPE parttype)
		{
			if (PartType == parttype)
			{
				return;
			}

			PartType = parttype;
			new LifeCheckDataAccess().PartUpdate(this);
			_modified = true;
		}

		/// Change the directional flag for the part for all the components on the DB
		/// Only apply to instances that are not checked off now
		/// true or false
		public void SetDirectional(bool directional)
		{
			Directional = directional;
			// An unsaved part (ID 0) only changes in memory.
			if (ID != 0)
			{
				new LifeCheckDataAccess().PartSetDirectional(this);
			}
		}

		/// Retrieve whether any of the components in the part is detached
		/// true if any part is detached
		public bool IsDetached()
		{
            return Components.Any(component => component.DetachedDepartmentId != 0);
		}

		/// Retrieves a list of unique issue numbers for this part.
		public List<string> IssueNumbers()
		{
			List<string> issues = new List<string>();
			foreach (Component component in this.Components)
			{
				if (!issues.Contains(component.IssueNumber))
				{
					issues.Add(component.IssueNumber);
				}
			}
			return issues;
		}

		/// Opens technical drawing for the part
		public int ViewTechnicalDrawing(string drawingsFolder, string extension)
		{
			DirectoryInfo di = new DirectoryInfo(drawingsFolder);

			// remove any invalid characters from the file name

			string sWildCard = PartNumber.Replace("\\", " ").Replace("/", " ").ToLower();

			string sExtension = "*." + extension;

			try
			{
				// The folder is searched with its subfolders, and the first matching file is
				// opened.
				foreach (FileInfo file in di.GetFiles(sExtension, SearchOption.AllDirectories))
				{
					// Remove any invalid characters form the file name

					string filename = file.Name.ToLower();

					if (filename.StartsWith(sWildCard) ||
						filename.Replace("-", "").Replace("_", "").StartsWith(sWildCard) ||
						filename.StartsWith(sWildCard.Replace("-", "").Replace("_", "")))
					{
						// We have found the drawing - hget it going...

						Process p = new Process();
						p.EnableRaisingEvents = false;
						p.StartInfo.FileName = file.FullName;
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


			// No drawing found
			return 1;
		}

		/// Opens the Parts Catalog using the settings for the parts catalog
		public void ViewPartsCatalog(string pdfViewer)
		{
			if (CatalogName == "" ||
				!File.Exists(CatalogName))
			{
				// no catalog available
				return;
			}

			// Page 0 means no page was set, so the catalogue opens at page 1.
			int iPage = CatalogPage == 0 ? 1 : CatalogPage;

			Process process = new Process();

			process.StartInfo.FileName = pdfViewer;
			// The page is passed to the viewer as an open action, with the catalogue path quoted.
			process.StartInfo.Arguments = string.Format("/A \"page={0}=OpenActions\" \"{1}\"", iPage, CatalogName);
			process.EnableRaisingEvents = false;
			try
			{
				process.Start();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed to open the parts Catalogue, reason: " + ex.Message, "Launch Failed");
			}
		}

		public void ViewPartImage()
		{
			string image = ImagePath;
			if (File.Exists(image))
			{
				// We have found the drawing - hget it going...

				Process p = new Process();
				p.EnableRaisingEvents = false;
				p.StartInfo.FileName = image;
				try
				{
					p.Start();
				}
				catch (Exception)
				{
				}
			}
		}

		/// Removes all components from the database (and our object)
		public void DeleteAllComponents()
		{
			foreach (Component component in Components)
			{
				component.Delete();
			}
			// The list is cleared after the deletes so the cache no longer holds deleted
			// instances.
			Components.Clear();
		}

		/// Retire the current part so it can't be used to create new components
		/// Whether to retire or unretire the part
		public bool Retire(bool retire)
		{
			Retired = retire;
			new LifeCheckDataAccess().PartRetire(this, retire);
			return true;
		}

		/// Sets the part expiry.
		/// if set to true [expires].
		public void SetPartExpires(bool expires)
		{
			new LifeCheckDataAccess().PartExpires(this, expires);
			PartExpires = expires;
			// The cache is dropped so instances reload with the new expiry state.
			_components = null;
		}

		/// Adds the check.
		/// The check.
		/// The race limit.
		/// The test limit.
		/// Number of CRCs updated
		public int AddCheck(CheckName check, float raceLimit, float testLimit)
		{
			// Reads every instance straight from the database, not the cached Components list. The
			// returned count is how many instances got the check.
			ComponentList allComponents = GetAllComponents(this);

			// For each component we must add this check to the database in order to get it 
			// to work properly
			foreach (Component component in allComponents)
			{
				// An existing value for the check is reused and reset, so calling this again
				// restarts the distance run at 0 rather than adding a duplicate.
				CheckValue value = check.GetValue(component) ?? new CheckValue(check.Id, component.Id);
				value.DistanceRun = 0; 
				value.LifeNew = raceLimit;
				value.TestNew = testLimit; 
				value.Add();
			}
            return allComponents.Count;
		}

		/// Adds the timed check to the part's components
		/// The check.
		/// The minutes.
		/// number of components updated with check
		public int AddTimedCheck(CheckName check, int minutes)
		{
			ComponentList allComponents = GetAllComponents(this);
			// For each component we must add this check to the database in order to get it 
			// to work properly
			foreach (Component component in allComponents)
			{
				CheckValue value = check.GetValue(component) ?? new CheckValue(check.Id, component.Id);
				value.DistanceRun = 0; 
				value.LifeNew = 0;
				value.TestNew = 0;
				value.DurationRaceNew = minutes;
				value.DurationRun = 0;
				value.Add();
			}
            return allComponents.Count;
		}


		///  Same as above, but with an interval check instead of a race limit
		public int AddIntervalCheck(CheckName check, int interval, int units)
		{
			ComponentList allComponents = GetAllComponents(this);
			// For each component we must add this check to the database in order to get it 
			// to work properly
			foreach (Component component in allComponents)
			{
				CheckValue value = check.GetValue(component) ?? new CheckValue(check.Id, component.Id);
				value.DistanceRun = 0; 
				value.LifeNew = 0;
				value.TestNew = 0;
				value.DurationRaceNew = 0;
				value.DurationRun = 0;
				// Starting the interval at the date the component was added makes the first
				// interval count from commissioning.
				value.CalendarLastDate = component.DateAdded;	// for automatically ticky the interval check when the component is commissioned
				value.CalendarInterval = interval;
				// The units number is cast straight to CheckValue.CALENDARUNITS, so it must use
				// that enum's numbering.
				value.CalendarUnits = (CheckValue.CALENDARUNITS)units;
				value.Add();
			}
            return allComponents.Count;
		}

		/// Remove all refs to this check in this part
		public void RemoveCheck(CheckName check)
		{
			new LifeCheckDataAccess().PartRemoveCheck(this, check);
		}

		public void UpdateOwnerDepartmentId(int ownerDepartmentId)
		{
			OwnerDepartmentId = ownerDepartmentId;
			// The prompt only decides whether instances are updated. The part itself is always
			// saved.
			if (MessageBox.Show("You have changed the owner of the Part '" + PartNumber + "' - do you want to update all Component Instances of this part also?", "Confirm Update", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				foreach (Component component in Components)
				{
					component.OwnerDepartmentId = ownerDepartmentId;
					component.Update();
				}
			}
			Update();
		}

		#region Static methods




		/// Gets all components for this part
		public static ComponentList GetAllComponents(Part part)
		{
			return new LifeCheckDataAccess().PartGetAllComponents(part);
		}
		public static Part Find(int partId)
		{
			return new LifeCheckDataAccess().PartGetDetails(partId);
		}

        public static bool IsChassisTemplateParent(Part part)
        {
            return new LifeCheckDataAccess().PartIsChassisTemplateParent(part.ID);
        }


		/// Returns whether the specified part is the parent of another part
		public static bool IsParent(Part part )
		{
			return new LifeCheckDataAccess().PartIsParent(part);
		}

		#endregion


	}
	#endregion
}
