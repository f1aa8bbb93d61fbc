/*
 * Represents a purchase order stored in the ipurchaseorder table and read and saved through
 * LifeCheckDataProvider. Its lines, supplier and calendar event load on first access and are then
 * cached in fields. Totals, received and outstanding counts, overdue checks and the
 * goods-received-not-invoiced status are all worked out by walking the lines. Invoicing and
 * payment write values to every line, save each line, then save the order. File helpers build
 * revisioned spreadsheet paths from the order number, and PurchaseOrderTable holds the column
 * names that the row constructor reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
  [Serializable]
	public class PurchaseOrder
	{
		private int _id;
		private string _number;
		private DateTime _created_date;
    private string _createdby;
    private string _requestedby;
    private string _requiredby;
    private string _authorisedby;
    private int _supplier_id;
		private STATUS _status;
		private string _costCentre;
    private string _currency;
    private string _notes;
    private bool _printed;
    private int _eventID;
    private string _requestNumber;
    private bool _VATPayable;
    private bool _paid;
    private string _invoice_number;
    private decimal _amountPaid;

		/// <summary>
		/// The numeric values are the integers kept in the status column, which the row constructor
		/// casts straight to this enum. The mixed-case names are aliases of the same values, and
		/// all (-1) has no entry in _statuses.
		/// </summary>
		public enum STATUS
    {
      all = -1,
      open = 0,
      closed = 1,
      pending = 2,
      request = 3,
      ALL = all, All = all, Open = open, Closed = closed, CLOSED = closed
    }
    /// <summary>
    /// StatusText indexes this array by the numeric STATUS value, so the order must stay Open,
    /// Closed, Pending, Request to match the values 0 to 3.
    /// </summary>
    public static string[] _statuses = { "Open", "Closed", "Pending", "Request" };

    private Supplier _supplier;
    private CalendarEvent _event;
    private PurchaseOrderLineList _polines;

    public int ID
    {
      get { return this._id; }
      set { this._id = value; }
    }
    public string Number
    {
      get { return this._number; }
      set { this._number = value; }
    }
    public DateTime CreatedDate
    {
      get { return this._created_date; }
      set { this._created_date = value; }
    }
    public string RequiredBy
    {
      get { return this._requiredby; }
      set { _requiredby = value; }
    }

    public string RequestedBy
    {
      get { return this._requestedby; }
      set { _requestedby = value; }
    }
    
    public string AuthorisedBy
    {
      get { return this._authorisedby; }
      set { _authorisedby = value; }
    }
    public string CreatedBy
    {
      get { return this._createdby; }
      set { _createdby = value; }
    }
    
    public int SupplierID
    {
      get { return this._supplier_id; }
      // Clearing the cached supplier makes the next Supplier read load the record for the new ID
      // instead of returning the old object.
      set { this._supplier_id = value; _supplier = null; }
    }

    public STATUS Status
    {
      get { return this._status; }
      set { this._status = value; }
    }

    [JsonIgnore]
    public string StatusText
    {
      // Only statuses 0 to 3 have text here; STATUS.all (-1) falls outside the array and throws
      // IndexOutOfRangeException.
      get { return PurchaseOrder._statuses[(int)_status]; }
    }

    [JsonIgnore]
    public Supplier Supplier
    {
      get
      {
        // Built once per instance from the stored supplier ID, even when that ID is 0, and then
        // reused until SupplierID is set again.
        if (_supplier == null)
          _supplier = new Supplier(this._supplier_id);
        return this._supplier;
      }
    }

    public string CostCentre
    { 
      get { return this._costCentre; }
      set { this._costCentre = value; }
    }
    public string Currency
    {
      get { return this._currency; }
      set { this._currency = value; }
    }

    public bool VATPayable
    {
      get { return this._VATPayable; }
      set { this._VATPayable = value; }
    }


    [JsonIgnore]
    public PurchaseOrderLineList Lines
    {
      get
      {
        // Loaded once by this order's ID and then cached, so lines appended by AddLine exist only
        // in this list until each one is saved.
        if (this._polines == null)
          this._polines = new PurchaseOrderLineList(this._id);
        return this._polines;
      }
    }

    public int PartCount()
    {
      // The dictionary keys act as a set of part IDs, so the result counts distinct parts: lines
      // for parts 5, 5 and 9 give 2.
      Dictionary<int, int> parts = new Dictionary<int, int>();
      foreach (PurchaseOrderLine line in Lines)
      {
        if (!parts.ContainsKey(line.PartID))
        {
          parts.Add(line.PartID, 1);
        }
      }
      return parts.Count;
    }

    public int ComponentCount()
    {
      int count = 0;
      // Sums ordered quantities rather than counting lines, so lines ordering 3 and 4 give 7.
      foreach (PurchaseOrderLine line in Lines)
      {
        count += line.OrderedCount;
      }
      return count;
    }

    public string Notes
    {
      get { return this._notes; }
      set { this._notes = value; }
    }

    public bool Printed
    {
      get { return this._printed; }
      set { this._printed = value; }
    }

    public string RequestNumber
    {
      get { return this._requestNumber; }
      set { this._requestNumber = value; }
    }

    public int EventID
    {
      get { return this._eventID; }
      set { this._eventID = value; }
    }

    [JsonIgnore]
    public CalendarEvent Event
    {
      get 
      {
        // An event ID of 0 means no event, so nothing is queried and the getter returns null or
        // whatever the setter stored. The setter does not change EventID.
        if (this._eventID != 0 && this._event == null)
          this._event = CalendarEvent.Get(this._eventID);
        return this._event;
      }
      set { this._event = value; }
    }

    public bool Paid
    {
      get
      {
        // The result is true only when every line is paid, and also when the order has no lines.
        // Only a true result writes the stored flag; a false result leaves _paid as it was.
        foreach (PurchaseOrderLine line in Lines)
          if (!line.Paid)
            return false;
        // initially make sure the line and po are in sync
        Paid = true;
        return true;
      }
      set { this._paid = value; }
    }

    public string InvoiceNumber
    {
      get { return this._invoice_number; }
      set { this._invoice_number = value; }
    }

    public decimal AmountPaid
    {
      // There is no setter. The value changes only through PayInvoice, the row constructor or
      // Clone.
      get { return this._amountPaid; }
    }

    public PurchaseOrder()
		{
			this._id = 0;
			this._number = "";
			this._created_date = DateTime.Now;
      if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PurchasingOrderedByIsDepartment, "YES") == "YES")
        this._createdby = GlobalSettings.Instance.LoggedInUser?.Name??"";
      else
        this._createdby = "";
      this._createdby = GlobalSettings.Instance.LoggedInUser?.Name ?? "";
      this._requestedby = "";
      this._requiredby = "";
      this._authorisedby = "";
      this._supplier_id = 0;
			this._status = STATUS.open;
      this._requestedby = "";
      this._requestedby = "";
			this._costCentre = "";
      // Passes "£" as the default value when reading the DefaultCurrencySymbol setting.
      this._currency = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultCurrencySymbol, "£");
      this._notes = "";
      this._printed = false;
      this._eventID = 0;
      this._requestNumber = "";
      this._paid = false;
      this._invoice_number = "";
      this._amountPaid = 0.00m;

      // New orders start as VAT payable, whereas the row constructor passes false as its default
      // for this column.
      this._VATPayable = true;
		}
		/// <summary>
		/// Starts from the parameterless defaults, then overwrites every stored field from the row.
		/// Any failure, such as a missing column or a status that can't be cast, is rethrown as a
		/// new Exception that holds only the original message text, not the original exception.
		/// </summary>
		public PurchaseOrder(System.Data.DataRow row):this()
		{
			try
			{
        this._id = Utility.GetDataColumnValueAsInt(row, PurchaseOrderTable.ID, 0);
        this._number = Utility.GetDataColumnValueAsString(row, PurchaseOrderTable.NUMBER);
        this._created_date = Utility.GetDataColumnValueAsDate(row, PurchaseOrderTable.CREATED_DATE);
        this._createdby = Utility.GetDataColumnValueAsString(row, PurchaseOrderTable.CREATED_BY);
        this._supplier_id = Utility.GetDataColumnValueAsInt(row, PurchaseOrderTable.SUPPLIER_ID, 0);
        // This is a direct unboxing cast, so the column value must be a boxed int or the enum
        // itself. DBNull or another numeric type throws, and the catch below reports it.
        this._status = (STATUS)row[PurchaseOrderTable.STATUS];
        this._requestedby = Utility.GetDataColumnValueAsString(row, PurchaseOrderTable.REQUESTED_BY);
        this._requiredby = Utility.GetDataColumnValueAsString(row, PurchaseOrderTable.REQUIRED_BY);
        this._authorisedby = Utility.GetDataColumnValueAsString(row, PurchaseOrderTable.AUTHORISED_BY);
        this._costCentre = Utility.GetDataColumnValueAsString(row, PurchaseOrderTable.COSTCENTRE);
        this._currency = Utility.GetDataColumnValueAsString(row, PurchaseOrderTable.CURRENCY);
        this._notes = Utility.GetDataColumnValueAsString(row, PurchaseOrderTable.NOTES);
        this._printed = Utility.GetDataColumnValueAsBool(row, PurchaseOrderTable.PRINTED, false);
        this._eventID = Utility.GetDataColumnValueAsInt(row, PurchaseOrderTable.EVENT_ID, 0);
        this._requestNumber = Utility.GetDataColumnValueAsString(row, PurchaseOrderTable.REQUEST_NUMBER);
        this._VATPayable = Utility.GetDataColumnValueAsBool(row, PurchaseOrderTable.VAT_PAYABLE, false);
        this._paid = Utility.GetDataColumnValueAsBool(row, PurchaseOrderTable.PAID, false);
        this._invoice_number = Utility.GetDataColumnValueAsString(row, PurchaseOrderTable.INVOICE_NUMBER);
        this._amountPaid = Utility.GetDataColumnValueAsDecimal(row, PurchaseOrderTable.AMOUNT_PAID, 0m);
      }
			catch(Exception ex)
			{
				throw new Exception("Exception occurred creating a PurchaseOrder Object, please check database schema.  The message was " + ex.Message);
			}
		}
		/// <summary>
		/// An ID of 0 gives a new, unsaved order with default values. Any other ID is fetched
		/// through the provider and copied in field by field, so this instance stays separate from
		/// the fetched one.
		/// </summary>
		public PurchaseOrder(int id) : this()
		{
			if (id != 0)
			{
				LifeCheckDataProvider dp = new LifeCheckDataProvider();
				PurchaseOrder item = dp.PurchaseOrderGetDetails(id);
				Clone(item);
			}
		}

    public PurchaseOrder(PurchaseOrder other) : this()
    {
      Clone(other);
    }

    /// <summary>
    /// Copies the stored fields and the event, but not the supplier or line caches, which reload
    /// lazily for this instance. Reading other.Paid and other.Event goes through their getters, so
    /// this can load the other order's lines and event and can set its paid flag.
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
      this._paid = other.Paid;
      this._invoice_number = other.InvoiceNumber;
      this._amountPaid = other.AmountPaid;
    }

    /// <summary>
    /// Add and Update hand off to each other on the ID test, so either can be called. An order with
    /// ID 0 is inserted and takes the ID the provider returns; any other order is updated. Add
    /// returns the ID, but Update always returns 0, even when it inserted.
    /// </summary>
    public int Add()
    {
      if(this._id != 0)
        return Update();
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      this._id = dp.PurchaseOrderAdd(this);
      return this._id;
    }
    public int Update()
    {
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      if (this._id == 0)
        Add();
      else
        dp.PurchaseOrderUpdate(this);
      return 0;
    }
    public int Delete() 
    {
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      dp.PurchaseOrderDelete(this);
      return 0;
    }

    public bool IsOverdue(int byDays)
    {
      // The cut-off is today minus byDays. If today is the 10th and byDays is 3, any line not yet
      // fully received whose contract date is on or before the 7th makes the order overdue.
      DateTime dueDate = DateTime.Today.AddDays(-byDays);
      foreach (PurchaseOrderLine line in this.Lines)
      {
        if (line.OrderedCount > line.ReceivedCount && line.ContractDate <= dueDate)
          return true;
      }
      return false;
    }

    public decimal TotalValue(string forCostCentre)
    {
      decimal totalValue;
      
      totalValue = 0.0m;
      PurchaseOrderLineList lines;

      // An empty string means every line in the cached Lines. Any other value reloads the lines
      // through FilterForCostCentre, so unsaved lines are not counted. The three count methods
      // below use the same pattern.
      if (forCostCentre == "")
        lines = Lines;
      else
        lines = FilterForCostCentre(forCostCentre);

      foreach (PurchaseOrderLine line in lines)
        totalValue += (line.UnitCost * line.OrderedCount);
      return totalValue;
    }

    public int ItemsReceived(string forCostCentre)
    {
      int totalCount;

      totalCount = 0;
      PurchaseOrderLineList lines;

      if (forCostCentre == "")
        lines = Lines;
      else
        lines = FilterForCostCentre(forCostCentre);

      foreach (PurchaseOrderLine line in lines)
        totalCount += line.ReceivedCount;
      return totalCount;
    }

    public int ItemsOutstanding(string forCostCentre)
    {
      int totalCount;

      totalCount = 0;
      PurchaseOrderLineList lines;

      if (forCostCentre == "")
        lines = Lines;
      else
        lines = FilterForCostCentre(forCostCentre);

      foreach (PurchaseOrderLine line in lines)
        totalCount += line.OrderedCount - line.ReceivedCount;
      return totalCount;
    }

    public int ItemsOrdered(string forCostCentre)
    {
      int totalCount;

      totalCount = 0;
      PurchaseOrderLineList lines;
      
      if (forCostCentre == "")
        lines = Lines;
      else
        lines = FilterForCostCentre(forCostCentre);

      foreach (PurchaseOrderLine line in lines)
        totalCount += line.OrderedCount;
      return totalCount;
    }

    public PurchaseOrderLine AddLine()
    {
      // Copies the order's ID, cost centre, request number and event ID into the new line and
      // appends it to the cached Lines without saving. A line added to an unsaved order carries
      // purchase order ID 0.
      PurchaseOrderLine item = new PurchaseOrderLine();
      item.PurchaseOrderID = this.ID;
      item.CostCentre = this.CostCentre;
      item.RequestNumber = this.RequestNumber;
      item.EventID = this.EventID;
      Lines.Add(item);
      return item;
    }

    public PurchaseOrderLineList FilterForCostCentre(string costCentre)
    {
      // Builds a fresh list from the provider rather than from Lines, then removes non-matching
      // lines in place. i only moves on when a line is kept, because RemoveAt shifts the next line
      // into slot i. The comparison is exact and case-sensitive.
      PurchaseOrderLineList lines = new PurchaseOrderLineList(this.ID);
      for (int i = 0; i < lines.Count; )
      {
        if (lines[i].CostCentre == costCentre)
        {
          i++;
        }
        else
        {
          lines.RemoveAt(i);
        }
      }

      return lines;
    }

    public bool FilterForEvent(int eventID)
    {
      // Matches when the order itself belongs to the event or when any of its lines does.
      if (this.EventID == eventID)
        return true;
      PurchaseOrderLineList lines = new PurchaseOrderLineList(this.ID);
      foreach (PurchaseOrderLine line in this.Lines)
      {
        if (line.EventID == eventID)
          return true;
      }

      return false;
    }
    
    public decimal GetLastPricePaid(int forPartID)
    {
      decimal price;
      
      price = 0m;
      PurchaseOrderLineList lines;
      lines = Lines;
      // Scans from the end, so the result is the unit cost of the last line for that part in list
      // order, or 0 if no line has the part.
      for (int i = lines.Count - 1; i >= 0; i--)
      {
        PurchaseOrderLine line = lines[i];
        if (line.PartID == forPartID)
        {
          price = line.UnitCost;
          break;
        }
      }

      return price;
    }

    public static PurchaseOrder GetPurchaseOrder(string ponumber)
    {
      return new LifeCheckDataProvider().PurchaseOrderGetDetails(ponumber);
    }

    public string GeneratePOFileName(string outputFolder)
    {
      // Colons and backslashes in the order number become hyphens before the name is joined to the
      // folder.
      string fileName = this.Number + ".xlsx";
      fileName = fileName.Replace(":", "-").Replace("\\", "-");
      string path = System.IO.Path.Combine(outputFolder, fileName);
      int print = 1;
      // Returns the first unused name in the sequence: if PO1.xlsx and PO1-REVISION-1.xlsx both
      // exist, the result is PO1-REVISION-2.xlsx.
      while (System.IO.File.Exists(path))
      {
        fileName = this.Number + "-REVISION-" + print.ToString() + ".xlsx";
        fileName = fileName.Replace(":", "-").Replace("\\", "-");
        path = System.IO.Path.Combine(outputFolder, fileName);
        print++;
      }

      return path;
    }

    /// <summary>
    /// Walks the same naming sequence as GeneratePOFileName: the base file, labelled with the order
    /// number, then -REVISION-1, -2 and so on. It stops at the first missing name, so revisions
    /// after a gap are not listed.
    /// </summary>
    public List<Printout> Printouts(string folder)
    {
      List<Printout> printouts = new List<Printout>();

      string fileName = this.Number + ".xlsx";
      fileName = fileName.Replace(":", "-").Replace("\\", "-");
      string path = System.IO.Path.Combine(folder, fileName);
      int print = 0;
      while (System.IO.File.Exists(path))
      {
        Printout printout = new Printout(path, this.Number + (print == 0 ? "" : "-REVISION-" + print.ToString()));
        printouts.Add(printout);
        print++;
        fileName = this.Number + "-REVISION-" + print.ToString() + ".xlsx";
        fileName = fileName.Replace(":", "-").Replace("\\", "-");
        path = System.IO.Path.Combine(folder, fileName);
      }

      return printouts;
    }
    

    public string GRNIStatus()
    {
      // The checks run in this order: nothing received at all; an order-level invoice number or
      // every line invoiced; some lines invoiced; otherwise received but not invoiced. An
      // order-level invoice number wins over the line counts.
      if (this.ItemsReceived("") == 0)
        return "Not Received";
      if (!String.IsNullOrEmpty(this.InvoiceNumber) || this.LinesInvoiced() == this.Lines.Count)
        return "Received Fully Invoiced";
      if (this.LinesInvoiced() > 0)
        return "Received Part Invoiced";
      return "Received Not Invoiced";

    }

    /// <summary>
    /// Writes the invoice number to every line and saves each one, then saves the order with the
    /// same number.
    /// </summary>
    public void Invoice(string invoiceNumber)
    {
      foreach (PurchaseOrderLine line in this.Lines)
      {
        line.InvoiceNumber = invoiceNumber;
        line.Update();      
      }
      _invoice_number = invoiceNumber;
      this.Update();
    }

    public void PayInvoice(bool pay, decimal amountPaid)
    {
      // Acts only when the requested state differs from the stored flag, so repeating a call with
      // the same pay value changes nothing, even with a different amountPaid. When paying, each
      // line records its full value (4 at 2.50 records 10.00), while the order records the
      // amountPaid argument, which need not equal the sum of the lines. Unpaying sets both to
      // zero.
      if (pay != _paid)
      {
        foreach (PurchaseOrderLine line in this.Lines)
        {
          line.Paid = pay;
          line.AmountPaid = pay ? line.UnitCost * line.OrderedCount : 0.00m;
          line.Update();
        }
        _paid = pay;
        _amountPaid = pay ? amountPaid : 0.00m;
        this.Update();
      }
    }

    public int LinesPaid()
    {
      // Counts over the cached Lines, so line changes that have not been saved are included.
      return Lines.Count(poline => poline.Paid);
    }

    public int LinesInvoiced()
    {
      return Lines.Count(poline => !String.IsNullOrEmpty(poline.InvoiceNumber));
    }

    public static int AllocatePurchaseOrderNumber()
    {
      // Reads the next number from settings, with "1" as the default, stores the number after it
      // and returns the one read; a stored 42 returns 42 and leaves 43. Convert.ToInt32 throws if
      // the stored value is not numeric.
      int nextNumber = Convert.ToInt32(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PONextNumber, "1"));
      GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.PONextNumber, (nextNumber + 1).ToString(), true);
      return nextNumber;
    }
  }

  #region PurchaseOrderTable
	/// <summary>
	/// Column names for ipurchaseorder that the row constructor reads. SUPPLIER_ID and EVENT_ID
	/// have no table prefix, and EVENT_ID is the same string as PurchaseOrderLineTable.EVENT_ID.
	/// </summary>
	public sealed class PurchaseOrderTable
	{
		public const string TABLE_NAME="ipurchaseorder";
		public const string ID = "ipurchaseorder_id";
		public const string NUMBER = "ipurchaseorder_number";
		public const string CREATED_DATE = "ipurchaseorder_created_date";
    public const string CREATED_BY = "ipurchaseorder_createdby";
    public const string REQUESTED_BY = "ipurchaseorder_requestedby";
    public const string REQUIRED_BY = "ipurchaseorder_requiredby";
    public const string AUTHORISED_BY = "ipurchaseorder_authorisedby";
    public const string SUPPLIER_ID = "isupplier_id";
		public const string STATUS = "ipurchaseorder_status";
		public const string COSTCENTRE = "ipurchaseorder_costcentre";
    public const string CURRENCY = "ipurchaseorder_currency";
    public const string NOTES = "ipurchaseorder_notes";
    public const string PRINTED = "ipurchaseorder_printed";
    public const string EVENT_ID = "ievent_id"; // the calendar event for the parts ordering
    public const string REQUEST_NUMBER = "ipurchaseorder_request_number"; // the part ordering request number
    public const string VAT_PAYABLE = "ipurchaseorder_vat_payable";

    public const string PAID = "ipurchaseorder_paid";
    public const string INVOICE_NUMBER = "ipurchaseorder_invoice_number";
    public const string AMOUNT_PAID = "ipurchaseorder_amount_paid";
  }
  #endregion
}
