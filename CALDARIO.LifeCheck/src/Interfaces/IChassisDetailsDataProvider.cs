using CALDARIO;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Covers two entities, chassis types and chassis details, each with add, update, delete and
    /// get-by-id. Only chassis details has a lookup by name (ChassisDetailsFind) and a get-all.
    /// Adders return an int; updates and deletes return nothing.
    /// </summary>
    public interface IChassisDetailsDataProvider
    {
        /// <summary>
        /// Enumerate chassis types.
        /// </summary>
        ChassisTypes EnumerateChassisTypes();

        /// <summary>
        /// Add a new chassis type.
        /// </summary>
        int ChassisTypeAdd(ChassisType chassisType);

        /// <summary>
        /// Update a chassis type.
        /// </summary>
        void ChassisTypeUpdate(ChassisType chassisType);

        /// <summary>
        /// Remove a chassis type.
        /// </summary>
        void ChassisTypeDelete(ChassisType chassisType);

        /// <summary>
        /// Get details of a chassis type.
        /// </summary>
        ChassisType ChassisTypeGetDetails(int id);

        /// <summary>
        /// Add a new chassis details.
        /// </summary>
        int ChassisDetailsAdd(ChassisDetails chassisDetails);

        /// <summary>
        /// Update a chassis details.
        /// </summary>
        void ChassisDetailsUpdate(ChassisDetails chassisDetails);

        /// <summary>
        /// Remove a chassis details.
        /// </summary>
        void ChassisDetailsDelete(ChassisDetails chassisDetails);

        /// <summary>
        /// Find chassis details
        /// </summary>
        ChassisDetails ChassisDetailsFind(string name);

        /// <summary>
        /// Get details of a chassis details.
        /// </summary>
        ChassisDetails ChassisDetailsGetDetails(int id);

        /// <summary>
        /// Get all chassis details
        /// </summary>
        ChassisDetailsList ChassisDetailsGetAll();
    }
}
