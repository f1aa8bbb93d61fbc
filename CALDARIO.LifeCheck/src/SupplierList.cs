/*
 * Holds suppliers as a list, built either from a DataTable with one Supplier per row or by asking
 * LifeCheckDataProvider for all suppliers, optionally of one type. Lookups scan the list in order
 * and return the first match by exact name or by Id. They return null, or -1 for an index, when
 * nothing matches. Contains and FindByName both go through GetIndex.
 */
using System.Data;
using System.Collections.Generic;

namespace CALDARIO.LifeCheck
{
	public class SupplierList : List<Supplier>
	{
		#region Constructor
		// Basic Constructor
		public SupplierList() : base()
		{
		} // SupplierList() constructor
		#endregion

		#region Methods

		public Supplier FindByName(string supplier)
		{
			int index = GetIndex(supplier);
			if (index != -1)
				return this[index];
			return null;
		} // FindByName() method

		public Supplier FindByID(int id)
		{
			int i = 0;
			foreach (Supplier s in this)
			{
				if (s.Id == id)
					return s;
				i++;
			}
			return null;
		} // FindByID() method

		/// <summary>
		/// The name comparison is ordinal and case-sensitive, so a name that differs only in case
		/// gives -1.
		/// </summary>
		public int GetIndex(string supplier)
		{
			int i = 0;
			foreach (Supplier s in this)
			{
				if (s.Name == supplier)
					return i;
				i++;
			}
			return -1;
		} // GetIndex() method

		public bool Contains(string supplier)
		{
			return (this.GetIndex(supplier) != -1);
		} // Contains() method
		#endregion

		#region Static Methods
		public static SupplierList GetAll(int supplierTypeId = 0)
		{
			return new LifeCheckDataProvider().EnumerateSuppliers(supplierTypeId);
		} // GetAll() method

		public static SupplierList FromTable(DataTable table)
		{
			SupplierList objs = new SupplierList();
			foreach (DataRow r in table.Rows)
				objs.Add(new Supplier(r));
			return objs;
		} // FromTable()
		#endregion

	} // SupplierList class
} // CALDARIO.LifeCheck Namespace
