/*
 * Links a specification name to a part with a quantity, and provides a list of such links. A value
 * is built with defaults (quantity 1), from explicit ids, or from a DataRow whose read errors are
 * rethrown. The Part is loaded lazily from PartID. Add and Update fall back on each other by
 * whether ID is zero, and Add returns the new key. The list constructor takes a specification id
 * and calls the provider's EnumerateSpecificationValues with it through Populate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class SpecificationValues
    {
        #region Variable declarations

        private int _id;
        private int _specificationname_id;
        private int _part_id;
        private int _quantity;

        /// <summary>
        /// Cache behind the Part property. It is filled on first read from PartID and is visible to
        /// subclasses.
        /// </summary>
        protected Part _part;

        #endregion

        #region Constructors

        /// <summary>
        /// A new value defaults to quantity 1. The DataRow constructor passes 0 as the quantity
        /// default instead.
        /// </summary>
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
        public SpecificationValues(DataRow row)
            : this()
        {
            // A failed column read is rethrown as a new Exception that carries only the inner
            // message.
            try
            {
                _id = Utility.GetDataColumnValueAsInt(row, "ispecificationvalues_id", 0);
                _specificationname_id = Utility.GetDataColumnValueAsInt(row, "ispecificationname_id", 0);
                _part_id = Utility.GetDataColumnValueAsInt(row, "ipart_id", 0);
                _quantity = Utility.GetDataColumnValueAsInt(row, "ispecificationvalues_quantity", 0);

            }
            catch (Exception e)
            {
                throw new Exception("Exception occurred creating a SpecificationValues Object, please check database schema.  The message was " + e.Message);
            }
        }

        #endregion

        #region Properties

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

        /// <summary>
        /// Built with the Part(int) constructor on first read and then kept, so a PartID set
        /// afterwards does not replace the cached part. Excluded from JSON.
        /// </summary>
        [JsonIgnore]
        public Part Part
        {
            get
            {
                if (_part == null)
                    _part = new Part(_part_id);
                return _part;
            }
        }

        #endregion

        #region Method definitions

        /// <summary>
        /// Returns the new key for an insert, but Update's 0 for an already-saved value.
        /// </summary>
        public int Add()
        {
            if (_id != 0)
                return Update();

            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            this._id = dp.SpecificationValuesAdd(this);
            return this._id;
        }

        /// <summary>
        /// Falls back to Add for ID zero and returns 0 in both branches.
        /// </summary>
        public int Update()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            if (_id == 0)
                Add();
            else
                dp.SpecificationValuesUpdate(this);
            return 0;
        }

        public int Delete()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            dp.SpecificationValuesDelete(this);
            return 0;
        }
        #endregion
    }

    public class SpecificationValuesList : List<SpecificationValues>
    {
        #region Constructors
        /// <summary>
        /// Passes the specification id to Populate during construction.
        /// </summary>
        public SpecificationValuesList(int specificationId) : base()
        {
            Populate(specificationId);
        }
        #endregion

        #region Method definitions
        /// <summary>
        /// Duplicate IDs are dropped, so several unsaved values, all with ID zero, cannot be held
        /// together. Always returns 0.
        /// </summary>
        public int Add(SpecificationValues specificationValue)
        {
            if (Find(specificationValue.ID) == null)
                base.Add(specificationValue);

            return 0;
        }
        public SpecificationValues Find(int thisID)
        {
            foreach (SpecificationValues t in this)
            {
                if (t.ID == thisID)
                    return t;
            }
            return null;
        }
        private static SpecificationValuesList Populate(int specificationId)
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            SpecificationValuesList list = dp.EnumerateSpecificationValues(specificationId);
            return list;
        }

        /// <summary>
        /// Creates the list through the id constructor, which calls Populate, then adds one value
        /// per row, skipping rows whose ID is already in the list.
        /// </summary>
        public static SpecificationValuesList FromTable(DataTable table, int specificationId)
        {
            SpecificationValuesList thisList = new SpecificationValuesList(specificationId);
            foreach (DataRow row in table.Rows)
            {
                thisList.Add(new SpecificationValues(row));
            }
            return thisList;
        }
        #endregion
    }
}
