using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Handle the decoding of barcodes.
    /// </summary>
    public class Barcode
    {
        public const string ACTION_PREFIX = "A>";
        public const string ACTION_NONE = "<Please scan an Action>";
        public const string ACTION_ADDCOMPONENT = ACTION_PREFIX + "addcp";
        public const string ACTION_SVCCOMPONENT = ACTION_PREFIX + "svccp";
        public const string ACTION_SWPCOMPONENT = ACTION_PREFIX + "swpcp";
        public const string ACTION_DSPCOMPONENT = ACTION_PREFIX + "depcp";
        public const string ACTION_MOVCOMPONENT = ACTION_PREFIX + "movcp";
        public const string ACTION_SCPCOMPONENT = ACTION_PREFIX + "scpcp";
        public const string ACTION_COMPLETE = ACTION_PREFIX + "compl";

        /// <summary>
        /// The string value to the left of the field number when determining what a field is in the barcode.  For example,
        /// Field1, Field2, Field3 or F1, F2, F3 - depending on your barcode configuration.
        /// </summary>
        public static string BARCODE_PlaceHolder = "Field";

        public const string LOCATION_NONE = "<Location>";
        public const string LOCATION_PREFIX = "L>";

        // decoding and encoding names
        public const string COMPONENT_PARTNUMBER = "Part Number";
        public const string COMPONENT_LIFECODE = "Life Code";
        public const string COMPONENT_ISSUE = "Issue Number";
        public const string COMPONENT_BATCH = "Batch Number";
        public const string COMPONENT_MFR = "Mfr Part Number";

        public const string COMPONENT_PARTCLASS = "Part Class";

        /// <summary>
        /// All the choices shown in the barcoding UI.
        /// </summary>
        public static string[] ColumnStrings = { COMPONENT_PARTNUMBER,
                                                COMPONENT_LIFECODE,
                                                COMPONENT_ISSUE,
                                                COMPONENT_BATCH,
                                                COMPONENT_MFR, 
                                                COMPONENT_PARTCLASS};


        /// <summary>
        /// Decode a barcode into it's individual parts.
        /// </summary>
        /// <param name="barcode"></param>
        /// <param name="partnumber"></param>
        /// <param name="mfrpartnumber"></param>
        /// <param name="lifecode"></param>
        /// <param name="issuenumber"></param>
        /// <param name="batchnumber"></param>
        /// <returns>True if the barcode is parsed okay.  False if number of fields is wrong for the barcode profile.
        /// In sequential barcode mode, true is always returned; the fields stay empty if the component could not be found.
        /// </returns>
        public static bool Decode(string barcode, out string partnumber, out string mfrpartnumber, out string partClass, out string lifecode, out string issuenumber, out string batchnumber)
        {
            // Every output starts empty, so a field absent from the profile or a component that is
            // not found comes back as an empty string rather than null.
            partnumber = mfrpartnumber = partClass = lifecode = issuenumber = batchnumber = string.Empty;
            // Sequential mode treats the whole scan as a lookup key for a stored component. No
            // splitting happens in this mode, so the delimiter and field-count settings are
            // ignored.
            if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.BarcodingMethodSequential, "N") == "Y")
            {
                Component cp = Component.FindFromBarcode(barcode);
                if (cp != null)
                {
                    partnumber = cp.PartNumber;
                    mfrpartnumber = cp.Part.ManufacturerNumber;
                    // A PartClassID of zero means the part has no class, so PartClass is only read
                    // when an id is present.
                    partClass = cp.Part.PartClassID == 0 ? "" : cp.Part.PartClass.Name;
                    lifecode = cp.LifeCode;
                    issuenumber = cp.IssueNumber;
                    batchnumber = cp.BatchNumber;
                }
                // This returns true even when no component matched, so callers must check for
                // empty fields rather than rely on the return value.
                return true;
            }
            // The field list is always split on commas, whatever the configured scan delimiter is.
            // It fixes the order of the fields, for example "Part Number,Life Code" means the
            // first value is the part number and the second the life code.
            string barcodeFields = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.BarcodeFields, "Part Number,Life Code");
            // Only the first character of the delimiter setting is used. An empty setting would
            // throw here.
            char delimiter = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.BarcodeDelimiter, ",")[0];
            List<string> listBarcodes = Utility.ListFromString(barcodeFields, ',', true);
            List<string> listBarcodeData = Utility.ListFromString(barcode, delimiter, false);
            // The count must match exactly. With the default profile, "P123,L9" gives two values
            // and decodes, while "P123,L9,X" or "P123" returns false.
            if (listBarcodeData.Count != listBarcodes.Count)
            {
                return false;
            }

            // IndexOf gives -1 for a name that is not in the profile. The guarded assignments
            // below then leave that output empty instead of reading out of range.
            int partnumberindex = listBarcodes.IndexOf(COMPONENT_PARTNUMBER);
            int mfrpartnumberindex = listBarcodes.IndexOf(COMPONENT_MFR);
            int partClassindex = listBarcodes.IndexOf(COMPONENT_PARTCLASS);
            int lifecodeindex = listBarcodes.IndexOf(COMPONENT_LIFECODE);
            if (partnumberindex != -1) partnumber = listBarcodeData[partnumberindex];
            if (mfrpartnumberindex != -1) mfrpartnumber = listBarcodeData[mfrpartnumberindex];
            if (partClassindex != -1) partClass = listBarcodeData[partClassindex];
            if (lifecodeindex != -1) lifecode = listBarcodeData[lifecodeindex];

            int batchnumberindex = listBarcodes.IndexOf(COMPONENT_BATCH);
            int issuenumberindex = listBarcodes.IndexOf(COMPONENT_ISSUE);
            if (batchnumberindex != -1) batchnumber = listBarcodeData[batchnumberindex];
            if (issuenumberindex != -1) issuenumber = listBarcodeData[issuenumberindex];

            return true;
        }

        /// <summary>
        /// Validate a barcode against the expected barcode style for the profile.  More checks should be done when
        /// receiving returned values from Decode().
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public static bool IsValidBarcode(string barcode)
        {
            // This repeats the split and count check in Decode, so both must read the same
            // settings to agree. It does not look at the sequential mode setting.
            string barcodeFields = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.BarcodeFields, "Part Number,Life Code");
            char delimiter = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.BarcodeDelimiter, ",")[0];
            List<string> listBarcodes = Utility.ListFromString(barcodeFields, ',', true);
            List<string> listBarcodeData = Utility.ListFromString(barcode, delimiter, false);
            if (listBarcodeData.Count != listBarcodes.Count)
            {
                return false;
            }
            return true;
        }
    }
}
