using System;
using System.Collections.Generic;
using System.Linq;
using CALDARIO.Common;
using System.Xml.Linq;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A List&lt;Component&gt; with duplicate filtering by Id on Add, plus lookup, filtering,
    /// counting and loaders for the life-check screens.
    /// </summary>
    [Serializable]
    public class ComponentList : List<Component>
    {
        /// <summary>
        /// The total value of all of the Components in the list.
        /// </summary>
        public decimal TotalValue
        {
            get
            {
                // An empty list sums to 0.
                return this.Sum(c => c.Cost);
            }
        }

        #region Constructors

        public ComponentList() { }
        public ComponentList(IEnumerable<Component> components)
        {
            // AddRange is List's own method and does not go through the Add below, so duplicate
            // Ids in components are kept.
            AddRange(components);
        }

        public ComponentList(ComponentList other)
        {
            // Goes through the Add below, so a later component with an Id already taken is
            // dropped.
            foreach (Component c in other)
                Add(c);
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Return only part children of a given part from a list of parts.
        /// </summary>
        /// <param name="parentComponentId"></param>
        /// <returns></returns>
        public ComponentList GetChildren(int parentComponentId)
        {
            // Compares only the direct ParentId, so grandchildren are not returned; see
            // GetAllChildren for the full tree.
            ComponentList cl = new ComponentList();
            foreach (Component c in this)
            {
                if (c.ParentId == parentComponentId)
                    cl.Add(c);
            }
            return cl;
        }

        /// <summary>
        /// Return all children of a given part, including grandchildren, etc.
        /// </summary>
        /// <param name="ofComponent">Component Parent.</param>
        /// <param name="singleUseOnly">Role is single use only.</param>
        /// <param name="directional">Role is directional.</param>
        /// <returns></returns>
        public static ComponentList GetAllChildren(Component ofComponent, bool? singleUseOnly = null, bool? directional = null)
        {
            // Called with the same label before and after the work, so the two entries bracket the
            // call.
            LogFile.Instance.TimeAction("ComponentList.GetAllChildren");

            ComponentList children = new LifeCheckDataProvider().ComponentGetAllChildren(ofComponent, singleUseOnly, directional);

            LogFile.Instance.TimeAction("ComponentList.GetAllChildren");

            return children;
        }

        public static ComponentList GetAll(Part forPart = null, int parentComponentId = -1,  Location location = null,
            int teamId = 0, bool excludeNonTeam = false, bool excludeChassis = false,
            List<string> columns = null, int holdingAreaLocationId = -1)
        {
            LogFile.Instance.TimeAction("ComponentList.GetAll");

            ComponentList input = new ComponentList();
            // A part with ID 0 yields an empty list without a database call; a null part is passed
            // through to the query.
            if (forPart != null && forPart.ID == 0)
                return input;

            // True only when the caller asks for the parent path column; the negated value is what
            // the query receives.
            bool bOnlyDefaultColumns = columns?.Contains(Constants.ParentPathColumn) ?? false;

            input = new LifeCheckDataProvider().GetComponents(forPart, parentComponentId, location, "", "", teamId, excludeNonTeam, excludeChassis, !bOnlyDefaultColumns, holdingAreaLocationId);

            // Now merge the extension data.
            GetComponentExtensionData(input, forPart, parentComponentId, location, excludeChassis, columns);

            return input;
        }

        /// <summary>
        /// Fills check values, extension values and the first extended row into each component's
        /// display values. Does nothing when columns is null or empty.
        /// </summary>
        static void GetComponentExtensionData(ComponentList components, Part forPart, int parentComponentId, Location location,
            bool excludeChassis, List<string> columns)
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            if (columns != null && columns.Count != 0)
            {
                // If we need check values (Common case)
                CheckValues chkvals = new CheckValues();
                // All check values come back from one query, so the fetch happens once, on the
                // first check name that any column starts with.
                foreach (CheckName check in CheckNameList.GetAll())
                    if (columns.Any(c => c.StartsWith(check.Name)))
                    {
                        chkvals = dp.GetAllCheckValuesForComponents(forPart, parentComponentId, location, excludeChassis);
                        break;
                    }

                // And extension values too if we need them.
                DataTable exTable = new DataTable();
                // Extension values are fetched only when some column names an extension, marked by
                // "CE>". Otherwise an empty table is used, so every component gets an empty set.
                if (columns.Any(c => c.Contains("CE>")))
                    exTable = dp.GetAllExtensionValuesForComponents(forPart, parentComponentId, location, excludeChassis);
                ComponentExtensionValues cex = ComponentExtensionValues.FromTable(exTable);

                bool needNotes = columns.Contains(Constants.LastNoteColumn);
                bool needFirstUsedOn = columns.Contains(Constants.FirstUsedOnColumn);
                bool needFirstUsed = columns.Contains(Constants.FirstUsedColumn);

                // Prepare for searching the extended data by mapping components ids to row indices.
                DataView exRowView = MakeExtendedView(dp.GetComponentsExtended(forPart, parentComponentId, location, excludeChassis, columns));
                // Both lookups are keyed by component Id, so each component costs a dictionary hit
                // instead of a scan of every value.
                Dictionary<int, List<ComponentExtensionValue>> exvalsIndex = ComponentExtensionValues.BuildIndex(cex);
                Dictionary<int, List<CheckValue>> chvalsIndex = CheckValues.BuildIndex(chkvals);

                // For each component, filter out the check values and ext values it owns.
                foreach (Component c in components)
                {
                    // Collect all relevant extension data for this component
                    List<DataRow> exRows = GetAllRowsForComponent(exRowView, c.Id);

                    // A component with no entry gets an empty set rather than null.
                    chvalsIndex.TryGetValue(c.Id, out List<CheckValue> myVals);
                    CheckValues myCvs = myVals == null ? new CheckValues() : new CheckValues(myVals);
                    c.CheckValuesJson = myCvs;

                    exvalsIndex.TryGetValue(c.Id, out List<ComponentExtensionValue> myExVals);
                    ComponentExtensionValues myCexs = myExVals == null ? new ComponentExtensionValues() : new ComponentExtensionValues(myExVals);

                    // Only the first matching extended row is used; any further rows for the same
                    // Id are ignored.
                    DataRow extendedRecord = exRows.Count == 0 ? null : exRows[0];
                    c.SetDisplayValues(myCvs, myCexs, extendedRecord, needNotes, needFirstUsed, needFirstUsedOn);
                }
            }

            // Closes the timing entry opened under the same label in GetAll.
            LogFile.Instance.TimeAction("ComponentList.GetAll");
        }

        public static ComponentList GetAllForPart(int partId, int partclassId, List<string> columns, List<int> holdingAreaIds)
        {
            ComponentList input = new ComponentList();

            bool bOnlyDefaultColumns = columns?.Contains(Constants.ParentPathColumn) ?? false;
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            ComponentList cls = dp.GetPartComponents(partId, partclassId, bOnlyDefaultColumns, holdingAreaIds);

            // Merge extension table values.
            GetComponentExtensionData(cls, Part.Find(partId), -1, null, false, columns);

            return cls;
        }

        public static ComponentList GetForTeam(Part part, Team team)
        {
            LogFile.Instance.TimeAction("ComponentList.GetForTeam");

            // A null team becomes 0.
            int teamId = team?.Id ?? 0;
            // Non-team components and chassis are always excluded here.
            ComponentList children = new LifeCheckDataProvider().GetComponents(part, -1, null, "", "", teamId,
                true, true, true, -1);

            LogFile.Instance.TimeAction("ComponentList.GetForTeam");

            return children;
        }

        public static ComponentList GetAllMatches(string searchstring, string lifeCode, MatchOn matchOn, bool includeHolding)
        {
            return new LifeCheckDataProvider().FindComponents(searchstring, lifeCode, includeHolding, matchOn);
        }

        /// <summary>
        /// The same without a part number or check filter.
        /// </summary>
        public static ComponentList GetAllForLife(List<int> locationIds, bool includeHoldingAll, int teamId, bool includeNotTeamOwned, string partclasses, List<int> partIds, int status, int expiryDays, int historyMonths, DateTime changedSinceDate, List<string> displayColumnNames)
        {
            return GetAllForLife(locationIds, includeHoldingAll, teamId, includeNotTeamOwned, partclasses, partIds, "", null, status, expiryDays, historyMonths, changedSinceDate, displayColumnNames);
        }

        public static ComponentList GetAllForLife(List<int> locationIds, bool includeHoldingAll, int teamId, bool includeNotTeamOwned, string partclasses, List<int> partIds, string forPartNumber, CheckName hasCheck, int status, int expiryDays, int historyMonths, DateTime changedSinceDate, List<string> displayColumnNames)
        {
            LogFile.Instance.TimeAction("ComponentList.GetAllForLife");

            // Limit labels come from settings with defaults, and are passed down with a ">"
            // prefix.
            string limit1name = ">" + GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);
            string limit2name = ">" + GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);

            // And extension values too if we need them.
            var cvlists = new LifeCheckDataProvider().EnumerateComponentsForLife(locationIds, includeHoldingAll, teamId, includeNotTeamOwned, partclasses, 
                          partIds, forPartNumber, hasCheck, status, expiryDays, historyMonths, changedSinceDate, displayColumnNames, limit1name, limit2name);
            // The provider returns components, extension values, check values and the extended
            // table from one call.
            ComponentList input = cvlists.Item1;
            ComponentExtensionValues cex = cvlists.Item2;
            CheckValues cv = cvlists.Item3;
            DataTable exTable = cvlists.Item4;

            LogFile.Instance.TimeAction("ComponentList.GetAllForLife MergeExtendedData");

            // Now merge the extension data.
            if (cv.Count != 0 || cex.Count != 0 || exTable.Rows.Count != 0)
            {
                bool needNotes = displayColumnNames.Contains(Constants.LastNoteColumn);
                bool needFirstUsedOn = displayColumnNames.Contains(Constants.FirstUsedOnColumn);
                bool needFirstUsed = displayColumnNames.Contains(Constants.FirstUsedColumn);

                // Prepare for searching the extended data by mapping components ids to row indices.
                DataView exRowView = MakeExtendedView(exTable);
                Dictionary<int, List<CheckValue>> chvalsIndex = CheckValues.BuildIndex(cv);
                Dictionary<int, List<ComponentExtensionValue>> exvalsIndex = ComponentExtensionValues.BuildIndex(cex);

                int processed = 0;
                int loggedAt = 0;
                bool bLogged = false;
                
                // For each component, filter out the check values and ext values it owns.
                foreach (Component c in input)
                {
                    // Collect all relevant extension data for this component
                    List<DataRow> exRows = GetAllRowsForComponent(exRowView, c.Id);

                    chvalsIndex.TryGetValue(c.Id, out List<CheckValue> myVals); 
                    CheckValues myCvs = myVals == null ? new CheckValues() : new CheckValues(myVals);

                    exvalsIndex.TryGetValue(c.Id,out List<ComponentExtensionValue>  myExVals);
                    ComponentExtensionValues myCexs = myExVals == null ? new ComponentExtensionValues() : new ComponentExtensionValues(myExVals);

                    DataRow firstLastExtendedRecord = exRows.Count == 0 ? null : exRows[0];
                    c.SetDisplayValues(myCvs, myCexs, firstLastExtendedRecord, needNotes, needFirstUsed, needFirstUsedOn);

                    if (processed++ > loggedAt + 1000)
                    {
                        if (bLogged)
                            LogFile.Instance.TimeAction($"Processed {processed} components for life check.");
                        
                        LogFile.Instance.TimeAction($"Processed {processed} components for life check.");
                        bLogged = true;
                        loggedAt = processed;
                   }
                }
            }
            LogFile.Instance.TimeAction("ComponentList.GetAllForLife MergeExtendedData");

            LogFile.Instance.TimeAction("ComponentList.GetAllForLife");

            return input;
        }

        /// <summary>
        /// Given a table sorted by component_id, return a table from which we can get all components with a given component_id efficiently.
        /// </summary>
        /// <param name="extendedTable"></param>
        /// <returns></returns>
        public static DataView MakeExtendedView(DataTable extendedTable)
        {
            if (extendedTable != null && extendedTable.Columns.Contains("icomponent_id") && extendedTable.Rows.Count > 0)
            {
                // Assumes the table is already sorted by component_id.
                DataView dv = new DataView(extendedTable);
                // FindRows searches on the Sort key, so this must name the column later looked up
                // by component Id.
                dv.Sort = "icomponent_id";
                return dv;
            }
            return null;
        }
        /// <summary>
        /// Returns an empty list, never null, when the view is null or nothing matches.
        /// </summary>
        public static List<DataRow> GetAllRowsForComponent(DataView view, int componentId)
        {
            if (view == null)
                return new List<DataRow>();
            DataRowView[] vals = view.FindRows(componentId);
            List<DataRow> rows = new List<DataRow>(vals.Length);
            foreach (DataRowView dvr in vals)
                rows.Add(dvr.Row);

            return rows;
        }

        /// <summary>
        /// Populate this component list with all components on a given chassis (NOT including commissioned subsections).
        /// </summary>
        /// <param name="chassis"></param>
        public static ComponentList PopulateForChassis(Location chassis, List<SubSection> listSubSections)
        {
            LogFile.Instance.TimeAction("ComponentList.PopulateForChassis");

            ComponentList input = new LifeCheckDataProvider().
                EnumerateComponentsOnChassis(chassis, listSubSections);

            LogFile.Instance.TimeAction("ComponentList.PopulateForChassis");

            return input;
        }

        /// <summary>
        /// Populate this component list with all components on a given chassis.
        /// </summary>
        /// <param name="chassis"></param>
        public static ComponentList PopulateCalibrationsForChassis(Location chassis)
        {
            return new LifeCheckDataProvider().
                EnumerateCalibrationComponentsOnChassis(chassis);
        }


        /// <summary>
        /// Populate this component list with all components on a given chassis history NOT INCLUDING COMMISSIONED SUBSECTIONS.
        /// This is only used to show chassis history hiearchy structure.
        /// </summary>
        /// <param name="chassisHistory"></param>
        public static ComponentList PopulateForChassisHistory(ChassisHistory chassisHistory)
        {
            return new LifeCheckDataProvider().EnumerateComponentsOnChassisAndSession(chassisHistory);
        }

        /// <summary>
        /// Populate a Component list with all components that have been detached. Detached components
        /// are top level components in a structure, but that belong in holding areas.
        /// </summary>
        /// <param name="departmentId"></param>
        public static ComponentList PopulateDetached(int departmentId)
        {
            return new LifeCheckDataProvider().EnumerateComponentsDetached(departmentId);
        }

        /// <summary>
        /// Populate a Component list with all components that need to be synchronized.
        /// </summary>
        public static ComponentList PopulateToSynchronize()
        {
            return new LifeCheckDataProvider().EnumerateComponentsToSynchronize();
        }

        /// <summary>
        /// Populate the Component list with components that have left the UK.
        /// </summary>
        public static ComponentList PopulateUIIL()
        {
            return new LifeCheckDataProvider().EnumerateComponentsUIIL().all;
        }


        /// <summary>
        /// Apply a filter to the component list by removing everything that doesn't match _componentFilter
        /// </summary>
        /// <param name="_componentFilter"></param>
        public void ApplyFilter(string _componentFilter)
        {
            if (string.IsNullOrEmpty(_componentFilter))
                return;

            int i = 0;
            while (i < Count)
            {
                // The index moves on only for a match; after RemoveAt the next item has shifted
                // into slot i.
                if (this[i].PartNumber.IndexOf(_componentFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Match - leave this one in.
                    i++;
                    continue;
                }

                RemoveAt(i);
            }
         
        }
        #endregion 

        #region Overrides
        /// <summary>
        /// Hides List.Add rather than overriding it, so calls through a List&lt;Component&gt;
        /// reference skip the duplicate check. Always returns 0.
        /// </summary>
        public new int Add(Component component)
        {
            // Don't add duplicates.
            if (this.Find(component.Id) == null)
                base.Add(component);

            return 0;
        }
        #endregion


        #region Public Methods
        public Component Find(int thisId, bool ordered = false)
        {
            // Linear scan; with ordered set it stops at the first Id below thisId.
            foreach (Component c in this)
            {
                if (c.Id == thisId)
                    return c;
                // Optimization if we know it's sorted.
                if (ordered && c.Id < thisId)
                    break;
            }
            return null;
        }

        // Used from imports
        public Component FindByLifeCode(string lifeCode)
        {
            foreach (Component c in this)
            {
                // Case-insensitive, and returns the first match only.
                if (string.Equals(c.LifeCode, lifeCode, StringComparison.OrdinalIgnoreCase))
                    return c;
            }
            return null;
        }
        /// <summary>
        /// Matches on LifeCode ignoring case, not on reference or Equals, so a different object
        /// with the same life code counts as found.
        /// </summary>
        public int IndexOf(Component component)
        {
            for (int i = 0; i < Count; i++ )
            {
                if (string.Equals(component.LifeCode, this[i].LifeCode, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
        public Component FindByPartNumber(string partnumber)
        {
            foreach (Component c in this)
            {
                if (string.Equals(c.PartNumber, partnumber, StringComparison.OrdinalIgnoreCase))
                    return c;
            }
            return null;
        }

        public Component FindByPartClass(int partClassId)
        {
            foreach(Component c in this)
            {
                // Dereferences c.Part for every item, so each component needs its Part available.
                if(c.Part.PartClassID == partClassId)
                    return c;
            }
            return null;
        }

        public Component Find(string partNumber, string lifeCode)
        {
            // Unlike the other finders, both fields must match exactly, case included.
            return this
                .FirstOrDefault(c => c.PartNumber == partNumber
                    && c.LifeCode == lifeCode);
        }
        public void ExportToXml(ref XElement xParentElement)
        {
            // Components section.
            XElement xElement = new XElement("Components");
            // The Components element is added even for an empty list.
            xParentElement.Add(xElement);

            foreach (Component c in this)
                c.ToXML(xElement);

        }

        /// <summary>
        /// Count the last settings based on the state of the current list. Not all set options are valid.
        /// </summary>
        /// <param name="componentsOnChassis"></param>
        /// <param name="lifedComponents"></param>
        /// <param name="nonlifedComponents"></param>
        /// <param name="outoflifeComponents"></param>
        /// <param name="lowonlifeComponents"></param>
        public void CountComponents(ref int componentsOnChassis, ref int componentsInTemplate, 
            ref int lifedComponents, ref int nonlifedComponents, ref int outoflifeComponents, ref int lowonlifeComponents,
            ref int accidentComponents, ref int retiredComponents, ref int failedComponents, ref int toserviceComponents,
            ref int outtoserviceComponents, ref int testonlyComponents)
        {
            // Assigned, not added to. The other counters are incremented from the values passed
            // in, so callers must zero them first.
            componentsOnChassis = Count;

            foreach (Component c in this)
            {
                if (c.Lifed)
                {
                    lifedComponents++;
                    
                    // Out of life when a limit is set and nothing is left, on either distance or
                    // duration. This is checked first, so such a component is never also counted
                    // as low.
                    if ((c.LifeLimit1New > 0 && c.LifeLeft <= 0) ||
                        (c.Duration1New > 0 && c.Duration1Left <= 0))
                        outoflifeComponents++;
                    else
                    if ((c.LifeLeft > 0 && c.LifeLeft <= GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LowLifeValue, 800)) ||
                        (c.Duration1New > 0 && c.Duration1Left <= c.Duration1New * 0.25f))
                        lowonlifeComponents++;
                }
                else
                    nonlifedComponents++;

                // Names are matched exactly, case included; any other status adds to no status
                // counter.
                switch (ComponentStatus.Get(c.Status).Name)
                {
                    case "Accident Damaged": accidentComponents++; break;
                    case "Retired": retiredComponents++; break;
                    case "FAILED": failedComponents++; break;
                    case "To Service": toserviceComponents++; break;
                    case "Out to Service": outtoserviceComponents++; break;
                    case "Test ONLY": testonlyComponents++; break;
                }
            }
        }

        public void PreloadParts(PartList parts)
        {
            foreach (Component c in this)
                c.PreloadPart(parts);
        }

        #endregion

        #region Component Static Data Share

        public static ComponentList ComponentsByLifeCode(Component forComponent, string startLifeCode, string endLifeCode)
        {
            ComponentList cl = new ComponentList();
            foreach (Component c in forComponent.Part.Components)
            {
                // Inclusive range: kept when startLifeCode <= LifeCode <= endLifeCode by
                // CompareLifeCodes.
                if(Component.CompareLifeCodes(startLifeCode,c.LifeCode) <= 0 &&
                   Component.CompareLifeCodes(endLifeCode,c.LifeCode) >= 0)
                    cl.Add(c);
            }
            return cl;
        }
        public static ComponentList ComponentsByBatchNumber(Component forComponent, string batchNumber)
        {
            ComponentList cl = new ComponentList();
            foreach (Component c in forComponent.Part.Components)
            {
                // Plain == comparison, so case matters and a null batch number matches only nulls.
                if (c.BatchNumber == batchNumber)
                    cl.Add(c);
            }
            return cl;
        }
        public static ComponentList ComponentsByIssueNumber(Component forComponent, string issueNumber)
        {
            ComponentList cl = new ComponentList();
            foreach (Component c in forComponent.Part.Components)
            {
                if (c.IssueNumber == issueNumber)
                    cl.Add(c);
            }
            return cl;
        }
        #endregion

        #region Overview


        public static ComponentList GetDescendants(IList<int> rootComponentIds)
        {
            return new LifeCheckDataProvider()
                .GetDescendantComponents(rootComponentIds);
        }

        public static ComponentList GetAll(PartClass partclass, int forTeamId = 0, bool excludeNonTeam = false)
        {
            // Gets components for a given PartClass.
            return new LifeCheckDataProvider().
                EnumerateComponents(partclass, forTeamId, excludeNonTeam);
        }
        public static ComponentList GetAll(Part.PARTTYPE parttype)
        {
            // Gets components for a given Parttype.
            return new LifeCheckDataProvider().
                EnumerateComponents(parttype);
        }
        public static ComponentList OverviewGetAllByService(int filter)
        {
            return new LifeCheckDataProvider().
                EnumerateComponentsByService(filter);
        }
        public static ComponentList OverviewGetAllByLife(int filter)
        {
            return new LifeCheckDataProvider().
                EnumerateComponentsByLife(filter);
        }
        #endregion

        /// <summary>
        /// Delete all Components (used after sync).
        /// </summary>
        public static void DeleteAll()
        {
            new LifeCheckDataProvider().ComponentDelete(null);
        }

        /// <summary>
        /// Reconstitute a list of Components from a DataTable. 
        /// Removed from DataAccessLayer because of circular dependencies - caused by Component.BuildSubTreeTableRow
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static ComponentList FromTable(DataTable table)
        {
            // Column positions are resolved once for the table, not per row.
            PartColumnIndexes pord = PartColumnIndexes.FromTable(table);
            ComponentColumnIndexes cord = ComponentColumnIndexes.FromTable(table);
            DepartmentColumnIndexes dord = DepartmentColumnIndexes.FromTable(table);
            LocationColumnIndexes lord = LocationColumnIndexes.FromTable(table);
            PartClassColumnIndexes pcord = PartClassColumnIndexes.FromTable(table);

            ComponentList components = new ComponentList();

            foreach (DataRow row in table.Rows)
                components.Add(Component.FromData(row, pord, cord, dord, lord, pcord));
            
            return components;
        }

        /// <summary>
        /// Retuns a list of all components used in the given chassis/sessions (for use page).
        /// Prenormalized - no joins to everything else.
        /// </summary>
        /// <param name="listSessions"></param>
        /// <returns></returns>
        public static ComponentList GetChassisComponentsUsedInSessions(ChassisHistoryList listSessions)
        {
            return new LifeCheckDataProvider()
                .ComponentEnumerateInSessions(listSessions);
        }

        public static ComponentList GetDeleted(Part ofPart, DateTime dteDateFilter, User byUser)
        {
            return new LifeCheckDataProvider().
                ComponentEnumerateDeleted(ofPart?.ID??0, dteDateFilter, byUser);
        }

        public enum MatchOn
        {
            PartNumber      = 0, 
            MfrPartNumber   = 1,
            Description     = 2, 
            PartClass       = 3,
            Batch           = 4,
            Issue           = 5,
            Extension       = 6,
            Note            = 7,
            MO_BARCODE      = 8,
            MO_MODEL        = 9,
            MO_PARTNUMBER   = PartNumber,
            Manufacturer    = MfrPartNumber,
            CompName        = PartNumber,
            ClassTitle      = PartClass,
            Ext             = Extension
        }
    }

    /// <summary>
    /// Used to mimic part history output that only has the first in a set of sessions for use in
    /// <see cref="UsedOn"/>
    /// </summary>
    public class FirstUsed
    {
        public DateTime OnDate { get; set; }
        public string OnName { get; set; }

        public FirstUsed(DateTime ondate, string onname)
        {
            OnDate = ondate;
            OnName = onname;
        }
    }

    /// <summary>
    /// Tables used for Extension Values, Check Values, and Life Check things so we can reduce database calls
    /// </summary>
    public class ExtensionTables
    {
        public ComponentList Components { get; set; }
        public ComponentExtensionValues ComponentExtensionValues { get; set; }
        public CheckValues CheckValues { get; set; }
        public DataTable EXTable { get; set; }

        public ExtensionTables(ComponentList components, ComponentExtensionValues cex, CheckValues cv, DataTable exTable)
        {
            Components = components;
            this.ComponentExtensionValues = cex;
            this.CheckValues = cv;
            this.EXTable = exTable;
        }
    }
}
