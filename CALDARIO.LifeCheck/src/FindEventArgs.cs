using System;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Search Event Dats
    /// </summary>
    public class FindEventArgs : EventArgs
    {
        /// <summary>
        /// Direction of search
        /// </summary>
        public enum DIRECTION {top, next,
            TOP = top, START = top, UP = top, DOWN = next, BELOW = next, FORWARDS = next}

        /// <summary>
        /// action of search
        /// </summary>
        public enum FINDBY {partnumber, partnumberexact, mfrnumber, description, 
            /// <summary>
            /// Values are numbered from 0 in declaration order. Inserting a member renumbers those
            /// after it, which matters wherever the values are stored or compared as numbers.
            /// </summary>
            ponumber, requestnumber, partclass, display,
            ANYCOLUMN,
            PARTNUMBER = partnumber, PART_NUMBER = partnumber, BYPARTNUMBER = partnumber, FB_PARTNUMBER = partnumber, FindByPartNumber = partnumber,
            NA = partnumber, NONE = partnumber, BYID = partnumber,
            MANUFACTURERPARTNUMBER = mfrnumber, MANUFACTURER_NUMBER = mfrnumber, BYMANUFAC_PARTNUMBER = mfrnumber, FB_MFRNUMBER = mfrnumber, FindByManufacturerPartNumber = mfrnumber,
            DESCRIPTION = description, BYPARTDESCRIPTION = description, FB_DESCRIPTION = description, FindByDescription = description,
            PONumber = ponumber, PURCHASE_ORDER = ponumber,
            RequestNumber = requestnumber, REQUEST_NUMBER = requestnumber,
            PARTCLASS = partclass, BYPARTCLASS = partclass, FB_PARTCLASS = partclass,
            BYTHISSCREEN = display}


        /// <summary>
        /// Get/set text to find
        /// </summary>
        public string FindText { get; private set; }

        /// <summary>
        /// Get/set search type
        /// </summary>
        public FINDBY FindBy { get; private set; }

        /// <summary>
        /// Get/set direction of search
        /// </summary>
        public DIRECTION Direction { get; private set; }

        /// <summary>
        /// Get whether in barcode mode
        /// </summary>
        public bool BarcodeMode { get; private set; }

        /// <summary>
        /// Construct a find object
        /// </summary>
        /// <param name="findtext">Text to find</param>
        /// <param name="findby">Find type</param>
        /// <param name="barcodeMode">Whether in barcode mode</param>
        /// <param name="direction">Direction of search</param>
        public FindEventArgs(string findtext, FINDBY findby, bool barcodeMode, DIRECTION direction)
        {
            // All setters are private, so these four values are fixed at construction and no
            // handler can change them for later handlers.
            FindText = findtext;
            FindBy = findby;
            BarcodeMode = barcodeMode;
            Direction = direction;
        }
    }
}
