/*
 * Represents one purchase-order line and its ipoline row, with the parent order, the part and the
 * event loaded lazily and cached. Each line carries its own cost centre, event, invoice and
 * payment state, which PurchaseOrder adds up and updates. A payment due date combines the
 * supplier's payment days with the line's received components or expected date, and PopulateToPay
 * filters on that date. PurchaseOrderLineList is a List of lines filled by purchase order ID, from
 * a DataTable or from provider queries.
 */
using System;
using System.Collections.Generic;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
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
    private string _description;
    private string _issueNumber;
    private string _costcentre;
    private bool _completed;
    private bool _sent_to_accounts;
    private string _requestNumber;
    private int _eventID;
    private bool _paid;
    private string _invoice_number;
    private decimal _amountPaid;

    private PurchaseOrder _purchaseOrder;
    private Part _part;
    private CalendarEvent _event;

    public int ID
    {
      get { return this._id; }
      set { this._id = value; }
    }
    public int PurchaseOrderID
    {
      get { return this._purchaseorder_id; }
      // Clearing the cached order makes the PurchaseOrder property load the new parent on its next
      // read; PartID clears the cached part in the same way.
      set { this._purchaseorder_id = value; _purchaseOrder = null; }
    }
    public int PartID
    {
      get { return this._part_id; }
      set { this._part_id = value; _part = null; }
    }

    public string IssueNumber
    {
      get { return this._issueNumber; }
      set { this._issueNumber = value; }
    }

    public string CostCentre
    {
      get { return this._costcentre; }
      set { this._costcentre = value; }
    }
    public decimal UnitCost
    {
      get { return this._unitcost; }
      set { this._unitcost = value; }
    }
    public DateTime ContractDate
    {
      get { return this._contractDate; }
      set { this._contractDate = value; }
    }
    public DateTime ExpectedDate
    {
      get { return this._expectedDate; }
      set { this._expectedDate = value; }
    }
    public int OrderedCount
    {
      get { return this._count; }
      set { this._count = value; }
    }
    public int ReceivedCount
    {
      get { return this._receivedCount; }
      set { this._receivedCount = value; }
    }
    public string Description
    {
      get { return this._description; }
      set { this._description = value; }
    }

    [JsonIgnore]
    public PurchaseOrder PurchaseOrder
    {
      get
      {
        // Loads even when the ID is 0, and then the PurchaseOrder(int) constructor gives a
        // default, unsaved order rather than null.
        if(this._purchaseOrder == null)
          this._purchaseOrder = new PurchaseOrder(this._purchaseorder_id);
        return this._purchaseOrder;
      }
    }
    
    [JsonIgnore]
    public Part Part
    {
      get 
      {
        // A part ID of 0 means no part, so this returns null without building a Part.
        if (_part == null && this._part_id != 0)
          this._part = new Part(this._part_id);
        return this._part;
      }
    }
    
    public bool IsComplete
    {
      get { return this._completed; }
      set { this._completed = value; }
    }

    public bool SentToAccounts
    {
      get { return this._sent_to_accounts; }
      set { this._sent_to_accounts = value; }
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
        if (this._eventID != 0 && this._event == null)
          this._event = CalendarEvent.Get(this._eventID);
        return this._event;
      }
      set { this._event = value; }
    }

    public string RequestNumber
    {
      get { return this._requestNumber; }
      set { this._requestNumber = value; }
    }
    public bool Paid
    {
      get { return this._paid; }
      set { this._paid = value; }
    }

    public string InvoiceNumber
    {
      get { return this._invoice_number; }
      set { this._invoice_number = value; }
    }

    public decimal AmountPaid
    {
      get { return this._amountPaid; }
      set { this._amountPaid = value; }
    }

    public int TeamId { get; set; }
    #region CTOR
    public PurchaseOrderLine()
    {
      this._id = 0;
      this._purchaseorder_id = 0;
      this._part_id = 0;
      _unitcost = 0.00m;
      _receivedCount = 0;
      // A new line orders 1 by default, with contract and expected dates of now, while the row
      // constructor passes 0 as the count default.
      _count = 1;
      _contractDate = _expectedDate = DateTime.Now;
      _description = "";
      _issueNumber = "";
      _costcentre = "";
      this._completed = false;
      this._sent_to_accounts = false;
      this._eventID = 0;
      this._requestNumber = "";
      this._paid = false;
      this._invoice_number = "";
      this._amountPaid = 0.00m;
      TeamId = 0;
    }
    /// <summary>
    /// Failures are not rethrown. A message box is shown and the line keeps the values read before
    /// the failing column plus the constructor defaults for the rest, so FromTable still adds the
    /// line.
    /// </summary>
    public PurchaseOrderLine(System.Data.DataRow row) : this()
    {
      try
      {
        _id = Utility.GetDataColumnValueAsInt(row, PurchaseOrderLineTable.ID, 0);
        _part_id = Utility.GetDataColumnValueAsInt(row, "ipart_id", 0);
        _purchaseorder_id = Utility.GetDataColumnValueAsInt(row, PurchaseOrderTable.ID, 0);
        _count = Utility.GetDataColumnValueAsInt(row, PurchaseOrderLineTable.COUNT, 0);
        _contractDate = Utility.GetDataColumnValueAsDate(row, PurchaseOrderLineTable.CONTRACT_DATE);
        _expectedDate = Utility.GetDataColumnValueAsDate(row, PurchaseOrderLineTable.EXPECTED_DATE);
        // Unboxes to float before converting, so the column must arrive as a single-precision
        // float. A double, a decimal or DBNull throws here and is caught below.
        _unitcost = (decimal)(float)row[PurchaseOrderLineTable.UNITCOST];
        _receivedCount = Utility.GetDataColumnValueAsInt(row, PurchaseOrderLineTable.RECEIVEDCOUNT, 0);
        _description = Utility.GetDataColumnValueAsString(row, PurchaseOrderLineTable.DESCRIPTION);
        _issueNumber = Utility.GetDataColumnValueAsString(row, PurchaseOrderLineTable.ISSUENUMBER);
        _costcentre = Utility.GetDataColumnValueAsString(row, PurchaseOrderLineTable.COSTCENTRE);
        this._completed = Utility.GetDataColumnValueAsBool(row, PurchaseOrderLineTable.COMPLETED, false);
        this._sent_to_accounts = Utility.GetDataColumnValueAsBool(row, PurchaseOrderLineTable.SENT_TO_ACCOUNTS, false);
        this._eventID = Utility.GetDataColumnValueAsInt(row, PurchaseOrderLineTable.EVENT_ID, 0);
        this._requestNumber = Utility.GetDataColumnValueAsString(row, PurchaseOrderLineTable.REQUEST_NUMBER);
        this._paid = Utility.GetDataColumnValueAsBool(row, PurchaseOrderLineTable.PAID, false);
        this._invoice_number = Utility.GetDataColumnValueAsString(row, PurchaseOrderLineTable.INVOICE_NUMBER);
        // DBNull is checked first because the float unboxing would throw on it.
        this._amountPaid = row.IsNull(PurchaseOrderLineTable.AMOUNT_PAID) ? 0.00m : (decimal)(float)row[PurchaseOrderLineTable.AMOUNT_PAID];
        this.TeamId = Utility.GetDataColumnValueAsInt(row, "team_id", 0);
      }
      catch (Exception ex)
      {
        System.Windows.Forms.MessageBox.Show("Exception occurred creating a PurchaseOrderLine Object, please check database schema.  The message was " + ex.Message);
      }
    }
    /// <summary>
    /// An ID of 0 gives a default line. Any other ID is fetched through the provider and copied
    /// into this instance.
    /// </summary>
    public PurchaseOrderLine(int id) : this()
    {
      if (id != 0)
      {
        LifeCheckDataProvider dp = new LifeCheckDataProvider();
        PurchaseOrderLine item = dp.PurchaseOrderLineGetDetails(id);
        Clone(item);
      }
    }
    public PurchaseOrderLine(PurchaseOrderLine other) : this()
    {
      Clone(other);
    }
    #endregion

    /// <summary>
    /// Reading other.Event can load the event. The parent order and part caches are not copied and
    /// reload when next read.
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
      this.TeamId = other.TeamId;
    }
    /// <summary>
    /// Add and Update hand off to each other on the ID test, so either can be called. An insert
    /// stores the new ID that the provider returns.
    /// </summary>
    public void Add()
    {
      if (_id != 0)
      { 
        Update();
        return;
      }
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      this._id = dp.PurchaseOrderLineAdd(this);
    }
    public void Update()
    {
      if (_id == 0)
      {
        Add();
        return;
      }
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      dp.PurchaseOrderLineUpdate(this);
    }
    public void Delete()
    {
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      dp.PurchaseOrderLineDelete(this);
    }

    /// <summary>
    /// The supplier's payment days choose the rule. -1 means the line is due on the order's
    /// creation date. 0 means due on the date of the first entry in the line's received-component
    /// list, or on the expected date if nothing was received. Any other value adds that many days
    /// to the same base, so 30 days after a receipt on 1 March gives 31 March.
    /// </summary>
    public DateTime PaymentDueDate()
    {
      DateTime dueDate = new DateTime(0);
      
      // calculate the due date

      ReceivedComponentList list = ReceivedComponentList.PopulateForLine(this.ID);
      if (this.PurchaseOrder.Supplier.PaymentDays == -1)
      {
        dueDate = this.PurchaseOrder.CreatedDate;
      }
      else if (this.PurchaseOrder.Supplier.PaymentDays == 0)
      {
        if (list.Count == 0)
          dueDate = this.ExpectedDate;
        else
          dueDate = list[0].ReceivedDate;
      }
      else
      {
        if (list.Count == 0)
          dueDate = this.ExpectedDate.AddDays(this.PurchaseOrder.Supplier.PaymentDays);
        else
          dueDate = list[0].ReceivedDate.AddDays(this.PurchaseOrder.Supplier.PaymentDays);
      }
      return dueDate;

    }

    public string PaymentDueDateAsString()
    {
      DateTime dueDate = PaymentDueDate();
      // Zero ticks is DateTime.MinValue, which is shown as a dash; that happens only when the
      // source date chosen above is itself MinValue.
      if (dueDate.Ticks != 0)
      {
        return dueDate.ToShortDateString();
      }
      return "-";
    }

    public decimal TotalValue()
    {
      return this.UnitCost * this.OrderedCount;
    }

    /// <summary>
    /// With nothing received, returns -1 and sets both dates to today; otherwise returns 0 with the
    /// first and last received dates. Callers must check the return value to tell a real delivery
    /// today from no delivery.
    /// </summary>
    public int GetDeliveredDates(out DateTime firstDelivery, out DateTime lastDelivery)
    { 
      ReceivedComponentList list = ReceivedComponentList.PopulateForLine(this.ID);
      if (list.Count == 0)
      {
        firstDelivery = lastDelivery = DateTime.Today;
        return -1;
      }
      firstDelivery = list.FirstReceivedDate();
      lastDelivery = list.LastReceivedDate();
      return 0;
    }
  }

  [Serializable]
  public class PurchaseOrderLineList : List<PurchaseOrderLine>
  {
    #region CTORS
    public PurchaseOrderLineList() : base()
    {
    }
    public PurchaseOrderLineList(int purchaseOrderID)
        : base()
    {
      // Loads every line the provider lists for the given purchase order ID.
      this.AddRange(new LifeCheckDataProvider().PurchaseOrderLineEnumerate(purchaseOrderID));
    }
     #endregion
    
    /// <summary>
    /// A linear search that returns the first line with the ID, or null. Unsaved lines all have ID
    /// 0, so Find(0) returns the first of them.
    /// </summary>
    public PurchaseOrderLine Find(int thisID)
    {
      foreach (PurchaseOrderLine line in this)
      {
        if (line.ID == thisID)
          return line;
      }
      return null;
    }
    public static PurchaseOrderLineList PopulateToSend()
    {
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      return dp.PurchaseOrderLineEnumerateToSend();
    }
    public static PurchaseOrderLineList PopulateToPay(int withinDays)
    {
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      PurchaseOrderLineList polines = dp.PurchaseOrderLineEnumerateToPay();

      PurchaseOrderLineList list = new PurchaseOrderLineList();

      DateTime todayDate = DateTime.Now.Date;
      foreach (PurchaseOrderLine line in polines)
      {
        // check due dates and decide, -1 all, 0 overdue, 1 due > today, 7 the next 7 days etc
        if (withinDays != -1)
        {
          // Keeps a line when its due date minus withinDays is not after midnight today. With
          // withinDays 7, a line due in 5 days is kept and one due in 10 is skipped. A due date
          // with a time later today counts as after today when withinDays is 0.
          if (line.PaymentDueDate().AddDays(-withinDays) > todayDate)
            continue;
        }
        list.Add(line);           
      }


      return list;
    }
    public static PurchaseOrderLineList PopulateExceededContractDate(DateTime afterDate, DateTime beforeDate)
    {
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      return dp.PurchaseOrderLineEnumerateExceededContractDate(afterDate, beforeDate);
    }
    /// <summary>
    /// Builds one line per row through the row constructor, which reports errors instead of
    /// throwing them.
    /// </summary>
    public static PurchaseOrderLineList FromTable(System.Data.DataTable table)
    {
      PurchaseOrderLineList polines = new PurchaseOrderLineList();
      foreach(System.Data.DataRow row in table.Rows)
      {
        polines.Add(new PurchaseOrderLine(row));
      }
      return polines;
    }
  }

  #region PurchaseOrderLineTable
  /// <summary>
  /// Column names for ipoline. PURCHASEORDER_ID and PART_ID reuse the ID constants of the other
  /// tables, and EVENT_ID is the same string as the order table's.
  /// </summary>
  public sealed class PurchaseOrderLineTable
  {
    public const string TABLE_NAME = "ipoline";
    public const string ID = "ipoline_id";
    public const string PURCHASEORDER_ID = PurchaseOrderTable.ID;
    public const string PART_ID = PartTable.ID;
    public const string COUNT = "ipoline_count";
    public const string CONTRACT_DATE = "ipoline_contract_date";
    public const string EXPECTED_DATE = "ipoline_expected_date";
    public const string UNITCOST = "ipoline_unitcost";
    public const string RECEIVEDCOUNT = "ipoline_received_count";
    public const string DESCRIPTION = "ipoline_description";
    public const string ISSUENUMBER = "ipoline_issue_number";
    public const string COSTCENTRE = "ipoline_costcentre";
    public const string COMPLETED = "ipoline_completed";

    public const string SENT_TO_ACCOUNTS = "ipoline_sent_to_accounts";
    public const string EVENT_ID = "ievent_id"; // the calendar event for the parts ordering
    public const string REQUEST_NUMBER = "ipoline_request_number"; // the part ordering request number

    public const string PAID = "ipoline_paid";
    public const string INVOICE_NUMBER = "ipoline_invoice_number";
    public const string AMOUNT_PAID = "ipoline_amount_paid";
  }
  #endregion
}
