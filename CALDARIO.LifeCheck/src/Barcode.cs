/*
 * Turns a scanned barcode into part details by pairing it with a format string. Both are split on
 * the same delimiter: the format gives field names and the barcode gives values, and each value is
 * taken from the position where its field name appears in the format. Decode fills six outputs
 * this way, while IsValidBarcode makes only the count check that Decode starts with. The
 * COMPONENT_ constants are the field names Decode recognises, and ColumnStrings collects them in
 * one array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
  public class Barcode
  {
    /// <summary>
    /// All outputs are cleared first, so a failed decode, or a field the format lacks, leaves an
    /// empty string rather than null. Field names are matched by exact, case-sensitive comparison
    /// with the COMPONENT_ constants, and if a name appears twice in the format, IndexOf takes the
    /// first. Example: keys [Part Number, Life Code] and values [" ABC", "12 "] give partnumber
    /// "ABC" and lifecode "12", with the rest empty.
    /// </summary>
    public static bool Decode(string barcode, string barcodeformat, char barcodedelimiter,out string partnumber, out string mfrpartnumber,out string partClass, out string lifecode,out string issuenumber,out string batchnumber)
    {
        partnumber = mfrpartnumber = partClass = lifecode = issuenumber = batchnumber = string.Empty;

        List<string> keys = Utility.ListFromString(barcodeformat, barcodedelimiter, true);
        List<string> data = Utility.ListFromString(barcode, barcodedelimiter, false);

        // A barcode with more or fewer fields than the format is rejected before any value is
        // read, which also keeps every index found below inside the data list.
        if (data.Count != keys.Count)
        {
            return false;
        }

        int partIndex = keys.IndexOf(COMPONENT_PARTNUMBER);
        int mfrPartIndex = keys.IndexOf(COMPONENT_MFR);
        int partClassIndex = keys.IndexOf(COMPONENT_PARTCLASS);
        int lifecodeIndex = keys.IndexOf(COMPONENT_LIFECODE);

        if (partIndex != -1)
        {
            partnumber = data[partIndex].Trim();
        }

        if (mfrPartIndex != -1)
        {
            mfrpartnumber = data[mfrPartIndex].Trim();
        }

        if (partClassIndex != -1)
        {
            partClass = data[partClassIndex].Trim();
        }

        if (lifecodeIndex != -1)
        {
            lifecode = data[lifecodeIndex].Trim();
        }

        int batchNumberIndex = keys.IndexOf(COMPONENT_BATCH);
        int issuenumberIndex = keys.IndexOf(COMPONENT_ISSUE);

        if (batchNumberIndex != -1)
        {
            batchnumber = data[batchNumberIndex].Trim();
        }

        if (issuenumberIndex != -1)
        {
            issuenumber = data[issuenumberIndex].Trim();
        }

        return true;
    }

    /// <summary>
    /// Checks only that barcode and format split into the same number of fields; the field contents
    /// are not examined.
    /// </summary>
    public static bool IsValidBarcode(string barcode, string format, char delimiter)
    {
        List<string> keys = Utility.ListFromString(format, delimiter, true);
        List<string> data = Utility.ListFromString(barcode, delimiter, false);

        return data.Count == keys.Count;
    }
    
    public static string BARCODE_PlaceHolder = "Field";
    public static string[] ColumnStrings = new string[] { COMPONENT_PARTNUMBER,
                                                            COMPONENT_LIFECODE,
                                                            COMPONENT_ISSUE,
                                                            COMPONENT_BATCH,
                                                            COMPONENT_MFR,
                                                            COMPONENT_PARTCLASS };

    /// <summary>
    /// Every scanned action code starts with ACTION_PREFIX, but ACTION_NONE and LOCATION_NONE carry
    /// no prefix.
    /// </summary>
    public const string ACTION_PREFIX = "A>";
    public const string ACTION_NONE = "<Please scan an Action>";
    public const string ACTION_ADDCOMPONENT = "A>addcp";
    public const string ACTION_SVCCOMPONENT = "A>svccp";
    public const string ACTION_SWPCOMPONENT = "A>swpcp";
    public const string ACTION_DSPCOMPONENT = "A>depcp";
	public const string ACTION_MOVCOMPONENT = "A>movcp";
	public const string ACTION_SCPCOMPONENT = "A>scpcp";
	public const string ACTION_COMPLETE = "A>compl";
    public const string LOCATION_NONE = "<Location>";
    public const string LOCATION_PREFIX = "L>";
        
    public const string COMPONENT_PARTNUMBER = "Part Number";
    public const string COMPONENT_LIFECODE = "Life Code";
    public const string COMPONENT_ISSUE = "Issue Number";
    public const string COMPONENT_BATCH = "Batch Number";
    public const string COMPONENT_MFR = "Mfr Part Number";
    public const string COMPONENT_PARTCLASS = "Part Class";
  }
}
