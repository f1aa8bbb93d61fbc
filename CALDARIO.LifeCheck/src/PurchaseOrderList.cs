/*
 * Collects purchase orders, skipping any whose ID is already present, with lookups by number or
 * ID. Lists load from the provider or from a DataTable, can report the last price paid for the
 * part that a filtered load asked for, and DeleteAll empties the purchasing tables.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALDARIO.LifeCheck
{
  public class PurchaseOrderList : List<PurchaseOrder> 
	{
    private int _forPartID;
   
    public PurchaseOrderList() : base()
		{
		}

		/// <summary>
		/// The duplicate check is by ID, so of several unsaved orders with ID 0 only the first is
		/// kept; the method always returns 0. It replaces List.Add only when called through a
		/// PurchaseOrderList reference.
		/// </summary>
		public int Add(PurchaseOrder PurchaseOrder)
		{
			if(this.Find(PurchaseOrder.ID)==null)
				base.Add(PurchaseOrder);
			return 0;
		}
    public PurchaseOrder Find(string ponumber)
    {
      foreach (PurchaseOrder po in this)
      {
        if (po.Number == ponumber)
          return po;
      }
      return null;
    }
    public PurchaseOrder Find(int thisID)
    {
      foreach (PurchaseOrder po in this)
      {
        if (po.ID == thisID)
          return po;
      }
      return null;
    }
    
    public static PurchaseOrderList Populate()
		{
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
			return dp.PurchaseOrderEnumerate();
		}

    public static PurchaseOrderList Populate(int supplierID, int partID, DateTime fromDate, DateTime toDate, PurchaseOrder.STATUS status)
    {
      LifeCheckDataProvider dp = new LifeCheckDataProvider();
      PurchaseOrderList list = dp.PurchaseOrderEnumerate(supplierID, partID, fromDate, toDate, status);
      // GetLastPricePaid reads the price of this part.
      list._forPartID = partID;
      return list;
    }
    /// <summary>
    /// Uses the last order in list order and asks it for the last price of _forPartID. Only the
    /// filtered Populate sets that field, so otherwise it stays 0.
    /// </summary>
    public decimal GetLastPricePaid()
    {
      decimal price;

      price = 0m;
      if (this.Count != 0)
      {
        price = this[this.Count-1].GetLastPricePaid(this._forPartID);
      }

      return price;
    }
    
    /// <summary>
    /// Empties received components, then lines, then orders, so rows that refer to a line or order
    /// go before it.
    /// </summary>
    public static void DeleteAll()
    {
      new LifeCheckDataProvider().TableClean("ireceivedcomponent");
      new LifeCheckDataProvider().TableClean(PurchaseOrderLineTable.TABLE_NAME);
      new LifeCheckDataProvider().TableClean(PurchaseOrderTable.TABLE_NAME);
    }

    public static PurchaseOrderList FromTable(DataTable table)
    {
      PurchaseOrderList pos = new PurchaseOrderList();
      foreach (DataRow row in table.Rows)
      {
        pos.Add(new PurchaseOrder(row));
      }
      return pos;
    }
	}
}
