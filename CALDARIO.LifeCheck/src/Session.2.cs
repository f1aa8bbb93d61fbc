/*
 * Describes a session with a name, an expected distance and an order, stored in the database
 * through LifeCheckDataAccess. Objects are created blank, from values, from a DataRow or as a
 * copy. Add inserts when ID is 0 and otherwise hands over to Update, and Update does the reverse.
 * If a DataRow read fails, the error is rethrown as a new Exception instead of being shown in a
 * message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class Session
    {
        private int _id;
        private string _name;
        private float _distance;
        private int _order;

        public int Order { get => _order; set => _order = value; }
        public int ID { get => _id; set => _id = value; }
        [ReadOnly(true)]
        [Description("This is the name of the session")]
        [Category("Identity")]
        public string Name { get => _name; set => _name = value.Trim(); }

        [ReadOnly(true)]
        [Description("This is the expected distance covered during this session")]
        [Category("Identity")]
        public float Distance { get => _distance; set => _distance = value; }

        public Session()
        {
            _id = 0;
            _name = "";
            _distance = 0;
            _order = 0;
        }

        public Session(string name, float distance, int order)
        {
            _id = 0;
            _name = name;
            _distance = distance;
            _order = order;
        }

        public Session(DataRow row):this()
        {
            try
            {
                _id = Utility.GetDataColumnValueAsInt(row, "isession_id",0);
                _name = Utility.GetDataColumnValueAsString(row, "isession_name");                
                _distance = Utility.GetDataColumnValueAsFloat(row, "isession_distance", 0);
                // The third argument here is _id, read on the line above, whereas the other
                // integer reads pass 0.
                _order = Utility.GetDataColumnValueAsInt(row, "isession_order", _id);
            }
            catch (Exception e)
            {
                throw new Exception ("Exception occured creating a Session Object, please check database schema.  The message was " + e.Message);
            }
        }
       
        public Session(Session other) : this()
        {
            Clone(other);
        }

        /// <summary>
        /// Copies all four fields. Because it is protected, derived classes can also call it.
        /// </summary>
        protected void Clone(Session other)
        {
            _id = other.ID;
            _name = other.Name;            
            _distance = other.Distance;
            _order = other.Order;
        }

        /// <summary>
        /// After SessionAdd returns, the new id is also written to _order, so in memory the order
        /// equals the id. SessionAdd itself received the earlier order value. Returns the new id,
        /// or Update's 0 for a session that is already stored.
        /// </summary>
        public int Add()
        {
            if (_id != 0)
            {
                return Update();
            }
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            _id = dal.SessionAdd(this);
            _order = _id;
            return _id;
        }

        /// <summary>
        /// Always returns 0, even when it delegated to Add and a new id was assigned, so read ID
        /// afterwards to get that id.
        /// </summary>
        public int Update()
        {
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            if (_id == 0)
            {
                Add();
            }
            else
            {
                dal.SessionUpdate(this);
            }
            return 0;
        }

        public int Delete()
        {
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            dal.SessionDelete(this);
            return 0;
        }

        /// <summary>
        /// Returns the data layer's object directly rather than copying it into a new instance.
        /// </summary>
        public static Session Find(int id)
        {
            return new LifeCheckDataAccess().SessionGetDetails(id);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
