using CALDARIO;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Drivers are written as whole Driver objects and read back by id. EnumerateDrivers takes a
    /// flag for retired drivers.
    /// </summary>
    public interface IDriverDataProvider
    {

        /// <summary>
        /// Enumerate drivers.
        /// </summary>
        DriverList EnumerateDrivers(bool includeRetired);

        /// <summary>
        /// Add a new driver.
        /// </summary>
        int DriverAdd(Driver driver);

        /// <summary>
        /// Update a driver.
        /// </summary>
        void DriverUpdate(Driver driver);

        /// <summary>
        /// Delete a given driver - must not be in use.
        /// </summary>
        void DriverDelete(Driver driver);

        /// <summary>
        /// Get details of a driver.
        /// </summary>
        Driver DriverGetDetails(int id);
    }
}
