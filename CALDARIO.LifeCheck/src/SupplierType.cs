using System;
using System.Collections.Generic;
using System.Data;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Manage and hold data about a supplier type
	/// </summary>
    [Serializable]
    public class SupplierType
	{
		#region Private Members
		private int _id;
		private string _name;
		#endregion

		#region Public Properties
		/// <summary>
		/// Get or set Id
        /// [primary key]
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
		/// Get or set Name which corresponds to the Name field of the LifeCheck_SupplierType table.
        /// [default ""]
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
		public SupplierType()
		{
			_id = 0;
			_name = "";
		}
	
		/// <summary>
		/// Constructs an object from a data row
		/// </summary>
		/// <param name="row">A data row contining the object's primary key field</param>
		public SupplierType(DataRow row) : this()
		{
			// Any failure reading the row is rethrown as a plain Exception carrying only the
			// original message text, so callers see one exception type whatever the cause.
			try
			{
                _id = Common.Utility.GetDataColumnValueAsInt(row, "isuppliertype_id", 0);
                _name = Common.Utility.GetDataColumnValueAsString(row, "isuppliertype_name");
			}
			catch(Exception e)
			{
				throw new Exception("Exception occurred creating a SupplierType Object, please check database schema.  The message was " +e.Message);
			}
		}
		/// <summary>
		/// Constructs an object with the given name.
		/// </summary>
		/// <param name="name">Name corresponding to Name field of the LifeCheck_SupplierType table.</param>
		public SupplierType(string name)
		{
			// Does not chain to the default constructor. Id stays 0, and the name is stored as
			// given, without the Trim in the Name setter.
			_name=name;
		}

		/// <summary>
		/// Constructs an object with the given primary key
		/// </summary>
		/// <param name="id">A primary key</param>
		public SupplierType(int id)
            : this()
		{
			//fill the object with information from the database
			
			if (id != 0)
			{
				// Only reached for a non-zero id. Zero keeps the empty defaults and makes no
				// lookup.
				LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
				SupplierType tmpSupplierType = LifeCheckDP.GetSupplierType(id);

				// Id comes from the argument. Only the name is copied from the fetched object.
				_id = id;
				_name = tmpSupplierType.Name;
			}
		}

		/// <summary>
		/// Constructs a new object from the given on
		/// </summary>
		/// <param name="other"></param>
		public SupplierType(SupplierType other)
            : this()
		{
			_id = other.Id;
			_name = other.Name;
		}
		#endregion

        /// <summary>
        /// Returns the provider's in-use answer for the given id. It does not need a loaded object.
        /// </summary>
        public static bool InUse(int supplierTypeID)
        {
            LifeCheckDataProvider p = new LifeCheckDataProvider();

            return p.SupplierTypeInUse(supplierTypeID);
        }
		/// <summary>
		/// Adds a supplier type
		/// </summary>
		public void Add()
		{
            // Id 0 marks an unsaved object. Add hands a non-zero Id to Update, and Update hands a
            // zero Id back to Add, so each hands over at most once.
            if (_id != 0)
            {
                Update();
                return;
            }

			LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
            // Keeping the new key lets later Update and Delete calls target this row.
            _id = LifeCheckDP.SupplierTypeAdd(this);
		}

		/// <summary>
		/// Updates a supplier type
		/// </summary>
		public void Update()
		{
            if (_id == 0)
            {
                Add();
                return;
            }
			LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
            LifeCheckDP.SupplierTypeUpdate(this);
		}

		/// <summary>
		/// Deletes a supplier type
		/// </summary>
		public void Delete()
		{
			LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
			LifeCheckDP.SupplierTypeDelete(this);
		}

        public override string ToString()
        {
            return Name;
        }
	}

    /// <summary>
    /// SupplierType List Class
    /// </summary>
    public class SupplierTypeList : System.Collections.Generic.List<SupplierType>
    {
        /// <summary>
        /// Add a supplier type
        /// </summary>
        /// <param name="SupplierType">Supplier type to add</param>
        /// <returns>Always 0</returns>
        public int Add(SupplierType SupplierType)
        {
            // An object whose Id is already in the list is ignored, so the first one kept wins.
            // Calls through a List<SupplierType> reference reach the base Add and skip this check.
            if (Find(SupplierType.Id) == null)
            {
                base.Add(SupplierType);
            }

            return 0;
        }

        /// <summary>
        /// Find a supplierType with the given id
        /// </summary>
        /// <param name="thisID">Id to look for</param>
        /// <returns>a SupplierType object if found otherwise null</returns>
        public SupplierType Find(int thisID)
        {
            foreach (SupplierType item in this)
            {
                if (item.Id == thisID)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Find a supplier type with the given name
        /// </summary>
        /// <param name="name">Name to look for</param>
        /// <returns>a SupplierType object if found otherwise null</returns>
        public SupplierType Find(string name)
        {
            foreach (SupplierType item in this)
            {
                // Exact, case-sensitive comparison. Names set through Name are trimmed, so search
                // text with spaces will not match.
                if (item.Name == name)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Get all supplier types
        /// </summary>
        /// <returns>List</returns>
        public static SupplierTypeList GetAll()
        {
            LifeCheckDataProvider LifeCheckDP = new LifeCheckDataProvider();
            return LifeCheckDP.EnumerateSupplierType();
        }

        public static SupplierTypeList FromTable(System.Data.DataTable table)
        {
            SupplierTypeList list = new SupplierTypeList();

            foreach (DataRow row in table.Rows)
            {
                // Uses the duplicate-checking Add, so rows sharing an id collapse to the first.
                list.Add(new SupplierType(row));
            }

            return list;
        }
    }
}
