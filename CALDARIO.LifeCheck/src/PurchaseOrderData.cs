/*
 * Holds purchase orders and their lines as in-memory objects that are built from database rows,
 * loaded by ID through LifeCheckDataAccess, or copied from another object, and it writes them back
 * through the same data access class. An order loads its supplier, event and line list on first
 * access and caches them. Most totals, counts and statuses come from walking that cached line
 * list, and a fresh load narrows it to one cost centre when one is given. Invoicing and payment
 * push values down to every line and save each line before the order is saved. Lines work out
 * payment due dates from supplier payment days and received components, and the two list classes
 * wrap enumeration queries and a payment-window filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALDARIO.Common;
using System.Data;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class PurchaseOrder
    {
        /// <summary>
        /// Open to request are numbered 0 to 3 and index _statuses directly; all is -1 and has no
        /// entry in that array.
        /// </summary>
        public enum STATUS
        {
            all = -1,
            open,
            closed,
            pending,
            request,
        };

        /// <summary>
        /// StatusText reads this array by the enum's integer value, so the order of these strings
        /// must match open, closed, pending, request.
        /// </summary>
        public static string[] _statuses = {"Open",
                                            "Closed",
                                            "Pending",
                                            "Request"};

        // Data (fields)
        private int _id;
        private string _number;
        private DateTime _created_date;
        private string _createdby;
        private string _requestedby;
        private string _requiredby;
        private string _authorisedby;
        private int _supplier_id = 0;
        private STATUS _status;
        private string _costCentre;
        private string _currency;
        private string _notes;
        private bool _printed;
        private int _eventID = 0;
        private string _requestNumber;
        private bool _VATPayable;

        // Paid Information
        private bool _paid;
        private string _invoice_number;
        private decimal _amountPaid;

        // other
        private Supplier _supplier;
        private CalendarEvent _event;
        private PurchaseOrderLineList _polines;

        // Public properties
        public int ID { get { return _id; } set { _id = value; } }
        public string Number { get { return _number; } set { _number = value; } }
        public DateTime CreatedDate { get { return _created_date; } set { _created_date = value; } }
        public string RequiredBy { get { return _requiredby; } set { _requiredby = value; } }
        public string RequestedBy { get { return _requestedby; } set { _requestedby = value; } }
        public string AuthorisedBy { get { return _authorisedby; } set { _authorisedby = value; } }
        public string CreatedBy { get { return _createdby; } set { _createdby = value; } }
        /// <summary>
        /// Clearing the cached _supplier makes the next read of Supplier build a fresh Supplier
        /// from the new ID instead of returning the old one.
        /// </summary>
        public int SupplierID { get { return _supplier_id; } set { _supplier_id = value; _supplier = null; } }
        public STATUS Status { get { return _status; } set { _status = value; } }
        /// <summary>
        /// Valid only for open to request; STATUS.all casts to -1, which is outside the array and
        /// throws.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string StatusText { get { return _statuses[(int)_status]; } }
        /// <summary>
        /// Newtonsoft skips this getter, so serialising an order does not construct a Supplier.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public Supplier Supplier
        {
            get
            {
                // The Supplier is built once and cached; with _supplier_id still 0 it is built
                // from 0.
                if (_supplier == null)
                    _supplier = new Supplier(_supplier_id);

                return _supplier;
            }
        }
        public string CostCentre { get { return _costCentre; } set { _costCentre = value; } }
        public string Currency { get { return _currency; } set { _currency = value; } }
        public bool VATPayable { get { return _VATPayable; } set { _VATPayable = value; } }

        /// <summary>
        /// Newtonsoft skips this getter, so serialising does not run the line query.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public PurchaseOrderLineList Lines
        {
            get
            {
                // Lines are loaded by the current _id on first use and then cached, so lines added
                // to the database later are not seen by this object.
                if (_polines == null)
                    _polines = new PurchaseOrderLineList(_id);

                return _polines;
            }
        }

        /// <summary>
        /// Counts distinct part IDs. For lines of part 5 x3, part 5 x2 and part 9 x1 it returns 2,
        /// while ComponentCount returns 6.
        /// </summary>
        public int PartCount()
        {
            // How many different parts are in the Purchase Order.
            Dictionary<int, int> parts = new Dictionary<int, int>();

            foreach( PurchaseOrderLine line in Lines)
            {
                // The dictionary is used only as a set of keys; the stored value 1 is never read.
                if (parts.ContainsKey(line.PartID) == false)
                    parts.Add(line.PartID, 1);
            }
            return parts.Count;
        }

        /// <summary>
        /// Sums OrderedCount over every line, so the same part on two lines is counted twice.
        /// </summary>
        public int ComponentCount()
        {
            // How many components are there in total, not unique
            int total = 0;

            foreach (PurchaseOrderLine line in Lines)
                total = total + line.OrderedCount;

            return total;
        }

        public string Notes { get { return _notes; } set { _notes = value; } }
        public bool Printed { get { return _printed; } set { _printed = value; } }
        public string RequestNumber { get { return _requestNumber; } set { _requestNumber = value; } }
        public int EventID { get { return _eventID; } set { _eventID = value; } }
        /// <summary>
        /// Newtonsoft skips this getter, so serialising does not call CalendarEvent.Get.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public CalendarEvent Event
        {
            get
            {
                // An event ID of 0 means no event, and null is returned. Otherwise the event is
                // fetched once and cached.
                if (_eventID != 0 && _event == null)
                    _event = CalendarEvent.Get(_eventID);
                return _event;
            }
            set
            {
                _event = value;
            }
        }
        /// <summary>
        /// Paid has no JsonIgnore, so serialising an order reads this getter, which loads Lines.
        /// </summary>
        public bool Paid
        {
            get 
            {
                // Each poline may be paid independently or the whole order
                // be paid.  Default paid to true and set false if we find
                // an unpaid poline.
               foreach (PurchaseOrderLine linePaid in Lines)
                {
                    // Returns at the first unpaid line without touching _paid.
                    if(linePaid.Paid == false)
                        return false;
                }

                // Reached only when no line is unpaid, including when the order has no lines, so
                // an empty order reports paid. The setter then stores true in _paid.
                Paid = true;

                return true;
            } 
            set 
            { 
                _paid = value; 
            } 
        }
        public string InvoiceNumber { get { return _invoice_number; } set { _invoice_number = value; } }
        /// <summary>
        /// There is no setter. The value changes only through the row constructor, Clone and
        /// PayInvoice.
        /// </summary>
        public decimal AmountPaid { get { return _amountPaid; } }

        // Constructor
        public PurchaseOrder()
        {
            _id = 0;
            _number = "";

            // New orders are stamped with the local clock time, not just the date.
            _created_date = DateTime.Now;

            if(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingOrderedByIsDepartment, "YES") == "YES")
            {
                _createdby = GlobalSettings.Instance.LoggedInUser?.Name ?? "";
            }
            else
            {
                _createdby = "";
            }

            _createdby = GlobalSettings.Instance.LoggedInUser?.Name ?? "";

            _requestedby = "";
            _requiredby = "";
            _authorisedby = "";

            _supplier_id = 0;
            _status = STATUS.open;
            _requestedby = "";
            _requestedby = "";
            _costCentre = "";
            // The currency symbol comes from settings, with £ used when the setting is absent.
            _currency = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultCurrencySymbol, "£");
            _notes = "";
            _printed = false;
            _eventID = 0;
            _requestNumber = "";
            _paid = false;
            _invoice_number = "";
            _amountPaid = new decimal();
            // New orders default to VAT payable, while the row constructor passes false as its
            // fallback for the same flag.
            _VATPayable = true;
        }

        // Constructor using DataRow
        public PurchaseOrder(DataRow row) :
            this()
        {
            // this() has already run, so any field that is not overwritten below keeps its default
            // from the parameterless constructor.
            try
            {
                _id = Utility.GetDataColumnValueAsInt(row, "ipurchaseorder_id", 0);
                _number = Utility.GetDataColumnValueAsString(row, "ipurchaseorder_number");
                _created_date = Utility.GetDataColumnValueAsDate(row, "ipurchaseorder_created_date");
                _createdby = Utility.GetDataColumnValueAsString(row, "ipurchaseorder_createdby");
                _supplier_id = Utility.GetDataColumnValueAsInt(row, "isupplier_id", 0);
                // Direct unboxing: the column must hold a boxed int, and a DBNull or another
                // numeric type throws.
                _status = (STATUS)row["ipurchaseorder_status"];
                _requestedby = Utility.GetDataColumnValueAsString(row, "ipurchaseorder_requestedby");
                _requiredby = Utility.GetDataColumnValueAsString(row, "ipurchaseorder_requiredby");
                _authorisedby = Utility.GetDataColumnValueAsString(row, "ipurchaseorder_authorisedby");
                _costCentre = Utility.GetDataColumnValueAsString(row, "ipurchaseorder_costcentre");
                _currency = Utility.GetDataColumnValueAsString(row, "ipurchaseorder_currency");
                _notes = Utility.GetDataColumnValueAsString(row, "ipurchaseorder_notes");
                _printed = Utility.GetDataColumnValueAsBool(row, "ipurchaseorder_printed", false);
                _eventID = Utility.GetDataColumnValueAsInt(row, "ievent_id", 0);
                _requestNumber = Utility.GetDataColumnValueAsString(row, "ipurchaseorder_request_number");
                _VATPayable = Utility.GetDataColumnValueAsBool(row, "ipurchaseorder_vat_payable", false);
                _paid = Utility.GetDataColumnValueAsBool(row, "ipurchaseorder_paid", false);
                _invoice_number = Utility.GetDataColumnValueAsString(row, "ipurchaseorder_invoice_number");
                _amountPaid = Utility.GetDataColumnValueAsDecimal(row, "ipurchaseorder_amount_paid", 0.0m);

            }
            catch (Exception e)
            {
                // Any failure while reading a column is rethrown as a plain Exception that carries
                // only the inner message text.
                throw new Exception("Exception occured creating a PurchaseOrder Object, please check database schema.  The message was " + e.Message);
            }
        }

        // Constructor (fetch from database)
        public PurchaseOrder(int id) :
            this()
        {
            // An ID of 0 skips the lookup and leaves a blank order with the defaults from this().
            if( id != 0)
            {
                LifeCheckDataAccess ldac = new LifeCheckDataAccess();
                PurchaseOrder purchaseOrder = ldac.PurchaseOrderGetDetails(id);

                // Copies the loaded order into this one. A null result from
                // PurchaseOrderGetDetails would throw inside Clone.
                Clone(purchaseOrder);
            }
        }

        // Copy constructor
        public PurchaseOrder(PurchaseOrder other) :
            this()
        {
            this.Clone(other);
        }

        /// <summary>
        /// Reads through the other order's properties. Event may call CalendarEvent.Get, and Paid
        /// loads and walks the other order's lines, so cloning can hit the database. The cached
        /// supplier and lines are not copied and load again on demand.
        /// </summary>
        protected void Clone(PurchaseOrder other)
        {
            this._id = other.ID;
            this._number = other.Number;
            this._created_date = other.CreatedDate;
            this._createdby = other.CreatedBy;
            this._supplier_id = other.SupplierID;
            this._status = other.Status;
            this._costCentre = other.CostCentre;
            this._requiredby = other.RequiredBy;
            this._requestedby = other.RequestedBy;
            this._authorisedby = other.AuthorisedBy;
            this._currency = other.Currency;
            this._notes = other.Notes;
            this._printed = other.Printed;
            this._eventID = other.EventID;
            this._event = other.Event;
            this._requestNumber = other.RequestNumber;
            this._VATPayable = other.VATPayable;
            // Copies the line-derived Paid value rather than other._paid, and reading it can also
            // set other._paid to true.
            this._paid = other.Paid;
            this._invoice_number = other.InvoiceNumber;
            this._amountPaid = other.AmountPaid;
        }

        // Update database
        /// <summary>
        /// Add (or update) a PurchaseOrder to the database
        /// </summary>
        /// <returns>Just added reference, -1 for database error</returns>
        public int Add()
        {
            // Add and Update call each other on _id: a saved order goes to Update, and an unsaved
            // one falls through to the insert below.
            if (_id != 0)
                return Update();

            LifeCheckDataAccess ldac = new LifeCheckDataAccess();
            // The ID returned by the data access layer becomes this order's ID, so later Add or
            // Update calls update the row instead of inserting again.
            _id = ldac.PurchaseOrderAdd(this);
            return _id;
        }

        /// <summary>
        /// Update the details of the Purchase Order, adding it if it has no reference yet
        /// </summary>
        /// <returns>0</returns>
        public int Update()
        {
            // With _id of 0 this defers to Add, which inserts and sets _id. The return value is 0
            // either way, not the new ID.
            LifeCheckDataAccess ldac = new LifeCheckDataAccess();

            if (_id == 0)
                this.Add();
            else
                ldac.PurchaseOrderUpdate(this);

            return 0;
        }

        /// <summary>
        /// Delete the Purchase Order from the database
        /// </summary>
        /// <returns>0</returns>
        public int Delete()
        {
            // Passes the whole object to the data access layer and always returns 0; the in-memory
            // object and its cached lines are left as they are.
            LifeCheckDataAccess ldac = new LifeCheckDataAccess();
            ldac.PurchaseOrderDelete(this);

            return 0;
        }

        /// <summary>
        /// Is this Purchase Order is overdue?
        /// </summary>
        /// <returns>True if yes, false if no</returns>
        public bool IsOverdue(int byDays)
        {
            // Get the overdue date
            DateTime overdueDate = System.DateTime.Today.AddDays(-byDays);

            // Fully received lines are skipped. The first open line whose contract date is on or
            // before the cut-off makes the order overdue.
            foreach (PurchaseOrderLine line in this.Lines)
            {
                // Has it been received?
                if (line.OrderedCount <= line.ReceivedCount)
                    continue;       // Ignore received ones!

                // Overdue?
                if (line.ContractDate <= overdueDate)
                {
                    // So it is overdue!
                    return true;
                }
            }

            // Not overdue
            return false;
        }

        /// <summary>
        /// Calculate the total cost of the items in the PO.
        /// </summary>
        /// <returns>Total value of the PO</returns>
        public decimal TotalValue(string forCostCentre)
        {
            // An empty cost centre means every cached line; any other value, including null, goes
            // through FilterForCostCentre, which reloads lines from the database.
            decimal value = 0.0M;

            PurchaseOrderLineList lines;

            if (forCostCentre == "")
                lines = Lines;
            else
                lines = FilterForCostCentre(forCostCentre);

            foreach (PurchaseOrderLine line in lines)
            {
                // Value uses the ordered quantity, not the received quantity. For example, a unit
                // cost of 2.50 times 4 ordered gives 10.00.
                value += line.UnitCost * line.OrderedCount;
            }

            return value;
        }

        /// <summary>
        /// Return the number of items received
        /// </summary>
        /// <returns>Count of items received</returns>
        public int ItemsReceived(string forCostCentre)
        {
            // Same cost-centre rule as TotalValue: an empty string means all lines.
            int count = 0;

            PurchaseOrderLineList lines;

            if (forCostCentre == "")
                lines = Lines;
            else
                lines = FilterForCostCentre(forCostCentre);

            foreach (PurchaseOrderLine line in lines)
            {
                count += line.ReceivedCount;
            }
            return count;
        }

        /// <summary>
        /// Return the number of items outstanding.
        /// </summary>
        /// <returns>Count of items outstanding</returns>
        public int ItemsOutstanding(string forCostCentre)
        {
            // Same cost-centre rule as TotalValue: an empty string means all lines.
            int count = 0;

            PurchaseOrderLineList lines;

            if (forCostCentre == "")
                lines = Lines;
            else
                lines = FilterForCostCentre(forCostCentre);

            foreach (PurchaseOrderLine line in lines)
            {
                // Per-line differences are summed without clamping. A line with 10 ordered and 12
                // received adds -2 and lowers the total.
                count += (line.OrderedCount - line.ReceivedCount);
            }
            return count;
        }

        /// <summary>
        /// Return the number of items ordered.
        /// </summary>
        /// <returns>Count of items orderd</returns>
        public int ItemsOrdered(string forCostCentre)
        {
            // Same cost-centre rule as TotalValue: an empty string means all lines.
            int count = 0;

            PurchaseOrderLineList lines;

            if (forCostCentre == "")
                lines = Lines;
            else
                lines = FilterForCostCentre(forCostCentre);

            foreach (PurchaseOrderLine line in lines)
            {
                count += line.OrderedCount;
            }
            return count;
        }

        /// <summary>
        /// Copies the order's ID, cost centre, request number and event onto the new line. The line
        /// is only added to the cached Lines list and is not written to the database here; the
        /// caller saves it with the line's Add or Update.
        /// </summary>
        public PurchaseOrderLine AddLine()
        {
            // Add a new PurchaseOrderLine
            PurchaseOrderLine poLine = new PurchaseOrderLine
            {
                PurchaseOrderID = this.ID,
                CostCentre = this.CostCentre,
                RequestNumber = this.RequestNumber,
                EventID = this.EventID
            };

            // Add to the current list
            Lines.Add(poLine);

            // return the new object
            return poLine;
        }

        /// <summary>
        /// The list is loaded anew through PurchaseOrderLineList(int) by ID, not copied from the
        /// cached Lines. It is then pruned in place.
        /// </summary>
        public PurchaseOrderLineList FilterForCostCentre(string costCentre)
        {
            // Create a pol list from our current lines
            PurchaseOrderLineList poLines = new PurchaseOrderLineList(this.ID);

            // Remove from the list anything that is not the same costcentre
            int x = 0;
            // x advances only when a line is kept. After RemoveAt the next line has slid into slot
            // x, so it is checked without moving on.
            while(x < poLines.Count )
            {
                if (poLines[x].CostCentre == costCentre)
                    x++;
                else
                    poLines.RemoveAt(x);
            }

            return poLines;
        }

        /// <summary>
        /// True if the order itself carries the event ID, or if any cached line does.
        /// </summary>
        public bool FilterForEvent(int eventID)
        {
            // Look at the po lines to see if they contain the specified eventID.
            if (this.EventID == eventID)
                return true;

            PurchaseOrderLineList poLines = new PurchaseOrderLineList(this.ID);

            foreach (PurchaseOrderLine line in this.Lines)
            {
                if (line.EventID == eventID)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Scans the cached lines from last to first and returns the unit cost of the first match.
        /// If the part is not on the order the result is 0, which cannot be told apart from a real
        /// zero price.
        /// </summary>
        public decimal GetLastPricePaid(int forPartID)
        {
            // The last price paid for a particular part is the last price paid
            // in a purchase order , which we look for backwards,

            decimal cost = 0.0M;

            PurchaseOrderLineList polines = Lines;

            for (int x = polines.Count - 1; x >= 0; x--)
            {
                PurchaseOrderLine poline = polines[x];

                if (poline.PartID == forPartID)
                {
                    cost = poline.UnitCost;
                    break;
                }
            }

            return cost;
        }

        /// <summary>
        /// Looks an order up by its number instead of its ID.
        /// </summary>
        public static PurchaseOrder GetPurchaseOrder(string ponumber)
        {

            LifeCheckDataAccess ldac = new LifeCheckDataAccess();
            return ldac.PurchaseOrderGetDetails(ponumber);

        }

        /// <summary>
        /// Get a name for the purchase order file
        /// </summary>
        /// <returns>Filename of purchase order spreadsheet</returns>
        public string GeneratePOFileName(string outputFolder)
        {
            // Make sure file names are suitable
            string fileName = this.Number + ".xlsx";
            // Colons and backslashes are swapped for hyphens so the order number can be used as a
            // file name.
            fileName = fileName.Replace(":", "-").Replace("\\", "-");

            // Now join the name to the folder
            string bk = System.IO.Path.Combine(outputFolder, fileName);

            int count = 1;

            // Tries Number.xlsx, then Number-REVISION-1.xlsx, -2 and so on. It returns the first
            // path that does not exist, for example -REVISION-2 when the base file and -REVISION-1
            // are both present.
            while (System.IO.File.Exists(bk) == true)
            {
                fileName = this.Number + "-REVISION-" + count.ToString() + ".xlsx";

                // Make sure file names are suitable
                fileName = fileName.Replace(":", "-").Replace("\\", "-");

                bk = System.IO.Path.Combine(outputFolder, fileName);
                count++;
            }

            return bk;
        }

        /// <summary>
        /// Get a list of Printout objects 
        /// </summary>
        /// <returns>List of printouts</returns>
        public List<Printout> Printouts(string folder)
        {
            // Create our list to return
            List<Printout> printouts = new List<Printout>();

            // Make sure file names are suitable
            string fileName = this.Number + ".xlsx";
            fileName = fileName.Replace(":", "-").Replace("\\", "-");

            // Now join the name to the folder
            string bk = System.IO.Path.Combine(folder, fileName);

            // count 0 stands for the unrevised file. The loop follows the same naming sequence as
            // GeneratePOFileName and stops at the first missing file, so revisions after a gap are
            // not listed.
            int count = 0;

            // Printout titles use the raw Number without the character replacement, while the
            // paths use the cleaned file name.
            while (System.IO.File.Exists(bk))
            {
                // Create a new Printout
                Printout printout = new Printout(bk,
                    this.Number + (count == 0 ? "" : "-REVISION-" + count.ToString()));

                // Add our new printout
                printouts.Add(printout);

                // Next filename
                count++;
                fileName = this.Number + "-REVISION-" + count.ToString() + ".xlsx";

                // Make sure file names are suitable
                fileName = fileName.Replace(":", "-").Replace("\\", "-");

                bk = System.IO.Path.Combine(folder, fileName);
            }

            return printouts;
        }

        /// <summary>
        /// Checks are made in order. Nothing received gives Not Received; an order-level invoice
        /// number or every line invoiced gives fully invoiced; some lines invoiced gives part
        /// invoiced; otherwise not invoiced. An order with no lines stops at the first check.
        /// </summary>
        public string GRNIStatus()
        {
            if (this.ItemsReceived("") == 0)
                return "Not Received";

            // We have received items, are they invoiced?
            if( string.IsNullOrEmpty(this.InvoiceNumber) == false 
                || this.LinesInvoiced() == this.Lines.Count )
            {
                return "Received Fully Invoiced";
            }

            // See if any lines are invoiced
            if( this.LinesInvoiced() > 0 )
            {
                return "Received Part Invoiced";
            }

            // Not invoiced
            return "Received Not Invoiced";
        }

        /// <summary>
        /// Overwrites the invoice number on every line and saves each line, then sets the order's
        /// own number and saves the order.
        /// </summary>
        public void Invoice(string invoiceNumber)
        {
            // All PO Lines are marked as invoiced
            foreach (PurchaseOrderLine line in this.Lines)
            {
                // Overwrite any POLines that may have been set previously
                line.InvoiceNumber = invoiceNumber;
                line.Update();
            }

            _invoice_number = invoiceNumber;
            Update();
        }

        /// <summary>
        /// Compares against the stored _paid field, not the Paid property, so calling it again with
        /// the same flag does nothing, even to change the amount.
        /// </summary>
        public void PayInvoice(bool pay, decimal amountPaid)
        {
            // Did we change paid status?
            if (pay != _paid)
            {
                // Set all PO Lines to be paid / unpaid
                foreach (PurchaseOrderLine line in this.Lines)
                {
                    line.Paid = pay;
                    // Each line records its own value as its amount paid (0 when unpaid); the
                    // amount passed in goes only on the order.
                    line.AmountPaid = pay ? line.UnitCost * line.OrderedCount : 0.00m;
                    line.Update();
                }

                _paid = pay;
                // The amount passed in is kept only when paying; unpaying resets it to 0.
                _amountPaid = pay == true? amountPaid : 0.0m;

                // Update runs after every line has been saved, so lines and order are written as
                // separate data access calls.
                Update();
            }
        }

        /// <summary>
        /// The number of lines in this PORDER that have been paid.
        /// </summary>
        /// <returns></returns>
        public int LinesPaid()
        {
            // Both counts use the LINQ Count extension over the cached Lines, which loads them on
            // first use.
            return Lines.Count(poline => poline.Paid == true);
        }
        /// <summary>
        /// The number of lines in this PORDER that have been invoiced.
        /// </summary>
        /// <returns></returns>
        public int LinesInvoiced()
        {
            return Lines.Count(poline => string.IsNullOrEmpty(poline.InvoiceNumber) == false);
        }

        /// <summary>
        /// Reads the next number from settings, with a fallback of 1, and stores that value plus 1.
        /// On a fresh setting the first call returns 1 and leaves 2. A non-numeric stored value
        /// makes Convert.ToInt32 throw.
        /// </summary>
        public static int AllocatePurchaseOrderNumber()
        {
            // Get the current number
            int number = Convert.ToInt32(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PONextNumber, "1"));

            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.PONextNumber, (number + 1).ToString(), true);

            // return the number
            return number;
        }


    }      // End of class

    /// <summary>
    /// A List of orders whose own Add keeps order IDs unique.
    /// </summary>
    public class PurchaseOrderList : List<PurchaseOrder>
    {
        private int _forPartID;

        // Add accesser
        public PurchaseOrderList()
        {
        }

        /// <summary>
        /// Duplicates are judged by ID alone, so a second unsaved order with ID 0 is silently
        /// dropped. Always returns 0.
        /// </summary>
        public int Add(PurchaseOrder PurchaseOrder)
        {
            // Avoid duplicates!
            if (Find(PurchaseOrder.ID) == null)
                base.Add(PurchaseOrder);

            return 0;
        }

        /// <summary>
        /// Returns the first order with an exactly matching number, or null.
        /// </summary>
        public PurchaseOrder Find(string ponumber)
        {
            // Look to see if the object is in the list
            foreach (PurchaseOrder pu in this)
            {
                if (pu.Number == ponumber)
                    return pu;
            }

            // Not there
            return null;
        }

        /// <summary>
        /// Linear search by ID; the first match wins, or null if none.
        /// </summary>
        public PurchaseOrder Find(int thisID)
        {
            // Look to see if the object is in the list
            foreach (PurchaseOrder pu in this)
            {
                // Try to find by PurchaseOrder_ID
                if (pu.ID == thisID)
                {
                    // We have it!
                    return pu;
                }
            }

            // Not there
            return null;
        }

        public static PurchaseOrderList Populate()
        {
            // take all data from database and populate the
            // PurchaseOrder Lists.
            LifeCheckDataAccess ldac = new LifeCheckDataAccess();
            PurchaseOrderList list = ldac.PurchaseOrderEnumerate();

            return list;
        }

        public static PurchaseOrderList Populate(int supplierID, int partID, DateTime fromDate, DateTime toDate, PurchaseOrder.STATUS status)
        {
            LifeCheckDataAccess ldac = new LifeCheckDataAccess();
            PurchaseOrderList list = ldac.PurchaseOrderEnumerate(supplierID, partID, fromDate, toDate, status);

            return list;
        }

        /// <summary>
        /// Asks only the last order in the list for its last price for _forPartID. An empty list
        /// gives 0.
        /// </summary>
        public decimal GetLastPricePaid()
        {

            decimal cost = 0.0M;

            if (this.Count != 0)
            {
                cost = this[this.Count - 1].GetLastPricePaid(_forPartID);
            }

            return cost;
        }

        /// <summary>
        /// Empties received components and lines before purchase orders, that is, child tables
        /// before the table they refer to.
        /// </summary>
        public static void DeleteAll()
        {
            LifeCheckDataAccess ldac = new LifeCheckDataAccess();

            ldac.TableClean("ireceivedcomponent");
            ldac.TableClean("ipoline");
            ldac.TableClean("ipurchaseorder");
        }

        /// <summary>
        /// Goes through the de-duplicating Add, so rows with repeated order IDs keep only the
        /// first. A bad row makes the PurchaseOrder constructor throw and stops the whole build.
        /// </summary>
        public static PurchaseOrderList FromTable(DataTable table)
        {
            PurchaseOrderList list = new PurchaseOrderList();
            foreach( DataRow row in table.Rows)
            {
                list.Add(new PurchaseOrder(row));
            }

            return list;
        }

    }      // End of PurchaseOrderList

    [Serializable]
    public class PurchaseOrderLine
    {
        private int _id;
        private int _purchaseorder_id;
        private int _part_id;
        private int _count;
        private DateTime _contractDate;
        private DateTime _expectedDate;
        private decimal _unitcost;
        private int _receivedCount;
        private string _description = "";
        private string _issueNumber = "";
        private string _costcentre = "";
        private bool _completed = false;
        private bool _sent_to_accounts = false;
        private string _requestNumber;
        private int _eventID = 0;

        // Paid Info
        private bool _paid;
        private string _invoice_number;
        private decimal _amountPaid;
        public int TeamId { get; set; }
        // Other
        private PurchaseOrder _purchaseOrder;
        private Part _part;
        private CalendarEvent _event;

        public int ID { get { return _id; } set { _id = value; } }
        /// <summary>
        /// Clearing the cached order makes the PurchaseOrder getter reload it for the new ID.
        /// </summary>
        public int PurchaseOrderID { get { return _purchaseorder_id; } set { _purchaseorder_id = value; _purchaseOrder = null; } }
        /// <summary>
        /// Clearing the cached part makes the Part getter rebuild it for the new ID.
        /// </summary>
        public int PartID { get { return _part_id; } set { _part_id = value; _part = null; } }
        public string IssueNumber { get { return _issueNumber; } set { _issueNumber = value; } }
        public string CostCentre { get { return _costcentre; } set { _costcentre = value; } }
        public decimal UnitCost { get { return _unitcost; } set { _unitcost = value; } }
        public DateTime ContractDate { get { return _contractDate; } set { _contractDate = value; } }
        public DateTime ExpectedDate { get { return _expectedDate; } set { _expectedDate = value; } }
        public int OrderedCount { get { return _count; } set { _count = value; } }
        public int ReceivedCount { get { return _receivedCount; } set { _receivedCount = value; } }
        public string Description { get { return _description; } set { _description = value; } }
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public PurchaseOrder PurchaseOrder
        {
            get
            {
                // Loads the parent order once and caches it. With an ID of 0 this gives a blank
                // order from the default constructor.
                if (_purchaseOrder == null)
                    _purchaseOrder = new PurchaseOrder(_purchaseorder_id);
                return _purchaseOrder;
            }
        }
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public Part Part
        {
            get
            {
                // Returns null when no part ID is set instead of building a Part from 0.
                if (_part == null && _part_id != 0)
                    _part = new Part(_part_id);
                return _part;
            }
        }
        public bool IsComplete { get { return _completed; } set { _completed = value; } }
        public bool SentToAccounts { get { return _sent_to_accounts; } set { _sent_to_accounts = value; } }
        public int EventID { get { return _eventID; } set { _eventID = value; } }
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public CalendarEvent Event
        {
            get
            {
                // An event ID of 0 means no event, and null is returned. Otherwise the event is
                // fetched once and cached.
                if (_eventID != 0 && _event == null)
                    _event = CalendarEvent.Get(_eventID);
                return _event;
            }
            set
            {
                _event = value;
            }
        }

        public string RequestNumber { get { return _requestNumber; } set { _requestNumber = value; } }

        public bool Paid { get { return _paid; } set { _paid = value; } }
        public string InvoiceNumber { get { return _invoice_number; } set { _invoice_number = value; } }
        public decimal AmountPaid { get { return _amountPaid; } set { _amountPaid = value; } }

        // Constructor
        public PurchaseOrderLine()
        {
            _id = 0;
            _purchaseorder_id = 0;
            _part_id = 0;
            _unitcost = 0.0m;
            _receivedCount = 0;
            // A new line starts with an ordered quantity of 1, while the row constructor falls
            // back to 0.
            _count = 1;
            // Contract and expected dates start at the current date and time, which matters for
            // the day comparisons in IsOverdue and PopulateToPay.
            _contractDate = _expectedDate = DateTime.Now;
            _description = "";
            _issueNumber = "";
            _costcentre = "";
            _completed = false;
            _sent_to_accounts = false;
            _eventID = 0;
            _requestNumber = "";
            _paid = false;
            _invoice_number = "";
            _amountPaid = 0.0m;
            TeamId = 0;
        }

        // Constructor using DataRow
        public PurchaseOrderLine(DataRow row) :
            this()
        {
            try
            {
                _id = Utility.GetDataColumnValueAsInt(row, "ipoline_id", 0);
                _part_id = Utility.GetDataColumnValueAsInt(row, "ipart_id", 0);
                _purchaseorder_id = Utility.GetDataColumnValueAsInt(row, "ipurchaseorder_id", 0);
                _count = Utility.GetDataColumnValueAsInt(row, "ipoline_count", 0);
                _contractDate = Utility.GetDataColumnValueAsDate(row, "ipoline_contract_date");
                _expectedDate = Utility.GetDataColumnValueAsDate(row, "ipoline_expected_date");
                // The column must hold a boxed float. Unboxing it as any other type, or as DBNull,
                // throws and is caught below.
                _unitcost = (decimal)(float)row["ipoline_unitcost"];        // Floats in db!
                _receivedCount = Utility.GetDataColumnValueAsInt(row, "ipoline_received_count", 0);
                _description = Utility.GetDataColumnValueAsString(row, "ipoline_description");
                _issueNumber = Utility.GetDataColumnValueAsString(row, "ipoline_issue_number");
                _costcentre = Utility.GetDataColumnValueAsString(row, "ipoline_costcentre");
                _completed = Utility.GetDataColumnValueAsBool(row, "ipoline_completed", false);
                _sent_to_accounts = Utility.GetDataColumnValueAsBool(row, "ipoline_sent_to_accounts", false);
                _eventID = Utility.GetDataColumnValueAsInt(row, "ievent_id", 0);
                _requestNumber = Utility.GetDataColumnValueAsString(row, "ipoline_request_number");
                _paid = Utility.GetDataColumnValueAsBool(row, "ipoline_paid", false);
                _invoice_number = Utility.GetDataColumnValueAsString(row, "ipoline_invoice_number");
                // Unlike the unit cost, a DBNull amount paid is tolerated and becomes 0; any
                // non-null value must still be a float.
                _amountPaid = row["ipoline_amount_paid"] is DBNull ? 0.0m : (decimal)(float)row["ipoline_amount_paid"];
                TeamId = Utility.GetDataColumnValueAsInt(row, "team_id", 0);
            }
            catch (Exception e)
            {
                // Failures are shown in a message box and not rethrown. The object is returned
                // holding whatever fields were read before the failure, with defaults for the
                // rest.
                System.Windows.Forms.MessageBox.Show("Exception occured creating a PurchaseOrderLine Object, please check database schema.  The message was " + e.Message);
            }
        }

        // Constructor (fetch from database)
        public PurchaseOrderLine(int id) :
            this()
        {
            // An ID of 0 leaves a blank line. A null result from the lookup would throw inside
            // Clone.
            if (id != 0)
            {
                LifeCheckDataAccess ldac = new LifeCheckDataAccess();
                PurchaseOrderLine polines = ldac.PurchaseOrderLineGetDetails(id);
                Clone(polines);
            }
        }

        // Copy constructor
        public PurchaseOrderLine(PurchaseOrderLine other) :
            this()
        {
            this.Clone(other);
        }

        /// <summary>
        /// Public, unlike the order's Clone. Reading other.Event can call CalendarEvent.Get, and
        /// the cached order and part are not copied.
        /// </summary>
        public void Clone(PurchaseOrderLine other)
        {
            this._id = other.ID;
            this._purchaseorder_id = other._purchaseorder_id;
            this._part_id = other.PartID;
            this._unitcost = other.UnitCost;
            this._receivedCount = other.ReceivedCount;
            this._count = other.OrderedCount;
            this._contractDate = other.ContractDate;
            this._expectedDate = other.ExpectedDate;
            this._description = other.Description;
            this._issueNumber = other.IssueNumber;
            this._costcentre = other.CostCentre;
            this._completed = other.IsComplete;
            this._sent_to_accounts = other.SentToAccounts;
            this._eventID = other.EventID;
            this._event = other.Event;
            this._requestNumber = other.RequestNumber;
            this._paid = other.Paid;
            this._invoice_number = other.InvoiceNumber;
            this._amountPaid = other.AmountPaid;
            TeamId = other.TeamId;
        }

        // Update database
        /// <summary>
        /// Add (or update) a PurchaseOrderLine to the database
        /// </summary>
        public void Add()
        {
            // Add and Update hand off to each other on _id, so either can be called whether or not
            // the line has been saved.
            if (_id != 0)
            {
                Update();
                return;
            }

            LifeCheckDataAccess ldac = new LifeCheckDataAccess();
            // Stores the returned ID so that later calls update instead of inserting.
            _id = ldac.PurchaseOrderLineAdd(this);
        }

        /// <summary>
        /// Update the details of the Purchase Order Line, adding it if it has no reference yet
        /// </summary>
        public void Update()
        {
            if (_id == 0)
            {
                Add();
                return;
            }

            LifeCheckDataAccess ldac = new LifeCheckDataAccess();
            ldac.PurchaseOrderLineUpdate(this);
        }

        /// <summary>
        /// Delete the Purchase Order Line from the database
        /// </summary>
        public void Delete()
        {
            LifeCheckDataAccess ldac = new LifeCheckDataAccess();
            ldac.PurchaseOrderLineDelete(this);
        }

        /// <summary>
        /// Each call queries received components and, through the lazy getters, the parent order
        /// and its supplier. Callers that run it per line pay for that on every call.
        /// </summary>
        public DateTime PaymentDueDate()
        {
            DateTime paymentDate = new DateTime();

            // Loads of bizarre rules to compute a payment due date!
            ReceivedComponentList components = ReceivedComponentList.PopulateForLine(this.ID);

            // PaymentDays of -1 ties the due date to when the order was created, ignoring
            // delivery.
            if (this.PurchaseOrder.Supplier.PaymentDays == -1)
            {
                paymentDate = PurchaseOrder.CreatedDate;
            }
            else if (this.PurchaseOrder.Supplier.PaymentDays == 0)
            {
                // PaymentDays of 0 means due on receipt: the first component's date, or the
                // expected date if nothing has arrived.
                if (components.Count == 0)
                {
                    // No components have been received, so use the expected date.
                    paymentDate = this.ExpectedDate;
                }
                else
                {
                    // components[0] is whichever component PopulateForLine returns first; no
                    // sorting is done here.
                    paymentDate = components[0].ReceivedDate;
                }
            }
            else
            {
                // A positive PaymentDays is added to the first receipt, or to the expected date
                // when nothing is received. For example, 30 days after an expected date gives that
                // date plus 30.
                if (components.Count == 0)
                {
                    // No components delivered yet, make a bizarre assumption that it has been received
                    // ON THE DUE DATE!
                    paymentDate = ExpectedDate.AddDays(this.PurchaseOrder.Supplier.PaymentDays);
                }
                else
                {
                    // If delivered, work out the payment date as the
                    // date delivered plus the number of days.
                    paymentDate = components[0].ReceivedDate.AddDays(this.PurchaseOrder.Supplier.PaymentDays);
                }
            }

            return paymentDate;
        }

        public string PaymentDueDateAsString()
        {
            // Loads of bizarre rules to compute a payment due date!
            DateTime date = PaymentDueDate();

            // Zero ticks is DateTime.MinValue, which would come through if the source date itself
            // was unset; that case shows as a hyphen.
            if (date.Ticks != 0)
                return date.ToShortDateString();

            // Cant compute
            return "-";
        }

        /// <summary>
        /// Ordered quantity times unit cost, the same figure PayInvoice stores as a paid line's
        /// amount.
        /// </summary>
        public decimal TotalValue()
        {
            return UnitCost * OrderedCount;
        }

        /// <summary>
        /// Returns -1 and sets both dates to today when nothing has been received. Otherwise it
        /// returns 0 with the first and last receipt dates taken from the component list.
        /// </summary>
        public int GetDeliveredDates(out DateTime firstDelivery, out DateTime lastDelivery)
        {
            ReceivedComponentList components = ReceivedComponentList.PopulateForLine(this.ID);

            if (components.Count == 0)
            {
                firstDelivery = lastDelivery = DateTime.Today;
                return -1;
            }

            firstDelivery = components.FirstReceivedDate();
            lastDelivery = components.LastReceivedDate();
            return 0;
        }
    }

    /// <summary>
    /// A List of order lines, which can be filled from the database for one order or by the static
    /// query helpers.
    /// </summary>
    [Serializable]
    public class PurchaseOrderLineList : List<PurchaseOrderLine>
    {
        // Add accesser
        public PurchaseOrderLineList()
        {
        }

        // Fill from the database
        public PurchaseOrderLineList(int purchaseOrderID)
        {
            // Runs the line query for the given order ID immediately when the list is constructed.
            this.AddRange(new LifeCheckDataAccess().PurchaseOrderLineEnumerate(purchaseOrderID));
        }

        /// <summary>
        /// Linear search by line ID; the first match wins, or null if none.
        /// </summary>
        public PurchaseOrderLine Find(int thisID)
        {
            // Look to see if the object is in the list
            foreach (PurchaseOrderLine pu in this)
            {
                // Try to find by PurchaseOrderLine ID
                if (pu.ID == thisID)
                {
                    // We have it!
                    return pu;
                }
            }

            // Not there
            return null;
        }

        public static PurchaseOrderLineList PopulateToSend()
        {
            // take all data from database and populate the
            // PurchaseOrderLine Lists.
            LifeCheckDataAccess ldac = new LifeCheckDataAccess();
            PurchaseOrderLineList list = ldac.PurchaseOrderLineEnumerateToSend();

            return list;
        }

        /// <summary>
        /// A withinDays of -1 keeps every line the query returns. Otherwise a line is kept when its
        /// due date minus withinDays is on or before today, so overdue lines and those due within
        /// the window both pass.
        /// </summary>
        public static PurchaseOrderLineList PopulateToPay(int withinDays)
        {
            LifeCheckDataAccess ldac = new LifeCheckDataAccess();

            // ----------------------------------------------------------------
            // Note: Since PurchaseOrderLine.PaymentDueDate() is a complex 
            // function that queries the database at the row level, then cut it
            // down here first, then do the detailed filtering.
            // ----------------------------------------------------------------
            PurchaseOrderLineList filter2year = ldac.PurchaseOrderLineEnumerateToPay();

            // ------------------------------------
            // Now cut it down to the specified range
            // ------------------------------------
            PurchaseOrderLineList finalList = new PurchaseOrderLineList();

            // Today is midnight, but a due date can carry a time of day. With withinDays 7, a line
            // due seven days ahead at 15:00 gives today 15:00, which is later than midnight, so it
            // is skipped.
            DateTime Today = System.DateTime.Now.Date;
            foreach (PurchaseOrderLine line in filter2year)
            {
                // Find each item based on whether it meets the due date window or not
                if(withinDays != -1)
                {                           
                    // PaymentDueDate runs once for each line here, each time with its own database
                    // reads.
                    if (line.PaymentDueDate().AddDays(-withinDays) > Today)
                    {
                        continue;
                    }
                }

                finalList.Add(line);
            }

            return finalList;
        }


        public static PurchaseOrderLineList PopulateExceededContractDate(DateTime afterDate, DateTime beforeDate)
        {
            // take all data from database and populate the
            // PurchaseOrderLine Lists.
            LifeCheckDataAccess ldac = new LifeCheckDataAccess();
            PurchaseOrderLineList list = ldac.PurchaseOrderLineEnumerateExceededContractDate(afterDate, beforeDate);

            return list;
        }

        /// <summary>
        /// Builds one line per row. A bad row shows the constructor's message box and still adds a
        /// partly filled line.
        /// </summary>
        public static PurchaseOrderLineList FromTable(DataTable table)
        {
            PurchaseOrderLineList list = new PurchaseOrderLineList();
            foreach (DataRow row in table.Rows)
            {
                list.Add(new PurchaseOrderLine(row));
            }

            return list;
        }

    }      // End of PurchaseOrderLineList
}
