/*
 * Reads and writes settings keyed by an int, with values held as strings; the full list comes back
 * as a System.Data DataTable.
 */
using System.Data;

namespace CALDARIO.LifeCheck.Interfaces
{
    public interface ISettingDataProvider
    {
        #region Setting Interface Methods

        DataTable EnumerateSettings();

        void SetSetting(int setting, string value);
        /// <summary>
        /// The value comes back through the out parameter; the int return value is separate from
        /// it.
        /// </summary>
        int GetSetting(int setting, out string value);

        #endregion Setting Interface Methods
    }
}
