using System;
using System.Collections.Generic;
using System.Data;

namespace CALDARIO.LifeCheck.Interfaces
{
    public interface IComponentDataProvider
    {
        /// <summary>
        /// Get all valid components for the given part at the given parent component.
        /// Optionally filter on tracked location and issuenumber.
        /// </summary>
        ComponentList GetComponents(int partId, int parentComponentId, int locationId, string issueNumber, string batchNumber, int teamId, bool excludeNonTeam, bool excludeParentPath, int holdingAreaLocationId);

        /// <summary>
        ///     Get components directly given the part and class. Include
        ///     component from holding area if supplied list is not empty.
        /// </summary>
        ComponentList GetPartComponents(int partId, int partClassId, bool parentPathRequired,
            List<int> holdingAreaIds);

        /// <summary>
        ///     Return all descendant components of the given parents. 
        /// </summary>
        ComponentList GetDescendantComponents(IList<int> rootComponentIds);

        /// <summary>
        /// Get all components for a given part at the given parent component.
        /// Optinally join with extension fields and displayColumns is a list of column names.
        /// </summary>
        DataTable GetComponentsExtended(int partId, int parentComponentId, int locationId,
            bool excludeChassis, List<string> displayColumns);

        /// <summary>
        /// Find the component in the component history where it was first used.
        /// </summary>
        (DateTime firstUsed, string location) ComponentGetFirstUsed(Component component);

        /// <summary>
        /// Get all check values for a given part type for live locations.
        /// </summary>
        CheckValues GetAllCheckValuesForComponents(int partId, int parentComponentId, int locationId,
            bool excludeChassis);

        /// <summary>
        /// Get all extension values for a given part type for live components.
        /// </summary>
        DataTable GetAllExtensionValuesForComponents(int partId, int parentComponentId, int locationId,
            bool excludeChassis);

        /// <summary>
        ///     Enumerate components UIIled and their first-used date.
        ///     Return component id as the key.
        /// </summary>
        Dictionary<int, DateTime> GetUiilComponentsFirstUsedDate();

        /// <summary>
        /// Find components matching lifecode or part number.
        /// </summary>
        ComponentList FindComponents(string searchText, string lifeCode, bool includeHolding,
            ComponentList.MatchOn matchOn);

        (ComponentList components, ComponentExtensionValues extensionValues, CheckValues checkValues, DataTable history) EnumerateComponentsForLife(List<int> locationIds, bool includeHoldingAll, int teamId, bool includeNotTeamOwned, string partClasses, List<int> partIds, string partNumber, int hasCheckId, int status, int expiryDays, int historyMonths, DateTime changedSinceDate, List<string> columns, string check1, string check2);

        /// <summary>
        /// Enumerate all components on detached locations.
        /// </summary>
        ComponentList EnumerateComponentsDetached(int departmentId);

        /// <summary>
        /// Get total count of components on a given location.
        /// </summary>
        int ComponentCount(int locationId);

        /// <summary>
        /// Enumerate all components on a chassis.
        /// </summary>
        ComponentList EnumerateComponentsOnChassis(int chassisId, List<int> subsectionIds);

        /// <summary>
        /// Enumerate all deleted components.
        /// </summary>
        ComponentList EnumerateComponentsDeleted(int partId, DateTime sinceDate, string userName);

        /// <summary>
        /// Restore a deleted component.
        /// </summary>
        void ComponentUndelete(Component component);

        /// <summary>
        /// Enumerate all Calibration Components on a chassis.
        /// </summary>
        ComponentList EnumerateCalibrationComponentsOnChassis(int chassisId);

        /// <summary>
        /// Enumerate Components related to a session and a given chassis.
        /// </summary>
        ComponentList EnumerateComponentsOnChassisAndSession(int chassisHistoryId);

        /// <summary>
        /// Find last time when each chassis component was at the given session.
        /// </summary>
        DataTable ComponentEnumerateSessionsToAdd(int chassisId, int componentId, DateTime sinceDate, DateTime beforeDate);

        /// <summary>
        /// Find last time when each chassis component was at the given session.
        /// </summary>
        DataTable ComponentEnumerateSessionsToRemove(int componentId, DateTime sinceDate, DateTime beforeDate);

        /// <summary>
        /// Create a new component.
        /// </summary>
        int ComponentAdd(Component component);

        /// <summary>
        /// Update a component.
        /// </summary>
        void ComponentUpdate(Component component);

        /// <summary>
        /// Move a component to a different parent component and location.
        /// </summary>
        void ComponentMove(Component component, int toLocationId, int toParentComponentId);

        /// <summary>
        /// Reset last used date for the given component and it's children.
        /// </summary>
        void ComponentResetLastUsed(int componentId);

        /// <summary>
        /// Update all fields.
        /// </summary>
        void ComponentUpdateFull(Component component);

        /// <summary>
        /// Update just the lifecode.
        /// </summary>
        void ComponentUpdateLifeCode(int componentId, string lifeCode);

        /// <summary>
        /// Set Accident flag.
        /// </summary>
        void ComponentUpdateAccident(int componentId, bool accident);

        /// <summary>
        /// Set starts.
        /// </summary>
        void ComponentUpdateStarts(int componentId, int starts);

        /// <summary>
        /// Set status on a single component.
        /// </summary>
        void ComponentUpdateStatus(int componentId, int status, string note, bool all);

        /// <summary>
        /// Set team for a component and all it's children or a location.
        /// </summary>
        void ComponentSetTeam(int componentId, int teamId, bool updateAll);

        /// <summary>
        /// Set team for all components at a location.
        /// </summary>
        void ComponentSetTeam(int locationId, int teamId);

        /// <summary>
        /// Set direction for a component and all it's children.
        /// </summary>
        void ComponentSetDirection(int componentId, Component.Direction direction);

        /// <summary>
        /// Get details of Component given their ids.
        /// </summary>
        Component ComponentGetDetails(int componentId, bool includeDeleted);

        /// <summary>
        /// Set the lifed toggle.
        /// </summary>
        void ComponentUpdateLife(Component component);

        /// <summary>
        /// Deleted components remain reachable: EnumerateComponentsDeleted lists them and
        /// ComponentUndelete restores one.
        /// </summary>
        void ComponentDelete(Component component);

        /// <summary>
        /// Find a non-detached component given the part number and lifecode.
        /// </summary>
        Component ComponentFind(string partNumber, string lifeCode);

        /// <summary>
        /// Get the sundry for the given part on the given location.
        /// </summary>
        Component GetSundry(int partId, int locationId);

        /// <summary>
        /// Find a non-detached component given the part number and lifecode.
        /// </summary>
        Component ComponentFindByMfrPartNumber(string partNumber, string lifeCode);

        /// <summary>
        /// Find component by barcode.
        /// </summary>
        Component ComponentFindByBarcode(string barcode);

        /// <summary>
        /// Find a non-detached component given the part number and lifecode.
        /// </summary>
        Component ComponentFindNotDetached(int partId, string lifeCode);

        /// <summary>
        /// Set new parent for all components with the same mandatory relation.
        /// Typically after a component has been re-parented.
        /// </summary>
        void ComponentReparentChildren(int componentId, int newParentComponentId);

        /// <summary>
        /// Get the check value with the given id.
        /// </summary>
        CheckValue CheckValueFind(int id);

        /// <summary>
        /// Get the check value for a given component id and check name.
        /// </summary>
        CheckValue ComponentCheckValue(int componentId, string checkName);

        /// <summary>
        /// Get the most recent note for a given component id.
        /// </summary>
        Note ComponentGetlastNote(int componentId);

        /// <summary>
        /// Return component's location before the given date.
        /// If sinceDate = null, returns most recent.
        /// </summary>
        string ComponentPreviousLocation(int componentId, DateTime? sinceDate);

        /// <summary>
        /// Mark the component and all it's children as detached.
        /// </summary>
        void ComponentDetach(Component component, int detachedDepartmentId);

        /// <summary>
        /// Enumerate all components that need
        /// to be sent to another application REG 001.
        /// </summary>
        ComponentList EnumerateComponentsToSynchronize();

        /// <summary>
        /// Enumerate components that have been uiil'ed or
        /// need removing from the uiil list.
        /// </summary>
        (ComponentList aToCreateOrUpdate, ComponentList aToArchive) EnumerateComponentsUIIL();

        /// <summary>
        /// Set UIIL description.
        /// </summary>
        void ComponentSetUiiled(int componentId, string uiilDescription);

        /// <summary>   
        ///     Get all components for the part class optionally using given team department.
        /// </summary>
        ComponentList EnumerateComponentsForPartClass(int partClassId, int teamId = 0, bool excludeNonTeam = false);

        /// <summary>
        /// Filters by the nested Part.PARTTYPE enum, not by a part id like the members above.
        /// </summary>
        ComponentList EnumerateComponents(Part.PARTTYPE partType);

        /// <summary>
        /// Get all non-detached components on locations that are detached, reconditioning, ueic or uiil'ed where
        /// the last usage occured before the given date.
        /// </summary>
        ComponentList EnumerateComponentsByService(int filter);

        /// <summary>
        /// Get all non-detached components with a status of ok to use where the
        /// last check date for any check that has expired occured before the
        /// given date.
        /// </summary>
        ComponentList EnumerateComponentsByLife(int filter);

        /// <summary>
        /// Find all components that are in given allocation sessions;
        /// include all children.
        /// </summary>
        ComponentList ComponentEnumerateInSessions(List<int> sessionIds);

        /// <summary>
        /// Set a flag on certain statuses if the note is not present and
        /// a flag should be shown until acknowledged.
        /// </summary>
        void ComponentSetNoteToAcknowledge(int componentId, bool toAcknowledge);

        /// <summary>
        /// Get all modified components since a given date.
        /// </summary>
        List<int> GetUpdatedComponents(DateTime sinceDate);

        /// <summary>
        /// Get full path between a parent component and it's children.
        /// Optionally filter on single use and direction.
        /// </summary>
        ComponentList ComponentGetAllChildren(int parentComponentId, bool? singleUse,
            bool? directional);

        /// <summary>
        /// Enumerate distance run on the given component at the given date.
        /// </summary>
        double ComponentDistanceRunAtDate(int componentId, DateTime date);

        /// <summary>
        /// Enumerate engineering checks that do not pass analytical lifing rules.
        /// The checks are arranged in an array [componentId, checkid] and returned.
        /// </summary>
        List<int> ComponentGetWithLifingIssues(int componentId, int margin, float delta);

        /// <summary>
        /// Get all allocations (future & past) for the given component.
        /// </summary>
        List<ComponentAllocationRecord> ComponentGetAllocations(int componentId, DateTime sinceDate,
            DateTime endDate);

        /// <summary>
        /// Get all component extensions.
        /// </summary>
        ComponentExtensionList EnumerateComponentExtensions();

        /// <summary>
        /// Add a new component extension.
        /// </summary>
        int ComponentExtensionAdd(ComponentExtension componentExtension);

        /// <summary>
        /// Update an component extension.
        /// </summary>
        void ComponentExtensionUpdate(ComponentExtension componentExtension);

        /// <summary>
        /// Remove an component extension.
        /// </summary>
        void ComponentExtensionDelete(ComponentExtension componentExtension);

        /// <summary>
        /// Check if a extension name is already in use.
        /// Return count.
        /// </summary>
        int ComponentExtensionInUse(int componentExtensionId);

        /// <summary>
        /// Get details of a given extension.
        /// </summary>
        ComponentExtension GetComponentExtension(int id);

        /// <summary>
        /// Get a given extension value for the given component.
        /// </summary>
        ComponentExtensionValue ComponentExtensionGetValue(int componentExtensionId, int componentId);

        /// <summary>
        /// Get details of a given extension.
        /// </summary>
        ComponentExtension GetComponentExtension(string name);

        /// <summary>
        /// Find all extension values for a given component.
        /// </summary>
        DataTable EnumerateComponentExtensionValues(int componentId);

        /// <summary>
        /// Add a new extension value.
        /// </summary>
        int ComponentExtensionValueAdd(ComponentExtensionValue extensionValue);

        /// <summary>
        /// Update an extension value.
        /// </summary>
        void ComponentExtensionValueUpdate(ComponentExtensionValue extensionValue);

        /// <summary>
        /// Remove an extension value.
        /// </summary>
        void ComponentExtensionValueDelete(ComponentExtensionValue extensionValue);

        /// <summary>
        /// Get a component extension value with the given id.
        /// </summary>
        ComponentExtensionValue GetComponentExtensionValue(int id);

        /// <summary>
        /// Set the given value on a component.
        /// </summary>
        void ComponentExtensionSetValue(int componentId, string valueName, string newValue);

        /// <summary>
        /// Enumerate all history for a given component. Include chassis name & sessioname.
        /// </summary>
        ComponentHistoryList ComponentHistoryEnumerateForComponent(int componentId);

        /// <summary>
        /// Enumerate all history for a given chassis history record. Include component.
        /// </summary>
        ComponentHistoryList ComponentHistoryEnumerateForChassisHistory(int chassisHistoryId);

        /// <summary>
        /// Enumerate all history for a given part.
        /// </summary>
        ComponentHistoryList ComponentHistoryEnumerateForPart(int partId);

        /// <summary>
        /// Add a new history record.
        /// </summary>
        int ComponentHistoryAdd(ComponentHistory componentHistory);

        /// <summary>
        /// Find details of a history record given its id.
        /// </summary>
        ComponentHistory ComponentHistoryFind(int componentHistoryId);

        /// <summary>
        /// Find details based on component and chassishistory id.
        /// </summary>
        ComponentHistory ComponentHistoryFindSession(int componentId, int chassisHistoryId);

        /// <summary>
        /// Find last details for the given component.
        /// </summary>
        ComponentHistory ComponentHistoryFindLastSession(int componentId);

        /// <summary>
        /// Remove a history record.
        /// </summary>
        void ComponentHistoryDelete(ComponentHistory componentHistory);

        /// <summary>
        /// Enumerate all component statuses.
        /// </summary>
        ComponentStatusList ComponentStatusEnumerate();

        /// <summary>
        /// Add a new component status.
        /// </summary>
        int ComponentStatusAdd(ComponentStatus componentStatus);

        /// <summary>
        /// Update a component status.
        /// </summary>
        void ComponentStatusUpdate(ComponentStatus componentStatus);

        /// <summary>
        /// Remove a component status.
        /// </summary>
        void ComponentStatusDelete(ComponentStatus componentStatus);

        /// <summary>
        /// Get a component status for a given id.
        /// </summary>
        ComponentStatus ComponentStatusFind(int id);

        /// <summary>
        /// Get a component status for a given name.
        /// </summary>
        ComponentStatus ComponentStatusFind(string name);
    }
}
