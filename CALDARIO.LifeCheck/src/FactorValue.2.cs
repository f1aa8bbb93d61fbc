/*
 * Holds one factor value tied to a circuit and a factor, and moves it to and from the database
 * through LifeCheckDataAccess. Instances come from the constructors, from a DataRow via FromData,
 * or from a stored row loaded by ID. Add and Update choose between insert and update by whether
 * the ID is still zero, so zero marks a record not yet stored. The factor name is looked up lazily
 * and then kept.
 */
using System;
using System.ComponentModel;
using System.Data;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Local class for passing facotr value data around
    /// </summary>
    [Serializable()]
    public class FactorValue
    {
        #region local variables

        private int _id;
        private int _factor_id;
        private int _circuit_id;
        private float _value;
        private FactorName _factorName;

        #endregion

        #region Properties

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [CategoryAttribute("General"),
            DescriptionAttribute("This field defines the ID of the factor associated with this value."),
            ReadOnly(false)]
        public int FactorID
        {
            get { return _factor_id; }
            set { _factor_id = value; }
        }

        [CategoryAttribute("General"),
         DescriptionAttribute("This field defines the ID of the Circuit associated with this value."),
         ReadOnly(false)]
        public int CircuitID
        {
            get { return _circuit_id; }
            set { _circuit_id = value; }
        }

        [CategoryAttribute("General"),
        DescriptionAttribute("This field defines the value of this factor."),
        ReadOnly(false)]
        public float Value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Kept out of JSON, so serializing never triggers the lazy name lookup.
        /// </summary>
        [JsonIgnore]
        public FactorName FactorName
        {
            get
            {
                if (_factorName == null)
                {
                    // Built from the factor ID at first access; a later change to FactorID leaves
                    // this cached name in place.
                    _factorName = new FactorName(_factor_id);
                }
                return _factorName;
            }
        }

        #endregion

        public FactorValue()
        {
            _id = 0;
            _circuit_id = 0;
            _factor_id = 0;
            // New values start at 1.0 rather than zero, with ID 0 marking them as not yet stored.
            _value = (float)1.0;
        }

        public FactorValue(int circuit_id, int factor_id) : this()
        {
            _circuit_id = circuit_id;
            _factor_id = factor_id;
        }

        /// <summary>
        /// With a nonzero id, the stored row is loaded and its fields copied, while the id argument
        /// itself is kept as ID.
        /// </summary>
        public FactorValue(int id) : this()
        {
            // No ID given: return a default instance.
            if (id == 0)
                return;
            LifeCheckDataAccess lda = new LifeCheckDataAccess();
            FactorValue tempFact = lda.FactorValuesGetDetails(id);
            _id = id;
            _factor_id = tempFact.FactorID;
            _circuit_id = tempFact.CircuitID;
            _value = tempFact.Value;
        }

        /// <summary>
        /// Copies only the four stored fields; the FactorName cache stays empty and is rebuilt on
        /// first access.
        /// </summary>
        public FactorValue(FactorValue other)
            : this()
        {
            _id = other.ID;
            _factor_id = other.FactorID;
            _circuit_id = other.CircuitID;
            _value = other.Value;
        }

        #region Methods

        /// <summary>
        /// Add this facot valiue to the current database. Returns 0 for success.  Checks if ID not in DB, and calls apropriate DB function
        /// </summary>
        /// <returns></returns>
        public int Add()
        {

            int returnVal = -1;

            // A nonzero ID means the row already exists, so this becomes an update. Update sends
            // zero-ID objects back here, and the two never loop because each branch needs the
            // opposite ID state.
            if (_id != 0)
                return Update();

            LifeCheckDataAccess lda = new LifeCheckDataAccess();
            int newId = lda.FactorValuesAdd(this);
            // A returned ID of 0 counts as failure, so ID stays 0 and -1 is returned. For example,
            // newId 42 sets ID to 42 and returns 0.
            if (newId != 0)
            {
                _id = newId;
                returnVal = 0;
            }
            return returnVal;
        }

        /// <summary>
        /// Update this component in the database.  returns 0 for success.  Checks for existence in Db and redirects appropriately.
        /// </summary>
        /// <returns></returns>
        public int Update()
        {
            LifeCheckDataAccess lda = new LifeCheckDataAccess();
            if(_id == 0)
            {
                Add();
            }
            else
            {
                lda.FactorValuesUpdate(this);
            }
            // Returns 0 on both paths, and the result of the Add call is not used.
            return 0;
        }

        /// <summary>
        /// Delete this database component from the database if it's there.
        /// </summary>
        public void Delete()
        {
            LifeCheckDataAccess lda = new LifeCheckDataAccess();
            lda.FactorValuesDelete(this);
        }

        /// <summary>
        /// To string method simply returns this objects value parsed as string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Gives only the number, so the default 1.0 shows as "1".
            return Value.ToString();
        }

        #endregion

        public static FactorValue FromData(DataRow dataRow)
        {
            // The initializer runs after the default constructor, so each column overwrites the
            // defaults. Private fields are reachable here because this code is inside the class.
            return new FactorValue()
                   {
                       _id = dataRow.GetDataColumnValueAsInt("ifactorvalues_id"),
                       _factor_id = dataRow.GetDataColumnValueAsInt("ifactor_id"),
                       _circuit_id = dataRow.GetDataColumnValueAsInt("icircuit_id"),
                       _value = dataRow.GetDataColumnValueAsFloat("ifactorvalues_value")
                   };
        }
    }
}
