/*
 * Represents one receipt of a part against a purchase-order line, holding the part number, life
 * code, advice note, goods-received number, description and the time it was received. Instances
 * come from a database row, from a lookup by id through LifeCheckDataAccess, from copying another
 * instance, or from field values. Add and Delete then pass the object itself to the same
 * data-access class. The matching Component is looked up lazily from the part number and life
 * code, and it is left out of JSON.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;
using Newtonsoft.Json;
using System.ComponentModel;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class ReceivedComponent
    {
        /// <summary>
        /// Database id. A value of 0 marks an object that has not been stored yet, and Add relies
        /// on this.
        /// </summary>
        private int _id;
        private int _polineID;
        private string _partnumber;
        private string _lifecode;
        private string _advicenote;
        private string _grn;
        private string _description;        
        /// <summary>
        /// Set to DateTime.Now by every constructor that does not copy or load it, and it has no
        /// public setter.
        /// </summary>
        private DateTime _date;
        /// <summary>
        /// Cache for ComponentReceived, filled on the first read.
        /// </summary>
        private Component _component;
      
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
        /// Read-only, so the value changes only through a constructor: the creation time for new
        /// objects, or the loaded time for stored or copied ones.
        /// </summary>
        public DateTime ReceivedDate
        {
            get { return _date; }            
        }

        [JsonIgnore]
        public Component ComponentReceived
        {
            get
            {
                // The lookup runs only while the cache is null. If Component.Find gives null, the
                // next read searches again. Once the cache is filled, it is not refreshed when
                // PartNumber or LifeCode change.
                if (_component == null)
                {
                    _component = Component.Find(_partnumber, _lifecode);
                }
                return _component;
            }
        }

        /// <summary>
        /// Every string starts empty rather than null, and the DataRow, id and copy constructors
        /// chain here for these defaults.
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
        /// Does not chain to the parameterless constructor, so it sets every field itself. ID stays
        /// 0 until Add stores the object.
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

        /// <summary>
        /// Columns are read in turn after this() has set the defaults. If a read throws, earlier
        /// fields keep their loaded values and the rest keep the defaults; a message box is shown
        /// and the object is still created.
        /// </summary>
        public ReceivedComponent(DataRow dataRow) : this()
        {
            try
            {   
                _id = Utility.GetDataColumnValueAsInt(dataRow, "ireceivedcomponent_id",0);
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
                MessageBox.Show("Exception occured creating a ReceivedComponent Object, please check database schema.  The message was " + e.Message);
            }
        }

        /// <summary>
        /// An id of 0 skips the database and keeps the defaults. Any other id loads a separate
        /// object through ReceivedComponentFind and copies its fields, including the stored date.
        /// </summary>
        public ReceivedComponent(int id) : this()
        {
            if (id != 0)
            {
                LifeCheckDataAccess dal = new LifeCheckDataAccess();
                ReceivedComponent p = dal.ReceivedComponentFind(id);
                
                _id = id;
                _polineID = p.POLineID;
                _partnumber = p.PartNumber;
                _lifecode = p.LifeCode;
                _advicenote = p.AdviceNote;
                _grn = p.GRN;
                _description = p.Description;
                _date = p.ReceivedDate;                
            }
        }

        /// <summary>
        /// Copies the field values but not the cached component, which the copy looks up again on
        /// first use.
        /// </summary>
        public ReceivedComponent(ReceivedComponent other) : this()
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

        /// <summary>
        /// Returns 0 when the insert gives a nonzero id, which is then kept in _id. Returns -1 when
        /// the object already has an id or the data layer returns 0. The result is a status, not
        /// the new id.
        /// </summary>
        public int Add()
        {
            int result = -1;
            if (_id == 0)
            {
                LifeCheckDataAccess dal = new LifeCheckDataAccess();
                int answer = dal.ReceivedComponentAdd(this);
                if (answer != 0)
                {
                    _id = answer;
                    result = 0;
                }
            }
            return result;
        }

        /// <summary>
        /// Passes the object to the data layer whatever its id, and _id is left unchanged.
        /// </summary>
        public void Delete()
        {
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            dal.ReceivedComponentDelete(this);
        }

        /// <summary>
        /// Any place that turns the object into text shows its part number.
        /// </summary>
        public override string ToString()
        {
            return PartNumber;
        }
    }
}
