/*
 * Holds every stored setting as a string keyed by an enum member. All rows are loaded from the
 * data provider once, at construction, and the typed readers parse the cached text only when
 * asked, returning the caller's default when the key is absent. Writes change the cache and mark
 * it dirty, and UpdateSettings later writes the whole cache back through the provider. The two
 * next-number counters are the exception: they are written to the store immediately on every set
 * and are left out of the batch. Building an instance also sets
 * GlobalSettings.Instance.DetachedMode from the detached-department setting.
 */
namespace CALDARIO.LifeCheck
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class LifeCheckSettings
    {
        /// <summary>
        /// These label defaults are public static fields rather than constants, so any code can
        /// reassign them, and the change is seen by every caller.
        /// </summary>
        public static string DefaultLimit1Name = "Race";
        public static string DefaultLimit2Name = "Test";
        public static string DefaultFactoredName = "Factored";
        /// <summary>
        /// Set by every SetSetting call and never reset in this class. Once any setting has been
        /// changed, each later UpdateSettings call rewrites the whole cache.
        /// </summary>
        private bool _isDirty;
        /// <summary>
        /// Keys come from stored integer keys cast to the enum, and values are kept as the raw
        /// stored text; nothing is parsed at load time.
        /// </summary>
        private Dictionary<LifeCheckSetting, string> _settingsDictionary = new Dictionary<LifeCheckSetting, string>();

        /// <summary>
        /// Mutable static defaults like the label defaults above; reassigning one affects all users
        /// of this class.
        /// </summary>
        public static string DefaultContainerAttribute1 = "Make";
        public static string DefaultContainerAttribute2 = "Model";
        public static string DefaultContainerAttribute3 = "Supplier";
        public static string DefaultContainerAttribute4 = "Serial Number";
        public static string DefaultContainerAttribute5 = "Team";
        public static string DefaultContainerAttribute6 = "Type";
        public static string DEF_PRIMARYCONTAINERNAME = "Chassis";

        /// <summary>
        /// Returns the live dictionary, not a copy. Edits made through it do not set _isDirty, so
        /// UpdateSettings saves them only if SetSetting has also been called since construction.
        /// </summary>
        public Dictionary<LifeCheckSetting, string> AllSettings
        {
            get
            {
                return this._settingsDictionary;
            }
        }
        /// <summary>
        /// The explicit values fix the integer each option maps to, so reordering the members does
        /// not change what an int converted to this enum means.
        /// </summary>
        public enum EmailSendMethod
        {
            /// <summary>
            /// Send via SMTP
            /// </summary>
            SMTP = 0,
            /// <summary>
            /// Send via SendGrid API
            /// </summary>
            SendGrid = 1,
            /// <summary>
            ///  Send via Microsoft Graph APi with OAuth 2 Acccess Token
            /// </summary>
            OAuth2 = 2
        }

        /// <summary>
        /// Members have implicit sequential values starting at 0, and that number is the key stored
        /// in the settings table: the constructor casts stored keys to this enum, and the save
        /// paths cast back to int. Inserting or removing a member would shift the key of every
        /// later member, so new members go at the end. A stored key with no matching member still
        /// loads, because the cast does not validate.
        /// </summary>
        public enum LifeCheckSetting
        {
            ColorFullLife,
            ColorOverHalfLife,
            ColorUnderHalfLife,
            ColorLowLife,
            ColorOutOfLife,
            DefaultCycles,
            DefaultLimit1Life,
            DefaultRaceService,
            DefaultLimit2Life,
            DefaultTestService,
            Heading,
            LifeCode,
            MixedCodes,
            Position,
            LifeCodePrefix,
            Units,
            FullLifeValue,
            LowLifeValue,
            BOMPath,
            LastBOMDate,
            DetachedDepartment,
            /// <summary>
            /// Members with names like this one keep their slot so that every later member keeps
            /// its stored key.
            /// </summary>
            Depracated1,
            AddMilesScope,
            AutoPONumbering,
            POPrefix,
            PONextNumber,
            DefaultCurrencySymbol,
            POPrintTemplate,
            POPrintLayout,
            FactoryCreateDetachedPartsNOTUSED,
            FactoryAddMilesNOTUSED,
            GRNPrintTemplate,
            GRNPrintLayout,
            AutoGRNNumbering,
            GRNPrefix,
            GRNNextNumber,
            PurchasingOutputFolder,
            ReportsFolder,
            PartImagesFolder,
            PartImagesExtension,
            DocumentsFolder,
            DrawingsFolder,
            DrawingsExtension,
            DataWarehouseURL,
            DataWarehouseRegistered,
            DataWarehouseLastBOM,
            DataWarehouseLastSync,
            DataWarehouseTeamCode,
            DallaraPartsCatalog,
            BarcodeDelimiter,
            BarcodeFields,
            BOMFields,
            UseV3BOM,
            BOMUnits,
            PartNumberPrefix,
            DataWarehouseCheckPartsCatalog,
            DataWarehouseCheckBom,
            DallaraLogin,
            DallaraPassword,
            DataWarehouseAutoBomUpdate,
            DataWarehouseAutoCatalogueUpdate,
            DataWarehouseRaceSeries,
            PurchasingOrderedByList,
            PurchasingOrderedByMandatory,
            PurchasingRequestedByList,
            PurchasingRequestedByMandatory,
            PurchasingRequiredByList,
            PurchasingRequiredByMandatory,
            PurchasingAuthorisedByList,
            PurchasingAuthorisedByMandatory,
            PurchasingOrderedByIsDepartment,
            DataWarehouseRegisterLastNagged,
            DataWarehouseSyncLastNagged,
            BuildSheetTemplateFolder,
            BuildSheetOutputFolder,
            AutoToService,
            ExportsFolder,
            CustomIconsFolder,
            RegisteredCompanyName,
            RegisteredCompanyId,
            RegistrationKey,
            RegistrationCode1,
            RegistrationCode2,
            RegistrationAsSetting,
            /// <summary>
            /// These numbered members also only hold positions in the key sequence.
            /// </summary>
            Obsolete7,
            Obsolete8,
            Obsolete9,
            Obsolete10,
            Obsolete11,
            BarcodingMethodSequential,
            BarcodingStart,
            BarcodingLast,
            RaceDatabaseCurrent,
            RaceDatabaseActive,
            RaceDatabaseServer,
            RaceDatabaseTrustedConnection,
            RaceDatabaseUsername,
            RaceDatabasePassword,
            FactoryDatabaseActive,
            SqlBackupFolder,
            SqlAutoBackup,
            SqlAutoBackupDays,
            SqlLastBackup,
            PrimaryContainerName,
            MaintenanceMode,
            DefaultPartType,
            AuditingEnabled,
            RaceDatabaseAzure,
            RaceDatabaseName,
            DurationLabel1,
            DurationLabel2,
            OwnerColourCode,
            DisableChassisEditing,
            DisableChassisRemoveExtras,
            LimitLabel1,
            LimitLabel2,
            RequireEventAddSession,
            ContainerAttribute1,
            ContainerAttribute2,
            ContainerAttribute3,
            ContainerAttribute4,
            ContainerAttribute5,
            ContainerAttribute6,
            EmailSenderAddress,
            EmailSenderName,
            EmailSmtpHost,
            EmailSmtpPort,
            EmailSmtpAuthentication,
            EmailSmtpUsername,
            EmailSmtpPassword,
            EmailSSL,
            ColorClosedFaults,
            StrikoutClosedFaults,
            NonEventFaultPrefix,
            WheelColorFullLife,
            WheelColorOverHalfLife,
            WheelColorUnderHalfLife,
            WheelColorLowLife,
            WheelColorOutOfLife,
            WheelFullLifeValue,
            WheelLowLifeValue,
            RegisteredCustomerPin,
            ServiceColorSinceLast,
            ServiceColorOverHalf,
            ServiceColorUnderHalf,
            ServiceValueToNext,
            ServiceColorToNext,
            ServiceValueSinceLast,
            ServiceColorDue,
            NotificationsEnabled,
            WheelServiceColorSinceLast,
            WheelServiceColorOverHalf,
            WheelServiceColorUnderHalf,
            WheelServiceValueToNext,
            WheelServiceColorToNext,
            WheelServiceValueSinceLast,
            WheelServiceColorDue,
            LogonLogoImage,
            LogonPanelBackground,
            StyleFile,
            DisableUsageLogging,
            WebapiComponentAttributes,
            WebapiChecksAttributes,
            WebapiComponentExpansionAttributes,
            PasswordMandatory,
            PasswordExpire,
            PasswordExpiryDays,
            PasswordMixedCase,
            PasswordAlphaNumeric,
            PasswordNonAlphaNumeric,
            PasswordMinLength,
            PasswordCheckLast,
            WebPortalPasswordResetSubject,
            WebPortalPasswordResetBody,
            WebPortalPasswordResetBodyIsHtml,
            WebPortalSiteUrl,
            UserPasswordResetSubject,
            UserPasswordResetBody,
            UserPasswordBodyIsHtml,
            MaxNodes,
            UIIL_Include,
            UIIL_Year,
            UIIL_SourceFile,
            UIIL_StartRow,
            UIIL_LastRevision,
            UIIL_LastRevisionDate,
            UIIL_LastRevisionUser,
            UIIL_TemplateLayout,
            OfflineReportSubject,
            OfflineReportBody,
            OfflineReportIsHtml,
            DisableNonAdministratorLifeCodeChange,
            PartAddService,
            AllocationChassisTemplateId,
            AllocationsEventsRowColor,
            AllocationsChassisRowColor,
            AllocationsSessionRowColor,
            AllocationsItemText,
            AllocationsItemTextColor,
            AllocationsHeading1Color,
            WebPortalInviteSubject,
            WebPortalInviteBody,
            WebPortalInviteBodyIsHtml,
            WebPortalRequiredSecurityQuestions,
            UIIL_FTP_Connection,
            UIIL_FTP_SiteAddress,
            UIIL_FTP_SitePort,
            UIIL_FTP_RemoteFolder,
            UIIL_FTP_Anonymous,
            UIIL_FTP_Username,
            UIIL_FTP_Password,
            UIIL_IncludeWheels,
            TeamPasswordExpire,
            TeamPasswordExpiryDays,
            TeamPasswordMixedCase,
            TeamPasswordAlphaNumeric,
            TeamPasswordNonAlphaNumeric,
            TeamPasswordMinLength,
            TeamPasswordCheckLast,
            WebPortal2FASubject,
            WebPortal2FABody,
            WebPortalUserResetSubject,
            WebPortalUserResetBody,
            WebPortalSystemName,
            InstanceId,
            UIIL_LimitToChassis,
            RunSheetLastSaved,
            RunSheetDefaultFolder,
            RunSheetDefaultName,
            RunSheetTemplate,
            RunSheetSessions,
            RunSheetEventRow,
            RunSheetEventColumn,
            RunSheetCircuitRow,
            RunSheetCircuitColumn,
            RunSheetChassisRow,
            RunSheetChassisColumn,
            RunSheetSessionsFirstRow,
            RunSheetSessionNameColumn,
            RunSheetSessionDistanceColumn,
            RunSheetSessionLapsColumn,
            RunSheetUpdateExistingSheet,
            RunSheetExistingSheetName,
            RunSheetPartNumberColumn,
            RunSheetCommentColumn,
            RunSheetBaseLifecodeColumn,
            RunSheetExportGroups,
            RunSheetDescriptionColumn,
            RunSheetIgnoreMissingInUpdate,
            RunSheetPartsHeadingstRow,
            RunSheetIgnoreUnRecognisedSessions,
            FactoredLabel,
            EmailTemplateSubjectStatus1,
            EmailTemplateBodyStatus1,
            EmailTemplateHtmlStatus1,
            EmailTemplateSubjectStatus2,
            EmailTemplateBodyStatus2,
            EmailTemplateHtmlStatus2,
            EmailTemplateSubjectStatus3,
            EmailTemplateBodyStatus3,
            EmailTemplateHtmlStatus3,
            EmailTemplateSubjectStatus4,
            EmailTemplateBodyStatus4,
            EmailTemplateHtmlStatus4,
            AddSessionsRecordedToCalendar,
            RecordSessionMultipleChassis,
            UIIL_ENABLE_FTP,
            UIIL_OutputFolder,
            UIIL_OutputFilenameStem,
            AllocationAuditEnabled,
            MobileAccessEnabled,
            MobileAccessKey,
            MobileAccessPin,
            AllocationsChangedColour,
            AllocationsHeading2Color,
            AllocationsHeading3Color,
            /// <summary>
            /// This member is a settings key; it shares its name with the nested EmailSendMethod
            /// enum above but is a separate thing.
            /// </summary>
            EmailSendMethod,
            EmailSendGridApiKey,
            EmailOAuth2TenantId,
            EmailOAuth2ClientId,
            EmailOAuth2ClientSecret,
            UIIL_NameWithEvent,
            Duration1IsCount,
            Duration2IsCount,
            MobileSigningKey,
            WebHookRootUrl,
            WebHooksUseIntegrationService,
            WorstOfTreeColourCoding,
            // Settings of the desktop program that no member above holds.
            AllocationsPartColumnBackColor,
            AllowChassisBuildNav,
            AllowManufactureNewChassisWithoutContent,
            cyclelate,
            cyclenearcofadjust,
            cyclenearlateadjust,
            cyclenearserviceadjust,
            cycleserviceamberalertcol,
            cycleservicegoodcondcol,
            cycleservicenocolcoding,
            cycleserviceyellowcurrentcol,
            CyclesNearServiceHours,
            cyclever1latecol,
            cyclever2amberalertcol,
            cyclever3yellowcurrentcol,
            cyclever4goodcondcol,
            DisplayBarcodeOfComponents,
            displayRetiredComponents,
            ForceEventNameSelection,
            LC_WarningColor,
            LC_WarningColorOverdue,
            LifeCheckOfflineTeamname,
            LifeCodeLabel,
            nocolcyclecoding,
            PartsCatalogueRootPath,
            UiilExplicitSelection,
            UseHistoricAllocation,
            WhenSwappingComponents,
        }

        public LifeCheckSettings()
        {
            // The cast to string throws InvalidCastException if a stored value is database null.
            // Dictionary.Add throws on a duplicate key, so a repeated key row stops construction.
            foreach (DataRow row in new LifeCheckDataProvider().EnumerateSettings().Rows)
            {
                int key = Convert.ToInt32(row["isettings_key"]);
                string str2 = (string)row["isettings_value"];
                this._settingsDictionary.Add((LifeCheckSetting)key, str2);
            }
            // Reads the setting through the int overload, so any nonzero number means detached.
            // Text that int.Parse rejects, such as "True", throws here.
            GlobalSettings.Instance.DetachedMode = this.GetSetting(LifeCheckSetting.DetachedDepartment, 0) != 0;
        }

        /// <summary>
        /// Overload resolution picks the type from the default argument: 0 selects the int reader,
        /// 0f the float reader, false the bool reader. With no default, a missing key returns "".
        /// </summary>
        public string GetSetting(LifeCheckSetting setting, string defValue = "")
        {
            if (this._settingsDictionary.ContainsKey(setting))
            {
                return this._settingsDictionary[setting];
            }
            return defValue;
        }

        /// <summary>
        /// float.Parse uses the current culture, so the same stored text can parse differently on
        /// machines with different decimal separators. Text that is not a number throws
        /// FormatException.
        /// </summary>
        public float GetSetting(LifeCheckSetting setting, float defValue)
        {
            if (this._settingsDictionary.ContainsKey(setting))
            {
                return float.Parse(this._settingsDictionary[setting]);
            }
            return defValue;
        }

        /// <summary>
        /// int.Parse accepts only integer text: "5" gives 5, while "5.0" throws FormatException.
        /// </summary>
        public int GetSetting(LifeCheckSetting setting, int defValue)
        {
            if (this._settingsDictionary.ContainsKey(setting))
            {
                return int.Parse(this._settingsDictionary[setting]);
            }
            return defValue;
        }

        /// <summary>
        /// The default applies only when the key is missing. A stored value that is present but
        /// unrecognised returns false, not the default.
        /// </summary>
        public bool GetSetting(LifeCheckSetting setting, bool defValue)
        {
            if (this._settingsDictionary.ContainsKey(setting))
            {
                string str = this._settingsDictionary[setting].ToUpper();
                // The comparison is case-insensitive after ToUpper: "yes" and "y" give true, while
                // "On" or "false" give false. A true bool saved through SetSetting becomes "True",
                // which reads back as true.
                return ((((str == "TRUE") || (str == "YES")) || (str == "1")) || (str == "Y"));
            }
            return defValue;
        }

        /// <summary>
        /// Stores value.ToString(), so a null value throws NullReferenceException. The cache is
        /// marked dirty even when nothing is written to the store yet.
        /// </summary>
        public void SetSetting(LifeCheckSetting setting, object value, bool alwaysSave = false)
        {
            this._isDirty = true;
            if (this._settingsDictionary.ContainsKey(setting))
            {
                this._settingsDictionary[setting] = value.ToString();
            }
            else
            {
                this._settingsDictionary.Add(setting, value.ToString());
            }
            // The PO and GRN counters are always written at once. UpdateSettings skips them, so a
            // later batch save never overwrites the stored counter with this instance's cached
            // copy.
            if ((setting == LifeCheckSetting.PONextNumber) || (setting == LifeCheckSetting.GRNNextNumber))
            {
                alwaysSave = true;
            }
            // Writes only this one key; other changed settings still wait for UpdateSettings.
            if (alwaysSave)
            {
                LifeCheckDataProvider provider = new LifeCheckDataProvider();
                provider.SetSetting((int)setting, value.ToString());
            }
        }

        /// <summary>
        /// Makes one provider call per cached entry, changed or not. Does nothing if SetSetting has
        /// not been called since construction.
        /// </summary>
        public void UpdateSettings()
        {
            if (this._isDirty)
            {
                LifeCheckDataProvider provider = new LifeCheckDataProvider();
                foreach (KeyValuePair<LifeCheckSetting, string> pair in this._settingsDictionary)
                {
                    // The counters were already saved by SetSetting and are left out here.
                    if ((pair.Key != LifeCheckSetting.PONextNumber) && (pair.Key != LifeCheckSetting.GRNNextNumber))
                    {
                        provider.SetSetting((int)pair.Key, pair.Value);
                    }
                }
            }
        }
    }
}
