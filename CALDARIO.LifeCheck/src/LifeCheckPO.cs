/*
 * Fills Infragistics Excel worksheets from a layout file read through the IniFile base. POLayout
 * turns cell references such as "B12" into zero-based positions and writes purchase-order or
 * goods-received data into those cells. The constructor caches the item-row range and column
 * positions. DisplayPO and DisplayGRN then write header and supplier cells, copy the first page's
 * block of rows downwards for each extra page, and place item rows page by page; DisplayPO also
 * puts the totals on the last page. Both display methods overwrite the shared page-number fields
 * on each call. GRNItem groups received rows per part and hands out GRN numbers from a stored
 * counter, and Printout pairs a file name with menu text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Security.Cryptography;
using CALDARIO.Common;
using System.Dynamic;
using Infragistics.Documents.Excel;

using System.Windows.Forms;


namespace CALDARIO.LifeCheck
{
    //
    // Class which holds the layout of a purchase order spreadsheet
    //
    public class POLayout : IniFile
    {
        /// <summary>
        /// Column indexes are zero-based. The constructor overwrites every item column below
        /// through GetLayoutPosition, so a value of -1 after construction means the layout has no
        /// entry for that key.
        /// </summary>
        int _quantityColumn = -1;
        int _issueColumn = -1;
        int _partnoColumn = -1;
        int _mfrnoColumn = -1;
        int _descriptionColumn = -1;
        int _costcentreColumn = -1;
        int _dateColumn = -1;
        int _unitpriceColumn = -1;
        int _linevalueColumn = -1;
        /// <summary>
        /// The page-number pair is not set by the constructor; each display call reloads it from
        /// the layout.
        /// </summary>
        int _pageNumberColumn = -1;
        int _lineNumberColumn = -1;
        int _startRow;
        int _endRow;
        int _linesPerPage;
        /// <summary>
        /// The constructor replaces both comment-range bounds, leaving -1 when their keys are
        /// absent, so this 999 never survives construction.
        /// </summary>
        int _firstItemColumn = 999;
        int _lastItemColumn = -1;
        int _pageNumberRow;
        /// <summary>
        /// Number of worksheet rows in one printed page. Each extra page is copied this many rows
        /// below the previous one, and totals are shifted down by it.
        /// </summary>
        int _pageDepth = 40;
        /// <summary>
        /// Rightmost zero-based column copied for each extra page. It keeps this value unless the
        /// PO section gives Last Column.
        /// </summary>
        int _lastColumn = 12;   // 'M' on the template

        /// <summary>
        /// Section and key names looked up in the layout file. Their values are cell references
        /// such as "C5", or a bare row number meaning column A.
        /// </summary>
        public const string SECTION_SUPPLIER = "Supplier";
        public const string KEY_NAME = "Name";
        public const string KEY_ADDRESS = "Address";
        public const string KEY_CITY = "City";
        public const string KEY_POSTCODE = "Postcode";
        public const string KEY_TELEPHONE = "Telephone";
        public const string KEY_PAYMENT_TERMS = "Payment Terms";
        public const string KEY_PAYMENT_METHOD = "Payment Method";
        public const string KEY_CONTACT = "Contact";
        public const string KEY_EMAIL = "Email";
        public const string SECTION_PO = "PO";
        public const string KEY_NUMBER = "Number";
        public const string KEY_ADV_NUMBER = "Advice Number";
        public const string KEY_GRN_NUMBER = "GRN Number";
        public const string KEY_DATE = "Date";
        public const string KEY_CURRENCY = "Currency";
        public const string KEY_PLACEDBY = "Placed By";
        public const string KEY_APPROVEDBY = "Approved By";
        public const string KEY_RECEIVEDBY = "Received By";
        public const string KEY_REQUESTEDBY = "Requested By";
        public const string KEY_REQUIREDBY = "Required By";
        public const string KEY_REQUIREDDATE = "Required Date";
        public const string KEY_NOTES = "Notes";
        public const string KEY_PAGENUMBER = "Page Number";
        public const string KEY_PAGEDEPTH = "Page Depth";
        public const string KEY_LASTCOLUMN = "Last Column";
        public const string SECTION_ITEMS = "Items";
        public const string KEY_FIRSTROW = "First Row";
        public const string KEY_LASTROW = "Last Row";
        public const string KEY_QUANTITY = "Quantity";
        public const string KEY_ISSUENUMBER = "Issue Number";
        public const string KEY_PARTNUMBER = "Part Number";
        public const string KEY_MANUFACTURERNUMBER = "Manufacturer Number";
        public const string KEY_DESCRIPTION = "Description";
        public const string KEY_COSTCENTRE = "Cost Centre";
        public const string KEY_DELIVERYDATE = "Delivery Date";
        public const string KEY_UNITPRICE = "Unit Price";
        public const string KEY_LINEVALUE = "Line Value";
        public const string KEY_SALESTAXRATE = "Sales Tax Rate";
        public const string KEY_SALESTAX = "Sales Tax";
        public const string KEY_SUBTOTAL = "SubTotal";
        public const string KEY_TOTAL = "Total";
        public const string KEY_LINENUMBER = "Line Number";
        public const string KEY_COMMENTSTART = "Comment Start";
        public const string KEY_COMMENTEND = "Comment End";
        


        //
        // Constructor
        // Need to provide the layout ftile and hence existing style
        // for rows to use later
        //
        public POLayout(string layoutFile) : base(layoutFile, 0)
        {
            // df and fn are throwaway targets. df takes the unused column of the First Row and
            // Last Row keys, and fn takes the unused row of each column key.
            int df = 0;
            int fn = 0;
            GetLayoutPosition(SECTION_ITEMS, KEY_FIRSTROW, ref _startRow, ref df);
            GetLayoutPosition(SECTION_ITEMS, KEY_LASTROW, ref _endRow, ref df);
            // Example: First Row "A15" and Last Row "A34" become rows 14 and 33, giving 33 - 14 +
            // 1 = 20 item lines per page.
            _linesPerPage = _endRow - _startRow + 1;
            GetLayoutPosition(SECTION_ITEMS, KEY_QUANTITY, ref fn, ref _quantityColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_PARTNUMBER, ref fn, ref _partnoColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_MANUFACTURERNUMBER, ref fn, ref _mfrnoColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_ISSUENUMBER, ref fn, ref _issueColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_DESCRIPTION, ref fn, ref _descriptionColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_COSTCENTRE, ref fn, ref _costcentreColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_DELIVERYDATE, ref fn, ref _dateColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_UNITPRICE, ref fn, ref _unitpriceColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_LINEVALUE, ref fn, ref _linevalueColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_LINENUMBER, ref fn, ref _lineNumberColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_COMMENTSTART, ref fn, ref _firstItemColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_COMMENTEND, ref fn, ref _lastItemColumn);

            // The page depth is read as a plain integer, with 40 passed as the fallback.
            _pageDepth = GetInteger(SECTION_PO, KEY_PAGEDEPTH, 40);
            int lastColumn = 0;
            // A local receives the result so that a missing key leaves the default 12 rather than
            // the -1 GetLayoutPosition would write.
            if (GetLayoutPosition(SECTION_PO, KEY_LASTCOLUMN, ref fn, ref lastColumn))
                _lastColumn = lastColumn;
        }

        //
        // Fill out the PO spreadsheet
        //
        public void DisplayPO(PurchaseOrder po, Worksheet worksheet, string currencySymbol)
        {
            // first deal with the specific cells
            AddItem(SECTION_PO, KEY_DATE, worksheet, po.CreatedDate.ToShortDateString());
            // Each header write looks up its own key and is skipped when the layout lacks it.
            // These cells are filled before the page copy below, so every copied page repeats
            // them.
            AddItem(SECTION_PO, KEY_NUMBER, worksheet, po.Number);
            AddItem(SECTION_PO, KEY_CURRENCY, worksheet, po.Currency);
            AddItem(SECTION_PO, KEY_APPROVEDBY, worksheet, po.AuthorisedBy);
            AddItem(SECTION_PO, KEY_PLACEDBY, worksheet, po.CreatedBy);
            AddItem(SECTION_PO, KEY_REQUESTEDBY, worksheet, po.RequestedBy);
            AddItem(SECTION_PO, KEY_REQUIREDBY, worksheet, po.RequiredBy);
            AddItem(SECTION_PO, KEY_PLACEDBY, worksheet, po.CreatedBy);
            AddItem(SECTION_PO, KEY_NOTES, worksheet, po.Notes);
            // The supplier block is written only when the order has a supplier ID.
            if (po.SupplierID != 0)
            {
                AddSupplier(po.Supplier, worksheet);
            }

            //
            // get the current page number cell
            // and display page 1 of N
            //
            int pages;
            // Integer division. For example, 25 lines at 20 per page gives 25 / 20 + 1 = 2 pages.
            pages = po.Lines.Count / _linesPerPage + 1;
            // This overwrites the shared fields. If the key is missing, both become -1 and no page
            // numbers are written.
            GetLayoutPosition(SECTION_PO, KEY_PAGENUMBER, ref _pageNumberRow, ref _pageNumberColumn);
            if (_pageNumberColumn != -1 && _pageNumberRow != -1)
            {
                // "Page 1 of N" is written before copying, so each copy first carries this text
                // and then has it replaced below.
                AddItem(worksheet, _pageNumberRow, _pageNumberColumn, "Page 1 of " + pages.ToString());
            }

            //
            // Add more pages if necessary
            //
            for (int thisPage = 1; thisPage < pages; thisPage++)
            {
                // add a page
                int newPageBase = thisPage * _pageDepth;

                // copy first page
                for (int rownum = 0; rownum < _pageDepth; rownum++)
                {
                    // Copies the values, formats and row heights of rows 0 to _pageDepth-1 and
                    // columns 0 to _lastColumn to the same offsets thisPage * _pageDepth rows
                    // lower. With depth 40, page 2 starts at row 40 and page 3 at row 80. Items
                    // are written only after this, so the copies do not contain page 1's items.
                    WorksheetRow srcRow = worksheet.Rows[rownum];
                    WorksheetRow destRow = worksheet.Rows[newPageBase + rownum];
                    destRow.Height = srcRow.Height;
                    for (int colnum = 0; colnum <= _lastColumn; colnum++)
                    {
                        WorksheetCell srcCell = worksheet.Rows[rownum].Cells[colnum];
                        WorksheetCell destCell = worksheet.Rows[newPageBase + rownum].Cells[colnum];
                        destCell.Value = srcCell.Value;
                        destCell.CellFormat.SetFormatting(srcCell.CellFormat);
                    }
                }

                // now add the page number at the right boundary
                if (_pageNumberColumn != -1 && _pageNumberRow != -1)
                {
                    // Replaces the copied "Page 1 of N" text on this page.
                    AddItem(worksheet, newPageBase + _pageNumberRow, _pageNumberColumn, "Page " + (thisPage + 1).ToString() + " of " + pages.ToString());
                }
            }

            //
            // display every item
            //
            decimal subtotal = 0;
            // firstrow is the item start row of the current page, and lineperpage is the offset
            // within that page.
            int firstrow = _startRow;
            int lineperpage = 0;
            int linenumber = 1;
            foreach (PurchaseOrderLine poline in po.Lines)
            {
                // Example: start row 14, 20 lines per page, depth 40. The 21st line wraps to
                // firstrow 54, so it lands on row 54.
                int row = firstrow + lineperpage;
                // An OrderedCount of -1 marks a text-only comment line, which gets no part,
                // quantity or price cells.
                if (poline.OrderedCount == -1)
                {
                    // and a comment
                    if (_firstItemColumn > 0 && _lastItemColumn > 0)
                    {
                        // merged columns
                        AddItem(worksheet, row, _firstItemColumn, _lastItemColumn, poline.Description);
                    }
                    else
                    {
                        // Used when either comment bound is not above zero, which includes a range
                        // starting in column A.
                        AddItem(worksheet, row, _descriptionColumn, poline.Description);
                    }
                }
                else
                {

                    // part no
                    // manufacturer's part number
                    // description
                    // 
                    if (poline.PartID == 0)
                    {
                        // basic text
                        if (_partnoColumn != -1)
                        {
                            // Lines with PartID 0 show dashes and their own description. Other
                            // lines take number, manufacturer number and description from the
                            // linked Part.
                            AddItem(worksheet, row, _partnoColumn, "-");
                        }
                        if (_mfrnoColumn != -1)
                        {
                            AddItem(worksheet, row, _mfrnoColumn, "-");
                        }
                        if (_descriptionColumn != -1)
                        {
                            AddItem(worksheet, row, _descriptionColumn, poline.Description);
                        }
                    }
                    else
                    {
                        if (_partnoColumn != -1)
                        {
                            // poline.Part is dereferenced only on this branch, where PartID is
                            // non-zero.
                            AddItem(worksheet, row, _partnoColumn, poline.Part.PartNumber); 
                        }
                        if (_mfrnoColumn != -1)
                        {
                            AddItem(worksheet, row, _mfrnoColumn, poline.Part.ManufacturerNumber);
                        }
                        if (_descriptionColumn != -1)
                        {
                            AddItem(worksheet, row, _descriptionColumn, poline.Part.Description);                          
                        }
                    }
                    if (_lineNumberColumn != -1)
                    {
                        // linenumber advances for every entry in po.Lines, comment lines included,
                        // so the numbering follows list position.
                        AddItem(worksheet, row, _lineNumberColumn, linenumber.ToString());
                    }
                    if (_quantityColumn != -1)
                    {
                        AddItem(worksheet, row, _quantityColumn, poline.OrderedCount.ToString());
                    }
                    if (_issueColumn != -1)
                    {
                        AddItem(worksheet, row, _issueColumn, poline.IssueNumber);
                    }
                    if (_costcentreColumn != -1)
                    {
                        AddItem(worksheet, row, _costcentreColumn, poline.CostCentre);
                    }
                    if (_dateColumn != -1)
                    {
                        // Dates use the current culture's short date format.
                        AddItem(worksheet, row, _dateColumn, poline.ExpectedDate.ToShortDateString());
                    }
                    if (_unitpriceColumn != -1)
                    {
                        // note format dependent on the currency
                        AddCurrencyValue(worksheet, row, _unitpriceColumn, poline.UnitCost, currencySymbol);
                    }
                    // Line value is unit cost times quantity. For example, 2.50 × 4 gives 10.00.
                    if (_linevalueColumn != -1)
                    {
                        // note format dependent on the currency
                        AddCurrencyValue(worksheet, row, _linevalueColumn, poline.UnitCost * poline.OrderedCount, currencySymbol);
                    }
                }
                // loop on lines
                lineperpage++;
                // Once a page's item rows are full, the next line moves to the same start row on
                // the next copied page.
                if (lineperpage == _linesPerPage)
                {
                    lineperpage = 0;
                    firstrow += _pageDepth;
                }
                // The subtotal accumulates for every entry of po.Lines, comment lines included,
                // outside the comment test.
                subtotal += poline.UnitCost * poline.OrderedCount;
                linenumber++;
            }

            // then deal with the total block - first get a bunch of positions
            int totalrow = -1;
            // Each pair is reset to -1 by GetLayoutPosition when the key is absent.
            int totalcolumn = -1;
            int subtotalrow = -1;
            int subtoalcolumn = -1;
            int taxratrow = -1;
            int taxratecolumn = -1;
            int taxrow = -1;
            int taxcolumn = -1;

            GetLayoutPosition(SECTION_ITEMS, KEY_TOTAL, ref totalrow, ref totalcolumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_SUBTOTAL, ref subtotalrow, ref subtoalcolumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_SALESTAXRATE, ref taxratrow, ref taxratecolumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_SALESTAX, ref taxrow, ref taxcolumn);
            decimal subtotaldisplayed = 0;
            decimal taxdisplayed = 0;

            // Totals go on the last page. With 2 pages and depth 40, a subtotal at row 36 moves to
            // row 76.
            if (subtotalrow != 0 && subtoalcolumn != -1)
            {
                // it's displayed
                subtotalrow += _pageDepth * (pages - 1);
                AddCurrencyValue(worksheet, subtotalrow, subtoalcolumn, subtotal, currencySymbol);
            }
            // Rate and tax are written only when VAT is payable, and both come from the supplier's
            // country. They stay zero when the country is null.
            if (po.VATPayable)
            {
                if (taxratrow != 0 && taxratecolumn != -1)
                {
                    if (po.Supplier.Country != null)
                    {
                        // Here subtotaldisplayed carries the VAT percentage shown in the rate
                        // cell. For example, 20 is formatted as "20.00".
                        subtotaldisplayed = (decimal)po.Supplier.Country.VATRate;
                    }
                    taxratrow += _pageDepth * (pages - 1);
                    AddItem(worksheet, taxratrow, taxratecolumn, string.Format("{0:##.00}", subtotaldisplayed));
                }
                if (taxrow != 0 && taxcolumn != -1)
                {
                    if (po.Supplier.Country != null)
                    {
                        // Example: subtotal 200 at a rate of 20 gives 200 × 0.20 = 40 tax.
                        taxdisplayed = subtotal * ((decimal)po.Supplier.Country.VATRate / 100);
                    }
                    taxrow += _pageDepth * (pages - 1);
                    AddCurrencyValue(worksheet, taxrow, taxcolumn, taxdisplayed, currencySymbol);
                }
            }
            if (totalrow != 0 && totalcolumn != -1)
            {
                totalrow += _pageDepth * (pages - 1);
                // Total is subtotal plus tax, for example 200 + 40 = 240. With no VAT, tax stays 0
                // and the total equals the subtotal.
                AddCurrencyValue(worksheet, totalrow, totalcolumn, subtotal + taxdisplayed, currencySymbol);
            }

        }

        //
        // Fill out the GRN with a variable number of items
        // issued to us
        //
        public void DisplayGRN(PurchaseOrder po, Worksheet worksheet, List<Infragistics.Win.UltraWinDataSource.UltraDataRow> listReceived, string adviceNote, string grnNumber, string receivedBy)
        {
            // first deal with the specific cells
            AddItem(SECTION_PO, KEY_DATE, worksheet, po.CreatedDate.ToShortDateString());
            // The Date key is written twice; the second write, with DateTime.Now, replaces the
            // order date in that cell.
            AddItem(SECTION_PO, KEY_NUMBER, worksheet, po.Number);
            AddItem(SECTION_PO, KEY_ADV_NUMBER, worksheet, adviceNote);
            AddItem(SECTION_PO, KEY_GRN_NUMBER, worksheet, grnNumber);
            AddItem(SECTION_PO, KEY_RECEIVEDBY, worksheet, receivedBy);
            AddItem(SECTION_PO, KEY_DATE, worksheet, DateTime.Now.ToString());
            AddItem(SECTION_PO, KEY_NOTES, worksheet, po.Notes);
            if (po.SupplierID != 0)
            {
                AddSupplier(po.Supplier, worksheet);
            }

            // convert the list of received items into a list of received counts and POLines
            // just so we can count the items easier
            List<GRNItem> listGRNItems = new List<GRNItem>();
            // Groups received rows into GRNItems, so that rows whose lines share a PartID
            // increment one Count. Lines with PartID 0 never match, so each such row gets its own
            // item.
            foreach (Infragistics.Win.UltraWinDataSource.UltraDataRow dataRow in listReceived)
            {
                PurchaseOrderLine poline = dataRow.Tag as PurchaseOrderLine;
                GRNItem grnItem = FindGRNItem(listGRNItems, poline);
                if (grnItem == null)
                {
                    grnItem = new GRNItem(poline);
                    listGRNItems.Add(grnItem);
                }
                grnItem.Count++;    // add the new one
            }

            //
            // get the current page number cell
            // and display page 1 of N
            //
            int pages;
            // The page count comes from the number of grouped items, not from received rows.
            pages = listGRNItems.Count / _linesPerPage + 1;
            GetLayoutPosition(SECTION_PO, KEY_PAGENUMBER, ref _pageNumberRow, ref _pageNumberColumn);
            if (_pageNumberColumn != -1 && _pageNumberRow != -1)
            {
                // Unlike DisplayPO, this writes straight to the cell, without the merged-region
                // handling in AddItem.
                worksheet.Rows[_pageNumberRow].Cells[_pageNumberColumn].Value = "Page 1 of " + pages.ToString();
            }

            //
            // Add more pages if necessary
            //
            for (int thisPage = 1; thisPage < pages; thisPage++)
            {
                // add a page
                int newPageBase = thisPage * _pageDepth;

                // copy first page
                for (int rownum = 0; rownum < _pageDepth; rownum++)
                {
                    // Same page copy as in DisplayPO: rows, heights, values and formats of the
                    // first _pageDepth rows shift down by thisPage * _pageDepth.
                    WorksheetRow srcRow = worksheet.Rows[rownum];
                    WorksheetRow destRow = worksheet.Rows[newPageBase + rownum];
                    destRow.Height = srcRow.Height;
                    for (int colnum = 0; colnum <= _lastColumn; colnum++)
                    {
                        WorksheetCell srcCell = worksheet.Rows[rownum].Cells[colnum];
                        WorksheetCell destCell = worksheet.Rows[newPageBase + rownum].Cells[colnum];
                        destCell.Value = srcCell.Value;
                        destCell.CellFormat.SetFormatting(srcCell.CellFormat);
                    }
                }

                // now add the page number at the right boundary
                if (_pageNumberColumn != -1 && _pageNumberRow != -1)
                {
                    worksheet.Rows[newPageBase + _pageNumberRow].Cells[_pageNumberColumn].Value = "Page " + (thisPage + 1).ToString() + " of " + pages.ToString();
                }
            }

            //
            // display every item
            //
            decimal subtotal = 0;
            int firstrow = _startRow;
            int lineperpage = 0;
            int linenumber = 1;
            foreach (GRNItem grnItem in listGRNItems)
            {
                int row = firstrow + lineperpage;

                PurchaseOrderLine poline = grnItem.POLine;
              
                //------------------
                // line number
                //------------------
                if (_lineNumberColumn != -1)
                {
                    worksheet.Rows[row].Cells[_lineNumberColumn].Value = linenumber.ToString();
                }

                //------------------
                // quantity
                // If the part is not lifed,
                // multiply the quantity ordered by the number received
                // (otherwise quantity ordered is likely wrong)
                //------------------
                if (_quantityColumn != -1)
                {
                    // Example: two received rows for a non-lifed part ordered in quantity 10 show
                    // 2 × 10 = 20. A lifed part shows just 2.
                    int quantity = grnItem.Count;
                    // poline.Part is read only after the PartID 0 test fails, because || stops at
                    // the first true condition.
                    if (poline.PartID == 0 || poline.Part.PartType == Part.PARTTYPE.sundry || !poline.Part.Lifed)
                    {
                        quantity *= poline.OrderedCount;
                    }
                    worksheet.Rows[row].Cells[_quantityColumn].Value = quantity.ToString();
                }

                if (poline.PartID == 0)
                {
                    if (_partnoColumn != -1)
                    {
                        worksheet.Rows[row].Cells[_partnoColumn].Value = "-";
                    }
                    if (_descriptionColumn != -1)
                    {
                        worksheet.Rows[row].Cells[_descriptionColumn].Value = poline.Description;
                    }
                }
                else
                {
                    if (_partnoColumn != -1)
                    {
                        worksheet.Rows[row].Cells[_partnoColumn].Value = poline.Part.PartNumber;
                    }
                    if (_descriptionColumn != -1)
                    {
                        worksheet.Rows[row].Cells[_descriptionColumn].Value = poline.Part.Description;
                    }
                }

                if (_costcentreColumn != -1)
                {
                    worksheet.Rows[row].Cells[_costcentreColumn].Value = poline.CostCentre;
                }
                // loop on lines
                lineperpage++;
                if (lineperpage == _linesPerPage)
                {
                    lineperpage = 0;
                    firstrow += _pageDepth;
                }
                subtotal += poline.UnitCost * poline.OrderedCount;
                linenumber++;
            }
        }

        //
        // Helper function for DisplayGRN - find the count for
        // a given purchase order line
        //
        public GRNItem FindGRNItem(List<GRNItem> listGRNItems, PurchaseOrderLine poline)
        {
            // Linear search that returns the first item matching by PartID, or null.
            foreach (GRNItem grnItem in listGRNItems)
            {
                if (grnItem.IsForThisItem(poline))
                {
                    return grnItem;
                }
            }
            return null;
        }

        //
        // convert a pair of numbers to a string relating to the number
        // of a column in a spreadsheet
        //
        public bool GetLayoutPosition(string section, string item, ref int row, ref int column)
        {
            // Both outputs start at -1, so a missing key returns false with -1/-1. Examples: "B12"
            // gives column 1 and row 11, and "12" gives column 0 and row 11.
            row = -1;
            column = -1;
            string position = GetString(section, item, "");
            if (position == "")
                return (false);

            // Only uppercase letters are read as a column, and at most two of them; anything else
            // is treated as a bare row number.
            if (position[0] >= 'A' && position[0] <= 'Z')
            {
                //
                // extract the column
                //
                string colpart = "";
                if (position.Length > 1 && position[1] >= 'A' && position[1] <= 'Z')
                {
                    colpart = position.Substring(0, 2);
                }
                else
                {
                    colpart = position.Substring(0, 1);
                }
                column = ExcelColumnNameToNumber(colpart);
                int nextpos = colpart.Length;

                // and the row follows it
                if (position.Length > nextpos)
                {
                    // A failed parse sets row to 0, and the decrement then gives -1. A reference
                    // with letters only, such as "AA", leaves row at -1.
                    Int32.TryParse(position.Substring(nextpos), out row);
                    row--;  // change to from-0 positioning
                }
            }
            else
            {
                // default column A, just a row supplied
                column = 0;
                Int32.TryParse(position, out row);
                row--;  // change to from-0 positioning
            }
            return (true);
        }

        #region - Layout Functions

        //
        // Lift for Excel
        // Return the column number from a given cell name
        //
        protected int ExcelColumnNameToNumber(string columnName)
        {
            // Validate our input
            if (string.IsNullOrEmpty(columnName))
                throw new ArgumentNullException("columnName");

            // Our variables
            char[] characters = columnName.ToUpperInvariant().ToCharArray();
            // Each character adds i × 26 plus its offset from 'A'. For example, "C" gives 2, and
            // "AA" gives 0 + (26 + 0) = 26. Null or empty input throws ArgumentNullException.
            int sum = 0;

            // Only go to the lenth of the name
            for (int i = 0; i < characters.Length; i++)
            {
                // Add it to our total (for this instance)
                sum = sum + (i * 26) + (characters[i] - 'A');
            }

            // Return the column (depends on your implementation)
            return (sum);
        }
        
        //
        // Add cell information
        //
        public void AddSupplier(Supplier supplier, Worksheet worksheet)
        {
            // Each supplier field is skipped when its key is absent. The address has CR-LF pairs
            // replaced by spaces so it fits on one cell line.
            AddItem(SECTION_SUPPLIER, KEY_NAME, worksheet, supplier.Name);
            AddItem(SECTION_SUPPLIER, KEY_ADDRESS, worksheet, supplier.Address.Replace("\r\n", " "));
            AddItem(SECTION_SUPPLIER, KEY_CITY, worksheet, supplier.City);
            AddItem(SECTION_SUPPLIER, KEY_POSTCODE, worksheet, supplier.Postcode);
            AddItem(SECTION_SUPPLIER, KEY_TELEPHONE, worksheet, supplier.Telephone);
            AddItem(SECTION_SUPPLIER, KEY_PAYMENT_TERMS, worksheet, supplier.PaymentDaysAsString());
            AddItem(SECTION_SUPPLIER, KEY_PAYMENT_METHOD, worksheet, Supplier.GetPaymentMethod(supplier.PaymentMethod));
            AddItem(SECTION_SUPPLIER, KEY_CONTACT, worksheet, supplier.Contact);
            AddItem(SECTION_SUPPLIER, KEY_EMAIL, worksheet, supplier.Email);
        }

        //
        // add a single item to the spreadsheet
        //
        public void AddItem(string section, string key, Worksheet worksheet, string value)
        {
            int col = 0;
            int row = 0;
            // A missing key writes nothing, so optional layout entries cost nothing.
            if (GetLayoutPosition(section, key, ref row, ref col))
            {
                AddItem(worksheet, row, col, value);
            }
        }

        //
        // add a single item to the spreadsheet
        //
        public void AddItem(Worksheet worksheet, int row, int column, string value)
        {
            WorksheetRow worksheetRow = worksheet.Rows[row];
            WorksheetCell cell = worksheetRow.Cells[column];
            // When the cell belongs to a merged region, the value is set on the region instead, so
            // that the merged block displays it.
            WorksheetMergedCellsRegion mergedcell = cell.AssociatedMergedCellsRegion;
            if( mergedcell == null)
            {
                cell.Value = value;
            }
            else
            {
                mergedcell.Value = value;
            }
        }

        public void AddItem(Worksheet worksheet, int row, int firstColumn, int lastColumn, string value)
        {
            // Must remove merged cell regions first
            WorksheetMergedCellsRegion mergedCellRegion = null;
            // Removes every merged region touching firstColumn to lastColumn on this row, so that
            // the new merge does not overlap an existing one.
            for(int col=firstColumn; col<=lastColumn; col++)
            {
                if (worksheet.Rows[row].Cells[col].AssociatedMergedCellsRegion != null)
                {
                    mergedCellRegion = worksheet.Rows[row].Cells[col].AssociatedMergedCellsRegion;
                    worksheet.MergedCellsRegions.Remove(mergedCellRegion);
                }
            }

            // now merge the cells
            WorksheetMergedCellsRegion mergeResult = worksheet.MergedCellsRegions.Add(row, firstColumn, row, lastColumn);
            // The text is set on the new region so that it spans the whole merged block.
            mergeResult.Value = value;
        }

        //
        // add a single item to the spreadsheet
        //
        public void AddCurrencyValue(Worksheet worksheet, int row, int column, decimal value, string currencySymbol)
        {
            WorksheetRow worksheetRow = worksheet.Rows[row];
            WorksheetCell cell = worksheetRow.Cells[column];
            // The value is stored as a decimal, so the cell stays numeric. A symbol of "$" gives
            // the format "$ 0.00", showing 12.5 as "$ 12.50".
            WorksheetMergedCellsRegion mergedcell = cell.AssociatedMergedCellsRegion;
            // not allowed to modify the format option of a merged cell
            if (mergedcell == null)
            {
                cell.Value = value;
                cell.CellFormat.FormatString = currencySymbol + " 0.00";
            }
            else
            {
                mergedcell.CellFormat.FormatString = currencySymbol + " 0.00";
                mergedcell.Value = value;
            }
        }

        #endregion - Layout functions
    }

    //
    // Extra class to hold count of items received against a particular line
    //
    public class GRNItem
    {
        /// <summary>
        /// Count starts at 0 and is incremented once per received row in DisplayGRN.
        /// </summary>
        int _count;
        PurchaseOrderLine _poLine;

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public PurchaseOrderLine POLine
        {
            get { return _poLine; }
        }

        public GRNItem(PurchaseOrderLine poLine)
        {
            _count = 0;
            _poLine = poLine;
        }

        public bool IsForThisItem(PurchaseOrderLine poline)
        {
            // Matching is by PartID alone. A line with PartID 0 never matches, not even itself.
            if (poline.PartID != 0)
            {
                return (poline.PartID == _poLine.PartID);
            }
            return (false);
        }

        public static int AllocateGRNNumber()
        {
            // Reads the stored next number, falling back to "1", saves that number plus one, and
            // returns the number read. For example, a stored 57 returns 57 and leaves 58.
            // Non-numeric stored text makes Convert.ToInt32 throw FormatException.
            int grnNumber = Convert.ToInt32(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.GRNNextNumber, "1"));
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.GRNNextNumber, (grnNumber + 1).ToString(), true);
            return grnNumber;
        }
    }

    //
    // Class to hold what gets attached to a print menu and what
    // the printout actually is
    //
    public class Printout
    {
        /// <summary>
        /// Both values are set only in the constructor and exposed read-only.
        /// </summary>
        string _fileName;
        string _displayText;

        public string FileName
        {
            get { return _fileName; }
        }
        public string DisplayText
        {
            get { return _displayText; }
        }

        public Printout(string fileName, string displayText)
        {
            _fileName = fileName;
            _displayText = displayText;
        }
    }
}
