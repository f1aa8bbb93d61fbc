/*
 * Holds queued detached updates in memory and mirrors them to and from DatabaseDataAccess.
 * Populate rebuilds the list from the stored update rows, Clear empties both the stored queue and
 * the list, and ComponentAdded checks whether a component insert is already queued.
 */
using System.Collections.Generic;


namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Represents a list of DetachedUpdates
    /// </summary>
    public class DetachedUpdateList : List<DetachedUpdate>
    {
        public DetachedUpdateList()
        {
        }

        public DetachedUpdate Find(int thisID)
        {
            // Linear scan that returns the first update with the Id, or null if none matches.
            foreach (LifeCheck.DetachedUpdate detachedUpdate in this)
            {
                if (detachedUpdate.ID == thisID)
                {
                    return detachedUpdate;
                }
            }

            return null;
        }

        public void Populate()
        {
            // Calls base.Clear deliberately: this class's own Clear also deletes the stored
            // updates, which would wipe the rows about to be read.
            base.Clear();
            DatabaseDataAccess dataAccess = new DatabaseDataAccess();
            var table = dataAccess.EnumerateDetachedUpdates();
            foreach (System.Data.DataRow dataRow in table.Rows)
            {
                // For non-delete actions, each row's constructor also reads the affected record.
                // On a bad row it shows a message box and rethrows, which ends the loop.
                DetachedUpdate detachedUpdate = new DetachedUpdate(dataRow);
                Add(detachedUpdate);
            }
        }

        public new void Clear()
        {
            DatabaseDataAccess dataAccess = new DatabaseDataAccess();
            // Stored updates are removed first, then the in-memory list. This method hides
            // List.Clear, so it runs only through a DetachedUpdateList reference.
            dataAccess.DetachedUpdatesClear();
            base.Clear();
        }

        public bool ComponentAdded(Component component)
        {
            foreach (DetachedUpdate detachedUpdate in this)
            {
                // Returns true only for an add action on the component table whose RowID equals
                // the component's Id; modify or delete entries for the same row do not count.
                if (detachedUpdate.Action == DetachedUpdate.ACTION.add &&
                    detachedUpdate.RowID == component.Id && detachedUpdate.Table == DetachedUpdate.TABLE.component)
                {
                    return true;
                }
            }

            return false;
        }

    }
}
