/*
 * Holds a factor name with its Id and saves it through LifeCheckDataProvider, with Add and Update
 * handing off by Id. The attributes on Name shape how a property grid shows it. FactorNames keeps
 * one entry per Id and is built from a data table or from the provider.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class FactorName
    {
        #region Properties
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        /// <summary>
        /// ReadOnly, Description and Category are System.ComponentModel attributes that a
        /// PropertyGrid reads for editability, help text and grouping.
        /// </summary>
        [ReadOnly(false)]
        [Description("This field defines the name of this FactorName.")]
        [Category("General")]
        public string Name
        {
            get { return _name; }
            // Trims on every set, and a null value throws NullReferenceException. The constructors
            // and FromData write the field directly, so their values are not trimmed.
            set { _name = value.Trim(); }
        }
        #endregion Properties
        #region Constructors

        public FactorName()
        {
            _id = 0;
            // A placeholder name stays until a real one is set.
            _name = "<New Factor Name>";
        }

        public FactorName(string name)
            : this()
        {
            _name = name;
        }

        /// <summary>
        /// Id 0 keeps the placeholder; any other Id loads the stored name from the provider and
        /// keeps the given Id.
        /// </summary>
        public FactorName(int id)
            : this()
        {
            if (id != 0)
            {
                LifeCheckDataProvider lcData = new LifeCheckDataProvider();
                FactorName factorNames = lcData.FactorNamesGetDetails(id);
                this._id = id;
                this._name = factorNames.Name;
            }
        }

        public FactorName(FactorName other) : this() 
        {
            _id = other.ID;
            _name = other.Name;
        }

        #endregion Constructors
        #region DAL

        /// <summary>
        /// Returns 0 after an insert the provider accepts and -1 when it returns 0; a non-zero Id
        /// hands off to Update, which returns 0.
        /// </summary>
        public int Add()
        {
            int result = -1;
            if (_id != 0)
            {
                return Update();
            }

            LifeCheckDataProvider dda = new LifeCheckDataProvider();
            int id = dda.FactorNamesAdd(this);
            if (id != 0)
            {
                _id = id;
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// A zero Id goes to Add, whose result is not passed on, so 0 comes back on both paths.
        /// </summary>
        public int Update()
        {
            LifeCheckDataProvider dda = new LifeCheckDataProvider();
            if (_id == 0)
                Add();
            else
                dda.FactorNamesUpdate(this);

            return 0;
        }

        public void Delete()
        {
            LifeCheckDataProvider lcData = new LifeCheckDataProvider();
            lcData.FactorNamesDelete(this);
        }

        #endregion DAL
        #region ToA / FromA
        public override string ToString()
        {
            return this.Name;
        }

        #endregion ToA / FromA

        #region Static Methods
        public static FactorName FromData(DataRow dataRow)
        {
            // The object initializer sets the private fields directly, skipping the trim in Name;
            // the Id falls back to 0.
            FactorName factorNames= new FactorName
            {
                _id = Utility.GetDataColumnValueAsInt(dataRow, "ifactornames_id", 0),
                _name = Utility.GetDataColumnValueAsString(dataRow, "ifactornames_name")
            };

            return factorNames;
        }
        #endregion Static Methods

    }
    #region FactorNames
    public class FactorNames : List<FactorName>
    {
        #region Methods

        /// <summary>
        /// Hides List.Add and drops a name whose ID is already present, ID 0 included, so only one
        /// unsaved entry is kept. Always returns 0.
        /// </summary>
        public new int Add(FactorName factorName)
        {
            if (this.Find(factorName.ID) == null)
            {
                base.Add(factorName);
            }
            return 0;
        }

        public FactorName Find(int thisId)
        {
            foreach (var item in this)
            {
                if (item.ID == thisId)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Matches Name exactly, so case and inner spaces must agree.
        /// </summary>
        public FactorName Find(string name)
        {
            foreach (var item in this)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }

        #region Factory
        public static FactorNames GetAll()
        {
            return new LifeCheckDataProvider().EnumerateFactorNames();
        }

        /// <summary>
        /// Uses the hiding Add, so rows that repeat an ID keep only the first.
        /// </summary>
        public static FactorNames FromTable(DataTable table)
        {
            FactorNames result = new FactorNames();
            foreach (DataRow row in table.Rows)
            {
                result.Add(FactorName.FromData(row));
            }

            return result;
        }
        #endregion Factory

        #endregion Methods
    }

    #endregion FactorNames
}
