/*
 * SupplierList is a list of suppliers with lookups by name or by id. It can be filled either from
 * LifeCheckDataAccess for one supplier type or row by row from a DataTable.
 */
using System.Collections.Generic;

using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck {
	public class SupplierList : List<Supplier> {
		public SupplierList() {
		}

		public Supplier FindByName(string supplier) {
			int id = this.GetIndex(supplier);
			if (id != -1)
				return this[id];
			else
				return null;
		}

		/// <summary>
		/// Returns the first supplier with a matching Id, or null if none has it.
		/// </summary>
		public Supplier FindByID(int id) {
			foreach (Supplier supp in this) {
				if (supp.Id == id)
					return supp;
			}
			return null;
		}

		/// <summary>
		/// Scans in list order and returns the position of the first exact, case-sensitive Name
		/// match, or -1. For example, with ["A","B"], "B" gives 1. FindByName and Contains both
		/// rely on this.
		/// </summary>
		public int GetIndex(string supplier) {
			int index = 0;
			foreach (Supplier supp in this) {
				if (supp.Name == supplier)
					return index;
				index++;
			}
			return -1;
		}

		public bool Contains(string supplier) {
			return (this.GetIndex(supplier) != -1);
		}

		public static SupplierList GetAll(int supplierTypeId) {
			return new LifeCheckDataAccess().EnumerateSuppliers(supplierTypeId);
		}

		public static SupplierList FromTable(DataTable table) {
			SupplierList list = new SupplierList();
			foreach (DataRow row in table.Rows) {
				list.Add(new Supplier(row));
			}

			return list;
		}
	}

}
