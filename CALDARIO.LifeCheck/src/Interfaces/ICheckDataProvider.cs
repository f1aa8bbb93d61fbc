using System;
using CALDARIO;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Check names and check values each have their own add, update, delete and get members. Values
    /// can be listed per component, per part or per part class. Resets of recurring checks are
    /// changed through CheckUpdateResetDate and CheckDeleteReset. Both identify the check by id and
    /// by name together, along with the component. CheckRecalculate and CheckRecalculateWheel share
    /// one signature, so the wheel path is chosen by which member is called. CheckDeleteReset
    /// instead chooses it through its wheel flag.
    /// </summary>
    public interface ICheckDataProvider
    {
        /// <summary>
        /// Enumerate check names.
        /// </summary>
        CheckNameList EnumerateCheckNames();

        /// <summary>
        /// Enumerate checks for a part.
        /// </summary>
        CheckNameList EnumerateChecksForPart(int partId);

        /// <summary>
        /// Add a new check name.
        /// </summary>
        int CheckNamesAdd(CheckName checkName);

        /// <summary>
        /// Update a check name.
        /// </summary>
        void CheckNamesUpdate(CheckName checkName);

        /// <summary>
        /// Remove a check name.
        /// </summary>
        void CheckNamesDelete(CheckName checkName);

        /// <summary>
        /// Get details of a check name.
        /// </summary>
        CheckName CheckNamesGetDetails(int id);

        /// <summary>
        /// Get check with given name.
        /// </summary>
        CheckName GetCheck(string name);

        /// <summary>
        /// Get check values for this component. The component
        /// valueName 'InUse' is set true if used on any of this component's relations.
        /// </summary>
        CheckValue CheckNamesGetValue(int id, int componentId);

        /// <summary>
        /// Reset a recurring check.
        /// </summary>
        void CheckReset(CheckValue checkValues, DateTime dtReset);

        /// <summary>
        /// Remove a check from a part.
        /// </summary>
        void PartRemoveCheck(int partId, int checkId);

        /// <summary>
        /// Enumerate check values for a given part (EG Temperature on 50SC).
        /// </summary>
        CheckValues CheckValuesEnumerateForPart(int checkId, int partId);

        /// <summary>
        /// Enumerate check values for a given part class.
        /// </summary>
        CheckValues CheckValuesEnumerateForPartClass(int checkId, int partClassId);

        /// <summary>
        /// Enumerate check values for a given component.
        /// </summary>
        CheckValues CheckValuesEnumerate(int componentId);

        /// <summary>
        /// Add a new CheckValue.
        /// </summary>
        int CheckValuesAdd(CheckValue checkValue);

        /// <summary>
        /// Update a check value.
        /// </summary>
        void CheckValuesUpdate(CheckValue checkValue);

        /// <summary>
        /// Get details of a check values.
        /// </summary>
        CheckValue CheckValuesDetails(int id);

        /// <summary>
        /// Remove a check values.
        /// </summary>
        void CheckValuesDelete(CheckValue checkValue);

        /// <summary>
        /// Update reset date for recurring check.
        /// </summary>
        void CheckUpdateResetDate(int chassisHistoryId, int checkId, string checkName, DateTime newDate, int componentId);

        /// <summary>
        /// Recalculate remaining after a reset has been changed.
        /// </summary>
        void CheckRecalculate(int checkId, string checkName, int componentId);

        /// <summary>
        /// Recalculate remaining after a reset has been changed.
        /// </summary>
        void CheckRecalculateWheel(int checkId, string checkName, int componentId);

        /// <summary>
        /// Delete reset for recurring check.
        /// </summary>
        /// <returns>history count for this check. (&lt;= 1 = delete the check)</returns>
        int CheckDeleteReset(int chassisHistoryId, int checkId, string checkName, int componentId, bool wheel);

        /// <summary>
        /// Get details of the last reset of a check on a component.
        /// </summary>
        CheckValueLastReset CheckGetLastReset(string checkName, int componentId);
    }
}
