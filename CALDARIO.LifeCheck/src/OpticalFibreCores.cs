/*
 * Holds the optical fibre cores of one component as a list, with active and failed counts and a
 * status line derived from each core's Failed flag. Static methods use LifeCheckDataProvider to
 * load a component's cores or to create cores for a component in the database. FromTable turns a
 * query result into a list, one row at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Inherits List, so the usual adding, removing and indexing apply, and Count is the number of
    /// cores currently loaded.
    /// </summary>
    public class OpticalFibreCores : List<OpticalFibreCore>
    {
        /// <summary>
        /// Count of Cores which are marked Failed
        /// </summary>
        public int FailCount
        {
            get
            {
                // Recounted on every read by scanning the whole list, so the result always
                // reflects the current Failed flags.
                return this.Count(c => c.Failed);
            }
        }

        /// <summary>
        /// Count of healthy cores
        /// </summary>
        public int ActiveCount
        {
            get
            {
                // Every core not marked as failed counts as active; for example, 10 cores with 3
                // failed gives 7.
                return Count - FailCount;
            }
        }

        public string StatusText
        {
            get
            {
                // With the figures above, this yields "Optical Cores (Active = 7, Failed = 3)".
                var msg = $"Optical Cores (Active = {ActiveCount}, Failed = {FailCount})";
                return msg;
            }
        }

        /// <summary>
        /// Find a core by it's Database Id
        /// </summary>
        /// <param name="id">Database Id of desired Core</param>
        /// <returns>OpticalFibreCore instance or null if not found</returns>
        public OpticalFibreCore FindById(int id)
        {
            // Returns the first match if Ids repeat, and null when nothing matches or the list is
            // empty.
            return this.FirstOrDefault(o => o.Id == id);
        }

        public static void AddCores(int componentId, int corecount)
        {
            var data = new LifeCheckDataProvider();
            data.OpticalFibreCoresAdd(componentId, corecount);
        }

        public void CloneCores(int fromComponentId, int toComponentId, bool fix)
        {
            if (fix)
            {
                var data = new LifeCheckDataProvider();
                // When fix is set, the number of new cores is this list's Count. The target
                // component receives as many fresh cores as are loaded here, and fromComponentId
                // is not used.
                data.OpticalFibreCoresAdd(toComponentId, Count);
            }
            else
            {
                var data = new LifeCheckDataProvider();
                // Otherwise the provider does the copying, given both component Ids.
                data.OpticalFibreCoresClone(fromComponentId, toComponentId);
            }
        }

        /// <summary>
        /// Get all fiber cores for a given component
        /// </summary>
        /// <param name="componentId">Desired Component Id</param>
        /// <returns>Collection of Fibre Cores</returns>
        public static OpticalFibreCores GetAll(int componentId)
        {
            var data = new LifeCheckDataProvider();
            return data.OpticalFibreCoreGetAll(componentId);
        }

        /// <summary>
        /// Construct a collection from a Database Table
        /// </summary>
        /// <param name="table">DataTable of all results form a database query</param>
        /// <returns>New instance of this class</returns>
        public static OpticalFibreCores FromTable(DataTable table)
        {
            var results = new OpticalFibreCores();
            // An empty table gives an empty collection, and rows are added in the table's order.
            foreach (DataRow datarow in table.Rows)
            {
                results.Add(OpticalFibreCore.FromData(datarow));
            }
            return results;
        }
    }
}
