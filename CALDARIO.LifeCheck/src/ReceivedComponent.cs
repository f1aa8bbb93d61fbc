/*
 * Holds one received-component record, tied to a purchase-order line by POLineID, plus a list type
 * that keeps such records without duplicate IDs. A record is built in one of several ways: empty,
 * from explicit values, from a DataRow read through Utility, by loading through
 * LifeCheckDataProvider for a nonzero id, or by copying another instance. Each persistence call
 * creates its own LifeCheckDataProvider. Add stores a record only while its ID is zero and then
 * takes the returned key as the ID. The list's static loaders and FromTable return
 * ReceivedComponentList instances, and its date helpers scan whatever the list holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using CALDARIO.Common;
using System.Linq;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Values live in private fields behind properties. ReceivedDate has no setter, so the date
    /// comes only from DateTime.Now, a DataRow or a copied instance.
    /// </summary>
    [Serializable()]
    public class ReceivedComponent
    {
        #region Variable declarations

        private int _id;
        private int _polineID;
        private string _partnumber;
        private string _lifecode;
        private string _advicenote;
        private string _grn;
        private string _description;
        private DateTime _date;
        /// <summary>
        /// Caches the result of Component.Find for the part number and life code. It is filled on
        /// demand by ComponentReceived and is not copied by the copy constructor.
        /// </summary>
        private Component _component;

        #endregion

        #region Constructors

        /// <summary>
        /// Gives every string field an empty value rather than null and stamps the current local
        /// time. The DataRow, id and copy constructors chain here, so any field they do not set
        /// keeps these defaults.
        /// </summary>
        public ReceivedComponent()
        {
            _id = 0;
            _polineID = 0;
            _partnumber = "";
            _lifecode = "";
            _advicenote = "";
            _grn = "";
            _description = "";
            _date = DateTime.Now;
        }
        /// <summary>
        /// ID stays zero, so a later Add will insert this record. The receipt date is the moment of
        /// construction, not taken from any argument.
        /// </summary>
        public ReceivedComponent(int polineid, string partNumber, string lifecode, string advicenote, string grnNumber, string description)
        {
            _id = 0;
            _polineID = polineid;
            _partnumber = partNumber;
            _lifecode = lifecode;
            _advicenote = advicenote;
            _description = description;
            _date = DateTime.Now;
            _grn = grnNumber;
        }
        public ReceivedComponent(DataRow dataRow)
            : this()
        {
            // If a column read throws, a message box is shown and construction still completes.
            // Fields read before the failure keep their values and the rest keep the defaults from
            // the chained constructor.
            try
            {
                _id = Utility.GetDataColumnValueAsInt(dataRow, "ireceivedcomponent_id", 0);
                _polineID = Utility.GetDataColumnValueAsInt(dataRow, "ipoline_id", 0);
                _partnumber = Utility.GetDataColumnValueAsString(dataRow, "ireceivedcomponent_partnumber");
                _lifecode = Utility.GetDataColumnValueAsString(dataRow, "ireceivedcomponent_lifecode");
                _advicenote = Utility.GetDataColumnValueAsString(dataRow, "ireceivedcomponent_advicenote");
                _grn = Utility.GetDataColumnValueAsString(dataRow, "ireceivedcomponent_grn");
                _description = Utility.GetDataColumnValueAsString(dataRow, "ireceivedcomponent_description");
                _date = Utility.GetDataColumnValueAsDate(dataRow, "ireceivedcomponent_date");
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occurred creating a ReceivedComponent Object, please check database schema.  The message was " + e.Message);
            }
        }
        public ReceivedComponent(int id)
            : this()
        {
            // An id of zero leaves the defaulted new object. Any other id copies the fields of the
            // record returned by ReceivedComponentFind, while ID itself is taken from the
            // argument.
            if (id != 0)
            {
                LifeCheckDataProvider dp = new LifeCheckDataProvider();
                ReceivedComponent tr = dp.ReceivedComponentFind(id);

                _id = id;
                _polineID = tr.POLineID;
                _partnumber = tr.PartNumber;
                _lifecode = tr.LifeCode;
                _advicenote = tr.AdviceNote;
                _grn = tr.GRN;
                _description = tr.Description;
                _date = tr.ReceivedDate;
            }
        }


        /// <summary>
        /// Copies every stored value including ID, so the copy refers to the same record. The
        /// cached Component is not carried over and is looked up again on first use.
        /// </summary>
        public ReceivedComponent(ReceivedComponent other)
            : this()
        {
            _id = other.ID;
            _polineID = other.POLineID;
            _partnumber = other.PartNumber;
            _lifecode = other.LifeCode;
            _advicenote = other.AdviceNote;
            _grn = other.GRN;
            _description = other.Description;
            _date = other.ReceivedDate;
        }

        #endregion

        #region Properties

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int POLineID
        {
            get { return _polineID; }
            set { _polineID = value; }
        }


        /// <summary>
        /// The part number of the item
        /// </summary>
        [ReadOnly(false)]
        [Description("This field defines the name of this Part received.")]
        [Category("General")]
        public string PartNumber
        {
            get { return _partnumber; }
            set { _partnumber = value; }
        }

        public string LifeCode
        {
            get { return _lifecode; }
            set { _lifecode = value; }
        }

        public string AdviceNote
        {
            get { return _advicenote; }
            set { _advicenote = value; }
        }

        public string GRN
        {
            get { return _grn; }
            set { _grn = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// No setter exists, so the date is fixed by whichever constructor built the object.
        /// </summary>
        public DateTime ReceivedDate
        {
            get { return _date; }
        }

        /// <summary>
        /// Excluded from JSON, so serialising never runs the lookup. If Component.Find returns
        /// null, the null leaves the cache empty and the lookup runs again on the next read.
        /// </summary>
        [JsonIgnore]
        public Component ComponentReceived
        {
            get
            {
                // get this only when needed and then cache it
                if (_component == null)
                    _component = Component.Find(_partnumber, _lifecode);
                return _component;
            }
        }

        #endregion

        #region Method definitions

        /// <summary>
        /// Returns 0 when a new row was stored and its key became the ID. Returns -1 when the
        /// object already has an ID or the provider returned 0. An existing record is never updated
        /// here.
        /// </summary>
        public int Add()
        {
            int retval = -1;
            if (_id == 0)
            {
                LifeCheckDataProvider dp = new LifeCheckDataProvider();
                int result = dp.ReceivedComponentAdd(this);
                if (result != 0)
                {
                    _id = result;
                    retval = 0;
                }
            }
            return retval;
        }

        /// <summary>
        /// Deletion is left wholly to the provider's ReceivedComponentDelete; this object's fields
        /// are not changed.
        /// </summary>
        public void Delete()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            dp.ReceivedComponentDelete(this);
        }

        public override string ToString()
        {
            return PartNumber;
        }


        #endregion
    }

    /// <summary>
    /// Calls made through this type reach the Add below, which checks for a duplicate ID. Calls
    /// through a List&lt;ReceivedComponent&gt; reference use the base Add instead.
    /// </summary>
    public class ReceivedComponentList : List<ReceivedComponent>
    {
        #region Constructors
        public ReceivedComponentList() : base()
        {
        }
        #endregion

        #region Method definitions
        /// <summary>
        /// Keeps the first entry for an ID and drops later ones without notice. Unsaved records all
        /// have ID 0, so only one of them can be held at a time. Always returns 0.
        /// </summary>
        public int Add(ReceivedComponent ReceivedComponent)
        {
            if (Find(ReceivedComponent.ID) == null)
                base.Add(ReceivedComponent);

            return 0;
        }
        /// <summary>
        /// Linear scan that returns the first item whose ID matches, or null if none does.
        /// </summary>
        public ReceivedComponent Find(int thisID)
        {
            foreach (ReceivedComponent t in this)
            {
                if (t.ID == thisID)
                    return t;
            }
            return null;
        }

        /// <summary>
        /// Each loader builds a fresh provider and returns the list it produces. Contents and order
        /// are whatever the provider returns.
        /// </summary>
        public static ReceivedComponentList Populate(PurchaseOrder forPurchaseOrder)
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            ReceivedComponentList list = dp.ReceivedComponentEnumerate(forPurchaseOrder);
            return list;
        }
        /// <summary>
        /// Restricts the load to a single purchase-order line, given by its id.
        /// </summary>
        public static ReceivedComponentList PopulateForLine(int poline_id)
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            ReceivedComponentList list = dp.ReceivedComponentEnumerateForLine(poline_id);
            return list;
        }
        /// <summary>
        /// Selects records by date range. Whether the bounds are inclusive is decided by the
        /// provider.
        /// </summary>
        public static ReceivedComponentList Populate(DateTime from, DateTime to)
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            ReceivedComponentList list = dp.ReceivedComponentEnumerate(from, to);
            return list;
        }
        /// <summary>
        /// Returns the earliest ReceivedDate, or the sentinel on the next line when the list is
        /// empty, so an empty list is never signalled by null. Example: items received on day 5 and
        /// day 2 of a month give day 2.
        /// </summary>
        public DateTime FirstReceivedDate()
        {
            DateTime firstDate = new DateTime(2100, 1, 1);   // note: must not expect CALDARIO.LifeCheck software to run in 2100!
            foreach (ReceivedComponent t in this)
            {
                if (t.ReceivedDate < firstDate)
                    firstDate = t.ReceivedDate;
            }
            return firstDate;
        }
        /// <summary>
        /// Returns the latest ReceivedDate, or the starting value below when the list is empty.
        /// Because the comparison is strictly greater, any item dated at or before that starting
        /// value is ignored.
        /// </summary>
        public DateTime LastReceivedDate()
        {
            DateTime lastDate = new DateTime(2000, 1, 1);
            foreach (ReceivedComponent t in this)
            {
                if (t.ReceivedDate > lastDate)
                    lastDate = t.ReceivedDate;
            }
            return lastDate;
        }

        /// <summary>
        /// Builds one ReceivedComponent per row through the DataRow constructor and adds it through
        /// the ID-checking Add. Rows that share an ID collapse to the first one.
        /// </summary>
        public static ReceivedComponentList FromTable(DataTable table)
        {
            ReceivedComponentList thisList = new ReceivedComponentList();
            foreach (DataRow row in table.Rows)
            {
                thisList.Add(new ReceivedComponent(row));
            }
            return thisList;
        }
        #endregion
    }
}
