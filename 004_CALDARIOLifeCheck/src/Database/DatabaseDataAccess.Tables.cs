namespace CALDARIO.LifeCheck.Database
{
    /// <summary>
    /// Table and column names that the purchasing statements are built from; the column names come
    /// from the table classes beside the business objects.
    /// </summary>
    public partial class DatabaseDataAccess
    {
        private const string PART_TABLE = "ipart";
        private const string PART_ID = PartTable.ID;
        private const string DEPARTMENT_ID = "idepartment_id";
        private const string SUPPLIER_ID = PurchaseOrderTable.SUPPLIER_ID;
        private const string EVENT_ID = PurchaseOrderTable.EVENT_ID;

        private const string PURCHASEORDER_TABLE = PurchaseOrderTable.TABLE_NAME;
        private const string PURCHASEORDER_ID = PurchaseOrderTable.ID;
        private const string PURCHASEORDER_NUMBER = PurchaseOrderTable.NUMBER;
        private const string PURCHASEORDER_CREATED_DATE = PurchaseOrderTable.CREATED_DATE;
        private const string PURCHASEORDER_CREATED_BY = PurchaseOrderTable.CREATED_BY;
        private const string PURCHASEORDER_REQUESTED_BY = PurchaseOrderTable.REQUESTED_BY;
        private const string PURCHASEORDER_REQUIRED_BY = PurchaseOrderTable.REQUIRED_BY;
        private const string PURCHASEORDER_AUTHORISED_BY = PurchaseOrderTable.AUTHORISED_BY;
        private const string PURCHASEORDER_STATUS = PurchaseOrderTable.STATUS;
        private const string PURCHASEORDER_COSTCENTRE = PurchaseOrderTable.COSTCENTRE;
        private const string PURCHASEORDER_CURRENCY = PurchaseOrderTable.CURRENCY;
        private const string PURCHASEORDER_NOTES = PurchaseOrderTable.NOTES;
        private const string PURCHASEORDER_REQUEST_NUMBER = PurchaseOrderTable.REQUEST_NUMBER;
        private const string PURCHASEORDER_VAT_PAYABLE = PurchaseOrderTable.VAT_PAYABLE;

        private const string POLINE_TABLE = PurchaseOrderLineTable.TABLE_NAME;
        private const string POLINE_ID = PurchaseOrderLineTable.ID;
        private const string POLINE_COUNT = PurchaseOrderLineTable.COUNT;
        private const string POLINE_RECEIVED_COUNT = PurchaseOrderLineTable.RECEIVEDCOUNT;
        private const string POLINE_COMPLETED = PurchaseOrderLineTable.COMPLETED;
        private const string POLINE_SENT_TO_ACCOUNTS = PurchaseOrderLineTable.SENT_TO_ACCOUNTS;
        private const string POLINE_PAID = PurchaseOrderLineTable.PAID;
        private const string POLINE_INVOICE_NUMBER = PurchaseOrderLineTable.INVOICE_NUMBER;

        private const string PARTREQUEST_TABLE = "ipartrequest";
        private const string PARTREQUEST_ID = "ipartrequest_id";
        private const string PARTREQUEST_QUANTITY = "ipartrequest_quantity";
        private const string PARTREQUEST_STATUS = "ipartrequest_status";
        private const string PARTREQUEST_DATE = "ipartrequest_date";
        private const string PARTREQUEST_NOTES = "ipartrequest_notes";
        private const string PARTREQUEST_DESCRIPTION = "ipartrequest_description";
    }
}
