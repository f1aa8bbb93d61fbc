/*
 * Records a pending change to one row of a known table, holding the table, the row key and an add,
 * delete or modify action, and stores it through DatabaseDataAccess. Building an add or modify
 * update reads a snapshot of that row at once, by mapping the TABLE value to a table name in the
 * static dictionary; deletes carry no row. DetachedUpdateList loads the stored updates, finds them
 * by Id and tells whether a component was added. Its Clear also deletes the stored updates.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Database;

namespace CALDARIO.LifeCheck
{
    public class DetachedUpdate
    {
        #region Constructors
        /// <summary>
        /// Id 0 marks the update as not yet stored until Add assigns a key. The row is read before
        /// the constructor returns, so the snapshot reflects the database at that moment.
        /// </summary>
        public DetachedUpdate(TABLE table, ACTION action, int rowid)
        {
            _id = 0;
            _table = table;
            _action = action;
            _rowid = rowid;
            _processed = false;

            if (_action != ACTION.delete)
            {
                _row = ReadRow();
            }
        }

        /// <summary>
        /// The direct casts unbox the column values, so those columns must hold boxed int values,
        /// or an InvalidCastException follows. Any failure shows a message box and is passed on to
        /// the caller, so no half-built update is used.
        /// </summary>
        public DetachedUpdate(DataRow dataRow)
        {
            try
            {
                _id = Utility.GetDataColumnValueAsInt(dataRow, "idetachedupdate_id", 0);
                _table = (TABLE)dataRow["idetachedupdate_table"];
                _rowid = Utility.GetDataColumnValueAsInt(dataRow, "idetachedupdate_rowid", 0);
                _action = (ACTION)dataRow["idetachedupdate_action"];
                if (_action != ACTION.delete)
                {
                    _row = ReadRow();
                }
                _processed = false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Exception occurred creating a DetachedUpdate Object, please check database schema.  The message was " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Copies the key fields and the processed flag.
        /// </summary>
        public DetachedUpdate(DetachedUpdate other)
        {
            _id = other.ID;
            _table = other.Table;
            _rowid = other.RowID;
            _action = other.Action;
            _processed = other.Processed;
        }

        #endregion

        #region Properties

        public int ID { get { return _id; } }
        public TABLE Table { get { return _table; } }
        /// <summary>
        /// Throws KeyNotFoundException for a value with no entry, such as an integer outside 0 to
        /// 37 cast into TABLE.
        /// </summary>
        public string TableName { get { return _tableDictionary[_table]; } }
        public int RowID { get { return _rowid; } }
        public ACTION Action { get { return _action; } }
        /// <summary>
        /// Aliases share values, so ADD and UPDATE read "ADD" and "MODIFY"; a value outside the
        /// enum gives "UNKNOWN".
        /// </summary>
        public string ActionString
        { 
            get
            {
                string ActionString = "UNKNOWN";
                switch (_action)
                {
                    case ACTION.add: ActionString = "ADD"; break;
                    case ACTION.delete: ActionString = "DELETE"; break;
                    case ACTION.modify: ActionString = "MODIFY"; break;
                }
                return ActionString;
            }
        }
        /// <summary>
        /// Holds whatever ReadRow returned; stays null for deletes unless set here.
        /// </summary>
        public object Row
        { 
            get { return _row; } 
            set { _row = value; } 
        }
        public bool Processed
        {
            get { return _processed; }
            set { _processed = value; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// A linear, case-sensitive search of the dictionary values; an unknown name returns
        /// TABLE.supplier, the same result as "isupplier", so a miss and a real supplier match look
        /// alike to the caller.
        /// </summary>
        public static TABLE GetTableKey(string tableName)
        {
            foreach (KeyValuePair<TABLE, string> kvp in _tableDictionary)
            {
                if (kvp.Value == tableName)
                {
                    return kvp.Key;
                }
            }
            return TABLE.supplier;
        }

        /// <summary>
        /// Returns 0 after a successful insert and -1 when the update already has an Id or the data
        /// access returns 0; an update that already has an Id is not written again.
        /// </summary>
        public int Add()
        {
            int result = -1;

            if (_id == 0)
            {
                DatabaseDataAccess dda = new DatabaseDataAccess();
                int id = dda.DetachedUpdateAdd(this);
                if (id != 0)
                {
                    _id = id;
                    result = 0;
                }
            }

            return result;
        }

        /// <summary>
        /// Uses _table and _rowid, so both must be set before the call, as the constructors do.
        /// </summary>
        protected object ReadRow()
        {
            string tableName = _tableDictionary[_table];

            DatabaseDataAccess dda = new DatabaseDataAccess();
            return dda.ReadRow(tableName, _rowid);
        }

        #endregion Methods


        #region Constants / Enums

        /// <summary>
        /// The upper-case members are aliases, so the distinct values run from supplier = 0 to
        /// audit = 37, and the integer stored for each update is one of these.
        /// </summary>
        public enum TABLE
        {
            supplier,
            manufacturer,
            location,
            section,
            subsection,
            circuit,
            session,
            driver,
            factorname,
            factorvalue,
            checkname,
            purchaseorder,
            poline,
            specificationame,
            specificationvalue,
            events,
            document,
            note,
            chassishistory,
            componenthistory,
            component,
            part,
            costcentre,
            personnel,
            calibration,
            calibrationvalue,
            calibrationlimit,
            chassisdetails,
            catalog,
            country,
            partrequest,
            partclass,
            chassisprebuild,
            chassisprebuildcomponent,
            chassistemplatecomponent,
            chassistemplate,
            chassistemplatepart,
            audit,
            SUPPLIER = supplier, MANUFACTURER = manufacturer, LOCATION = location, SECTION = section, SUBSECTION = subsection,
            CIRCUIT = circuit, SESSION = session, FACTOR_NAME = factorname, CHECK_NAME = checkname, PURCHASE_ORDER = purchaseorder,
            SPECIFICATION_NAME = specificationame, CHASSIS_HISTORY = chassishistory, COMPONENT_HISTORY = componenthistory,
            COMPONENT = component, PART = part
        };
        /// <summary>
        /// add = 0, delete = 1, modify = 2; ADD, DELETE and UPDATE alias them.
        /// </summary>
        public enum ACTION { add, delete, modify, ADD = add, DELETE = delete, UPDATE = modify };

        /// <summary>
        /// Has one entry for each of the 38 distinct TABLE values; an alias finds the same entry as
        /// its lower-case member. Every name but audit's starts with "i".
        /// </summary>
        private static Dictionary<TABLE, string> _tableDictionary = new Dictionary<TABLE, string> {
            { TABLE.chassishistory, "ichassishistory"}, 
            { TABLE.checkname, "ichecknames"},
            {TABLE.circuit, "icircuit" }, 
            { TABLE.componenthistory, "icomponenthistory"}, 
            {TABLE.document, "idocument" }, 
            {TABLE.driver, "idriver" }, 
            { TABLE.events, "ievents"}, 
            { TABLE.factorname, "ifactornames"}, 
            { TABLE.factorvalue, "ifactorvalues"}, 
            { TABLE.location, "ilocation"}, 
            { TABLE.manufacturer, "imanufacturer" }, 
            {TABLE.note, "inote" }, 
            {TABLE.poline, "ipoline" }, 
            {TABLE.purchaseorder, "ipurchaseorder" }, 
            {TABLE.section, "isection" }, 
            {TABLE.session, "isession" }, 
            {TABLE.specificationame, "ispecificationnames" }, 
            {TABLE.specificationvalue, "ispecificationvalues" }, 
            {TABLE.subsection, "isubsection" }, 
            {TABLE.supplier, "isupplier" }, 
            { TABLE.component, "icomponent"},
            { TABLE.part, "ipart"},
            { TABLE.costcentre, "icostcentre"},
            { TABLE.personnel, "ipersonnel"},
            { TABLE.calibration, "icalibration"},
            { TABLE.calibrationvalue, "icalibrationvalue"},
            { TABLE.calibrationlimit, "icalibrationlimit"},
            { TABLE.chassisdetails, "ichassisdetails"},
            { TABLE.catalog, "icatalog"},
            { TABLE.country, "icountry"},
            { TABLE.partrequest, "ipartrequest"},
            { TABLE.partclass, "ipartclass"},
            { TABLE.chassisprebuild, "ichassisprebuild"},
            { TABLE.chassisprebuildcomponent, "ichassisprebuildcomponent"},
            { TABLE.chassistemplatecomponent, "ichassistemplatecomponent"},
            { TABLE.chassistemplate, "ichassistemplate"},
            { TABLE.chassistemplatepart, "ichassistemplatepart"},
            { TABLE.audit, "audit"}
        };
        #endregion Constants

        #region Fields

        private int _id;
        private TABLE _table;
        private int _rowid;
        private ACTION _action;
        /// <summary>
        /// Set to false by each constructor except the copy, which carries the source value.
        /// </summary>
        private bool _processed;
        private object _row;

        #endregion Fields
    }
    #region DetachedUpdateList
    public class DetachedUpdateList : List<DetachedUpdate>
    {
        #region Constructors
        public DetachedUpdateList()
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Hides List.Clear, so stored updates are deleted only when called through a
        /// DetachedUpdateList reference; through a List&lt;DetachedUpdate&gt; reference only memory
        /// is cleared. The database is cleared before memory.
        /// </summary>
        public new void Clear()
        {
            new DatabaseDataAccess().DetachedUpdatesClear();
            base.Clear();
        }

        public DetachedUpdate Find(int thisID)
        {
            foreach(DetachedUpdate update in this)
            {
                if (update.ID == thisID) return update;
            }
            return null;
        }

        /// <summary>
        /// base.Clear empties only memory, so reloading never deletes stored updates. Each row
        /// builds an update that reads its own data row again, one query per non-delete entry, and
        /// one bad row stops the whole load.
        /// </summary>
        public void Populate()
        {
            base.Clear();

            DatabaseDataAccess dda = new DatabaseDataAccess();
            DataTable dt = dda.EnumerateDetachedUpdates();
            foreach(DataRow dr in dt.Rows)
            {
                DetachedUpdate update = new DetachedUpdate(dr);
                this.Add(update);
            }

        }

         /// <summary>
         /// True only for an add entry on the component table whose row key equals component.Id;
         /// delete and modify entries are ignored.
         /// </summary>
         public bool ComponentAdded(Component component)
        {

            foreach(DetachedUpdate item in this)
            {
                if ((item.Action == DetachedUpdate.ACTION.add) && (item.RowID == component.Id) && (item.Table == DetachedUpdate.TABLE.component))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }

    #endregion
}
