/*
 * Defines a session record with a name, an expected distance and an ordering value, plus a list of
 * sessions. Instances come from defaults, explicit values, a DataRow, or copying through the
 * protected Clone. Persistence and lookup each create a new LifeCheckDataProvider. Add inserts
 * only when ID is zero and then sets Order to the new ID, while Update falls back to Add for
 * unsaved sessions. SessionList rejects duplicate IDs and can match a name exactly or as the base
 * of a name followed by a parenthesised suffix.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class Session
    {
        #region Variable declarations

        private int _id;
        private string _name;
        private float _distance;
        private int _order;

        #endregion

        #region Constructors

        /// <summary>
        /// Sort position of the session. After Add it equals the new ID, and the DataRow
        /// constructor passes the ID as its default.
        /// </summary>
        public int Order
        {
            get { return _order; }
            set { _order = value; }
        }

        public Session()
        {
            _id = 0;
            _name = "";
            _distance = 0;
            _order = 0;
        }
        /// <summary>
        /// ID is zero, so the session is new until Add stores it.
        /// </summary>
        public Session(string name, float distance, int order)
        {
            _id = 0;
            _name = name;
            _distance = distance;
            _order = order;
        }
        public Session(DataRow row)
            : this()
        {
            // A failed column read is rethrown as a new Exception that carries only the inner
            // message, so the caller must handle it. The other row constructors in this document
            // show a message box instead.
            try
            {
                _id = Utility.GetDataColumnValueAsInt(row, "isession_id", 0);
                _name = Utility.GetDataColumnValueAsString(row, "isession_name");
                _distance = Utility.GetDataColumnValueAsFloat(row, "isession_distance", 0);
                // Order's default is the ID read on the line above, so these two reads must stay
                // in this order.
                _order = Utility.GetDataColumnValueAsInt(row, "isession_order", _id);

            }
            catch (Exception e)
            {
                throw new Exception("Exception occurred creating a Session Object, please check database schema.  The message was " + e.Message);
            }
        }

        public Session(Session other)
            : this()
        {
            Clone(other);
        }

        /// <summary>
        /// Copies all four values including ID. It is shared by the copy constructor and open to
        /// subclasses.
        /// </summary>
        protected void Clone(Session other)
        {
            _id = other.ID;
            _name = other.Name;
            _distance = other.Distance;
            _order = other.Order;
        }

        #endregion

        #region Properties

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [ReadOnly(true)]
        [Description("This is the name of the session")]
        [Category("Identity")]
        public string Name
        {
            get { return _name; }
            // Trims on set, so a null value throws here. The DataRow constructor writes _name
            // directly and does not trim.
            set { _name = value.Trim(); }
        }

        [ReadOnly(true)]
        [Description("This is the expected distance covered during this session")]
        [Category("Identity")]
        public float Distance
        {
            get { return _distance; }
            set { _distance = value; }
        }

        #endregion

        #region Method definitions

        /// <summary>
        /// When the session is already saved, the result is Update's 0 rather than the ID.
        /// Otherwise returns the new ID after also making it the Order.
        /// </summary>
        public int Add()
        {
            if (_id != 0)
                return Update();

            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            this._id = dp.SessionAdd(this);
            this._order = this._id;
            return this._id;
        }

        /// <summary>
        /// Always returns 0, even when the work is done through Add.
        /// </summary>
        public int Update()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            if (_id == 0)
                Add();
            else
                dp.SessionUpdate(this);
            return 0;
        }

        public int Delete()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            dp.SessionDelete(this);
            return 0;
        }
        public static Session Find(int id)
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            return dp.SessionGetDetails(id);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Delegates to the provider's SessionResetSequencing; any effect on Order values is
        /// decided there.
        /// </summary>
        public static void ResetSequencing()
        {
            new LifeCheckDataProvider().SessionResetSequencing();
        }
        #endregion
    }

    public class SessionList : List<Session>
    {
        #region Constructors
        public SessionList() : base()
        {
        }
        #endregion

        #region Method definitions
        public int Add(Session Session)
        {
            if (Find(Session.ID) == null)
                base.Add(Session);

            return 0;
        }
        public Session Find(int thisID)
        {
            foreach (Session t in this)
            {
                if (t.ID == thisID)
                    return t;
            }
            return null;
        }

        /// <summary>
        /// With allowSubsessions true, a name also matches an entry made of the given name, a space
        /// and an opening parenthesis: looking for "Race" finds "Race (2)". The first match in list
        /// order wins, so an earlier suffixed entry beats a later exact one.
        /// </summary>
        public Session Find(string name, bool allowSubsessions = false)
        {
            foreach (Session t in this)
            {
                if( t.Name == name || (allowSubsessions && t.Name.StartsWith(name + " (" )) )
                    return t;
            }
            return null;
        }

        public static SessionList GetAll()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            return dp.EnumerateSessions();
        }

        /// <summary>
        /// Rows go through the ID-checking Add, so duplicate IDs keep only the first. A bad row
        /// throws out of the whole call.
        /// </summary>
        public static SessionList FromTable(System.Data.DataTable table)
        {
            SessionList thisList = new SessionList();
            foreach (DataRow row in table.Rows)
            {
                thisList.Add(new Session(row));
            }
            return thisList;
        }
        #endregion

    }
}
