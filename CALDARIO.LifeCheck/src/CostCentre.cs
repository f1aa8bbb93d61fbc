using System;
using System.Collections.Generic;
using System.Data;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// CostCentre class manages the holding data about a CostCentre.
	/// </summary>
    [Serializable]
    public class CostCentre 
	{
		#region Private Members
		private int _id;
		private string _name;
		#endregion 

		#region Public Properties
		/// <summary>
		/// Get or set ID which corresponds to the ID field of the LifeCheck_CostCentre table.
		/// [primary key]
		/// </summary>
		public int ID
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


		/// <summary>
		/// Get or set Name which corresponds to the Name field of the LifeCheck_CostCentre table.
        /// [default = ""]
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// Trim means a null name throws here. Names set through this property never keep
				// leading or trailing spaces.
				_name = value.Trim();
			}
		}

		#endregion

		#region Constructors
		/// <summary>
		/// Constructs a default object.
		/// </summary>
		public CostCentre()
		{
			_id = 0;
			_name = "";
		}
	
		/// <summary>
		/// Constructs an object from a data row
		/// </summary>
		/// <param name="row">A data row contining the object's primary key field</param>
		public CostCentre(DataRow row) : this()
		{
			// Any failure reading the row is rethrown as a plain Exception carrying only the
			// original message text.
			try
			{
				_id = Common.Utility.GetDataColumnValueAsInt(row, "icostcentre_id", 0);
                _name = Common.Utility.GetDataColumnValueAsString(row, "icostcentre_name");
			}
			catch(Exception e)
			{
				throw new Exception("Exception occurred creating a CostCentre Object, please check database schema.  The message was " +e.Message);
			}
		}
		/// <summary>
		/// Constructs an object with the given name.
		/// </summary>
		/// <param name="name">Name corresponding to Name field of the LifeCheck_CostCentre table.</param>
		public CostCentre(string name)
		{
			// Does not chain to the default constructor. Id stays 0, and the name bypasses the
			// Trim in the setter.
			_name = name;
		}

		/// <summary>
		/// Constructs an object with the given primary key
		/// </summary>
		/// <param name="id">A primary key</param>
		public CostCentre(int id)
            : this()
		{
			//fill the object with information from the database
			
			if (id != 0)
			{
				LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
				CostCentre tmpCostCentre = LifeCheckDP.CostCentreGetDetails(id);

				// Id comes from the argument. Only the name is copied from the fetched object.
				_id = id;
				_name = tmpCostCentre.Name;
			}
		}

		/// <summary>
		/// Constructs a new object from the given on
		/// </summary>
		/// <param name="other"></param>
		public CostCentre(CostCentre other) : this()
		{
			_id = other.ID;
			_name = other.Name;
		}
		#endregion

		/// <summary>
		/// Adds a CostCentre to the database.
		/// </summary>
		public int Add()
		{
            // When the id is already set, the result is Update's return value, which is always 0,
            // not the id.
            if (_id != 0)
            {
                return Update();
            }
            else
            {
                LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
                _id = LifeCheckDP.CostCentreAdd(this);
                return _id;
            }
		}

		/// <summary>
		/// Updates a CostCentre in the database.
		/// </summary>
		public int Update()
		{
			LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
            // A zero id hands over to Add, which stores the new key in _id. Update still returns
            // 0.
            if (_id == 0)
            {
                Add();
            }
            else
            {
                LifeCheckDP.CostCentreUpdate(this);
            }
			return 0;
		}

		/// <summary>
		/// Deletes a CostCentre.
		/// </summary>
		public int Delete()
		{
			LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
			LifeCheckDP.CostCentreDelete(this);
			// Always returns 0, whatever the provider does.
			return 0;
		}
        
        /// <summary>
        /// ToString method returns CostCentre.
        /// </summary>
        /// <returns>Information about this object.</returns>
        override public string ToString()
        {
            return Name;
        }
	}

    /// <summary>
    /// CostCentre List Class
    /// </summary>
    public class CostCentreList : System.Collections.Generic.List<CostCentre>
    {
        /// <summary>
        /// Add a cost centre
        /// </summary>
        /// <param name="CostCentre">Cost centre to add</param>
        /// <returns>Always 0</returns>
        public int Add(CostCentre CostCentre)
        {
            // An object whose ID is already in the list is ignored, so the first one kept wins.
            // Calls through a List<CostCentre> reference reach the base Add and skip this check.
            if (Find(CostCentre.ID) == null)
            {
                base.Add(CostCentre);
            }

            return 0;
        }

        /// <summary>
        /// Find a costcentre with the given id
        /// </summary>
        /// <param name="thisID">Id to look for</param>
        /// <returns>a CostCentre object if found otherwise null</returns>
        public CostCentre Find(int thisID)
        {
            foreach (CostCentre item in this)
            {
                if (item.ID == thisID)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Find a cost centre with the given name
        /// </summary>
        /// <param name="name">Name to look for</param>
        /// <returns>a CostCentre object if found otherwise null</returns>
        public CostCentre Find(string name)
        {
            foreach (CostCentre item in this)
            {
                // Exact, case-sensitive comparison. Names set through Name are trimmed, so search
                // text with spaces will not match.
                if (item.Name == name)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Get all cost centres
        /// </summary>
        /// <returns>List</returns>
        public static CostCentreList GetAll()
        {
            LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
            return LifeCheckDP.EnumerateCostCentres();
        }

        public static CostCentreList FromTable(System.Data.DataTable table)
        {
            CostCentreList costCentres = new CostCentreList();

            foreach (DataRow row in table.Rows)
            {
                // Uses the duplicate-checking Add, so rows sharing an id collapse to the first.
                costCentres.Add(new CostCentre(row));
            }

            return costCentres;
        }
    }
}
