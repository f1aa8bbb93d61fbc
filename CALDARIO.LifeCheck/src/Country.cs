using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.ComponentModel;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Country class manages and holds data about a Countrys.
	/// </summary>
    [Serializable]
    public class Country 
	{
		#region Private Members
		private int _id;
		private string _name;
		/// <summary>
		/// Held as a float, so a rate such as 0.175 or 17.5 is stored only approximately.
		/// </summary>
		private float _vatrate;
		#endregion 

		#region Public Properties
		/// <summary>
		/// Get or set Id which corresponds to the Id field of the LifeCheck_Country table.
		/// </summary>
		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public int ID
		{
			get { return Id; }
		}

		/// <summary>
		/// Get or set Country which corresponds to the Country field of the LifeCheck_Country table.
		/// </summary>
		[ReadOnly(false),
		Description("This field defines the Country of this Countrys."),
		Category("General")
		]
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

        /// <summary>
        /// Get/set the VAT rate of this country
        /// </summary>
		public float VATRate
		{
			get
			{
				return _vatrate;
			}
			set
			{
				_vatrate = value;
			}
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public Country()
		{
			_id = 0;
			// Placeholder name for a new country. ToString shows it until a real name is set.
			_name = "<New Country>";
            _vatrate = 0.0F;
		}

		/// <summary>
		/// Constructs an object from a data row
		/// </summary>
		/// <param name="dataRow">A data row contining the object's primary key field</param>
		public Country(DataRow dataRow)
            : this()
		{
			// A read failure shows a message box instead of throwing. The object keeps the
			// defaults for any field not yet read.
			try
			{
                _id = Common.Utility.GetDataColumnValueAsInt(dataRow, "icountry_id", 0);
                _name = Common.Utility.GetDataColumnValueAsString(dataRow, "icountry_name");
                _vatrate = Common.Utility.GetDataColumnValueAsFloat(dataRow, "icountry_vatrate", 0.0F);
			}
			catch(Exception e)
			{
				MessageBox.Show("Exception occurred creating a Countrys Object, please check database schema.  " +
					"The message was " + e.Message);
			}
		}

		/// <summary>
		/// Construct a Country object from its id
		/// </summary>
		/// <param name="id">ID of Country</param>
		public Country(int id)
            : this()
		{
			if (id != 0)
			{
				LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
				Country tmpCountry = LifeCheckDP.CountryGetDetails(id);

				// Id is taken from the fetched object, not from the argument.
				_id = tmpCountry.Id;
				_name = tmpCountry.Name;
                _vatrate = tmpCountry.VATRate;
                
			}
		}

        /// <summary>
        /// Construct a country
        /// </summary>
        /// <param name="name">Country name</param>
        /// <param name="rate">VAT rate</param>
        public Country(string name, float rate)
        {
            // Does not chain to the default constructor, so it sets all three fields itself.
            _id = 0;
            _name = name;
            _vatrate = rate;
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="other">Construct from this</param>
        public Country(Country other)
            : this()
        {
            _id = other.Id;
            _name = other.Name;
            _vatrate = other.VATRate;
        }

		#endregion

        /// <summary>
        /// Add country to database
        /// </summary>
        /// <returns>ID of country</returns>
		public int Add()
		{
            // Id 0 marks an unsaved country. Add hands a non-zero id to Update and Update hands a
            // zero id to Add, so each hands over at most once.
            if (_id != 0)
            {
                Update();
            }
            else
            {
                LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
                // The new key is kept and returned so later Update and Delete calls target this
                // row.
                _id = LifeCheckDP.CountryAdd(this);
            }

			return _id;
		}

        /// <summary>
        /// Update country in database
        /// </summary>
		public void Update()
		{
            // Zero id means not yet stored, so it is inserted instead.
            if(this.Id == 0)
            {
                this.Add();
                return;
            }

			LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
			LifeCheckDP.CountryUpdate(this);
		}

        /// <summary>
        /// Delete from database
        /// </summary>
		public void Delete()
		{
			LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
			LifeCheckDP.CountryDelete(this);
		}

		/// <summary>
		/// Check whether the given country is in use
		/// </summary>
		/// <returns>true if in use, else false</returns>
        public static bool InUse(int id)
        {
            // Takes a bare id, so it can be checked before any object is loaded or deleted.
            LifeCheckDataProvider provider = new LifeCheckDataProvider();
            return provider.CountryInUse(id);
        }


        /// <summary>
        /// ToString method returns Country.
        /// </summary>
        /// <returns>Information about this object.</returns>
        override public string ToString()
        {
            return this.Name;
        }
    }

    /// <summary>
    /// List of countries
    /// </summary>
    public class CountryList : System.Collections.Generic.List<Country>
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public  CountryList()
		{
		}

        /// <summary>
        ///  Find the given country
        /// </summary>
        /// <param name="country">Country to find</param>
        /// <returns>Country if found otherwise null</returns>
        public Country Find(string country)
        {
            foreach (Country thisCountry in this)
            {
                // Exact, case-sensitive name match. The first matching country wins.
                if (thisCountry.Name == country)
                    return thisCountry;
            }

            return null;
        }

        /// <summary>
        /// Populate the list
        /// </summary>
        public void Populate()
        {
            // Clearing first makes repeated calls replace the contents rather than append.
            Clear();
            this.AddRange(new LifeCheckDataProvider().EnumerateCountries());
        }

        /// <summary>
        /// Turn a data table into a list of countries
        /// </summary>
        /// <param name="table">Table to turn</param>
        /// <returns>List of countries</returns>
        public static CountryList FromTable(System.Data.DataTable table)
        {
            CountryList list = new CountryList();

            // Unlike SupplierTypeList and CostCentreList, no duplicate-id check is made. Every row
            // is added.
            foreach (DataRow row in table.Rows)
                list.Add(new Country(row));
                
            return list;
        }
    };
}
