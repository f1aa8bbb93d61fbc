using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	///   Class to manage product key management. Minor changes to version class only required for new build
	/// </summary>
	public class LifeCheckProductKey
	{
		// Flags, XOR and Masks for keys
		private const uint MASK_ALL_PRODUCTS = 0x0F;
		private const uint MASK_ALL_OPTIONS = 0xFFFFF0;
		private const uint MASK_ALL_FLAGS = 0xFFFFFF;
		private const uint XOR_KEY_FLAGS = 0xA7EEEBC6;
		private const Int16 XOR_KEY_COUNTS = 0x12BB;
		private const uint XOR_KEY_COMPANY = 0x8C94C575;

		/// <summary>
		///   Enum list of available individual products. This is here as it is just used for keeping track of reg codes.
		/// </summary>
		public enum LICENSEDPRODUCTS
		{
			PRODUCT_LIFECHECKV47 = 0x1,
			PRODUCT_TRAVELCHECK = 0x2,
			PRODUCT_STOCKCHECK = 0x4,
			PRODUCT_LIFECHECKLITE = 0x8
		};

		/// <summary>
		///   Enum list of available options on particular products
		/// </summary>
		public enum LIFECHECKOPTIONS
		{
			OPT_CUSTOMCHECKS = 0x10,
			OPT_COMPONENTFACTORS = 0x20,
			OPT_INVENTORY = 0x40,
			OPT_RACECALENDAR = 0x80,
			OPT_ACCIDENTDAMAGE = 0x100,
			OPT_BOMIMPORT = 0x200,
			OPT_LINKANDDETACH = 0x400,
			OPT_INSPECTION = 0x800,
			OPT_DATABASEMAINTENANCE = 0x1000,
			OPT_SUNDRYPARTS = 0x2000,
			OPT_CALIBRATION = 0x4000,
			OPT_READONLYUSERS = 0x8000,
			OPT_BARCODES = 0x00010000,
			OPT_PARTREQUEST = 0x00020000,
			OPT_PURCHASING = 0x00040000,
			OPT_RUNSHEETS = 0x00080000,
			OPT_SANCTIONINGBODY = 0x00100000,
			OPT_COMPONENTEXTENSIONS = 0x00200000,
			OPT_MULTIPLESERIES = 0x00400000,
			OPT_FAULTTRACKING = 0x00800000,
			OPT_CONSTRUCTORMODE = 0x01000000,
			OPT_ISCONSTRUCTOR = 0x02000000,
			OPT_WHEELLIFING = 0x04000000,
			OPT_WEBAPI = 0x8000000,
			OPT_FIA = 0x10000000,
			OPT_ALLOCATIONS = 0x20000000,
			OPT_STRICTLICENCING = 0x40000000,

			// The names the desktop program tests: the options above under other names.
			OPTION_CUSTOM_CHECK_DEFINTIONS = OPT_CUSTOMCHECKS,
			WEIGHTING = OPT_COMPONENTFACTORS, WEIGHTED_LIMITS = OPT_COMPONENTFACTORS,
			OPTION_INVENTORY = OPT_INVENTORY, LCO_USE_INVENTORY = OPT_INVENTORY, STORES = OPT_INVENTORY,
			OPTION_RACECALENDAR = OPT_RACECALENDAR,
			AccidentDamageRecording = OPT_ACCIDENTDAMAGE,
			OPTION_BOMIMPORT = OPT_BOMIMPORT,
			REMOTE_DATABASE = OPT_LINKANDDETACH,
			CalibrationRecording = OPT_CALIBRATION, OPTION_CALIBRATING = OPT_CALIBRATION, OPTION_PART_CALIBRATIONS = OPT_CALIBRATION, TRUCK_CALIBRATION = OPT_CALIBRATION,
			OPTION_BARCODING = OPT_BARCODES,
			OPTION_REQUESTS = OPT_PARTREQUEST,
			OPTION_PURCHASING = OPT_PURCHASING,
			OPTION_SANCTIONING_BODY_REPORTS = OPT_SANCTIONINGBODY,
			ComponentExtensionFields = OPT_COMPONENTEXTENSIONS, LIFECHECKOPTIONS_COMPNENTEXTENSIONS = OPT_COMPONENTEXTENSIONS, OPTION_COMPONENT_EXTENSIONS_ACTIVE = OPT_COMPONENTEXTENSIONS,
			OPTION_RACE_SERIES = OPT_MULTIPLESERIES,
			FaultTracking = OPT_FAULTTRACKING, FAULT_TRACKING = OPT_FAULTTRACKING, OPTION_FAULT_TRACKING = OPT_FAULTTRACKING,
			OPTION_WHEEL_LIFING = OPT_WHEELLIFING, WHEELS = OPT_WHEELLIFING, LCO_TR3 = OPT_WHEELLIFING, SECTION_ASSEMBLIES = OPT_WHEELLIFING,
			OPTION_WEBACCESS = OPT_WEBAPI,
			UIIL = OPT_FIA, UIIL_REPORTING = OPT_FIA, LCO_UIIL = OPT_FIA, LifeCheckProductUIIL = OPT_FIA, OPTION_GENERATE_UIIL_REPORT = OPT_FIA, UsageInformationImportedFromLinkedPrograms = OPT_FIA,
			OPTION_ALLOCATIONS = OPT_ALLOCATIONS,
			OPTION_LIMITCONCURRENCY = OPT_STRICTLICENCING, KickExistingLoginsOut = OPT_STRICTLICENCING,
			// No key carries these: their bit is 0, so IsOptionSet never finds them set.
			MODULE = 0, LifeCheckProductSubAssemblies = 0, OPTION_COMPONENT_ENHANCED_REPORTING = 0
		}

		private static UInt32 _TrialOptions = 0x37BF0;

		// Key portions
		protected string _key;
		protected int _productID;
		protected string _code1;

		protected string _companyName;
		protected int _companyID;
		protected DateTime _installDate;
		protected bool _isTrial = true;
		protected bool _isTrialExpired = true;
		protected int _trialDaysRemaining;
		protected int _trialDayLength = 30;
		private Int16 _licensedUsers = 0x05;                        // Number of allowed analysis users
		private Int16 _licensedReadOnlyUsers;                       // Number of allowed read only users
		private Int16 _licensedChassis = 500;                       // Number of registered chassis
		private Int16 _expiryDays;
		protected UInt32 _flags;                                      // Options enabled

		/// <summary>
		///   The active product key
		/// </summary>
		public string ProductKey
		{
			get { return _key; }
		}

		public string Code1
		{
			get { return _code1; }
		}

		public string CompanyName
		{
			get { return _companyName; }
		}

		public int CompanyID
		{
			get { return _companyID; }
		}

		public bool IsTrial
		{
			get { return _isTrial; }
		}

		public bool IsTrialExpired
		{
			get { return _isTrialExpired; }
		}

		public int TrialDaysRemaining
		{
			get { return _trialDaysRemaining; }
		}

		public int ProductID
		{
			get { return _productID; }
		}

		public int LicensedUsers
		{
            get { return _licensedUsers; }
		}

		public int LicensedReadOnlyUsers
		{
			get { return _licensedReadOnlyUsers; }
		}

		public int LicenseChassis
		{
			get { return _licensedChassis; }
		}

		public int ExpiryDays
		{
			get { return _expiryDays; }
		}

		public UInt32 Flags
		{
			get { return _flags; }
		}

		public static LICENSEDPRODUCTS GetProductCode(string productName)
		{
			switch (productName)
			{
				case "LifeCheck":
				case "LifeCheck Support":
					return LICENSEDPRODUCTS.PRODUCT_LIFECHECKV47;
				case "TravelCheck":
				case "TravelCheck Support":
					return LICENSEDPRODUCTS.PRODUCT_TRAVELCHECK;
			}
			return LICENSEDPRODUCTS.PRODUCT_LIFECHECKV47;
		}

		//  constructor for loading table
		public LifeCheckProductKey(string key, int productID, string companyName, int companyID, string code1)
		{
			_key = key;
			_productID = productID;
			_companyName = companyName;
			_companyID = companyID;
			_code1 = code1;
			Initialize();

			if (IsTrial)
			{
				_licensedChassis = 5;
				_licensedUsers = 5;
				_licensedReadOnlyUsers = 0;
				_expiryDays = 30;
			}
		}


		//  constructor for loading registry from win32 app
		public LifeCheckProductKey()
		{
			try { _key = ConfigurationManager.AppSettings["registration-key"]; }
			catch { }
			try { _productID = Convert.ToInt32(ConfigurationManager.AppSettings["registration-product"]); }
			catch { }
			try { _companyName = ConfigurationManager.AppSettings["registration-registeredto"]; }
			catch { }
			try { _companyID = Convert.ToInt32(ConfigurationManager.AppSettings["registration-registeredid"]); }
			catch { }
			try { _code1 = ConfigurationManager.AppSettings["registration-code1"]; }
			catch { }

			if (_code1 == "")
			{
				_code1 = GenerateCode2();
				ConfigurationManager.AppSettings["registration-code1"] = _code1;
			}

			if (IsTrial)
			{
				_licensedUsers = 5;
				_licensedReadOnlyUsers = 0;
				_expiryDays = 30;
				_licensedChassis = 5;
			}

			Initialize();
		}

		// Initialize the varaibles in the object
		private void Initialize()
		{
			// Check if paid license
			if (IsValidKey())
			{
				_isTrial = false;
				_isTrialExpired = false;
				return;
			}

			// Must be trial, work out status with on code1 & local dates
			try
			{
				var installDate = CovertCodeToDateTime(_code1);

				_installDate = installDate;
				var td = DateTime.Today.Date - installDate;
				_isTrialExpired = td.Days > _trialDayLength;
				if (!_isTrialExpired) _trialDaysRemaining = _trialDayLength - td.Days;
			}
			catch
			{
				// No lincense, no valid code1 must be in trial expired
				_isTrialExpired = true;
			}
		}

		/// <summary>
		///   Convert the Code1 into a DateTime
		/// </summary>
		/// <param name="code"> Generated Code1</param>
		/// <returns> Datetime representing the Code1</returns>
		private DateTime CovertCodeToDateTime(string code)
		{
			var codeDate = Convert.ToInt64(code);
			var dateString = codeDate.ToString("X");
			// Turn back into 3 digit hex numbers for YEAR MONTH DAYS
			var year = int.Parse(dateString.Substring(0, 3), NumberStyles.HexNumber);
			var month = int.Parse(dateString.Substring(3, 1), NumberStyles.HexNumber);
			var day = int.Parse(dateString.Substring(4), NumberStyles.HexNumber);
			return new DateTime(year, month, day);
		}

		/// <summary>
		///   Helper method for precompiled final. Generates the Code1 field for installation of app, and for key generation tool.
		/// </summary>
		/// <returns> Code1 for given date</returns>
		public static string GenerateCode2()
		{
			var code = int.Parse(
				DateTime.Today.Year.ToString("X") +
				DateTime.Today.Month.ToString("X") +
				DateTime.Today.Day.ToString("X"),
				NumberStyles.HexNumber);
			return code.ToString();
		}

		/// <summary>
		///   Base32 to int converter as defined in RFC 3548. No padding, uses A-Z & 2-7 only. Unsure how the C# thinks numbers upper 0-255 values because they aren't standard chars.
		/// </summary>
		/// <param name="originalString"> String to convert</param>
		/// <returns> Integer result</returns>
		private uint Base32ToInt(string originalString)
		{
			uint value = 0;
			// 5bits per char
			for (var charCount = 0; charCount < originalString.Length; charCount++)
			{
				value <<= 5;
				var nodigit = CharToInt32(originalString[charCount]);
				value += (uint)nodigit;
			}

			return value;
		}

		/// <summary>
		///   Helper method for Base32ToInt. Note that chars I and 0 are used as markers for valid chars, O & L are substituted, making a standard Base32 (upper) character set.
		/// </summary>
		/// <param name="ch"> Char to convert into int value</param>
		/// <returns> REturns the int value represented in the char.</returns>
		private int CharToInt32(char ch)
		{
		    const int charO = 0x4F;
		    const int charI = 0x49;
		    const int charA = 0x41;
		    int c = ch;

			if (c > charO) c--;
			if (c > charI) c--;
			if (c >= charA) c -= 7;

			return c - 50;
		}

		// Counts the number of bits in a long. Used for CRC counting
		private UInt64 CountBits(UInt64 value)
		{
			UInt64 total = 0;
			for (int i = 0; i < 32; i++)
			{
				total += value & 0x00000001;
				value >>= 1;
			}
			return total;
		}

		// Calculates the CRC for the given value
		private UInt64 CalculateCRC(UInt64 flags, UInt64 count, UInt64 date, UInt64 compId)
		{
			return CountBits(flags & MASK_ALL_FLAGS) + CountBits(count) + CountBits(date) + CountBits(compId);
		}

		/// <summary>
		///   Primary method to convert key, check vs flags and licensed product option. Tampering with this will primarily affect the flags and licensed users/departments. It doesn't know about modules, order number or company ID consistency with back end systems.
		/// </summary>
		/// <returns> Returns true when registration key good</returns>
		private bool IsValidKey()
		{
			try
			{
				if (_key == null)
					return false;

				if (_key.Length != 30)
					return false;

				var hashedKey = _key.Replace("-", "");

				// Split key (converted from Base74 to Base32 encoding)
				var one = hashedKey.Substring(0, 7);
				var two = hashedKey.Substring(7, 4);
				var tre = hashedKey.Substring(11, 4);
				var fir = hashedKey.Substring(15, 4);
				var fiv = hashedKey.Substring(19, 7);

				var flags = Base32ToInt(one);
				var count = (UInt16)Base32ToInt(two);
				var countVeh = (UInt16)Base32ToInt(tre);
				var date = (UInt16)Base32ToInt(fir);
				var compId = Base32ToInt(fiv);

				// Decode each segment
				flags ^= XOR_KEY_FLAGS;
				UInt32 cId = compId ^ XOR_KEY_COMPANY;
				count ^= (UInt16)XOR_KEY_COUNTS;
				countVeh ^= (UInt16)XOR_KEY_COUNTS;
				date ^= (UInt16)XOR_KEY_COUNTS;

				if ((int)cId != _companyID)
					return false;

				// Check product licensed matchs the product key assigned
				var prod = flags & (UInt32)_productID;
				if (_productID != (int)prod)
					return false;

				// Update fields to new values
				_licensedUsers = (Int16)(count + 1);
				_expiryDays = (Int16)date;
				_flags = flags;

				// Set read only users, if enabled. Otherwise, set number of vehicles licensed.
				if (IsOptionSet(_flags, LIFECHECKOPTIONS.OPT_READONLYUSERS))
				{
					_licensedReadOnlyUsers = (Int16)countVeh;
					_licensedChassis = 999;
				}
				else
				{
					_licensedReadOnlyUsers = 0;
					_licensedChassis = countVeh == 0 ? _licensedUsers : (Int16)countVeh;
				}
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		///   Returns if the product key is set to expire.
		/// </summary>
		/// <returns> True when there is an expiration date</returns>
		public bool WillExpire()
		{
			return _expiryDays != 0;
		}

		/// <summary>
		///   Returns the expiration date of key.
		/// </summary>
		/// <returns> WIll return min date when the key is non expireing.</returns>
		public DateTime ExpirationDate()
		{
			if (_expiryDays == 0)
				return new DateTime(0);

			return DateTime.Parse("2014-01-01").AddDays(_expiryDays);
		}

		/// <summary>
		///   Days remaining in current key
		/// </summary>
		/// <returns> Days until expire</returns>
		public int DaysRemaining()
		{
			return (ExpirationDate() - DateTime.Today.Date).Days;
		}

		/// <summary>
		///   Licensed options in human readable format, separated by commas.
		/// </summary>
		/// <returns> Returns a comma separated list of activited options.</returns>
		public string LicensedOptions()
		{
			return LicensedOptionsAsString(_isTrial ? _TrialOptions : _flags);
		}

		/// <summary>
		///   Is the passed option part of licensed components
		/// </summary>
		/// <param name="option"> Option to check</param>
		/// <returns> Returns true when option is licensed</returns>
		public bool IsOptionSet(LIFECHECKOPTIONS option)
		{
			return IsOptionSet(_isTrial ? _TrialOptions : _flags, option);
		}

		/// <summary>
		///   Is the passed option part of licensed components, STATIC for licensing on mobile version
		/// </summary>
		/// <param name="optionsmask"></param>
		/// <param name="option"> Option to check</param>
		/// <returns> Returns true when option is licensed</returns>
		public static bool IsOptionSet(UInt64 optionsmask, LIFECHECKOPTIONS option)
		{
			if (optionsmask == 0)//If we got no licence, we care!
				return ((_TrialOptions & (int) option) != 0);
			return ((long)optionsmask & (int) option) != 0;
		}

        public static string LicensedOptionsAsString(UInt64 options)
		{
			var modules = new List<string>();
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_CUSTOMCHECKS))
				modules.Add("Custom Checks");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_COMPONENTFACTORS))
				modules.Add("Component Factors");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_INVENTORY))
				modules.Add("Inventory");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_RACECALENDAR))
				modules.Add("Forecasting && Race Calendar");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_ACCIDENTDAMAGE))
				modules.Add("Accident Damage");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_RUNSHEETS))
				modules.Add("Run Sheets");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_BOMIMPORT))
				modules.Add("BoM Import");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_LINKANDDETACH))
				modules.Add("Link & Detach");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_INSPECTION))
				modules.Add("Inspection");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_DATABASEMAINTENANCE))
				modules.Add("Database Maintenance");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_SUNDRYPARTS))
				modules.Add("Sundry Parts");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_CALIBRATION))
				modules.Add("Calibrations");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_BARCODES))
				modules.Add("Barcodes");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_PARTREQUEST))
				modules.Add("Part Requests");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_PURCHASING))
				modules.Add("Purchasing");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_SANCTIONINGBODY))
				modules.Add("Sanctioning Body Reports");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_MULTIPLESERIES))
				modules.Add("Multiple Series");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_FAULTTRACKING))
				modules.Add("Fault Tracking");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_CONSTRUCTORMODE))
				modules.Add("Constructor Mode");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_ISCONSTRUCTOR))
				modules.Add("Constructor");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_WHEELLIFING))
				modules.Add("Wheel Lifing");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_WEBAPI))
				modules.Add("Web API");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_FIA))
				modules.Add("FIA Reports");
			if (IsOptionSet(options, LIFECHECKOPTIONS.OPT_ALLOCATIONS))
				modules.Add("Component Allocations");
			if (modules.Count != 0) return Utility.ListToString(modules, ",");
			return "No Additional Modules";
		}

		/// <summary>
		///   Helper method for converting int to base32
		/// </summary>
		/// <param name="value"> Int to conert</param>
		/// <returns> String containing base32 encoded int.</returns>
		protected string IntToBase32(uint value)
		{
			var output = "";
			for (int i = 0; i < 7; i++)
			{
				// Bottom 5 bits
				var digit = (byte)(value & 0x1f);
				value >>= 5;

				output = ByteToBase32(digit) + output;
			}

			return output;
		}

		/// <summary>
		///   Helper method for converting int to base32
		/// </summary>
		/// <param name="value"> Int to conert</param>
		/// <returns> String containing base32 encoded int.</returns>
		protected string WordToBase32(Int16 value)
		{
			var output = "";
			for (int i = 0; i < 4; i++)
			{
				// Bottom 5 bits
				var digit = (byte)(value & 0x1f);
				value >>= 5;

				output = ByteToBase32(digit) + output;
			}

			return output;
		}

		/// <summary>
		///   Converts the passed byte to a base32 char
		/// </summary>
		/// <param name="value"> Value to convert</param>
		/// <returns> Char of specified value</returns>
		protected char ByteToBase32(byte value)
		{
			var value2 = (char)(value + 50);

			if (value2 > '9')
				value2 = (char)(value2 + 7);

			// Upper case only, use 0,1 to represent I, O
			if (value2 > 'H') value2++; // skip I, like 1, ambiguous
			if (value2 > 'N') value2++; // skip O, like 0, ambiguous

			return value2;
		}

		/// <summary>
		///   Another genertic function to generate a new key to match requested layout
		/// </summary>
		/// <param name="product"> Licensed product</param>
		/// <param name="companyID"> Customer Company ID</param>
		/// <param name="flags"> Options enabled</param>
		/// <param name="departmentCount"> Number of licensed users</param>
		/// <param name="userCount"> Number of licensed chassis</param>
		/// <param name="expiryDays"> Number of days until expire key, 0=permanent</param>
		/// <returns> String Registration key for generated product options</returns>
		public string GenerateKey(LICENSEDPRODUCTS product, int companyID, uint flags, Int16 departmentCount, Int16 userCount, Int16 expiryDays)
		{
			_flags = flags | (uint)product;
			_licensedUsers = departmentCount;
			_licensedChassis = userCount;
			_expiryDays = expiryDays;
			_companyID = companyID;

			// Encrypt vars with static keys
			EncryptFields();

			// Get key in base 32 format with 7 digits, 4 counts, 7 date
			var rawKey = string.Format("{0}{1}{2}{3}{4}", 
				IntToBase32(_flags), 
				WordToBase32(_licensedUsers), 
				WordToBase32(_licensedChassis), 
				WordToBase32(_expiryDays), 
				IntToBase32((uint)_companyID));

			// Turn into standard key format XXXXX-XXXXX-XXXXX-XXXXX-XXXXXX (4 standard key segments at 5 chars, 1 check segment of 6 chars)
			rawKey = string.Format("{0}-{1}-{2}-{3}-{4}", rawKey.Substring(0, 5), rawKey.Substring(5, 5), rawKey.Substring(10, 5), rawKey.Substring(15, 5), rawKey.Substring(20, 6));
			return rawKey;
		}

		// Pass all unencoded values here before generating key
		protected void EncryptFields()
		{
			// Encrypt vars with static keys
			_flags ^= XOR_KEY_FLAGS;
			_licensedUsers ^= XOR_KEY_COUNTS;
			_expiryDays ^= XOR_KEY_COUNTS;
			_licensedChassis ^= XOR_KEY_COUNTS;
			_companyID ^= unchecked((int)XOR_KEY_COMPANY);
		}
	}
}
