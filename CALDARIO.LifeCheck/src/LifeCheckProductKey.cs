/*
 * Checks licence keys, makes new ones, and falls back to a time-limited trial when no valid key is
 * present. A key is a set of base-32 groups holding product and option flags, a user count, a
 * chassis or read-only-user count, an expiry offset and a company ID, each XORed with a fixed
 * constant. IsValidKey reverses this and checks the company and product against the values
 * supplied. GenerateKey runs the forward direction. When validation fails, Initialize reads an
 * install date packed into Code1 and counts the trial days. Option checks then use either the
 * decoded flags or a fixed trial option set.
 */
using System;
using CALDARIO.Common;
using System.Collections.Generic;
using System.Linq;

namespace CALDARIO.LifeCheck
{
  public class LifeCheckProductKey
  {
    /// <summary>
    /// Product bits fill the low 4 bits of the flags word, the options sit above them, and
    /// MASK_ALL_FLAGS keeps the low 24 bits.
    /// </summary>
    private const uint MASK_ALL_PRODUCTS = 0xF;
    private const uint MASK_ALL_OPTIONS = 0xFFFFF0;
    private const uint MASK_ALL_FLAGS = 0x00FFFFFF;

    /// <summary>
    /// GenerateKey and IsValidKey must apply the same constants, because XOR undoes itself only
    /// with the identical value; changing one makes all issued keys stop validating.
    /// </summary>
    private const uint XOR_KEY_FLAGS = 0xA7EEEBC6;
    private const short XOR_KEY_COUNTS = 0x12BB;
    private const uint XOR_KEY_COMPANY = 0x8C94C575;

    /// <summary>
    /// Products are single bits in the same flags word as the options, so one key can carry several
    /// products.
    /// </summary>
    public enum LICENSEDPRODUCTS
    {
      PRODUCT_LIFECHECKV47 = 1,
      PRODUCT_TRAVELCHECK = 2,
      PRODUCT_STOCKCHECK = 4,
      PRODUCT_LIFECHECKLITE = 8,
    }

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
      OPT_BARCODES = 0x10000,
      OPT_PARTREQUEST = 0x20000,
      OPT_PURCHASING = 0x40000,
      OPT_RUNSHEETS = 0x80000,
			OPT_SANCTIONINGBODY = 0x100000,
			OPT_COMPONENTEXTENSIONS = 0x200000,
			OPT_MULTIPLESERIES = 0x400000,
			OPT_FAULTTRACKING = 0x800000,
			OPT_CONSTRUCTORMODE = 0x1000000,
			OPT_FOM = 0x2000000,
			OPT_WHEELLIFING = 0x4000000,
			OPT_WEBAPI = 0x8000000,
			OPT_FIA = 0x10000000,
			OPT_ALLOCATIONS = 0x20000000,

			OPT_STRICTLICENCING = 0x40000000
		}

    protected string _key;
    protected int _productID;
    protected string _code1;
    protected string _companyName;
    protected int _companyID;
    protected DateTime _installDate;
    protected int _trialDaysRemaining;

    /// <summary>
    /// The trial is compared against the whole days elapsed since the install date decoded from
    /// Code1.
    /// </summary>
    protected int _trialDayLength = 30;


    /// <summary>
    /// These are defaults until a key is decoded or trial limits are applied; IsValidKey and both
    /// constructors overwrite them.
    /// </summary>
    short _licensedUsers = 5;
    short _licensedReadOnlyUsers = 0;
    short _licensedChassis = 500;
    short _expiryDays = 0;

    protected uint _flags;

    public string ProductKey { get { return _key; } }
    public string Code1 { get { return _code1; } }
    public string CompanyName { get { return _companyName; } }
    public int CompanyID { get { return _companyID; } }
    public bool IsTrial { get { return _isTrial; } }
    public bool IsTrialExpired { get { return _isTrialExpired; } }
    public int TrialDaysRemaining { get { return _trialDaysRemaining; } }
    public int ProductID { get { return _productID; } }
    public int LicensedUsers { get { return _licensedUsers; } }
    public int LicensedReadOnlyUsers { get { return _licensedReadOnlyUsers; } }
    public int LicenseChassis { get { return _licensedChassis; } }
    public int ExpiryDays { get { return _expiryDays; } }
    public uint Flags { get { return _flags; } }


    /// <summary>
    /// Names that don't match, including null, fall through to the default and map to the LifeCheck
    /// product.
    /// </summary>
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
        default:
          return LICENSEDPRODUCTS.PRODUCT_LIFECHECKV47;
      }
    }


    /// <summary>
    /// Both start true, so an object counts as an expired trial until Initialize proves otherwise.
    /// </summary>
    protected bool _isTrial = true;
    protected bool _isTrialExpired = true;
    /// <summary>
    /// Initialize runs before the trial check here, so IsTrial already reflects the key, and the
    /// trial limits replace any values only when the key failed.
    /// </summary>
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



    public LifeCheckProductKey()
    {
      // Each setting is read in its own try, so one bad entry does not stop the rest;
      // Convert.ToInt32 of a missing (null) setting yields 0.
      try { _key = System.Configuration.ConfigurationManager.AppSettings["registration-key"]; } catch { }
      try { _productID = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["registration-product"]); } catch { }
      try { _companyName = System.Configuration.ConfigurationManager.AppSettings["registration-registeredto"]; } catch { }
      try { _companyID = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["registration-registeredid"]); } catch { }
      try { _code1 = System.Configuration.ConfigurationManager.AppSettings["registration-code1"]; } catch { }
      if (_code1 == "")
      {
        _code1 = LicenseKeyBase.GenerateCode2();
        System.Configuration.ConfigurationManager.AppSettings["registration-code1"] = _code1;
      }
      // Initialize has not yet run at this point, so _isTrial is still its initial true and the
      // trial limits are always set first; Initialize then overwrites them only when the key
      // decodes correctly.
      if (IsTrial)
      {
        _licensedUsers = 5;
        _licensedReadOnlyUsers = 0;
        _expiryDays = 30;
        _licensedChassis = 5;
      }

      Initialize();
    }

    private void Initialize()
    {
      // try to validate the licence
      if (IsValidKey())
      {
        // A valid key clears both trial flags, and the install date is never read.
        _isTrial = false;
        _isTrialExpired = false;
        return;
      }

      // if unable to validate the key, then see if we are still in the trial...
      try
      {
        // Any failure while decoding Code1 or building the date falls into the catch and marks the
        // trial expired.
        _installDate = CovertCodeToDateTime(_code1);

        TimeSpan span = DateTime.Today.Date - _installDate;
        // Expiry needs strictly more than the trial length: after 30 days span.Days is 30, so the
        // trial is not expired and 0 days remain; after 10 days 20 remain.
        _isTrialExpired = span.Days > _trialDayLength;
        if (!_isTrialExpired)
        {
          _trialDaysRemaining = _trialDayLength - span.Days;
        }
      }
      catch // just in case Convert fails
      {
        _isTrialExpired = true;
      }
    }

    /// <summary>
    /// The decimal code is turned back into hex, then split as a 3-digit year, a 1-digit month and
    /// a 1- or 2-digit day. This works because the month always fits one hex digit (12 is C) and
    /// the day is at most two (31 is 1F). The year must be 256 or more so that it fills three
    /// digits.
    /// </summary>
    private DateTime CovertCodeToDateTime(string code)
    {
      long number = Convert.ToInt64(code);
      string hex = number.ToString("X");
      int year = int.Parse(hex.Substring(0, 3), System.Globalization.NumberStyles.HexNumber);
      int month = int.Parse(hex.Substring(3, 1), System.Globalization.NumberStyles.HexNumber);
      int day = int.Parse(hex.Substring(4), System.Globalization.NumberStyles.HexNumber);
      return new DateTime(year, month, day);
    }

    public static string GenerateCode2(DateTime forDate)
    {
      // This is the inverse of CovertCodeToDateTime: the hex parts of year, month and day are
      // joined, parsed as one hex number, and returned in decimal.
      int number = int.Parse(forDate.Year.ToString("X") + forDate.Month.ToString("X") + forDate.Day.ToString("X"), System.Globalization.NumberStyles.HexNumber);
      return number.ToString();
    }

    private uint Base32ToInt(string originalString)
    {
      uint retVal = 0;
      for (int i = 0; i < originalString.Length; i++)
      {
        // Characters are read most significant first; each one shifts the total left by 5 bits.
        // Bits pushed past bit 31 are lost, so a 7-character group (35 bits) keeps only its low 32
        // bits.
        retVal <<= 5;
        int val32 = CharToInt32(originalString[i]);
        retVal += (uint)val32;
      }
      return retVal;
    }

    private int CharToInt32(char ch)
    {
      // implementation of the "base32" algorithm which:
      // Never uses I, O or the digits 0 and 1

      // base 32 characters range from 2-9, A-H, J-N & P-Z

      int uCaseODigit = 79; //O
      int uCaseIDigit = 73; //I
      int uCaseAsciifirst = 65;
      int numAsciiFirst = 50; //2

      int retVal = ((int)ch);

      if (retVal > uCaseODigit) retVal--; // everything after "O" is shifted one to the left (to compensate for no "O")
      if (retVal > uCaseIDigit) retVal--; // (as above, for "I")
      if (retVal >= uCaseAsciifirst) retVal -= 7; // roll the letters back so that they follow on from the digits
      return retVal - numAsciiFirst; // lastly shift all of this to a 0 origin number

    }

    private ulong CountBits(ulong value)
    {
      ulong count = 0;
      // Only the low 32 bits are counted; any higher bits of the ulong are ignored.
      for (int i = 0; i < 32; i++)
      {
        count += (value & 0x01);
        value >>= 1;
      }
      return count;
    }

    private ulong CalculateCRC(ulong flags, ulong count, ulong date, ulong compId)
    {
      return CountBits(flags & MASK_ALL_FLAGS) + CountBits(count) + CountBits(date) + CountBits(compId);
    }

    private bool IsValidKey()
    {
      try
      {
        // 30 characters is the dashed form that GenerateKey produces: 5+5+5+5+6 characters plus
        // four dashes.
        if (_key == null || _key.Length != 30) return false;

        // Once the dashes are removed, the 26 characters are cut 7/4/4/4/7 by field width. This
        // does not match the 5/5/5/5/6 display grouping, so where the dashes sit has no effect.
        string key = _key.Replace("-", "");

        string part1 = key.Substring(0, 7);
        string part2 = key.Substring(7, 4);
        string part3 = key.Substring(11, 4);
        string part4 = key.Substring(15, 4);
        string part5 = key.Substring(19, 7);

        uint flags = Base32ToInt(part1);
        // A 4-character group carries 20 bits; the cast to UInt16 keeps the low 16.
        UInt16 users = (UInt16)Base32ToInt(part2);
        UInt16 chassis = (UInt16)Base32ToInt(part3);
        UInt16 expires = (UInt16)Base32ToInt(part4);
        uint encryptedcompanyid = Base32ToInt(part5);

        flags ^= XOR_KEY_FLAGS;
        uint companyid = encryptedcompanyid ^ XOR_KEY_COMPANY;
        users ^= (UInt16)XOR_KEY_COUNTS;
        chassis ^= (UInt16)XOR_KEY_COUNTS;
        expires ^= (UInt16)XOR_KEY_COUNTS;

        // The decoded company ID must equal the one supplied. The flags must also contain every
        // bit of _productID: for product 1 and flags 0x11, 1 & 0x11 = 1 passes; for product 3 with
        // only bit 1 set, 1 != 3 fails.
        if ((int)companyid != _companyID) return false;

        uint productID = (uint)(flags & _productID);
        if (_productID != productID) return false;


        // The user field is stored as one less than the count, so a decoded 4 gives 5 licensed
        // users.
        _licensedUsers = (short)(users + 1);
        _expiryDays = (short)expires;
        _flags = flags;
        // With the read-only option, the chassis group is read as a read-only user count and
        // chassis is fixed at 999. Without it, a chassis value of 0 falls back to the user count.
        if (IsOptionSet(_flags, LIFECHECKOPTIONS.OPT_READONLYUSERS))
        {
          _licensedReadOnlyUsers = (short)chassis;
          _licensedChassis = 999;
        }
        else
        {
          _licensedReadOnlyUsers = 0;
          _licensedChassis = chassis == 0 ? _licensedUsers : (short)chassis;
        }
      }
      catch
      {
        return false;
      }
      return true;
    }

    public bool WillExpire()
    {
      // An expiry value of 0 means the key never expires.
      return (_expiryDays != 0);
    }

    public DateTime ExpirationDate()
    {
      // A non-expiring key returns year 1, so DaysRemaining gives a large negative number for it;
      // check WillExpire first. Otherwise the expiry value counts days from the fixed base date
      // parsed here.
      if (_expiryDays == 0) return new DateTime(1, 1, 1);
      return (DateTime.Parse("2014-01-01")).AddDays(_expiryDays);
    }

    public int DaysRemaining()
    {
      return ((ExpirationDate() - DateTime.Today)).Days;
    }

    public string LicensedOptions()
    {
      // A trial reports the fixed trial option set; a licensed key reports the decoded flags,
      // product bits included.
      return LicensedOptionsAsString(_isTrial ? _TrialOptions : _flags);
    }

    public bool IsOptionSet(LIFECHECKOPTIONS option)
    {
      return IsOptionSet(_isTrial ? _TrialOptions : _flags, option);
    }

    private static uint _TrialOptions = (uint)(
                                      LIFECHECKOPTIONS.OPT_CUSTOMCHECKS
                                    | LIFECHECKOPTIONS.OPT_COMPONENTFACTORS
                                    | LIFECHECKOPTIONS.OPT_INVENTORY
                                    | LIFECHECKOPTIONS.OPT_RACECALENDAR
                                    | LIFECHECKOPTIONS.OPT_ACCIDENTDAMAGE
                                    | LIFECHECKOPTIONS.OPT_BOMIMPORT
                                    | LIFECHECKOPTIONS.OPT_INSPECTION
                                    | LIFECHECKOPTIONS.OPT_DATABASEMAINTENANCE
                                    | LIFECHECKOPTIONS.OPT_SUNDRYPARTS
                                    | LIFECHECKOPTIONS.OPT_CALIBRATION
                                    | LIFECHECKOPTIONS.OPT_BARCODES
                                    | LIFECHECKOPTIONS.OPT_PARTREQUEST
                                    );

    public static bool IsOptionSet(ulong optionsmask, LIFECHECKOPTIONS option)
    {
      // A zero mask is treated as the trial set, so LicensedOptionsAsString(0) lists the trial
      // modules and not "No Additional Modules".
      if (optionsmask == 0) return (_TrialOptions & (uint)option) != 0;
      return (optionsmask & (uint)option) != 0;
    }

    public static string LicensedOptionsAsString(ulong options)
    {
      List<string> Opts = new List<string>();

      // Product bits, strict licensing, component extensions and read-only users are never listed,
      // whatever the mask holds.
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_CUSTOMCHECKS)) Opts.Add("Custom Checks");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_COMPONENTFACTORS)) Opts.Add("Component Factors");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_INVENTORY)) Opts.Add("Inventory");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_RACECALENDAR)) Opts.Add("Forecasting && Race Calendar");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_ACCIDENTDAMAGE)) Opts.Add("Accident Damage");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_RUNSHEETS)) Opts.Add("Run Sheets");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_BOMIMPORT)) Opts.Add("BoM Import");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_LINKANDDETACH)) Opts.Add("Link & Detach");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_INSPECTION)) Opts.Add("Inspection");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_DATABASEMAINTENANCE)) Opts.Add("Database Maintenance");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_SUNDRYPARTS)) Opts.Add("Sundry Parts");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_CALIBRATION)) Opts.Add("Calibrations");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_BARCODES)) Opts.Add("Barcodes");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_PARTREQUEST)) Opts.Add("Part Requests");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_PURCHASING)) Opts.Add("Purchasing");
			if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_SANCTIONINGBODY)) Opts.Add("Sanctioning Body Reports");
			if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_MULTIPLESERIES)) Opts.Add("Multiple Series");
			if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_FAULTTRACKING)) Opts.Add("Fault Tracking");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_CONSTRUCTORMODE)) Opts.Add("Constructor Mode");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_FOM)) Opts.Add("FOM");
      if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_WHEELLIFING)) Opts.Add("Wheel Lifing");
			if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_WEBAPI)) Opts.Add("Web API");
			if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_FIA)) Opts.Add("FIA Reports");
			if (LifeCheckProductKey.IsOptionSet(options, LifeCheckProductKey.LIFECHECKOPTIONS.OPT_ALLOCATIONS)) Opts.Add("Component Allocations");

      if (Opts.Count == 0) return "No Additional Modules";
      return Utility.ListToString(Opts, ",");
    }

    /// <summary>
    /// The value is taken 5 bits at a time from the low end and each character is prepended, so the
    /// output is most significant first, as Base32ToInt expects. The top 3 bits of the 35 are
    /// always 0.
    /// </summary>
    protected string IntToBase32(uint value)
    {
      string retVal = "";
      for (int i = 0; i < 7; i++)
      {
        byte val5Bit = (byte)(value & 0x1F);
        value >>= 5;

        retVal = ByteToBase32(val5Bit) + retVal;
      }
      return retVal;
    }

    /// <summary>
    /// Same scheme in 4 characters (20 bits); shifting an Int16 right keeps its sign, so a negative
    /// value fills the upper bits with ones.
    /// </summary>
    protected string WordToBase32(Int16 value)
    {
      string retVal = "";
      for (int i = 0; i < 4; i++)
      {
        byte val5Bit = (byte)(value & 0x1F);
        value >>= 5;

        retVal = ByteToBase32(val5Bit) + retVal;
      }
      return retVal;
    }

    protected char ByteToBase32(byte value)
    {
      // see comments in CharToInt32()
      char val = (char)(value + 50);
      // Trace: 8 becomes ':' and then 'A' after the +7. 16 becomes 'I' and is bumped to 'J'. 21
      // becomes 'N', is bumped to 'O' and then to 'P'. These are the exact inverses of
      // CharToInt32.
      if (val > '9') val = (char)(val + 7);
      if (val > 'H') val++;
      if (val > 'N') val++;
      return val;
    }

    public string GenerateKey(LICENSEDPRODUCTS product, int companyID, uint flags, Int16 departmentCount, Int16 userCount, Int16 expiryDays)
    {
      // The product bit is ORed into the flags. departmentCount fills the user group and userCount
      // fills the chassis group.
      _flags = flags | (uint)product;
      _licensedUsers = departmentCount;
      _licensedChassis = userCount;
      _expiryDays = expiryDays;
      _companyID = companyID;

      // The fields are XORed in place, so once this returns the instance's properties hold the
      // XORed values, not the inputs passed in.
      EncryptFields();

      string key = string.Format("{0}{1}{2}{3}{4}", IntToBase32(_flags), WordToBase32(_licensedUsers), WordToBase32(_licensedChassis),
        WordToBase32(_expiryDays), IntToBase32((uint)_companyID));

      // The 26 characters (7+4+4+4+7) are split for display as 5/5/5/5/6.
      key = string.Format("{0}-{1}-{2}-{3}-{4}", key.Substring(0, 5), key.Substring(5, 5), key.Substring(10, 5), key.Substring(15, 5), key.Substring(20, 6));
      return key;
    }

    protected void EncryptFields()
    {
      _flags ^= XOR_KEY_FLAGS;
      _licensedUsers ^= XOR_KEY_COUNTS;
      _expiryDays ^= XOR_KEY_COUNTS;
      _licensedChassis ^= XOR_KEY_COUNTS;
      // The company constant is larger than int.MaxValue, so it is cast with unchecked before the
      // XOR on the int field.
      _companyID ^= unchecked((int)XOR_KEY_COMPANY);
    }
  }
}
