/*
 * Countries with a name and a VAT rate, built from a database row, an ID fetched through
 * LifeCheckDataAccess, explicit values or a copy, and stored back through Add, Update and Delete.
 * ID 0 means not yet stored: Add on a stored country updates it and Update on a new one adds it,
 * so each call reaches the database once. InUse passes an ID to the data layer's CountryInUse
 * check. CountryList finds countries by name and is refilled from the data layer or built from a
 * DataTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class Country
    {
        private int _id;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        [ReadOnly(false),
        Description("This field defines the Country of this Countrys."),
        Category("General")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private float _vatrate;
        public float VATRate
        {
            get { return _vatrate; }
            set { _vatrate = value; }
        }


        public Country()
        {
            _id = 0;
            _name = "<New Country>";
            _vatrate = 0.0f;               // VAT Rate, e.g. 17.5f = 17.5%
        }


        public Country(DataRow dataRow)
            : this()
        {
            try
            {
                _id = Utility.GetDataColumnValueAsInt(dataRow, "icountry_id", 0);
                _name = Utility.GetDataColumnValueAsString(dataRow, "icountry_name");
                _vatrate = Utility.GetDataColumnValueAsFloat(dataRow, "icountry_vatrate", 0.0f);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of thrown, and construction continues:
                // columns read before the failure keep their values and the rest keep the defaults
                // from this(), such as the placeholder name.
                MessageBox.Show("Exception occured creating a Countrys Object, please check database schema.  The message was " + ex.Message);
            }
        }

        public Country(int id)
            : this()
        {
            if (id != 0)
            {
                LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
                Country Country = lifeCheckDataAccess.CountryGetDetails(id);

                // All three fields, the ID included, come from the fetched record.
                _id = Country.ID;
                _name = Country.Name;
                _vatrate = Country.VATRate;
            }
        }

        /// <summary>
        /// Does not chain to this(); every field is set here, with ID 0 so that Add inserts the
        /// country.
        /// </summary>
        public Country(string name, float rate)
        {
            _id = 0;
            _name = name;
            _vatrate = rate;
        }

        public Country(Country other)
            : this()
        {
            _id = other.ID;
            _name = other.Name;
            _vatrate = other.VATRate;
        }

        public int Add()
        {
            if (_id != 0)  // Already Added
                Update();
            else
            {
                LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
                _id = lifeCheckDataAccess.CountryAdd(this);
            }
            return _id;
        }

        public void Update()
        {
            // Add returns the new ID, but Update discards it; the ID is still stored in the
            // object.
            if (ID == 0)                           // Not yet added!
                Add();
            else
            {
                LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
                lifeCheckDataAccess.CountryUpdate(this);
            }
        }

        public void Delete()
        {
            LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
            lifeCheckDataAccess.CountryDelete(this);
        }

        static public bool InUse(int id)
        {
            LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
            return lifeCheckDataAccess.CountryInUse(id);
        }

        public override string ToString()
        {
            return Name;
        }
    }


    public class CountryList : List<Country>
    {
        public CountryList()
        {
        }

        /// <summary>
        /// Exact, case-sensitive name match; returns the first hit or null.
        /// </summary>
        public Country Find(string country)
        {
            foreach (Country Country in this)
            {
                if (Country.Name == country)
                {
                    return Country;
                }
            }
            return null;
        }

        public void Populate()
        {
            // Clearing first makes Populate a full reload rather than an append.
            this.Clear();
            LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
            AddRange(lifeCheckDataAccess.EnumerateCountries());
        }

        static public CountryList FromTable(System.Data.DataTable table)
        {
            CountryList List = new CountryList();

            foreach(DataRow dr in table.Rows)
            {
                // Plain List.Add, so duplicate IDs in the table are all kept.
                List.Add(new Country(dr));
            }

            return List;
        }
    }
}
