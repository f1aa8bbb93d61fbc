/*
 * Holds and queries collections of life-tracked components. ComponentList is a List<Component>
 * whose own Add skips any component whose Id is already present, so the copy constructor,
 * GetChildren, FromTable and the ComponentsBy... filters all give lists with unique Ids. Many
 * static methods create a LifeCheckDataAccess and return its list directly. GetAll and
 * GetAllForLife then call SetDisplayValues on each component, passing check values, extension
 * values and an extra DataTable, each loaded only when the requested column names need it.
 * FirstUsed pairs a date with a name, and ExtensionTables bundles a component list with the three
 * kinds of display data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class ComponentList : List<Component>
    {
        /// <summary>
        /// Sums Cost over the components on every read, so an empty list gives 0 and later
        /// additions or removals show up at once.
        /// </summary>
        public decimal TotalValue
        {
            get { return this.Sum(c => c.Cost); }
        }

        public ComponentList()
        {
        }

        /// <summary>
        /// Fills through the de-duplicating Add below, so an Id that repeats in the source appears
        /// only once here.
        /// </summary>
        public ComponentList(ComponentList other)  // copy constructor
        {
            foreach (Component component in other)
            {
                Add(component);
            }
        }

        /// <summary>
        /// Returns direct children only: components whose ParentId equals parentComponentId, in
        /// list order. Grandchildren are not followed, and an empty list comes back when nothing
        /// matches.
        /// </summary>
        public ComponentList GetChildren(int parentComponentId)
        {
            ComponentList list = new ComponentList();

            foreach (Component component in this)
            {
                if (component.ParentId == parentComponentId)
                    list.Add(component);
            }
            return list;
        }

        /// <summary>
        /// Unlike GetChildren, this asks the data layer rather than filtering the current list;
        /// both nullable flags are passed through unchanged.
        /// </summary>
        public static ComponentList GetAllChildren(Component ofComponent, bool? singleUseOnly, bool? directional)
        {
            LifeCheckDataAccess lifecheckData = new LifeCheckDataAccess();
            return lifecheckData.ComponentGetAllChildren(ofComponent, singleUseOnly, directional);
        }

		/// <summary>
		/// Loads components and, when column names are given, fills their display values. The
		/// extended table is loaded whenever any column is requested. Check values are loaded only
		/// if a column starts with a check name, and extension values only if a column contains
		/// "CE&gt;".
		/// </summary>
		public static ComponentList GetAll(Part forPart, int parentComponentId = 0, Location location = null, int teamId = 0, bool excludeNonTeam = false, bool excludeChassis = false, List<string> columns = null, int holdingAreaLocationId = -1)
        {
            ComponentList components = new ComponentList();
            // A part object with ID 0 returns an empty list without any query; a null part is
            // passed on to the query as it is.
            if (forPart != null && forPart.ID == 0)
                return components;

            // Null columns counts as no parent path column. The negated flag goes to
            // GetComponents, so that argument is false only when ParentPathColumn is requested.
            bool populateCache = columns == null ? false : columns.Contains(Constants.ParentPathColumn);

            components = new LifeCheckDataAccess().GetComponents(forPart, parentComponentId, location, "", "",
                teamId, excludeNonTeam, excludeChassis, !populateCache, holdingAreaLocationId);

            // With null or empty columns the components are returned without SetDisplayValues
            // being called.
            if (columns != null && columns.Count > 0)
            {
                LifeCheckDataAccess lifeCheckData = new LifeCheckDataAccess();
                DataTable cf = lifeCheckData.GetComponentsExtended(forPart, parentComponentId, location, excludeChassis, columns);

                CheckValues checkValues = new CheckValues();
                // The data call does not depend on which check matched, so the loop stops at the
                // first match. If no column matches, the empty CheckValues created above is what
                // SetDisplayValues receives.
                foreach (CheckName check in GlobalSettings.Instance.Checks)
                {
                    if (columns.Any(c => c.StartsWith(check.Name)))
                    {   // need to set check values for each component, these are not cached
                        checkValues = new LifeCheckDataAccess().GetAllCheckValuesForComponents(forPart, parentComponentId, location, excludeChassis);
                        break;
                    }
                }
                // When no column contains "CE>", this empty table still goes through FromTable, so
                // cex is always built before the loop.
                DataTable exTable = new DataTable();
                if (columns.Any(c => c.Contains("CE>")))
                {
                    exTable = new LifeCheckDataAccess().GetAllExtensionValuesForComponents(forPart, parentComponentId, location, excludeChassis);
                }
                ComponentExtensionValueList cex = ComponentExtensionValueList.FromTable(exTable);

                // Worked out once rather than per component; each flag is true only for an exact
                // match in columns.
                bool containsLastNote = columns.Contains(Constants.LastNoteColumn);
                bool containsFirstUsed = columns.Contains(Constants.FirstUsedColumn);
                bool containsFirstUsedOn = columns.Contains(Constants.FirstUsedOnColumn);

                foreach (Component component in components)
                {
                    component.SetDisplayValues(checkValues, cex, cf, containsLastNote, containsFirstUsed, containsFirstUsedOn);
                }
            }
            return components;
        }

        /// <summary>
        /// A null team maps to team 0. The query runs with parentComponentId -1, both exclusion
        /// flags true and holdingAreaLocationId -1, and no display values are set afterwards.
        /// </summary>
        public static ComponentList GetForTeam(Part part, Team team)
        {
            int teamId = team == null ? 0 : team.Id;
            return new LifeCheckDataAccess().GetComponents(part, -1, null, "", "", teamId, true, true, true, -1);
        }

        public enum MatchOn
        {
            PartNumber,
            MfrPartNumber,
            Description,
            PartClass,
            Batch,
            Issue,
            Extension,
            Note
        };

        public static ComponentList GetAllMatches(string searchstring, string lifeCode, MatchOn matchOn, bool includeHolding)
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            return lifeCheck.FindComponents(searchstring, lifeCode, includeHolding, matchOn);
        }

        /// <summary>
        /// Loads the components for the life view together with their display data in one
        /// data-layer call, then applies that data to each component.
        /// </summary>
        public static ComponentList GetAllForLife(List<int> locationIds, bool includeHoldingAll, 
            int teamId, bool includeNotTeamOwned, string partclasses, List<int> partIds, int status, int expiryDays, int historyMonths, DateTime changedSinceDate,
            List<string> displayColumnNames)
        {
            // Each limit label comes from settings, falling back to its default, and gets a ">"
            // prefix before being passed to the query; for example, a label of "L1" is passed as
            // ">L1".
            string limit1name = ">" + GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);
            string limit2name = ">" + GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();

            (var components, var cex, var checkValues, var exTable) = lifeCheck.EnumerateComponentsForLife(locationIds, includeHoldingAll, 
                teamId, includeNotTeamOwned, partclasses, partIds, status, expiryDays, historyMonths, changedSinceDate, displayColumnNames,
                limit1name, limit2name);

            // note that columns for checks and extension can be requested when no check values or extension values are present - not an error

            if (checkValues.Count != 0 || cex.Count != 0 || exTable.Rows.Count != 0)
            {
                // displayColumnNames is read only inside this branch, so it must not be null
                // whenever any display data has been loaded.
                bool containsLastNote = displayColumnNames.Contains(Constants.LastNoteColumn);
                bool containsFirstUsed = displayColumnNames.Contains(Constants.FirstUsedColumn);
                bool containsFirstUsedOn = displayColumnNames.Contains(Constants.FirstUsedOnColumn);
                foreach (Component component in components)
                {
                    // for flattened display, the cache table is used to show extra columns - equivalent to the one component FromData method which loads these from database, these are
                    // passed in component list as one datatable, containing all values for required columns for all components.  
                    // This calls setvalue for just that component.

                    component.SetDisplayValues(checkValues, cex, exTable, containsLastNote, containsFirstUsed, containsFirstUsedOn);
                }
            }

            return components;
        }

        public static ComponentList PopulateForChassis(Location chassis, List<SubSection> listSubSections)
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            return lifeCheck.EnumerateComponentsOnChassis(chassis, listSubSections);
        }

        public static ComponentList PopulateCalibrationsForChassis(Location chassis)
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            return lifeCheck.EnumerateCalibrationComponentsOnChassis(chassis);
        }

        public static ComponentList PopulateForChassisHistory(ChassisHistory chassisHistory)
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            return lifeCheck.EnumerateComponentsOnChassisAndSession(chassisHistory);
        }

        public static ComponentList PopulateDetached(int departmentId)
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            return lifeCheck.EnumerateComponentsDetached(departmentId);
        }

        public static ComponentList PopulateToSynchronize()
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            return lifeCheck.EnumerateComponentsToSynchronize();
        }

        public static ComponentList PopulateUIIL()
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            return lifeCheck.EnumerateComponentsUIIL();
        }

        /// <summary>
        /// Keeps only the components whose PartNumber contains the filter text, ignoring case. A
        /// null or empty filter leaves the list untouched.
        /// </summary>
        public void ApplyFilter(string _componentFilter)
        {
            if (string.IsNullOrEmpty(_componentFilter))
                return;
            int i = 0;
            // i advances only when an item is kept, because RemoveAt shifts the next item into
            // slot i. Example: with part numbers AB1, X and AB2 and the filter "ab", X at index 1
            // is removed, AB2 moves to index 1 and is checked next.
            while (i < Count)
            {
                if (this[i].PartNumber.IndexOf(_componentFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                    ++i;
                else
                {
                    RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Hides List.Add. A component whose Id already exists is skipped, and 0 is returned
        /// whether or not it was added. Calls made through a List&lt;Component&gt; reference, or
        /// through AddRange, reach the base method and bypass this check.
        /// </summary>
        public int Add(Component component)
        {
            if (Find(component.Id) == null)
            {
                base.Add(component);
            }
            return 0;
        }

        /// <summary>
        /// Linear search by Id. With ordered set, the search stops at the first component whose Id
        /// is below thisId, so it finds a match only when the list is sorted by descending Id.
        /// Example: with Ids 9, 7 and 4, a search for 5 stops at 4 and returns null.
        /// </summary>
        public Component Find(int thisId, bool ordered = false)
        {
            foreach (Component component in this)
            {
                if (component.Id == thisId)
                    return component;
                if (ordered && component.Id < thisId)
                    break;
            }
            return null;
        }

        /// <summary>
        /// Uses a case-insensitive ordinal comparison and returns the first match, or null.
        /// </summary>
        public Component FindByLifeCode(string lifeCode)
        {
            foreach (Component component in this)
            {
                if (string.Equals(component.LifeCode, lifeCode, StringComparison.OrdinalIgnoreCase))
                    return component;
            }
            return null;
        }

        /// <summary>
        /// Hides List.IndexOf. Entries are matched by LifeCode, ignoring case, not by object
        /// identity, so a different object with the same life code returns that entry's index.
        /// </summary>
        public int IndexOf(Component component)
        {
            for (int i = 0; i < Count; i++)
                if (string.Equals(component.LifeCode, this[i].LifeCode, StringComparison.OrdinalIgnoreCase))
                    return i;

            return -1;
        }

       public Component FindByPartNumber(string partnumber)
        {
            foreach (Component component in this)
            {
                if (string.Equals(component.PartNumber, partnumber, StringComparison.OrdinalIgnoreCase))
                    return component;
            }
            return null;
        }

        /// <summary>
        /// Reads Part on each component until one matches, so every component checked must have a
        /// non-null Part.
        /// </summary>
        public Component FindByPartClass(int partClassId)
        {
            foreach (Component component in this)
            {
                if (component.Part.PartClassID == partClassId)
                    return component;
            }
            return null;
        }

        /// <summary>
        /// Unlike FindByLifeCode and FindByPartNumber, both strings must match exactly, including
        /// case.
        /// </summary>
        public Component Find(string partNumber, string lifeCode)
        {
            return this.FirstOrDefault(c => c.PartNumber == partNumber && c.LifeCode == lifeCode);
        }
        /// <summary>
        /// Adds a single Components element under the parent, and each component writes itself into
        /// that element. The ref parameter is never reassigned.
        /// </summary>
        public void ExportToXml(ref XElement xParentElement)
        {
            XElement xComponents = new XElement("Components");
            xParentElement.Add(xComponents);

            foreach (Component component in this)
            {
                component.ToXML(xComponents);
            }
        }

        /// <summary>
        /// componentsOnChassis is overwritten with Count, but every other counter is only
        /// incremented. The caller must zero them first, or totals carry over between calls.
        /// </summary>
        public void CountComponents(ref int componentsOnChassis, ref int componentsInTemplate, ref int lifedComponents, ref int nonlifedComponents,
                                    ref int outoflifeComponents, ref int lowonlifeComponents, ref int accidentComponents, ref int retiredComponents,
                                    ref int failedComponents, ref int toserviceComponents, ref int outtoserviceComponents, ref int testonlyComponents)
        {
            componentsOnChassis = Count;
            foreach (Component component in this)
            {
                if (component.Lifed)
                {
                    lifedComponents = lifedComponents + 1;
                    // A lifed component is either out of life (LifeLeft at or below 0) or low on
                    // life (at or below the LowLifeValue setting, default 800), never both.
                    // Example: with the default, LifeLeft 500 counts as low on life and 900 counts
                    // in neither.
                    if (component.LifeLeft <= 0f)
                        outoflifeComponents = outoflifeComponents + 1;
                    else if (component.LifeLeft <= GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LowLifeValue, 800))
                        lowonlifeComponents = lowonlifeComponents + 1;
                }
                else
                {
                    nonlifedComponents = nonlifedComponents + 1;
                }
                // Status names are matched exactly, including case, and any other status
                // increments no counter. The life counts and status counts are independent, so one
                // component can add to both.
                switch (GlobalSettings.Instance.ComponentStatuses.Find(component.Status).Name)
                {
                    case "Accident Damaged":
                        accidentComponents = accidentComponents + 1;
                        break;

                    case "Retired":
                        retiredComponents = retiredComponents + 1;
                        break;

                    case "FAILED":
                        failedComponents = failedComponents + 1;
                        break;
                    case "To Service":
                        toserviceComponents = toserviceComponents + 1;
                        break;
                    case "Out to Service":
                        outtoserviceComponents = outtoserviceComponents + 1;
                        break;
                    case "Test ONLY":
                        testonlyComponents = testonlyComponents + 1;
                        break;
                }
            }
        }

        public void PreloadParts(PartList parts)
        {
            foreach (Component component in this)
            {
                component.PreloadPart(parts);
            }
        }

        /// <summary>
        /// Scans every component of forComponent's part and keeps those whose life code lies
        /// between startLifeCode and endLifeCode inclusive, as ordered by CompareLifeCodes.
        /// </summary>
        public static ComponentList ComponentsByLifeCode(Component forComponent, string startLifeCode, string endLifeCode)
        {
            ComponentList components = new ComponentList();
            foreach (Component component in forComponent.Part.Components)
            {
                if (Component.CompareLifeCodes(startLifeCode, component.LifeCode) <= 0 && Component.CompareLifeCodes(endLifeCode, component.LifeCode) >= 0)
                    components.Add(component);
            }
            return components;
        }

        /// <summary>
        /// Exact, case-sensitive match on BatchNumber within forComponent's part; a null
        /// batchNumber matches only components whose batch number is null.
        /// </summary>
        public static ComponentList ComponentsByBatchNumber(Component forComponent, string batchNumber)
        {
            ComponentList components = new ComponentList();
            foreach (Component component in forComponent.Part.Components)
            {
                if (component.BatchNumber == batchNumber)
                    components.Add(component);
            }
            return components;
        }

        /// <summary>
        /// Same rules as ComponentsByBatchNumber, applied to IssueNumber.
        /// </summary>
        public static ComponentList ComponentsByIssueNumber(Component forComponent, string issueNumber)
        {
            ComponentList components = new ComponentList();
            foreach (Component component in forComponent.Part.Components)
            {
                if (component.IssueNumber == issueNumber)
                    components.Add(component);
            }
            return components;
        }

        public static ComponentList GetAll(PartClass partclass, int forTeamId = 0, bool excludeNonTeam = false)
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            return lifeCheck.EnumerateComponents(partclass, forTeamId, excludeNonTeam);
        }

        public static ComponentList GetAll(Part.PARTTYPE parttype)
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            return lifeCheck.EnumerateComponents(parttype);
        }

        public static ComponentList OverviewGetAllByService(int filter)
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            return lifeCheck.EnumerateComponentsByService(filter);
        }

        public static ComponentList OverviewGetAllByLife(int filter)
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            return lifeCheck.EnumerateComponentsByLife(filter);
        }

        public static void DeleteAll()
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            lifeCheck.ComponentDelete(null);
        }

        /// <summary>
        /// Each row becomes a Component through FromData. Add drops a later row whose Id is already
        /// in the list, keeping the first one.
        /// </summary>
        public static ComponentList FromTable(DataTable table)
        {
            ComponentList components = new ComponentList();
            foreach (DataRow row in table.Rows)
            {
                components.Add(Component.FromData(row));
            }
            return components;
        }
            
        public static ComponentList GetChassisComponentsUsedInSessions(ChassisHistoryList listSessions)
        {
            LifeCheckDataAccess lifeCheck = new LifeCheckDataAccess();
            return lifeCheck.ComponentEnumerateInSessions(listSessions);
        }
    }

    /// <summary>
    /// Holds a date and a name together; both can still be changed after construction.
    /// </summary>
    public class FirstUsed
    {
        public DateTime OnDate{ get; set; }
        public string OnName { get; set; }

        public FirstUsed(DateTime ondate, string onname)
        {
            OnDate = ondate;
            OnName = onname;
        }

    }

    /// <summary>
    /// Groups a component list with the extension values, check values and extra table, the same
    /// three kinds of data that SetDisplayValues takes alongside its column flags.
    /// </summary>
    public class ExtensionTables
    {
        public ComponentList Components { get; set; }
        public ComponentExtensionValueList ComponentExtensionValues { get; set; }
        public CheckValues CheckValues { get; set; }
        public DataTable EXTable { get; set; }

        public ExtensionTables(ComponentList components, ComponentExtensionValueList cex, CheckValues cv, DataTable exTable)
        {
            Components = components;
            ComponentExtensionValues = cex;
            CheckValues = cv;
            EXTable = exTable;
        }
    }
}
