/*
 * Holds the program's stored settings as text keyed by the LifeCheckSetting enum, loading every
 * stored row from LifeCheckDataAccess when constructed and converting each value to string, float,
 * int or bool only when it is read. The GetSetting overloads return the caller's default only when
 * the key is absent. SetSetting changes the in-memory dictionary and marks it dirty. It writes
 * through to the database at once for the PO and GRN next numbers, or when alwaysSave is passed.
 * UpdateSettings writes the other held entries back later, so values changed without alwaysSave
 * reach the database only once UpdateSettings runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    public class LifeCheckSettings
    {
        /// <summary>
        /// Each member's number is the integer stored in the isettings_key column, loaded by the
        /// constructor's cast and saved as (int)setting, so numbers must not change. Giving a
        /// member a number that already has a stored row makes it read that row's value. A stored
        /// key with no matching member still loads, because casting an int to an enum does not
        /// check that the member exists.
        /// </summary>
        public enum LifeCheckSetting {
            ColorFullLife = 0,
            ColorOverHalfLife = 1,
            ColorUnderHalfLife = 2,
            ColorLowLife = 3,
            ColorOutOfLife = 4,
            DefaultCycles = 5,
            DefaultLimit1Life = 6,
            DefaultRaceService = 7,
            DefaultLimit2Life = 8,
            DefaultTestService = 9,
            Heading = 10,
            LifeCode = 11,
            MixedCodes = 12,
            Position = 13,
            LifeCodePrefix = 14,
            Units = 15,
            FullLifeValue = 16,
            LowLifeValue = 17,
            BOMPath = 18,
            LastBOMDate = 19,
            DetachedDepartment = 20,
            Depracated1 = 21,
            AddMilesScope = 22,
            AutoPONumbering = 23,
            POPrefix = 24,
            PONextNumber = 25,
            DefaultCurrencySymbol = 26,
            POPrintTemplate = 27,
            POPrintLayout = 28,
            FactoryCreateDetachedPartsNOTUSED = 29,
            FactoryAddMilesNOTUSED = 30,
            GRNPrintTemplate = 31,
            GRNPrintLayout = 32,
            AutoGRNNumbering = 33,
            GRNPrefix = 34,
            GRNNextNumber = 35,
            PurchasingOutputFolder = 36,
            ReportsFolder = 37,
            PartImagesFolder = 38,
            PartImagesExtension = 39,
            DocumentsFolder = 40,
            DrawingsFolder = 41,
            DrawingsExtension = 42,
            DataWarehouseURL = 43,
            DataWarehouseRegistered = 44,
            DataWarehouseLastBOM = 45,
            DataWarehouseLastSync = 46,
            DataWarehouseTeamCode = 47,
            DallaraPartsCatalog = 48,
            BarcodeDelimiter = 49,
            BarcodeFields = 50,
            BOMFields = 51,
            UseV3BOM = 52,
            BOMUnits = 53,
            PartNumberPrefix = 54,
            DataWarehouseCheckPartsCatalog = 55,
            DataWarehouseCheckBom = 56,
            DallaraLogin = 57,
            DallaraPassword = 58,
            DataWarehouseAutoBomUpdate = 59,
            DataWarehouseAutoCatalogueUpdate = 60,
            DataWarehouseRaceSeries = 61,
            PurchasingOrderedByList = 62,
            PurchasingOrderedByMandatory = 63,
            PurchasingRequestedByList = 64,
            PurchasingRequestedByMandatory = 65,
            PurchasingRequiredByList = 66,
            PurchasingRequiredByMandatory = 67,
            PurchasingAuthorisedByList = 68,
            PurchasingAuthorisedByMandatory = 69,
            PurchasingOrderedByIsDepartment = 70,
            DataWarehouseRegisterLastNagged = 71,
            DataWarehouseSyncLastNagged = 72,
            BuildSheetTemplateFolder = 73,
            BuildSheetOutputFolder = 74,
            AutoToService = 75,
            ExportsFolder = 76,
            CustomIconsFolder = 77,
            RegisteredCompanyName = 78,
            RegisteredCompanyId = 79,
            RegistrationKey = 80,
            RegistrationCode1 = 81,
            RegistrationCode2 = 82,
            RegistrationAsSetting = 83,
            Obsolete7 = 84,
            Obsolete8 = 85,
            Obsolete9 = 86,
            Obsolete10 = 87,
            Obsolete11 = 88,
            BarcodingMethodSequential = 89,
            BarcodingStart = 90,
            BarcodingLast = 91,
            RaceDatabaseCurrent = 92,
            RaceDatabaseActive = 93,
            RaceDatabaseServer = 94,
            RaceDatabaseTrustedConnection = 95,
            RaceDatabaseUsername = 96,
            RaceDatabasePassword = 97,
            FactoryDatabaseActive = 98,
            SqlBackupFolder = 99,
            SqlAutoBackup = 100,
            SqlAutoBackupDays = 101,
            SqlLastBackup = 102,
            PrimaryContainerName = 103,
            MaintenanceMode = 104,
            DefaultPartType = 105,
            AuditingEnabled = 106,
            RaceDatabaseAzure = 107,
            RaceDatabaseName = 108,
            DurationLabel1 = 109,
            DurationLabel2 = 110,
            OwnerColourCode = 111,
            DisableChassisEditing = 112,
            DisableChassisRemoveExtras = 113,
            LimitLabel1 = 114,
            LimitLabel2 = 115,
            RequireEventAddSession = 116,
            ContainerAttribute1 = 117,
            ContainerAttribute2 = 118,
            ContainerAttribute3 = 119,
            ContainerAttribute4 = 120,
            ContainerAttribute5 = 121,
            ContainerAttribute6 = 122,
            EmailSenderAddress = 123,
            EmailSenderName = 124,
            EmailSmtpHost = 125,
            EmailSmtpPort = 126,
            EmailSmtpAuthentication = 127,
            EmailSmtpUsername = 128,
            EmailSmtpPassword = 129,
            EmailSSL = 130,
            ColorClosedFaults = 131,
            StrikoutClosedFaults = 132,
            NonEventFaultPrefix = 133,
            WheelColorFullLife = 134,
            WheelColorOverHalfLife = 135,
            WheelColorUnderHalfLife = 136,
            WheelColorLowLife = 137,
            WheelColorOutOfLife = 138,
            WheelFullLifeValue = 139,
            WheelLowLifeValue = 140,
            RegisteredCustomerPin = 141,
            ServiceColorSinceLast = 142,
            ServiceColorOverHalf = 143,
            ServiceColorUnderHalf = 144,
            ServiceValueToNext = 145,
            ServiceColorToNext = 146,
            ServiceValueSinceLast = 147,
            ServiceColorDue = 148,
            NotificationsEnabled = 149,
            WheelServiceColorSinceLast = 150,
            WheelServiceColorOverHalf = 151,
            WheelServiceColorUnderHalf = 152,
            WheelServiceValueToNext = 153,
            WheelServiceColorToNext = 154,
            WheelServiceValueSinceLast = 155,
            WheelServiceColorDue = 156,
            LogonLogoImage = 157,
            LogonPanelBackground = 158,
            StyleFile = 159,
            DisableUsageLogging = 160,
            WebapiComponentAttributes = 161,
            WebapiChecksAttributes = 162,
            WebapiComponentExpansionAttributes = 163,
            PasswordMandatory = 164,
            PasswordExpire = 165,
            PasswordExpiryDays = 166,
            PasswordMixedCase = 167,
            PasswordAlphaNumeric = 168,
            PasswordNonAlphaNumeric = 169,
            PasswordMinLength = 170,
            PasswordCheckLast = 171,
            WebPortalPasswordResetSubject = 172,
            WebPortalPasswordResetBody = 173,
            WebPortalPasswordResetBodyIsHtml = 174,
            WebPortalSiteUrl = 175,
            UserPasswordResetSubject = 176,
            UserPasswordResetBody = 177,
            UserPasswordBodyIsHtml = 178,
            MaxNodes = 179,
            UIIL_Include = 180,
            UIIL_Year = 181,
            UIIL_SourceFile = 182,
            UIIL_StartRow = 183,
            UIIL_LastRevision = 184,
            UIIL_LastRevisionDate = 185,
            UIIL_LastRevisionUser = 186,
            UIIL_TemplateLayout = 187,
            OfflineReportSubject = 188,
            OfflineReportBody = 189,
            OfflineReportIsHtml = 190,
            DisableNonAdministratorLifeCodeChange = 191,
            PartAddService = 192,
            AllocationChassisTemplateId = 193,
            AllocationsEventsRowColor = 194,
            AllocationsChassisRowColor = 195,
            AllocationsSessionRowColor = 196,
            AllocationsItemText = 197,
            AllocationsItemTextColor = 198,
            AllocationsItemHeadingColor = 199,

            WebPortalInviteSubject = 200,
            WebPortalInviteBody = 201,
            WebPortalInviteBodyIsHtml = 202,
            WebPortalRequiredSecurityQuestions = 203,

            UIIL_FTP_Connection = 204,
            UIIL_FTP_SiteAddress = 205,
            UIIL_FTP_SitePort = 206,
            UIIL_FTP_RemoteFolder = 207,
            UIIL_FTP_Anonymous = 208,
            UIIL_FTP_Username = 209,
            UIIL_FTP_Password = 210,
            UIIL_IncludeWheels = 211,

            TeamPasswordExpire = 212,
            TeamPasswordExpiryDays = 213,
            TeamPasswordMixedCase = 214,
            TeamPasswordAlphaNumeric = 215,
            TeamPasswordNonAlphaNumeric = 216,
            TeamPasswordMinLength = 217,
            TeamPasswordCheckLast = 218,

            WebPortal2FASubject = 219,
            WebPortal2FABody = 220,

            WebPortalUserResetSubject = 221,
            WebPortalUserResetBody = 222,

            WebPortalSystemName = 223,
            InstanceId = 224,
            UIIL_LimitToChassis = 225,

            RunSheetLastSaved = 226,
            RunSheetDefaultFolder = 227,
            RunSheetDefaultName = 228,
            RunSheetTemplate = 229,
            RunSheetSessions = 230,
            RunSheetEventRow = 231,
            RunSheetEventColumn = 232,
            RunSheetCircuitRow = 233,
            RunSheetCircuitColumn = 234,
            RunSheetChassisRow = 235,
            RunSheetChassisColumn = 236,
            RunSheetSessionsFirstRow = 237,
            RunSheetSessionNameColumn = 238,
            RunSheetSessionDistanceColumn = 239,
            RunSheetSessionLapsColumn = 240,
            RunSheetUpdateExistingSheet = 241,
            RunSheetExistingSheetName = 242,
            RunSheetPartNumberColumn = 243,
            RunSheetCommentColumn = 244,
            RunSheetBaseLifecodeColumn = 245,
            RunSheetExportGroups = 246,
            RunSheetDescriptionColumn = 247,
            RunSheetIgnoreMissingInUpdate = 248,
            RunSheetPartsHeadingstRow = 249,
            RunSheetIgnoreUnRecognisedSessions = 250
        }

        /// <summary>
        /// These defaults are public static fields that are not readonly, so any code can reassign
        /// them; they are meant to be passed as the defValue argument of GetSetting.
        /// </summary>
        public static string DefaultLimit1Name = "Race";
        public static string DefaultLimit2Name = "Test";
        public static string DefaultContainerAttribute1 = "Make";
        public static string DefaultContainerAttribute2 = "Model";
        public static string DefaultContainerAttribute3 = "Supplier";
        public static string DefaultContainerAttribute4 = "Serial Number";
        public static string DefaultContainerAttribute5 = "Team";
        public static string DefaultContainerAttribute6 = "Type";

        /// <summary>
        /// Location passes this as the default for PrimaryContainerName when building its display
        /// names.
        /// </summary>
        public static string DEF_PRIMARYCONTAINERNAME = "Chassis";

        /// <summary>
        /// Values stay as the raw text from the database; each GetSetting overload parses on every
        /// read rather than caching a converted value.
        /// </summary>
        Dictionary<LifeCheckSetting, string> _settingsDictionary = new Dictionary<LifeCheckSetting, string>();
        /// <summary>
        /// This is set by any SetSetting call and is the only thing UpdateSettings checks before
        /// writing; it does not track which keys changed.
        /// </summary>
        bool _isDirty = false;

        public LifeCheckSettings()
        {
            LifeCheckDataAccess db = new LifeCheckDataAccess();
            foreach (DataRow row in db.EnumerateSettings().Rows)
            {
                // The key column goes through Convert.ToInt32, while the value column is cast
                // straight to string, so a database null in isettings_value makes the cast throw.
                int setting = Convert.ToInt32(row["isettings_key"]);
                string value = (string)row["isettings_value"];
                // Dictionary.Add throws ArgumentException if two rows carry the same key, so
                // loading requires keys to be unique in the settings table.
                _settingsDictionary.Add((LifeCheckSetting)setting, value);
            }
            // This runs after the loop so the stored value is visible, and it uses the int
            // overload. A stored "0" or a missing key gives false, any other integer gives true,
            // and text such as "True" throws FormatException. This class sets DetachedMode only
            // here, so a later SetSetting on DetachedDepartment does not change it.
            GlobalSettings.Instance.DetachedMode = GetSetting(LifeCheckSetting.DetachedDepartment, 0) != 0;
        }

        /// <summary>
        /// Returns the stored text unchanged; a key stored with an empty value returns "" rather
        /// than defValue.
        /// </summary>
        public string GetSetting(LifeCheckSetting setting, string defValue)
        {
            if (_settingsDictionary.ContainsKey(setting))
                return _settingsDictionary[setting];
            else
                return defValue;
        }

        /// <summary>
        /// float.Parse uses the current culture, and unparsable text throws FormatException instead
        /// of falling back to defValue, because the default applies only to a missing key.
        /// </summary>
        public float GetSetting(LifeCheckSetting setting, float defValue)
        {
            if (_settingsDictionary.ContainsKey(setting))
                return float.Parse(_settingsDictionary[setting]);
            else
                return defValue;

        }

        /// <summary>
        /// Int32.Parse accepts only whole numbers. For example "12" gives 12, while "12.0" or
        /// "True" throws FormatException; defValue is returned only when the key is absent.
        /// </summary>
        public int GetSetting(LifeCheckSetting setting, int defValue)
        {
            if (_settingsDictionary.ContainsKey(setting))
                return Int32.Parse(_settingsDictionary[setting]);
            else
                return defValue;

        }
        public bool GetSetting(LifeCheckSetting setting, bool defValue)
        {
            if (_settingsDictionary.ContainsKey(setting))
            {
                // Upper-casing makes the match case-insensitive. "yes", "Y", "true" and "1" give
                // true, while any other present text, including "0", "no" and "", gives false
                // rather than defValue.
                string val = _settingsDictionary[setting].ToUpper();
                return val == "TRUE" || val == "YES" || val == "1" || val == "Y";
            }
            else
                return defValue;
        }

        /// <summary>
        /// Values are stored via ToString, so a bool saved here becomes "True" or "False", which
        /// the bool overload reads back correctly; a null value throws NullReferenceException.
        /// </summary>
        public void SetSetting(LifeCheckSetting setting, object value, bool alwaysSave)
        {
            _isDirty = true;
            if (_settingsDictionary.ContainsKey(setting))
                _settingsDictionary[setting] = value.ToString();
            else
                _settingsDictionary.Add(setting, value.ToString());


            // The PO and GRN next numbers are forced to save immediately because UpdateSettings
            // skips them. This call is the only path in the class that writes them to the
            // database.
            if (setting == LifeCheckSetting.PONextNumber || setting == LifeCheckSetting.GRNNextNumber)
                alwaysSave = true;

            // Only this one key is written here; _isDirty stays true, so a later UpdateSettings
            // writes this key again along with every other held entry.
            if (alwaysSave)
            {
                LifeCheckDataAccess db = new LifeCheckDataAccess();
                db.SetSetting((int)setting, value.ToString());
            }
        }

        /// <summary>
        /// Upload Life Check settings for us to the server
        /// </summary>
        public void UpdateSettings()
        {
            // No database access happens unless some SetSetting call has run on this instance
            // since it was constructed.
            if (_isDirty)
            {
                LifeCheckDataAccess db = new LifeCheckDataAccess();
                // Every entry in the dictionary is written, including ones loaded unchanged from
                // the database, so one SetSetting causes a full rewrite of all held settings.
                foreach (KeyValuePair<LifeCheckSetting, string> pair in _settingsDictionary)
                {
                    // The counters are left out because SetSetting has already written them at the
                    // moment they were set.
                    if (pair.Key != LifeCheckSetting.PONextNumber && pair.Key != LifeCheckSetting.GRNNextNumber)
                        db.SetSetting((int)pair.Key, pair.Value);
                }
            }
        }

    }
}
