using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Newtonsoft.Json;


namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The part request class and enum
    /// </summary>
    [Serializable]
    public class PartRequest
    {
        /// <summary>
        /// Status of parts request
        /// </summary>
        public enum STATUS
        {
            /// <summary>
            /// Stored as an int and cast back in the row constructor, so each member must keep its
            /// number. An unknown stored number still casts without error.
            /// </summary>
            Outstanding = 0, //***DO NOT RENUMBER***
            OnOrder,         //***DO NOT RENUMBER***
            Rejected,        //***DO NOT RENUMBER***
            Complete         //***DO NOT RENUMBER***
        };

        #region Private Members
        private int _id;
        private int _partID;
        private int _purchaseOrderID;
        private int _departmentID;
        private int _quantity;
        private STATUS _status;
        private DateTime _requestDate;
        private string _description;
        private string _notes;

        /// <summary>
        /// Related objects are loaded on first access and cleared by the matching id setter.
        /// </summary>
        private Part _part;
        private Department _department;
        private PurchaseOrder _purchaseOrder;
        #endregion

        #region Public Properties
        /// <summary>
        /// Identifier for this part request
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Identifier of associated part
        /// </summary>
        public int PartID
        {
            get { return _partID; }
            set
            {
                _partID = value;
                // Clearing the cache makes the Part getter load the part for the new id instead of
                // returning the old one.
                _part = null;
            }
        }

        /// <summary>
        /// Identifier of associated purchase order
        /// </summary>
        public int PurchaseOrderID
        {
            get { return _purchaseOrderID; }
            set
            {
                _purchaseOrderID = value;
                _purchaseOrder = null;
            }
        }


        /// <summary>
        /// Identifier of associated department
        /// </summary>
        public int DepartmentID
        {
            get { return _departmentID; }
            set
            {
                _departmentID = value;
                _department = null;
            }
        }

        /// <summary>
        /// Number of this part required
        /// </summary>
        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }


        /// <summary>
        /// Status of this part request
        /// </summary>
        public STATUS Status
        {
            get { return _status; }
            set { _status = value; }
        }


        /// <summary>
        /// Date this part request was made
        /// </summary>
        public DateTime RequestDate
        {
            get { return _requestDate; }
            set { _requestDate = value; }
        }


        /// <summary>
        /// Description of part request
        /// </summary>
        public string ServiceDescription
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// notes
        /// </summary>
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }


        /// <summary>
        /// Fetch associated part object if required
        /// </summary>
        [JsonIgnore]
        public Part Part
        {
            get
            {
                // An id of 0 means no related part, so the getter returns null without a query.
                if(_part == null   &&  _partID != 0)
                {
                    _part = new CALDARIO.LifeCheck.Part(_partID);
                }

                return _part;
            }
        }


        /// <summary>
        /// Fetch associated department object if required
        /// </summary>
        [JsonIgnore]
        public Department Department
        {
            get
            {
                // An id of 0 returns null with no lookup. Whatever GetDepartment returns is
                // cached, and a null result is looked up again on the next access.
                if(_department == null  &&  _departmentID != 0)
                {
                    _department = Department.
                        GetDepartment(_departmentID);
                }

                return _department;
            }
        }


        /// <summary>
        /// Fetch associated purchase order object if required
        /// </summary>
        [JsonIgnore]
        public PurchaseOrder PurchaseOrder
        {
            get
            {
                // An id of 0 means no purchase order, so null is returned without a query.
                if(_purchaseOrder == null  &&  _purchaseOrderID != 0)
                {
                    _purchaseOrder = new CALDARIO.LifeCheck.PurchaseOrder(_purchaseOrderID);
                }

                return _purchaseOrder;
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public PartRequest()
        {
            // Defaults for a new request: quantity 1, the logged-in department (0 when none), and
            // the current local time. Status is not set, so it keeps the enum's zero value,
            // Outstanding.
            _id                 = 0;
            _partID             = 0;
            _quantity           = 1;
            _departmentID       = GlobalSettings.Instance.LoggedInDepartment?.Id??0;
            _notes              = "";
            _purchaseOrderID    = 0;
            _requestDate        = System.DateTime.Now;

            _part               = null;
            _department         = null;
            _purchaseOrder      = null;
            _description        = "";
        }

        /// <summary>
        /// Another constructor
        /// </summary>
        /// <param name="partID">Identifier for object</param>
        /// <param name="quantity">Quantity required</param>
        public PartRequest(int partID, int quantity)
            : this()
        {
            // Repeats the default constructor's assignments except for part and quantity. The
            // department and request date are read again.
            _id                 = 0;
            _partID             = partID;
            _quantity           = quantity;
            _departmentID       = GlobalSettings.Instance.LoggedInDepartment?.Id??0;
            _notes              = "";
            _purchaseOrderID    = 0;
            _requestDate        = System.DateTime.Now;
        }

        /// <summary>
        /// Constructor from a database row
        /// </summary>
        /// <param name="dataRow">Row containing data</param>
        public PartRequest(System.Data.DataRow dataRow)
            : this()
        {
            // A read failure shows a message box instead of throwing. The object keeps the values
            // read before the failure plus the defaults.
            try
            {
                _id                 = Common.Utility.GetDataColumnValueAsInt(dataRow, "ipartrequest_id", 0);
                _partID             = Common.Utility.GetDataColumnValueAsInt(dataRow, "ipart_id", 0);
                _purchaseOrderID    = Common.Utility.GetDataColumnValueAsInt(dataRow, "ipurchaseorder_id", 0);
                _departmentID       = Common.Utility.GetDataColumnValueAsInt(dataRow, "idepartment_id", 0);
                _quantity           = Common.Utility.GetDataColumnValueAsInt(dataRow, "ipartrequest_quantity", 0);
                // Relies on the fixed STATUS numbering above.
                _status             = (STATUS)(Common.Utility.GetDataColumnValueAsInt(dataRow, "ipartrequest_status", 0));
                _requestDate        = Common.Utility.GetDataColumnValueAsDate(dataRow, "ipartrequest_date");
                _notes              = Common.Utility.GetDataColumnValueAsString(dataRow, "ipartrequest_notes");
                _description        = Common.Utility.GetDataColumnValueAsString(dataRow, "ipartrequest_description");
            }

            catch(Exception e)
            {
                System.Windows.Forms.MessageBox.Show("Exception occurred creating a " +
                   "PartRequest Object, please check database schema.  " +
                   "The message was " + e.Message);
            }
        }

        /// <summary>
        /// Create from id
        /// </summary>
        /// <param name="id">Id to create from</param>
        public PartRequest(int id)
            : this()
        {
            // Id 0 skips the lookup and keeps the new-request defaults.
            if (id != 0)
            {
                LifeCheckDataProvider p = new LifeCheckDataProvider();

                PartRequest tmp = p.GetPartRequest(id);
                // Copies the fetched request's stored fields into this object.
                Clone(tmp);
            }

        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="other">Object to copy</param>
        public PartRequest(PartRequest other)
            : this()
        {
            Clone(other);
        }
        #endregion

        /// <summary>
        /// Copy an object to this one
        /// </summary>
        /// <param name="other">Object to copy</param>
        public void Clone(PartRequest other)
        {
            // Copies the stored fields only, writing the backing fields directly rather than
            // through the id setters.
            _id                 = other.ID;
            _partID             = other.PartID;
            _quantity           = other.Quantity;
            _departmentID       = other.DepartmentID;
            _notes              = other.Notes;
            _purchaseOrderID    = other.PurchaseOrderID;
            _requestDate        = other.RequestDate;
            _description        = other.ServiceDescription;
            _status             = other.Status;
        }

        /// <summary>
        /// Add to database
        /// </summary>
        /// <returns>Identifier for object</returns>
        public int Add()
        {
            // A non-zero ID means the request is already stored. Add then updates instead of
            // inserting and returns the existing id.
            if (ID != 0)
                Update();
            else
            {
                LifeCheckDataProvider provider = new LifeCheckDataProvider();
                // The new key is kept so later Update and Delete calls target this row.
                _id = provider.PartRequestAdd(this);
            }

            return _id;
        }

        /// <summary>
        /// Update database
        /// </summary>
        public void Update()
        {
            //if it doesn't exist, add it
            if(_id == 0)
            {
                // Add only calls Update for a non-zero id, so this hand-off cannot loop.
                Add();
                return;
            }

            LifeCheckDataProvider provider = new LifeCheckDataProvider();
            provider.PartRequestUpdate(this);
        }

        /// <summary>
        /// Delete from database
        /// </summary>
        public void Delete()
        {
            // Passes this object to the provider whatever its id.
            LifeCheckDataProvider provider = new LifeCheckDataProvider();
            provider.PartRequestDelete(this);
        }
    }
}
