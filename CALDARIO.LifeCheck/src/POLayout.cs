/*
 * Fills an Excel worksheet that already holds a purchase-order or goods-received template, placing
 * each value at a cell named in an INI layout file. POLayout reads the item-table geometry once in
 * its constructor. DisplayPO and DisplayGRN then write the header and supplier fields, copy the
 * first page block down the sheet for each extra page, and write the item rows page by page;
 * DisplayPO also puts totals on the last page. Every cell address goes through GetLayoutPosition,
 * which turns strings such as "C12" into a zero-based row and column. GRNItem groups received rows
 * by order line, and Printout pairs a file name with its display text.
 */
using System;
using Infragistics.Documents.Excel;
using System.Collections.Generic;
using CALDARIO.Common;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;


namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Layout keys are looked up as section/key pairs in the INI file this class inherits from. A
    /// missing key means that field is not written.
    /// </summary>
    public class POLayout : IniFile
    {
        /// <summary>
        /// Zero-based first and last item rows on page one; _linesPerPage is derived from them.
        /// </summary>
        private int _startRow;
        private int _endRow;
        private int _linesPerPage;
        /// <summary>
        /// Set by DisplayPO or DisplayGRN from the PO section's Page Number key, not by the
        /// constructor; -1 when that key is absent.
        /// </summary>
        private int _pageNumberRow;

        /// <summary>
        /// Section and key names as they appear in the layout INI file. The Items section also
        /// holds the item-table rows and columns and the total cells.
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

        /// <summary>
        /// Zero-based item-table columns; -1 means the key is absent, and that column is then
        /// skipped when lines are written.
        /// </summary>
        private int _quantityColumn = -1;
        private int _issueColumn = -1;
        private int _partnoColumn = -1;
        private int _mfrnoColumn = -1;
        private int _descriptionColumn = -1;
        private int _costcentreColumn = -1;
        private int _dateColumn = -1;
        private int _unitpriceColumn = -1;
        private int _linevalueColumn = -1;
        private int _pageNumberColumn = -1;
        private int _lineNumberColumn = -1;

        /// <summary>
        /// GetLayoutPosition resets its outputs to -1 before reading, so after the constructor this
        /// holds the parsed Comment Start column or -1.
        /// </summary>
        private int _firstItemColumn = 999; // set to something that's impossible
        private int _lastItemColumn = -1;

        /// <summary>
        /// Row distance between the same cell on consecutive pages; page index n starts at row n ×
        /// _pageDepth. 40 is passed to GetInteger as the fallback for Page Depth.
        /// </summary>
        private int _pageDepth = 40;
        /// <summary>
        /// Zero-based index of the rightmost column copied to each extra page (12 is column M);
        /// changed only when Last Column is present.
        /// </summary>
        private int _lastColumn = 12;

        public POLayout(string layoutFile) : base(layoutFile, 0)
        {
            // These receive the half of each position that is not wanted here: section takes the
            // unused row of the column keys.
            int column = 0;
            int section = 0;

            GetLayoutPosition(SECTION_ITEMS, KEY_FIRSTROW, ref _startRow, ref column);

            GetLayoutPosition(SECTION_ITEMS, KEY_LASTROW, ref _endRow, ref column);

            // With First Row "A20" and Last Row "A39", rows 19 and 38 give 38 - 19 + 1 = 20 lines.
            // If both keys are missing, -1 - (-1) + 1 = 1.
            _linesPerPage = _endRow - _startRow + 1;

            GetLayoutPosition(SECTION_ITEMS, KEY_QUANTITY, ref section, ref _quantityColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_PARTNUMBER, ref section, ref _partnoColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_MANUFACTURERNUMBER, ref section, ref _mfrnoColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_ISSUENUMBER, ref section, ref _issueColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_DESCRIPTION, ref section, ref _descriptionColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_COSTCENTRE, ref section, ref _costcentreColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_DELIVERYDATE, ref section, ref _dateColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_UNITPRICE, ref section, ref _unitpriceColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_LINEVALUE, ref section, ref _linevalueColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_LINENUMBER, ref section, ref _lineNumberColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_COMMENTSTART, ref section, ref _firstItemColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_COMMENTEND, ref section, ref _lastItemColumn);

            _pageDepth = GetInteger(SECTION_PO, KEY_PAGEDEPTH, _pageDepth);
            int lastColumn = 0;
            // Only a present Last Column key replaces the default, and its row part is ignored.
            if (GetLayoutPosition(SECTION_PO, KEY_LASTCOLUMN, ref section, ref lastColumn))
                _lastColumn = lastColumn;
        }

        /// <summary>
        /// Order matters here. Header and supplier cells are written before the first page is
        /// copied, so every page repeats them. Item rows are written after copying, so each line
        /// appears only once.
        /// </summary>
        public void DisplayPO(PurchaseOrder po, Worksheet worksheet, string currencySymbol)
        {
            AddItem(SECTION_PO, KEY_DATE, worksheet, po.CreatedDate.ToShortDateString());
            AddItem(SECTION_PO, KEY_NUMBER, worksheet, po.Number);
            AddItem(SECTION_PO, KEY_CURRENCY, worksheet, po.Currency);
            AddItem(SECTION_PO, KEY_APPROVEDBY, worksheet, po.AuthorisedBy);
            AddItem(SECTION_PO, KEY_PLACEDBY, worksheet, po.CreatedBy);
            AddItem(SECTION_PO, KEY_REQUESTEDBY, worksheet, po.RequestedBy);
            AddItem(SECTION_PO, KEY_REQUIREDBY, worksheet, po.RequiredBy);
            AddItem(SECTION_PO, KEY_PLACEDBY, worksheet, po.CreatedBy);
            AddItem(SECTION_PO, KEY_NOTES, worksheet, po.Notes);

            // A SupplierID of 0 is taken as no supplier, and the supplier block is left as the
            // template has it.
            if (po.SupplierID != 0)
            {
                AddSupplier(po.Supplier, worksheet);
            }

            // One page for every full _linesPerPage lines, plus one: 25 lines at 20 per page give
            // 25 / 20 + 1 = 2 pages.
            int numberOfPages = (po.Lines.Count / _linesPerPage) + 1;

            // Sets the shared _pageNumberRow and _pageNumberColumn fields. Both become -1 when the
            // key is absent, which the next check tests.
            GetLayoutPosition(SECTION_PO, KEY_PAGENUMBER, ref _pageNumberRow, ref _pageNumberColumn);

            if (_pageNumberColumn!=-1 && _pageNumberRow!=-1)
            {
                AddItem(worksheet, _pageNumberRow, _pageNumberColumn, "Page 1 of " + numberOfPages);
            }


            // Copies rows 0 to _pageDepth - 1 and columns 0 to _lastColumn of the first page to
            // each later page, taking values, cell formats and row heights. The copies therefore
            // already hold the filled header. With a depth of 40, page index 1 fills rows 40 to
            // 79.
            for (int page = 1; page < numberOfPages; page++)
            {
                int offsetRow = page * _pageDepth;
                for (int row = 0; row < _pageDepth; row++)
                {
                    WorksheetRow oldRow = worksheet.Rows[row];
                    worksheet.Rows[offsetRow + row].Height = oldRow.Height;

                    for (int column = 0; column <= _lastColumn; column++)
                    {
                        WorksheetCell oldCell = worksheet.Rows[row].Cells[column];
                        WorksheetCell newCell = worksheet.Rows[(offsetRow + row)].Cells[column];

                        newCell.Value = oldCell.Value;
                        newCell.CellFormat.SetFormatting(oldCell.CellFormat);
                    }
                }

                // Replaces the "Page 1 of N" text that the copy brought along with this page's own
                // number.
                if (_pageNumberColumn != -1 && _pageNumberRow != -1)
                {
                    AddItem(worksheet, (offsetRow + _pageNumberRow), _pageNumberColumn, "Page " + (page + 1) + " of " + numberOfPages);
                }
            }

            // startRow and offsetInPage track where the next line goes; startRow jumps a whole
            // page depth once a page's item area is full.
            decimal netTotal = 0;
            int startRow = this._startRow;
            int offsetInPage = 0;
            int lineNumber = 1;

            foreach (PurchaseOrderLine thisPOLine in po.Lines)
            {
                int displayRow = startRow + offsetInPage;

                // An OrderedCount of -1 marks a text-only line: only its description is written.
                // No line number is printed for it, but lineNumber still advances.
                if (thisPOLine.OrderedCount == -1)
                {
                    // Both Comment Start and Comment End must be above 0 for the text to span a
                    // merged range; otherwise it goes into the description column.
                    if (_firstItemColumn > 0 && _lastItemColumn > 0)
                        AddItem(worksheet, displayRow, _firstItemColumn, _lastItemColumn, thisPOLine.Description);
                    else
                        AddItem(worksheet, displayRow, _descriptionColumn, thisPOLine.Description);
                }
                else
                {
                    // PartID 0 means the line has no catalogue part. The part and manufacturer
                    // number columns then show "-" and the line's own description is used.
                    // Otherwise the Part's own fields are shown.
                    if (thisPOLine.PartID == 0)
                    {
                        if (_partnoColumn != -1)
                        {
                            AddItem(worksheet, displayRow, _partnoColumn, "-");
                        }

                        if (_mfrnoColumn != -1)
                        {
                            AddItem(worksheet, displayRow, _mfrnoColumn, "-");
                        }

                        if (_descriptionColumn != -1)
                        {
                            AddItem(worksheet, displayRow, _descriptionColumn, thisPOLine.Description);
                        }
                    }
                    else
                    {
                        if (_partnoColumn != -1)
                        {
                            AddItem(worksheet, displayRow, _partnoColumn, thisPOLine.Part.PartNumber);
                        }

                        if (_mfrnoColumn != -1)
                        {
                            AddItem(worksheet, displayRow, _mfrnoColumn, thisPOLine.Part.ManufacturerNumber);
                        }

                        if (_descriptionColumn != -1)
                        {
                            AddItem(worksheet, displayRow, _descriptionColumn, thisPOLine.Part.Description);
                        }
                    }

                    if (_lineNumberColumn != -1)
                    {
                        AddItem(worksheet, displayRow, _lineNumberColumn, lineNumber.ToString());
                    }

                    if (_quantityColumn != -1)
                    {
                        AddItem(worksheet, displayRow, _quantityColumn, thisPOLine.OrderedCount.ToString());
                    }

                    if (_issueColumn != -1)
                    {
                        AddItem(worksheet, displayRow, _issueColumn, thisPOLine.IssueNumber);
                    }

                    if (_costcentreColumn != -1)
                    {
                        AddItem(worksheet, displayRow, _costcentreColumn, thisPOLine.CostCentre);
                    }

                    if (_dateColumn != -1)
                    {
                        AddItem(worksheet, displayRow, _dateColumn, thisPOLine.ExpectedDate.ToShortDateString());
                    }

                    if (_unitpriceColumn != -1)
                    {
                        AddCurrencyValue(worksheet, displayRow, _unitpriceColumn, thisPOLine.UnitCost, currencySymbol);
                    }

                    if (_linevalueColumn != -1)
                    {
                        // Line value is UnitCost × OrderedCount, e.g. 12.50 × 3 = 37.50. The same
                        // product is added to netTotal below.
                        AddCurrencyValue(worksheet, displayRow, _linevalueColumn, thisPOLine.UnitCost * thisPOLine.OrderedCount, currencySymbol);
                    }

                }

                // After _linesPerPage lines the offset wraps to 0 and the base row moves one page
                // down.
                offsetInPage++;
                if (offsetInPage == _linesPerPage)
                {
                    offsetInPage = 0;
                    startRow += _pageDepth;
                }

                // Added for every line in po.Lines, whichever columns the layout has.
                netTotal += thisPOLine.UnitCost * thisPOLine.OrderedCount;
                lineNumber++;
            }

            // Positions of the total cells as given on page one; each is shifted to the last page
            // before it is written.
            int LkpTotalRow = -1, LkpTotalColumn = -1;
            int LkpSubTotalRow = -1, LkpSubTotalColumn = -1;
            int LkpSalesTaxRate = -1, LkpSalesTaxRateColumn = -1;
            int LkpSalesTaxRow = -1, LkpSalesTaxColumn = -1;

            GetLayoutPosition(SECTION_ITEMS, KEY_TOTAL, ref LkpTotalRow, ref LkpTotalColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_SUBTOTAL, ref LkpSubTotalRow, ref LkpSubTotalColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_SALESTAXRATE, ref LkpSalesTaxRate, ref LkpSalesTaxRateColumn);
            GetLayoutPosition(SECTION_ITEMS, KEY_SALESTAX, ref LkpSalesTaxRow, ref LkpSalesTaxColumn);

            decimal salesTaxRate = 0;
            decimal salesTax = 0;

            // Written only when the layout gives a column and a row other than 0. The row moves by
            // _pageDepth × (pages - 1): a Sub Total at row 45, with 2 pages of depth 40, lands on
            // row 85.
            if (LkpSubTotalRow != 0 && LkpSubTotalColumn != -1)
            {
                LkpSubTotalRow = LkpSubTotalRow + _pageDepth * (numberOfPages - 1);
                AddCurrencyValue(worksheet, LkpSubTotalRow, LkpSubTotalColumn, netTotal, currencySymbol);
            }

            // Tax cells are filled only for VAT-payable orders. A supplier without a Country
            // leaves both the rate and the tax at 0.
            if (po.VATPayable)
            {
                if (LkpSalesTaxRate != 0 && LkpSalesTaxRateColumn != -1)
                {
                    if (po.Supplier.Country != null)
                        salesTaxRate = (decimal)po.Supplier.Country.VATRate;
                    LkpSalesTaxRate = LkpSalesTaxRate + _pageDepth * (numberOfPages - 1);
                    // The rate is shown as a plain number with two decimals, e.g. 17.5 becomes
                    // "17.50".
                    AddItem(worksheet, LkpSalesTaxRate, LkpSalesTaxRateColumn, string.Format("{0:##.00}", salesTaxRate));
                }

                if (LkpSalesTaxRow != 0 && LkpSalesTaxColumn != -1)
                {
                    // VATRate is a percentage: a net of 1000 at 20 gives 1000 × 20 / 100 = 200.
                    if (po.Supplier.Country != null)
                        salesTax = netTotal * ((decimal)po.Supplier.Country.VATRate / 100);
                    LkpSalesTaxRow = LkpSalesTaxRow + _pageDepth * (numberOfPages - 1);
                    AddCurrencyValue(worksheet, LkpSalesTaxRow, LkpSalesTaxColumn, salesTax, currencySymbol);
                }
            }

            // salesTax is set only inside the Sales Tax block above. The total therefore equals
            // the net whenever that cell is not configured or VAT is not payable.
            if (LkpTotalRow != 0 && LkpTotalColumn != -1)
            {
                LkpTotalRow = LkpTotalRow + _pageDepth * (numberOfPages - 1);
                AddCurrencyValue(worksheet, LkpTotalRow, LkpTotalColumn, netTotal + salesTax, currencySymbol);
            }
        }

        /// <summary>
        /// Fills a goods-received note: header and supplier as for an order, then one row per
        /// received part rather than per received unit. Unlike DisplayPO, it writes cell values
        /// directly, bypassing the merged-region handling in AddItem, and it writes no prices or
        /// totals.
        /// </summary>
        public void DisplayGRN(PurchaseOrder po, Worksheet worksheet, List<UltraDataRow> listReceived, string adviceNote,
            string grnNumber, string receivedBy)
        {
            AddItem(SECTION_PO, KEY_DATE, worksheet, po.CreatedDate.ToShortDateString());
            AddItem(SECTION_PO, KEY_NUMBER, worksheet, po.Number);
            AddItem(SECTION_PO, KEY_ADV_NUMBER, worksheet, adviceNote);
            AddItem(SECTION_PO, KEY_GRN_NUMBER, worksheet, grnNumber);
            AddItem(SECTION_PO, KEY_RECEIVEDBY, worksheet, receivedBy);
            // This is the same Date cell as two lines up, so the receipt time from DateTime.Now
            // replaces the order date.
            AddItem(SECTION_PO, KEY_DATE, worksheet, DateTime.Now.ToString());
            AddItem(SECTION_PO, KEY_NOTES, worksheet, po.Notes);

            if (po.SupplierID != 0)
            {
                AddSupplier(po.Supplier, worksheet);
            }

            // Folds the received rows into GRNItems. Rows whose Tag is an order line for the same
            // part share one item and raise its Count. A line without a part (PartID 0) never
            // matches, so it gets a separate item for each received row.
            List<GRNItem> grnItems = new List<GRNItem>();

            foreach (UltraDataRow thisReceival in listReceived)
            {
                PurchaseOrderLine poLine = thisReceival.Tag as PurchaseOrderLine;
                GRNItem grnItem = FindGRNItem(grnItems, poLine);
                if (grnItem == null)
                {
                    grnItem = new GRNItem(poLine);
                    grnItems.Add(grnItem);
                }
                grnItem.Count++;
            }

            // The page count comes from the grouped items, not from listReceived.
            int numberOfPages = (grnItems.Count / _linesPerPage) + 1;

            GetLayoutPosition(SECTION_PO, KEY_PAGENUMBER, ref _pageNumberRow, ref _pageNumberColumn);

            if (_pageNumberColumn != -1 && _pageNumberRow != -1)
            {
                worksheet.Rows[_pageNumberRow].Cells[_pageNumberColumn].Value = "Page 1 of " + numberOfPages;
            }


            // Same page copy as in DisplayPO: values, formats and row heights of the first page
            // block.
            for (int page = 1; page < numberOfPages; page++)
            {
                int offsetRow = page * _pageDepth;
                for (int row = 0; row < _pageDepth; row++)
                {
                    WorksheetRow oldRow = worksheet.Rows[row];
                    worksheet.Rows[offsetRow + row].Height = oldRow.Height;

                    for (int column = 0; column <= _lastColumn; column++)
                    {
                        WorksheetCell oldCell = worksheet.Rows[row].Cells[column];
                        WorksheetCell newCell = worksheet.Rows[(offsetRow + row)].Cells[column];

                        newCell.Value = oldCell.Value;
                        newCell.CellFormat.SetFormatting(oldCell.CellFormat);
                    }
                }

                if (_pageNumberColumn != -1 && _pageNumberRow != -1)
                {
                    worksheet.Rows[(offsetRow + _pageNumberRow)].Cells[_pageNumberColumn].Value = "Page " + (page + 1) + " of " + numberOfPages;
                }
            }

            decimal netTotal = 0;
            int startRow = this._startRow;
            int offsetInPage = 0;
            int lineNumber = 1;

            foreach (GRNItem thisGrnItem in grnItems)
            {
                int displayRow = startRow + offsetInPage;

                PurchaseOrderLine poLine = thisGrnItem.POLine;

                if (_lineNumberColumn != -1)
                {
                    worksheet.Rows[displayRow].Cells[_lineNumberColumn].Value = lineNumber.ToString();
                }

                if (_quantityColumn != -1)
                {
                    // Count is the number of received rows grouped into this item.
                    int quantity = thisGrnItem.Count;

                    // If not life, a sundry or a consumable, then the entire order has been received.
                    //
                    if (poLine.PartID == 0 || poLine.Part.PartType == Part.PARTTYPE.sundry || !poLine.Part.Lifed) 
                    {
                        // Example: 2 received rows of a line ordered at 5 show 10. For a lifed,
                        // non-sundry part, the row count is shown as it is. PartID is tested
                        // first, so Part is not read for lines without one.
                        quantity = quantity * poLine.OrderedCount;
                    }

                    worksheet.Rows[displayRow].Cells[_quantityColumn].Value = quantity.ToString(); 
                }

                // As in DisplayPO, a line with no part shows "-" and its own description.
                if (poLine.PartID == 0)
                {
                    if (_partnoColumn != -1)
                    {
                        worksheet.Rows[displayRow].Cells[_partnoColumn].Value = "-";
                    }

                    if (_descriptionColumn != -1)
                    {
                        worksheet.Rows[displayRow].Cells[_descriptionColumn].Value = poLine.Description;
                    }
                }
                else
                {
                    if (_partnoColumn != -1)
                    {
                        worksheet.Rows[displayRow].Cells[_partnoColumn].Value = poLine.Part.PartNumber;
                    }

                    if (_descriptionColumn != -1)
                    {
                        worksheet.Rows[displayRow].Cells[_descriptionColumn].Value = poLine.Part.Description;
                    }
                }

                if (_costcentreColumn != -1)
                {
                    worksheet.Rows[displayRow].Cells[_costcentreColumn].Value = poLine.CostCentre;
                }

                offsetInPage++;
                if (offsetInPage == _linesPerPage)
                {
                    offsetInPage = 0;
                    startRow += _pageDepth;
                }

                netTotal += poLine.UnitCost * poLine.OrderedCount;
                lineNumber++;
            }
        }

        /// <summary>
        /// Linear search that returns the first item whose IsForThisItem accepts poline, or null.
        /// With PartID 0, nothing matches.
        /// </summary>
        public GRNItem FindGRNItem(List<GRNItem> listGRNItems, PurchaseOrderLine poline)
        {
            foreach (GRNItem grnItem in listGRNItems)
            {
                if (grnItem.IsForThisItem(poline))
                    return grnItem;
            }

            return null;
        }

        /// <summary>
        /// Turns a layout value such as "C12" into zero-based row 11 and column 2. Both outputs are
        /// reset to -1 first. False is returned only when the key is missing or empty; any
        /// non-empty value returns true, even if the row cannot be parsed.
        /// </summary>
        public bool GetLayoutPosition(string section, string item, ref int row, ref int column)
        {
            row = -1;
            column = -1;

            string position = GetString(section, item, "");

            if (position == "")
                return false;

            // Only uppercase A to Z counts as a column letter, and at most two letters are read:
            // "AB7" gives column 27 and row 6.
            if (position[0] >= 'A' && position[0] <= 'Z')
            {
                string excelColumnLetter = "";
                if (position.Length > 1 && position[1] >= 'A' && position[1] <= 'Z')
                {
                    excelColumnLetter = position.Substring(0, 2);
                }
                else
                {
                    excelColumnLetter = position.Substring(0, 1);
                }
                column = ExcelColumnNameToNumber(excelColumnLetter);

                int length = excelColumnLetter.Length;  // 1 or 2

                // A value made of letters alone, such as "C", leaves row at -1. If TryParse fails,
                // row becomes 0 - 1 = -1.
                if (position.Length > length)
                {
                    int.TryParse(position.Substring(length), out row);
                    row--;
                }
            }
            else
            {
                // A value starting with anything else is read as a row number in column A: "15"
                // gives row 14. A lowercase value such as "c12" also lands here, fails to parse
                // and yields row -1.
                column = 0;
                int.TryParse(position, out row);
                row--;
            }

            return true;
        }

        /// <summary>
        /// Reads the letters as a base-26 number where A = 1 and Z = 26, then subtracts 1 to get a
        /// zero-based index: "A" is 0, "Z" is 25, and "AB" is 1 × 26 + 2 - 1 = 27. Null or empty
        /// input throws ArgumentNullException; non-letters are not checked.
        /// </summary>
        protected int ExcelColumnNameToNumber(string columnName)
        {
            if (string.IsNullOrEmpty(columnName)) throw new ArgumentNullException("columnName");

            // Uppercasing lets "ab" and "AB" give the same result.
            char[] chars = columnName.ToUpperInvariant().ToCharArray();

            int sum = 0;

            for (int i = 0; i < chars.Length; i++)
            {
                sum *= 26;
                sum += (chars[i] - 64);
            }

            return sum - 1;
        }

        /// <summary>
        /// Each field goes to its Supplier-section cell if the layout names one. CRLF line breaks
        /// in the address become spaces, so the address stays on one line.
        /// </summary>
        public void AddSupplier(Supplier supplier, Worksheet worksheet)
        {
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

        /// <summary>
        /// Writes nothing when the layout lacks the key.
        /// </summary>
        public void AddItem(string section, string key, Worksheet worksheet, string value)
        {
            int column = 0;
            int row = 0;

            if (GetLayoutPosition(section, key, ref row, ref column))
            {
                AddItem(worksheet, row, column, value);
            }
        }

        /// <summary>
        /// If the target cell belongs to a merged region, the value is set on the region instead of
        /// the single cell, so the text belongs to the whole merged block.
        /// </summary>
        public void AddItem(Worksheet worksheet, int row, int column, string value)
        {
            if (worksheet.Rows[row].Cells[column].AssociatedMergedCellsRegion == null)
            {
                worksheet.Rows[row].Cells[column].Value = value;
            }
            else
            {
                worksheet.Rows[row].Cells[column].AssociatedMergedCellsRegion.Value = value;
            }
        }

        /// <summary>
        /// Merges columns firstColumn to lastColumn on one row and writes the text once. Any
        /// existing merges touching firstColumn to lastColumn are removed first, because the
        /// new region must not overlap an existing one.
        /// </summary>
        public void AddItem(Worksheet worksheet, int row, int firstColumn, int lastColumn, string value)
        {

            // A region found through any column in the range is removed whole, even if it extends
            // past lastColumn.
            for (int column = firstColumn; column <= lastColumn; column++)
            {
                if (worksheet.Rows[row].Cells[column].AssociatedMergedCellsRegion != null)
                {
                    WorksheetMergedCellsRegion regionToRemove = worksheet.Rows[row].Cells[column].AssociatedMergedCellsRegion;
                    worksheet.MergedCellsRegions.Remove(regionToRemove);
                }
            }

            WorksheetMergedCellsRegion mergedCells = worksheet.MergedCellsRegions.Add(row, firstColumn, row, lastColumn);

            mergedCells.Value = value;
        }


        /// <summary>
        /// Stores the number itself, not text, so the cell stays numeric. The format shows two
        /// decimals after the symbol: symbol "€" with 12.5 displays "€ 12.50". Inside a merged
        /// region, the format and value go on the region.
        /// </summary>
        public void AddCurrencyValue(Worksheet worksheet, int row, int column, decimal value, string currencySymbol)
        {
            if (worksheet.Rows[row].Cells[column].AssociatedMergedCellsRegion == null)
            {
                WorksheetCell cell = worksheet.Rows[row].Cells[column];
                cell.Value = value;
                cell.CellFormat.FormatString = currencySymbol + " 0.00";
            }
            else
            {
                WorksheetMergedCellsRegion cell = worksheet.Rows[row].Cells[column].AssociatedMergedCellsRegion;
                cell.CellFormat.FormatString = currencySymbol + " 0.00";
                cell.Value = value;
            }
        }
    }

    /// <summary>
    /// Count starts at 0, and DisplayGRN raises it once per received row that maps to this item.
    /// </summary>
    public class GRNItem
    {
        private int _count;
        private PurchaseOrderLine _poLine;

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

        /// <summary>
        /// True only when both lines carry the same non-zero PartID; lines without a part never
        /// match, not even themselves.
        /// </summary>
        public bool IsForThisItem(PurchaseOrderLine poline)
        {
            return (poline.PartID != 0 && poline.PartID == _poLine.PartID);
        }

        /// <summary>
        /// Returns the stored next GRN number and saves that number plus one: a stored 57 returns
        /// 57 and leaves 58. A missing setting starts at 1, and a non-numeric one makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public static int AllocateGRNNumber()
        {
            int nextNumber = Convert.ToInt32(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.GRNNextNumber, "1"));
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.GRNNextNumber, (nextNumber + 1).ToString(), true);
            return nextNumber;
        }
    }

    /// <summary>
    /// Pairs a file name with the text shown for it; both are set only by the constructor.
    /// </summary>
    public class Printout
    {
        private string _fileName;
        public string FileName
        {
            get { return _fileName; }
        }

        private string _displayText;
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
