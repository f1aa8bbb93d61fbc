/*
 * Holds named specifications and a list of them. A SpecificationNames is built with a placeholder
 * name, from a DataRow, by loading for a nonzero id, or by copy. It saves, deletes or clears its
 * stored values through a new LifeCheckDataProvider per call. The public list constructor loads
 * every name from the provider at once, while FromTable uses the private constructor with populate
 * false and builds only from the table rows.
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
    public class SpecificationNames
    {
        #region Variable declarations

        private int _id;
        private string _name;

        #endregion

        #region Constructors

        public SpecificationNames()
        {
            _id = 0;
            // ID zero marks an unsaved name; the placeholder stays until replaced.
            _name = "<New SpecificationNames>";
        }
        public SpecificationNames(DataRow dataRow)
            : this()
        {
            // A failing column read shows a message box and leaves the defaults in any field not
            // yet read.
            try
            {
                _id = Utility.GetDataColumnValueAsInt(dataRow, "ispecificationnames_id", 0);
                _name = Utility.GetDataColumnValueAsString(dataRow, "iSpecificationNames_name");
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occurred creating a SpecificationNames Object, please check database schema.  The message was " + e.Message);
            }
        }
        public SpecificationNames(int id)
            : this()
        {
            // A zero id keeps the placeholder. Otherwise the name comes from
            // SpecificationNamesGetDetails and the ID from the argument.
            if (id != 0)
            {
                LifeCheckDataProvider dp = new LifeCheckDataProvider();
                SpecificationNames specn = dp.SpecificationNamesGetDetails(id);                
                _id = id;
                _name = specn.Name;
            }
        }
        public SpecificationNames(SpecificationNames other)
            : this()
        {
            _id = other.ID;
            _name = other.Name;
        }

        #endregion

        #region Properties

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The name of the specification
        /// </summary>
        [ReadOnly(false)]
        [Description("This field defines the name of this SpecificationNames.")]
        [Category("General")]
        public string Name
        {
            get { return _name; }
            // Trims on set, so names assigned here never carry surrounding spaces, and a null
            // value throws. The DataRow constructor writes _name directly and does not trim.
            set { _name = value.Trim(); }
        }

        #endregion

        #region Method definitions

        /// <summary>
        /// An already-saved object goes to Update and gets 0. A new one gets 0 when the provider
        /// returned a nonzero key, which becomes the ID, and -1 otherwise.
        /// </summary>
        public int Add()
        {
            int retval = -1;
            if (_id != 0)
                return Update();

            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            int result = dp.SpecificationNamesAdd(this);
            if (result != 0)
            {
                _id = result;
                retval = 0;
            }
            return retval;
        }

        /// <summary>
        /// Falls back to Add for ID zero, but returns 0 whatever Add returned.
        /// </summary>
        public int Update()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            if (_id == 0)
                Add();
            else
                dp.SpecificationNamesUpdate(this);
            return 0;
        }

        public void Delete()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            dp.SpecificationNamesDelete(this);
        }

        /// <summary>
        /// Hands this object to the provider's SpecificationClearAllValues; no field of this object
        /// changes.
        /// </summary>
        public void ClearAllValues()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            dp.SpecificationClearAllValues(this);
        }

        public override string ToString()
        {
            return Name;
        }
        #endregion
    }

    public class SpecificationNamesList : List<SpecificationNames>
    {
        #region Constructors
        /// <summary>
        /// Calling new SpecificationNamesList() queries the provider and copies every returned name
        /// in through the ID-checking Add.
        /// </summary>
        public SpecificationNamesList() : this(true)
        {
        }
        /// <summary>
        /// With populate false the list starts empty, which is how FromTable builds a list from
        /// rows alone.
        /// </summary>
        private SpecificationNamesList(bool populate) : base()
        {
            if (populate)
            {
                foreach (SpecificationNames s in Populate())
                    Add(s);
            }
        }
        #endregion

        #region Method definitions
        /// <summary>
        /// Drops entries whose ID is already present; always returns 0.
        /// </summary>
        public int Add(SpecificationNames SpecificationNames)
        {
            if (Find(SpecificationNames.ID) == null)
                base.Add(SpecificationNames);

            return 0;
        }
        public SpecificationNames Find(int thisID)
        {
            foreach (SpecificationNames t in this)
            {
                if (t.ID == thisID)
                    return t;
            }
            return null;
        }
        /// <summary>
        /// Exact, case-sensitive name match; the first hit wins.
        /// </summary>
        public SpecificationNames Find(string name)
        {
            foreach (SpecificationNames t in this)
            {
                if (t.Name == name)
                    return t;
            }
            return null;
        }
        private static SpecificationNamesList Populate()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            SpecificationNamesList list = dp.EnumerateSpecificationNames();
            return list;
        }

        /// <summary>
        /// One object per row, added through the ID-checking Add, so rows sharing an ID keep only
        /// the first.
        /// </summary>
        public static SpecificationNamesList FromTable(DataTable table)
        {
            SpecificationNamesList thisList = new SpecificationNamesList(false);
            foreach (DataRow row in table.Rows)
            {
                thisList.Add(new SpecificationNames(row));
            }
            return thisList;
        }
        #endregion
    }
}
