using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A list of component history entries in which Add drops an entry whose ID is already present.
    /// Only calls made through this type get that check. AddRange and calls through a
    /// List&lt;ComponentHistory&gt; reference go to the base list and keep duplicates.
    /// </summary>
    public class ComponentHistoryList : List<ComponentHistory>
    {
        public static ComponentHistoryList GetForComponent(int componentId)
        {
            ComponentHistoryList componentHistoryList = new ComponentHistoryList();
            componentHistoryList.PopulateForComponent(componentId);
            return componentHistoryList;
        }

        public static ComponentHistoryList GetForPart(Part part)
        {
            LifeCheckDataProvider ldp = new LifeCheckDataProvider();

            return ldp.ComponentHistoryEnumerateForPart(part.ID);
        }

        /// <summary>
        /// Replaces the contents with the provider's rows for the component and returns the new
        /// count. AddRange keeps the rows as returned, including any duplicates.
        /// </summary>
        public int PopulateForComponent(int componentId)
        {
            Clear();
            AddRange(new LifeCheckDataProvider().ComponentHistoryEnumerateForComponent(componentId));
            return Count;
        }

        /// <summary>
        /// Same as PopulateForComponent, keyed on the chassis history instead.
        /// </summary>
        public int PopulateForChassisHistory(int chassisHistoryId)
        {
            Clear();
            AddRange(new LifeCheckDataProvider().ComponentHistoryEnumerateForChassisHistory(chassisHistoryId));
            return Count;
        }

        /// <summary>
        /// Hides List.Add rather than overriding it. Always returns 0, whether or not the entry was
        /// added. The first entry with a given ID wins.
        /// </summary>
        public new int Add(ComponentHistory componentHistory)
        {
            // Find is a linear scan, so loading n entries through this Add costs about n²
            // comparisons.
            if (Find(componentHistory.ID) == null)
            {
                base.Add(componentHistory);
            }

            return 0;
        }

        /// <summary>
        /// Finds the componentHistory with the specified id.
        /// </summary>
        /// <param name="thisId">The id.</param>
        /// <returns></returns>
        public ComponentHistory Find(int thisId)
        {
            return this.FirstOrDefault(componentHistory => componentHistory.ID == thisId);
        }

        /// <summary>
        /// Finds the session for a chassishistory id.
        /// </summary>
        /// <param name="chassisHistoryId">The chassishistory id.</param>
        /// <returns></returns>
        public ComponentHistory FindSessionForChassisHistory(int chassisHistoryId)
        {
            return this.FirstOrDefault(componentHistory => componentHistory.ChassisHistoryID == chassisHistoryId);
        }

        /// <summary>
        /// Finds the specified componentid.
        /// </summary>
        /// <param name="partNumber">The part number.</param>
        /// <param name="lifeCode">The life code.</param>
        /// <returns></returns>
        public ComponentHistory FindForComponent(string partNumber, string lifeCode)
        {
            foreach (ComponentHistory historyData in this)
            {
                var component = historyData.Component;
                // Entries whose component cannot be resolved are skipped.
                if (component != null)
                {
                    if (component.PartNumber == partNumber)
                    {
                        // An empty lifeCode matches any life code, giving the first entry in list
                        // order for that part number.
                        if ((lifeCode == "") || (component.LifeCode == lifeCode))
                        {
                            return historyData;
                        }
                    }
                }
            }

            return null;
        }

        public ComponentHistory FindByComponentId(int componentId)
        {
            return this.FirstOrDefault(componentHistory => componentHistory.ComponentID == componentId);
        }

        /// <summary>
        /// Exports all details in the list to the specified XML element.
        /// </summary>
        /// <param name="xParentElement">The x parent element.</param>
        /// <returns></returns>
        public XElement ExportToXML(XElement xParentElement)
        {
            var xWorkElement = new XElement("ComponentHistory");
            // Each call appends a new ComponentHistory wrapper to the parent. The wrapper is
            // returned so callers can add to it.
            xParentElement.Add(xWorkElement);
            foreach (ComponentHistory item in this)
            {
                item.ToXML(xWorkElement);
            }

            return xWorkElement;
        }

        /// <summary>
        /// Imports all the ComponentHistory details in the specified XML element
        /// </summary>
        /// <param name="xElement">The x element.</param>
        public void FromXML(XElement xElement)
        {
            // Reads only direct chrecord children and merges them into the current entries without
            // clearing. If an ID is already present, the existing entry is kept and the imported
            // one is ignored.
            foreach (XElement xHistoryElement in xElement.Elements("chrecord"))
            {
                ComponentHistory history = ComponentHistory.FromXML(xHistoryElement);
                Add(history);
            }
        }

        /// <summary>
        /// Gets all the distances recorded against the component history in this list
        /// </summary>
        /// <param name="manuallyupdated">True if a manual update is present</param>
        /// <returns></returns>
        public float TotalDistanceRecorded(out bool manuallyupdated)
        {
            // Order matters. A "Manual Update (Distance Run)" entry replaces the running total
            // with its own distance, so earlier sessions are discarded and later ones add on.
            // Example: sessions of 100 and 50, then a manual update of 300, then a session of 20
            // give 320. These add nothing: other "Relife" or "Manual" entries, entries without a
            // chassis history, and entries with an empty session name.
            float total = 0f;
            manuallyupdated = false;
            foreach (var componentHistory in this)
            {
                ChassisHistory thisChassisHistory = componentHistory.ChassisHistory;
                if (thisChassisHistory == null)
                {
                    continue;
                }

                // This exact match has to come before the StartsWith("Manual") test, which would
                // otherwise swallow it.
                if (thisChassisHistory.Description == "Manual Update (Distance Run)")
                {
                    total = thisChassisHistory.Distance;
                    manuallyupdated = true;
                    continue;
                }

                if (thisChassisHistory.Description.StartsWith("Relife") || thisChassisHistory.Description.StartsWith("Manual"))
                {
                    total += 0;
                    continue;
                }

                if (thisChassisHistory.SessionName == "")
                {
                    continue;
                }

                total += thisChassisHistory.Distance;
            }

            return total;
        }

        /// <summary>
        /// Calculates the total factored distance recorded for the chassis history components in this list
        /// </summary>
        /// <returns></returns>
        public float FactoredDistanceRecorded()
        {
            // A "Manual Update (Run Factored)" entry replaces the total with its distance as
            // stored, not multiplied. Later sessions add distance times the entry's
            // factor. Example: a manual 400 followed by 50 at factor 2 gives 500. No manual flag
            // is reported here, and "Manual Update (Distance Run)" entries add nothing.
            float totalFactoredDistance = 0f;

            // we need to look at the chassis info and determine the session uses..
            foreach (ComponentHistory componentHistory in this)
            {
                ChassisHistory thisChassisHistory = componentHistory.ChassisHistory;
                if (thisChassisHistory == null)
                {
                    continue;
                }

                if (thisChassisHistory.Description == "Manual Update (Run Factored)")
                {
                    totalFactoredDistance = thisChassisHistory.Distance;
                    continue;
                }

                float compFactorValue = componentHistory.FactorValue;
                if (thisChassisHistory.Description.StartsWith("Relife") || thisChassisHistory.Description.StartsWith("Manual"))
                {
                    totalFactoredDistance += 0;
                    continue;
                }

                if (thisChassisHistory.SessionName == "")
                {
                    continue;
                }

                totalFactoredDistance += thisChassisHistory.Distance * compFactorValue;
            }

            return totalFactoredDistance;
        }

        /// <summary>
        /// Gets the total duration1 recorded against the component history in this list
        /// </summary>
        /// <param name="manuallyupdated">If duration was manually updated</param>
        /// <returns>Total duration recorded in seconds</returns>
        public float TotalTime1Recorded(out bool manuallyupdated)
        {
            // Keyed on the same "Manual Update (Distance Run)" description as the distance total,
            // whose Duration1 replaces the running total. The sum is kept as an int and converted
            // to float only on return.
            int total = 0;
            manuallyupdated = false;
            foreach (var componentHistory in this)
            {
                ChassisHistory thisChassisHistory = componentHistory.ChassisHistory;
                if (thisChassisHistory == null)
                {
                    continue;
                }

                if (thisChassisHistory.Description == "Manual Update (Distance Run)")
                {
                    total = thisChassisHistory.Duration1;
                    manuallyupdated = true;
                    continue;
                }

                if (thisChassisHistory.Description.StartsWith("Relife") || thisChassisHistory.Description.StartsWith("Manual"))
                {
                    total = total + 0;
                    continue;
                }

                if (thisChassisHistory.SessionName == "")
                {
                    continue;
                }

                total = total + thisChassisHistory.Duration1;
            }

            return total;
        }

        /// <summary>
        /// Gets the total duration2 recorded against the component history in this list
        /// </summary>
        /// <param name="manuallyupdated">If duration was manually updated</param>
        /// <returns>Total duration recorded in seconds</returns>
        public float TotalTime2Recorded(out bool manuallyupdated)
        {
            // Same rules as TotalTime1Recorded, applied to Duration2.
            int total = 0;
            manuallyupdated = false;
            foreach (var componentHistory in this)
            {
                ChassisHistory thisChassisHistory = componentHistory.ChassisHistory;
                if (thisChassisHistory == null)
                {
                    continue;
                }

                if (thisChassisHistory.Description == "Manual Update (Distance Run)")
                {
                    total = thisChassisHistory.Duration2;
                    manuallyupdated = true;
                    continue;
                }

                if (thisChassisHistory.Description.StartsWith("Relife") || thisChassisHistory.Description.StartsWith("Manual"))
                {
                    total = total + 0;
                    continue;
                }

                if (thisChassisHistory.SessionName == "")
                {
                    continue;
                }

                total = total + thisChassisHistory.Duration2;
            }

            return total;
        }

        /// <summary>
        /// Same match as FindByComponentId: the first entry with that component ID, or null.
        /// </summary>
        public ComponentHistory FindComponent(int id)
        {
            return this.FirstOrDefault(componentHistory => componentHistory.ComponentID == id);
        }

        
        #region Loaders



        /// <summary>
        /// Creates a list of ComponentHistory based on database table passed in
        /// </summary>
        /// <param name="table">Database table</param>
        /// <returns>Filled ComponentHistoryList</returns>
        public static ComponentHistoryList FromTable(DataTable table)
        {
            ComponentHistoryList avResults = new ComponentHistoryList();
            // Column positions are looked up once for the whole table rather than per row.
            ComponentHistoryColumnIndexes ord = ComponentHistoryColumnIndexes.FromTable(table);

            foreach (DataRow row in table.Rows)
            {
                // Goes through this type's Add, so a repeated ID in the table keeps only its first
                // row.
                avResults.Add(ComponentHistory.FromData(row, ord));
            }

            return avResults;
        }

        #endregion

    }

    /// <summary>
    /// Column positions for a component history result set. A column absent from the table is held
    /// as -1.
    /// </summary>
    public class ComponentHistoryColumnIndexes
    {
        public int ID;
        public int ChassisHistoryID;
        public int ParentID;
        public int ComponentID;
        public int FactorID;
        public int FactorValue;
        public int Created;
        public int Modified;
        public int Comment;
        public int ChassisHistoryDate;

        public static ComponentHistoryColumnIndexes FromTable(DataTable table)
        {
            int GetOrdinal(string name)
            {
                return table.Columns.Contains(name) ? table.Columns[name].Ordinal : -1;
            }

            return new ComponentHistoryColumnIndexes
            {
                ID = GetOrdinal("icomponenthistory_id"),
                ChassisHistoryID = GetOrdinal("ichassishistory_id"),
                ParentID = GetOrdinal("icomponenthistory_parentcomponent_id"),
                ComponentID = GetOrdinal("icomponent_id"),
                FactorID = GetOrdinal("ifactor_id"),
                FactorValue = GetOrdinal("icomponenthistory_factor_value"),
                Created = GetOrdinal("icomponenthistory_created"),
                Modified = GetOrdinal("icomponenthistory_updated"),
                Comment = GetOrdinal("icomponenthistory_comment"),
                ChassisHistoryDate = GetOrdinal("ichassishistory_date")
            };
        }
    }
}
