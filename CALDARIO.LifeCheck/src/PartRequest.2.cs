/*
 * A request for a quantity of a part, tied by ID to a part, a department and optionally a purchase
 * order, with a STATUS, date, description and notes. The related Part, Department and
 * PurchaseOrder objects are loaded on first access and cached. Setting one of the ID properties
 * drops the cached object, so the next access reloads it. Requests come from database rows, from
 * an ID through LifeCheckDataAccess, or as copies, and Add, Update and Delete write them back,
 * with ID 0 marking a request not yet stored.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class PartRequest
    {
        /// <summary>
        /// Read from the database by casting an int, so Outstanding is 0 and Complete is 3;
        /// reordering the members changes how stored values are read.
        /// </summary>
        public enum STATUS
        {
            Outstanding,
            OnOrder,
            Rejected,
            Complete
        }

        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _partID;
        public int PartID
        {
            get { return _partID; }
            set 
            {
                _partID = value;
                _part = null;   // Destroy any Part object we had in case PartID has changed!
            }
        }

        private int _purchaseOrderID;
        public int PurchaseOrderID
        {
            get { return _purchaseOrderID; }
            set
            {
                _purchaseOrderID = value;
                _purchaseOrder = null;   // Destroy any PurchaseOrder object we had in case PurchaseOrderID has changed!
            }
        }

        private int _departmentID;
        public int DepartmentID
        {
            get { return _departmentID; }
            set
            {
                _departmentID = value;
                _department = null;   // Destroy any Department object we had in case ID has changed!
            }
        }

        private int _quantity;
        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        private STATUS _status;
        public STATUS Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private DateTime _requestDate;
        public DateTime RequestDate
        {
            get { return _requestDate; }
            set { _requestDate = value; }
        }

        private string _description;
        /// <summary>
        /// Backed by _description, which the DataRow constructor fills from the
        /// ipartrequest_description column.
        /// </summary>
        public String ServiceDescription
        {
            get { return _description; }
            set { _description = value; }
        }

        private string _notes;
        public String Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        private Part _part;
        [JsonIgnore]
        public Part Part
        {
            get 
            {
                // A PartID of 0 returns null without a lookup. JsonIgnore keeps serialization from
                // running these getters and the fetches they trigger.
                if (_part == null && _partID != 0)
                {
                    _part = new Part(_partID);          // Fetch Part obj on demand so can be created by other if already know of it!
                }

                return _part; 
            }
        }

        private Department _department;
        [JsonIgnore]
        public Department Department
        {
            get
            {
                if (_department == null && _departmentID != 0)
                {
                    // Department is fetched through Department.GetDepartment, while Part and
                    // PurchaseOrder are constructed from their IDs.
                    _department = Department.GetDepartment(_departmentID);          // Fetch Department obj on demand so can be created by other if already know of it!
                }

                return _department;
            }
        }

        private PurchaseOrder _purchaseOrder;
        [JsonIgnore]
        public PurchaseOrder PurchaseOrder
        {
            get
            {
                if (_purchaseOrder == null && _purchaseOrderID != 0)
                {
                    _purchaseOrder = new PurchaseOrder(_purchaseOrderID);          // Fetch PurchaseOrder obj on demand so can be created by other if already know of it!
                }

                return _purchaseOrder;
            }
        }


        public PartRequest()
        {
            // _status is not set here, so it starts as Outstanding, the enum's zero value.
            _id = 0;
            _partID = 0;
            _quantity = 1;
            // Uses the logged-in department when LoggedInDepartment is not null, otherwise 0.
            _departmentID = GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0;
            _notes = "";
            _purchaseOrderID = 0;                   // None by default
            // RequestDate defaults to the local time of construction.
            _requestDate = DateTime.Now;
            _part = null;                           // Fetch on demand
            _department = null;                     // Fetch on demand
            _purchaseOrder = null;                  // Fetch on demand
            _description = "";
        }

        public PartRequest(int partID, int quantity) : this()
        {
            // Repeats most of what this() set and takes the date afresh; only the part ID and
            // quantity differ from the defaults.
            _id = 0;
            _partID = partID;
            _quantity = quantity;
            _departmentID = GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0;
            _notes = "";
            _purchaseOrderID = 0;                   // None by default
            _requestDate = DateTime.Now;
        }

        public PartRequest(DataRow dataRow) : this()
        {
            try
            {
                _id = Utility.GetDataColumnValueAsInt(dataRow, "ipartrequest_id", 0);
                _partID = Utility.GetDataColumnValueAsInt(dataRow, "ipart_id", 0);
                _purchaseOrderID = Utility.GetDataColumnValueAsInt(dataRow, "ipurchaseorder_id", 0);
                _departmentID = Utility.GetDataColumnValueAsInt(dataRow, "idepartment_id", 0);
                // A missing quantity reads as 0 here, unlike the default of 1 from this().
                _quantity = Utility.GetDataColumnValueAsInt(dataRow, "ipartrequest_quantity", 0);
                // A missing status reads as 0, which is Outstanding.
                _status = (STATUS)Utility.GetDataColumnValueAsInt(dataRow, "ipartrequest_status", 0);
                _requestDate = Utility.GetDataColumnValueAsDate(dataRow, "ipartrequest_date");
                _notes = Utility.GetDataColumnValueAsString(dataRow, "ipartrequest_notes");
                _description = Utility.GetDataColumnValueAsString(dataRow, "ipartrequest_description");
            }
            catch (Exception ex)
            {
                // Errors are shown, not thrown; fields read before the failure keep their values
                // and the rest keep the defaults from this().
                MessageBox.Show("Exception occured creating a PartRequest Object, please check database schema.  The message was " + ex.Message);
            }
        }

        public PartRequest(int id) : this()
        {
            if (id != 0)
            {
                LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
                PartRequest request = lifeCheckDataAccess.GetPartRequest(id);

                Clone(request);
            }
        }

        public PartRequest(PartRequest other) : this()
        {
            Clone(other);
        }

        public void Clone(PartRequest other)
        {
            // Assigns the backing fields directly, so the ID setters that clear cached objects do
            // not run; in the constructors those caches are still null from this(). The cached
            // objects themselves are not copied and are fetched again on demand.
            _id = other.ID;
            _partID = other.PartID;
            _quantity = other.Quantity;
            _status = other.Status;
            _departmentID = other.DepartmentID;
            _notes = other.Notes;
            _purchaseOrderID = other.PurchaseOrderID;
            _requestDate = other.RequestDate;
            _description = other.ServiceDescription;
        }

        public int Add()
        {
            // When the request is already stored, Add updates it and returns the existing ID;
            // otherwise the new ID from the data layer is kept and returned.
            if (_id != 0)                           // Already Added
                Update();
            else
            {
                LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();

                _id = lifeCheckDataAccess.PartRequestAdd(this);
            }

            return _id;
        }

        public void Update()
        {
            if (_id == 0)                           // Not yet added!
                Add();
            else
            {
                LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();

                lifeCheckDataAccess.PartRequestUpdate(this);
            }
        }

        public void Delete()
        {
            LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
            lifeCheckDataAccess.PartRequestDelete(this);
        }
    }
}
