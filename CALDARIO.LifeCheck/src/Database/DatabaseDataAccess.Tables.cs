/*
 * Holds the table names, column names and fixed SQL fragments that the statements of
 * DatabaseDataAccess are assembled from. Most purchase order and line names are const aliases of
 * the constants in PurchaseOrderTable, PurchaseOrderLineTable and PartTable, so a change there
 * flows here at compile time, while the part request, department and part table names are literals
 * that must match the schema by hand. The fault and web hook fragments are plain strings meant to
 * be concatenated, so their leading and trailing spaces and their column order matter.
 */
namespace CALDARIO.LifeCheck.Database
{
    /// <summary>
    /// Table and column names that the purchasing statements are built from; the column names come
    /// from the table classes beside the business objects.
    /// </summary>
    public partial class DatabaseDataAccess
    {
        /// <summary>
        /// A literal, while PART_ID comes from PartTable; a rename of the table must be made here
        /// by hand.
        /// </summary>
        private const string PART_TABLE = "ipart";
        private const string PART_ID = PartTable.ID;
        /// <summary>
        /// Same text as CALDARIO_DEPARTMENT_ID below; both name the one column.
        /// </summary>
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

        /// <summary>
        /// These part request names are literals, with no table class behind them.
        /// </summary>
        private const string PARTREQUEST_TABLE = "ipartrequest";
        private const string PARTREQUEST_ID = "ipartrequest_id";
        private const string PARTREQUEST_QUANTITY = "ipartrequest_quantity";
        private const string PARTREQUEST_STATUS = "ipartrequest_status";
        private const string PARTREQUEST_DATE = "ipartrequest_date";
        private const string PARTREQUEST_NOTES = "ipartrequest_notes";
        private const string PARTREQUEST_DESCRIPTION = "ipartrequest_description";

        private const string CALDARIO_DEPARTMENT = "idepartment";
        private const string CALDARIO_DEPARTMENT_ID = "idepartment_id";
        private const string CALDARIO_DEPARTMENT_NAME = "idepartment_name";
        private const string CALDARIO_DEPARTMENT_LEVEL = "idepartment_level";
        private const string CALDARIO_DEPARTMENT_ISDETACHED = "idepartment_isdetached";
        private const string CALDARIO_DEPARTMENT_ISLOGGEDIN = "idepartment_isloggedin";
        private const string OWNER_COLOR = "ownercolor";

        /// <summary>
        /// Condition every component query starts from: components not deleted.
        /// </summary>
        static string baseComponenWhere = " WHERE C.icomponent_deleted IS NULL ";

        /// <summary>
        /// Fault columns with the priority, status and people names that Fault.FromData reads; it
        /// ends at FROM so that joins or a WHERE clause can follow.
        /// </summary>
        private static string FaultBaseSelect =
            "SELECT [F].[fault_id], [F].[customer_id], [F].[fault_parent_id], [F].[ichassishistory_id], [F].[ilocation_id], " +
            "[F].[fault_number], [F].[faultarea_id], [F].[fault_title], [F].[fault_description], [F].[faultstatus_id], [F].[faultpriority_id], " +
            "[F].[fault_creator_id], [F].[fault_owner_id], [F].[fault_responsible_id], [F].[fault_created], [F].[fault_closed], [F].[fault_closedon], " +
            "[F].[fault_chassis_attr1], [F].[fault_chassis_attr2], [F].[fault_chassis_attr3], [F].[fault_chassis_attr4], " +
            "[F].[fault_chassis_attr5], [F].[fault_chassis_attr6], [F].[fault_rootcause], " +
            "[FPR].[faultpriority_name], [FPR].[faultpriority_sequence], [FPR].[faultpriority_color], " +
            "[FS].[faultstatus_name], [FS].[faultstatus_sequence], " +
            "[P1].[ipersonnel_name] As creator_name, [P2].[ipersonnel_name] As owner_name, [P3].[ipersonnel_name] As responsible_name " +
            "FROM [dbo].[fault] F ";

        /// <summary>
        /// LEFT JOINs keep faults that have no priority, status or person set; their names then
        /// come back NULL. It starts with a space to follow FaultBaseSelect directly.
        /// </summary>
        private static string FaultBaseJoins =
            " LEFT JOIN [faultpriority] FPR ON [FPR].[faultpriority_id] = [F].[faultpriority_id]" +
            " LEFT JOIN [faultstatus] FS ON [FS].[faultstatus_id] = [F].[faultstatus_id]" +
            " LEFT JOIN ipersonnel P1 ON [P1].ipersonnel_id = [F].fault_creator_id" +
            " LEFT JOIN ipersonnel P2 ON [P2].ipersonnel_id = [F].fault_owner_id" +
            " LEFT JOIN ipersonnel P3 ON [P3].ipersonnel_id = [F].fault_responsible_id ";

        /// <summary>
        /// Must stay below both parts in this file: static initialisers run in textual order, and
        /// an earlier one would see null, which concatenation treats as empty.
        /// </summary>
        private static string FaultStandardSelect = FaultBaseSelect + FaultBaseJoins;

        /// <summary>
        /// The stored procedures that live in the master database.
        /// </summary>
        private readonly string[] _masterStoredProcedures =
        {
            "usp_lifecheck_databasepath",
            "usp_lifecheck_createdatabase",
            "usp_lifecheck_dropdatabase"
        };

        /// <summary>
        /// The same fifteen columns in the same order as WebHookEventOutputColumns, so rows read by
        /// SELECT and rows returned by an insert or update map alike.
        /// </summary>
        private const string WebHookEventColumns =
            "id, iwebhook_id, action, icomponent_id, trigger_url, payload, status, date_created, created_by, " +
            "retry_count, last_retry_date, date_completed, last_error, locked_by, locked_until";

        /// <summary>
        /// The INSERTED prefix is for an OUTPUT clause, which returns the row as written by the
        /// same statement; keep it in step with WebHookEventColumns.
        /// </summary>
        private const string WebHookEventOutputColumns =
            "INSERTED.id, INSERTED.iwebhook_id, INSERTED.action, INSERTED.icomponent_id, INSERTED.trigger_url, INSERTED.payload, " +
            "INSERTED.status, INSERTED.date_created, INSERTED.created_by, INSERTED.retry_count, INSERTED.last_retry_date, " +
            "INSERTED.date_completed, INSERTED.last_error, INSERTED.locked_by, INSERTED.locked_until";

        /// <summary>
        /// Location option bits as the component queries test them in ilocation_options; UIIL
        /// tracking of a chassis is its include-in-UIIL bit.
        /// </summary>
        private enum LocationOptions
        {
            /// <summary>
            /// Its value is the includeuiil bit itself, so a test with this member matches the same
            /// locations as one with Location.locationoption.includeuiil.
            /// </summary>
            LocationOption_SessionTracking = Location.locationoption.includeuiil
        }
    }
}
