/*
 * Holds a factor name and its Id and saves it through LifeCheckDataAccess. Instances come from a
 * name, a copy, a data row, or an Id; the Id form loads the stored name from the data layer. Add
 * inserts or forwards to Update, and Update forwards unsaved factors back to Add. Names set
 * through the property are trimmed, but the constructors and FromData write the field directly.
 */
using System;
using System.ComponentModel;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class FactorName
    {
        private int _id;
        private string _name;

        //Constructors
        public FactorName()
        {
            _id = 0;
            // Placeholder name for a factor that has not been named yet.
            _name = "<New Factor Name>";
        }


        public FactorName(string name) : this()
        {
            _name = name;
        }

        public FactorName(int id) : this()
        {
            // Id 0 keeps the placeholder and makes no query; any other Id reads the stored record
            // and copies its name.
            if (id != 0)
            {
                var dataAccess = new LifeCheckDataAccess();
                var factorName = dataAccess.FactorNamesGetDetails(id);
                _id = id;
                _name = factorName.Name;
            }
        }

        public FactorName(FactorName other) : this()
        {
            //Builds upon Constructor FactorName

            _id = other.ID;
            _name = other.Name;
        }

        #region DB

        /// <summary>
        /// Adds the instance of FactorName into the database.
        /// </summary>
        /// <returns></returns>
        public int Add()
        {
            // Returns 0 when the insert yields a non-zero key and -1 otherwise. An already saved
            // factor (ID not 0) is forwarded to Update, which returns 0.
            int retval = -1;
            if (_id != 0)
            {
                return Update();
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            int id = dataAccess.FactorNamesAdd(this);
            if (id != 0)
            {
                _id = id;
                retval = 0;
            }
            return retval;
        }

        /// <summary>
        /// Updates an instance of FactorName within the database given an ID.
        /// </summary>
        /// <returns></returns>
        public int Update()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            if (_id == 0)
            {
                // An unsaved factor is inserted instead; this method returns 0 on both branches.
                Add();
            }
            else
            {
                dataAccess.FactorNamesUpdate(this);
            }
            return 0;
        }

        /// <summary>
        /// Deletes the instance of FactorName from the database.
        /// </summary>
        public void Delete()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.FactorNamesDelete(this);
        }

        #endregion

        public static FactorName FromData(DataRow dataRow)
        {
            // The initializer writes the private fields directly, so the name is taken from the
            // row without the trim the Name setter applies.
            return new FactorName()
            {
                _id = Utility.GetDataColumnValueAsInt(dataRow, "ifactornames_id", 0),
                _name = Utility.GetDataColumnValueAsString(dataRow, "ifactornames_name")
            };
        }

        #region Properties

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [Description("This field defines the name of this FactorName.")]
        [Category("General")]
        [ReadOnly(false)]
        public string Name
        {
            get { return _name; }
            // Surrounding whitespace is removed on every write, so "  Wet  " is stored as "Wet"; a
            // null value throws here.
            set { _name = value.Trim(); }
        }

        #endregion

        #region Overrides to Object
        public override string ToString()
        {
            return Name;
        }


        #endregion
    }
}
