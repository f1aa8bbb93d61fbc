/*
 * A list of received components that keeps at most one entry per ID. Static factories fill it from
 * the data layer by purchase order, by purchase-order line or by date range, and FromTable turns
 * each DataRow into a ReceivedComponent. It can also report the earliest and latest ReceivedDate
 * among its entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace CALDARIO.LifeCheck
{
    public class ReceivedComponentList : List<ReceivedComponent>
    {
        public ReceivedComponentList()
            : base()
        {
        }

        /// <summary>
        /// Hides List.Add with new, so the duplicate check applies only when called through a
        /// ReceivedComponentList reference. An item whose ID is already present is dropped
        /// silently. Because unsaved items all have ID 0, only the first of them is kept. The
        /// return value is always 0.
        /// </summary>
        public new int Add(ReceivedComponent ReceivedComponent)
        {            
            if (Find(ReceivedComponent.ID) == null)
            {
                base.Add(ReceivedComponent);
            }
            return 0;
        }

        /// <summary>
        /// Linear search that returns the first entry with a matching ID, or null.
        /// </summary>
        public ReceivedComponent Find(int thisID)
        {
            foreach (ReceivedComponent ReceivedComponent in this)
            {
                if (ReceivedComponent.ID == thisID)
                {
                    return ReceivedComponent;
                }
            }
            return null;
        }

        public static ReceivedComponentList Populate(PurchaseOrder forPurchaseOrder)
        {
            return new LifeCheckDataAccess().ReceivedComponentEnumerate(forPurchaseOrder);
        }

        public static ReceivedComponentList PopulateForLine(int poline_id)
        {
            return new LifeCheckDataAccess().ReceivedComponentEnumerateForLine(poline_id);
        }

        public static ReceivedComponentList Populate(DateTime from, DateTime to)
        {
            return new LifeCheckDataAccess().ReceivedComponentEnumerate(from, to);
        }

        /// <summary>
        /// Starts from a far-future bound and keeps any smaller date. An empty list therefore
        /// returns that bound itself rather than throwing.
        /// </summary>
        public DateTime FirstReceivedDate()
        {
            DateTime lowestDate = new DateTime(2100, 1, 1);
            foreach (ReceivedComponent component in this)
            {
                if (component.ReceivedDate < lowestDate)
                {
                    lowestDate = component.ReceivedDate;
                }
            }
            return lowestDate;
        }

        /// <summary>
        /// Mirror of FirstReceivedDate, starting from a past bound. An empty list, or dates no
        /// later than that bound, leave the bound as the result.
        /// </summary>
        public DateTime LastReceivedDate()
        {
            DateTime highestDate = new DateTime(2000, 1, 1);
            foreach (ReceivedComponent component in this)
            {
                if (component.ReceivedDate > highestDate)
                {
                    highestDate = component.ReceivedDate;
                }
            }
            return highestDate;
        }

        /// <summary>
        /// Rows go through the hiding Add, so a row whose ID was already seen is skipped.
        /// </summary>
        public static ReceivedComponentList FromTable(DataTable table)
        {
            ReceivedComponentList rcl = new ReceivedComponentList();
            foreach (DataRow r in table.Rows)
            {
                rcl.Add(new ReceivedComponent(r));
            }
            return rcl;
        }
    }
}
