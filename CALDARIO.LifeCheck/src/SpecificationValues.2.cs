/*
 * Links a specification name to a part with a quantity, storing both as ids. The Part object is
 * loaded only when it is read. An object is created blank with quantity 1, from values, or from a
 * DataRow, and DataRow read failures are rethrown with a schema hint. Add and Update hand over to
 * each other based on ID, and Add returns the id the data layer assigns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class SpecificationValues
    {
        private int _id;
        private int _specificationname_id;
        private int _part_id;
        private int _quantity;

        /// <summary>
        /// Cache for the Part property. Because it is protected, derived types can set or read it
        /// directly.
        /// </summary>
        protected Part _part;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
         
        public int SpecificationNameID
        {
            get { return _specificationname_id; }
            set { _specificationname_id = value; }
        }

        public int PartID
        {
            get { return _part_id; }
            set { _part_id = value; }
        }

        public int Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        [JsonIgnore]
        public Part Part
        {
            get
            {
                // Built from _part_id on the first read and then kept, so changing PartID later
                // still returns the earlier part.
                if (_part == null)
                {
                    _part = new Part(_part_id);
                }
                return _part;
            }
        }

        public SpecificationValues()
        {
            _id = 0;
            _specificationname_id = 0;
            _part_id = 0;
            _quantity = 1;
        }

        public SpecificationValues(int specificationNameId, int partId, int quantity)
        {
            _id = 0;
            _specificationname_id = specificationNameId;
            _part_id = partId;
            _quantity = quantity;
        }

        /// <summary>
        /// Starts from this(), so the quantity default of 1 is in place, and then passes 0 as the
        /// third argument for the quantity column.
        /// </summary>
        public SpecificationValues(DataRow row) : this()
        {
            try
            {
                _id = Utility.GetDataColumnValueAsInt(row, "ispecificationvalues_id",0);
                _specificationname_id = Utility.GetDataColumnValueAsInt(row, "ispecificationname_id",0);
                _part_id = Utility.GetDataColumnValueAsInt(row, "ipart_id",0);
                _quantity = Utility.GetDataColumnValueAsInt(row, "ispecificationvalues_quantity",0);
            }
            catch (Exception e)
            {
                throw new Exception("Exception occured creating a SpecificationValues Object, please check database schema.  The message was " + e.Message);
            }
        }

        /// <summary>
        /// Returns the new id for an insert, unlike the status codes returned by the Add methods of
        /// ReceivedComponent, SpecificationNames and Supplier. A stored object goes to Update and
        /// gets 0.
        /// </summary>
        public int Add()
        {
            if (_id != 0)
            {
                return Update();
            }
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            _id = dal.SpecificationValuesAdd(this);
            return _id;
        }

        /// <summary>
        /// Returns 0 even when it inserted through Add.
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
                dal.SpecificationValuesUpdate(this);
            }
            return 0;
        }

        public int Delete()
        {
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            dal.SpecificationValuesDelete(this);
            return 0;
        }
    }
}
