/*
 * Holds a named specification identified by ID, loaded from a DataRow, from the database by id, or
 * copied. Add inserts when ID is 0 and keeps the new id; otherwise it calls Update, and Update
 * calls Add for ID 0. Delete and ClearAllValues each pass the object to a data-layer call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;

using System.ComponentModel;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class SpecificationNames
    {
        private int _id;
        private string _name;
       
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [ReadOnly(false)]
        [Description("This field defines the name of this SpecificationNames.")]
        [Category("General")]
        public string Name
        {
            get { return _name; }
            // Trims on assignment, so null input makes Trim throw. The DataRow and id constructors
            // write _name directly, so their text is not trimmed.
            set { _name = value.Trim(); }
        }

        public SpecificationNames()
        {
            _id = 0;            
            _name = "<New SpecificationNames>";            
        }

        /// <summary>
        /// A failed column read shows a message box and leaves the remaining fields at the defaults
        /// set by this().
        /// </summary>
        public SpecificationNames(DataRow dataRow)
            : this()
        {
            try
            {
                _id = Utility.GetDataColumnValueAsInt(dataRow, "ispecificationnames_id",0);
                _name = Utility.GetDataColumnValueAsString(dataRow, "iSpecificationNames_name");                
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occured creating a SpecificationNames Object, please check database schema.  The message was " + e.Message);
            }
        }

        /// <summary>
        /// An id of 0 keeps the placeholder name. Otherwise the name is copied from the object
        /// SpecificationNamesGetDetails returns.
        /// </summary>
        public SpecificationNames(int id)
            : this()
        {
            if (id != 0)
            {
                LifeCheckDataAccess dal = new LifeCheckDataAccess();
                SpecificationNames p = dal.SpecificationNamesGetDetails(id);
                _id = id;
                _name = p.Name;
            }
        }

        public SpecificationNames(SpecificationNames other)
            : this()
        {
            _id = other.ID;
            _name = other.Name;
        }

        /// <summary>
        /// Returns 0 when an insert yields a nonzero id and -1 when it yields 0. For an object that
        /// already has an id, it returns Update's result, which is 0.
        /// </summary>
        public int Add()
        {
            int result = -1;
            if (_id != 0)
            {
                return Update();
            }
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            int answer = dal.SpecificationNamesAdd(this);
            if (answer != 0)
            {
                _id = answer;
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Returns 0 in both branches, so the outcome of a delegated Add is not reported.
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
                dal.SpecificationNamesUpdate(this);
            }
            return 0;
        }

        public void Delete()
        {
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            dal.SpecificationNamesDelete(this);
        }


        public void ClearAllValues()
        {
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            dal.SpecificationClearAllValues(this);
        }

       
        public override string ToString()
        {
            return Name;
        }
    }
}
