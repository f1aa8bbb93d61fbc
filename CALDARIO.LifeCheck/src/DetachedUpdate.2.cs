using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using CALDARIO.Common;


namespace CALDARIO.LifeCheck {
    /// <summary>
    ///  Represents a DetachedUpdate.
    /// </summary>
    public class DetachedUpdate
    {

        // The assignment of ENUM values is crucial to the integrity of the
        // database.  Any modifications to the ENUM should be accompanied by 
        // an equal and opposite modification to the underlying database schema.
        

        private static System.Collections.Generic.Dictionary<TABLE, string> _tableDictionary = 
            new System.Collections.Generic.Dictionary<TABLE, string>
            {
                { TABLE.chassishistory ,    "ichassishistory" },
                { TABLE.checkname ,         "ichecknames" },
                { TABLE.circuit ,           "icircuit" },
                { TABLE.componenthistory ,  "icomponenthistory" },
                { TABLE.document ,          "idocument" },
                { TABLE.driver ,            "idriver" },
                { TABLE.events ,            "ievents" },
                { TABLE.factorname ,        "ifactornames" },
                { TABLE.factorvalue ,       "ifactorvalues" },
                { TABLE.location ,          "ilocation" },
                { TABLE.manufacturer ,      "imanufacturer" },
                { TABLE.note ,              "inote" },
                { TABLE.poline ,            "ipoline" },
                { TABLE.purchaseorder ,     "ipurchaseorder" },
                { TABLE.section ,           "isection" },
                { TABLE.session ,           "isession" },
                { TABLE.specificationame ,  "ispecificationnames" },
                { TABLE.specificationvalue, "ispecificationvalues" },
                { TABLE.subsection ,        "isubsection" },
                { TABLE.supplier ,          "isupplier" },
                { TABLE.component ,         "icomponent" },
                { TABLE.part ,              "ipart" },
                { TABLE.costcentre ,        "icostcentre" },
                { TABLE.personnel ,         "ipersonnel" },
                { TABLE.calibration ,       "icalibration" },
                { TABLE.calibrationvalue ,  "icalibrationvalue" },
                { TABLE.calibrationlimit ,  "icalibrationlimit" },
                { TABLE.chassisdetails ,    "ichassisdetails" },
                { TABLE.catalog ,			"icatalog"},
                { TABLE.country ,			"icountry"},
                { TABLE.partrequest ,       "ipartrequest" },
                { TABLE.partclass ,         "ipartclass" },
                { TABLE.chassisprebuild ,	"ichassisprebuild" },
                { TABLE.chassisprebuildcomponent ,	"ichassisprebuildcomponent" },
                { TABLE.chassistemplatecomponent ,	"ichassistemplatecomponent" },
                { TABLE.chassistemplate ,	"ichassistemplate" },
                { TABLE.chassistemplatepart ,	"ichassistemplatepart" },
                { TABLE.audit ,	             "audit" }
            };


        
        #region Enumerations
        /// <summary>
        /// An Enumeration of the table types that support detached updates
        /// </summary>
        public enum TABLE { supplier, manufacturer, location, section, subsection, circuit, session, driver, factorname,
            /// <summary>
            /// Values are stored as integers in idetachedupdate_table, so members may only be
            /// appended at the end; reordering changes what stored rows mean.
            /// </summary>
            factorvalue, checkname, purchaseorder, poline, specificationame, specificationvalue, events, document, note,
            chassishistory, componenthistory, component, part, costcentre, personnel, calibration, calibrationvalue, calibrationlimit,
            chassisdetails, catalog, country, partrequest, partclass, chassisprebuild, chassisprebuildcomponent, chassistemplatecomponent, chassistemplate, 
            chassistemplatepart, audit };

        /// <summary>
        /// An Enumeration of the actions that can be undertaken
        /// </summary>
        public enum ACTION { add, delete, modify };
        #endregion

        private int _id;
        private TABLE _table;
        private int _rowid;
        private ACTION _action;
        private bool _processed;
        private object _row;

        public int ID              { get { return _id; } }

        [Description("This field defines the table affected by this DetachedUpdate.")]
        [Category("General")]
        [ReadOnly(false)]
        public TABLE Table
        {
            get { return _table; }
        } 

        /// <summary>
        /// The name of the table affected
        /// </summary>
        public string TableName         { get { return _tableDictionary[_table];} }

        /// <summary>
        /// The ID the record in that table that has been changed.
        /// </summary>
        public int RowID                { get { return _rowid; } }


        /// <summary>
        /// The action that was undertaken.
        /// </summary>
        public ACTION Action            { get { return _action; } }

        /// <summary>
        /// Returns the action as a string.
        /// </summary>
        public string ActionString
        {
            get
            {
                switch (_action)
                {
                    case ACTION.add:
                        return "ADD";
                    case ACTION.delete:
                        return "DELETE";
                    case ACTION.modify:
                        return "MODIFY";
                    default:
                        return "UNKNOWN";
                }
            }
        }

        /// <summary>
        /// The current row.
        /// </summary>
        public object Row
        {
            get
            {
                return _row;
            }
            set
            {
                _row = value;
            }
        }

        /// <summary>
        /// Indicates whether the update has been processed.
        /// </summary>
        public bool Processed
        {
            get { return _processed; }
            set { _processed = value; }
        }

        public DetachedUpdate(TABLE table, ACTION action, int rowid)
        {
            _id = 0;
            _table = table;
            _action = action;
            _rowid = rowid;
            _processed = false;

            // Deleted rows no longer exist, so no snapshot is read; Row stays null for deletes.
            if (_action != ACTION.delete)
                _row = ReadRow();
        }

        /// <summary>
        /// Create a new Update from a given data row.
        /// </summary>
        /// <param name="dataRow"></param>
        public DetachedUpdate(DataRow dataRow)
        {
            try
            {
                _id = Utility.GetDataColumnValueAsInt(dataRow, "idetachedupdate_id", 0);
                // Direct cast to enum requires the column to hold a boxed int; another numeric
                // type throws InvalidCastException.
                _table = (TABLE)dataRow["idetachedupdate_table"];
                _rowid = Utility.GetDataColumnValueAsInt(dataRow, "idetachedupdate_rowid", 0);
                _action = (ACTION)dataRow["idetachedupdate_action"];

                if (_action != ACTION.delete)
                {
                    _row = ReadRow();
                }

                _processed = false;
            }
            catch (Exception e)
            {
                // On failure the message is shown and the exception is passed on to the caller.
                MessageBox.Show("Exception occured creating a DetachedUpdate Object, please check database schema.  The message was " + e.Message);
                throw;
            }
        }

        /// <summary>
        /// Row is not copied, so the copy has a null Row until it is set.
        /// </summary>
        public DetachedUpdate(DetachedUpdate other)
        {
            _id = other.ID;
            _table = other.Table;
            _rowid = other.RowID;
            _action = other.Action;
            _processed = other.Processed;
        }


        /// <summary>
        /// Converts a table string into a TABLE ENUM
        /// </summary>
        /// <param name="tableName">The table name</param>
        /// <returns></returns>
        public static TABLE GetTableKey(string tableName)
        {

            foreach (System.Collections.Generic.KeyValuePair<TABLE, string> pair in _tableDictionary)
            {

                if (pair.Value == tableName)
                {
                    return pair.Key;
                }
            }
            // Unknown names fall back to supplier rather than failing, so an unmatched name is
            // indistinguishable from a real supplier entry.
            return TABLE.supplier;
        }


        /// <summary>
        /// Adds the detached update to the database.
        /// </summary>
        /// <returns></returns>
        public int Add()
        {
            int retval = -1;
            // Only unsaved updates are inserted; a repeat call returns -1 without writing.
            if (_id == 0)
            {
                DatabaseDataAccess dataAccess = new DatabaseDataAccess();
                int id =dataAccess.DetachedUpdateAdd(this);
                // Returns 0 on success and -1 on failure or when already saved, not the new id.
                if (id != 0)
                {
                    _id = id;
                    retval = 0;
                }
            }

            return retval;
        }

        /// <summary>
        /// Retrieve a row from the database.
        /// </summary>
        /// <returns></returns>
        protected object ReadRow()
        {
            string table = _tableDictionary[_table];
            DatabaseDataAccess dataAccess = new DatabaseDataAccess();
            var row = dataAccess.ReadRow(table, _rowid);
            return row;
        }

    }
}
