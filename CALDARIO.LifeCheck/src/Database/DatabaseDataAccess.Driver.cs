/*
 * Lists, adds, updates, deletes and reads drivers. Adding and updating call stored procedures on a
 * connection opened and closed inside each method, then record a detached action. Lists and single
 * lookups go through the shared table helpers.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess
    {
        // Driver Management Functions
        public DriverList EnumerateDrivers(bool includeRetired)
        {
            string cmdText = "SELECT * FROM idriver";

            // Without retired drivers, only rows with the retired flag at 0 are listed; either way
            // the list is sorted by name.
            if (!includeRetired)
            {
                cmdText += " WHERE idriver_retired = 0 ";
            }

            cmdText += " ORDER BY idriver_name";

            var list =  DriverList.FromTable(PopulateTable(cmdText, NoParams));
            return list;
        }

        public int DriverAdd(Driver driver)
        {
            int driverId = 0;
            SqlConnection conn = CreateOpenConnection();

            try
            {
                SqlParameter[] paramArray =  
				{
					new SqlParameter("@name", SqlDbType.VarChar, 255) { Value = driver.Name.Trim() },
					new SqlParameter("@nReturnId", SqlDbType.Int){Direction = ParameterDirection.Output}
				};
                SqlCommand addCommand = new SqlCommand("[usp_Driver_add]", conn, _transaction);

                addCommand.CommandType = CommandType.StoredProcedure;
                addCommand.Parameters.AddRange(paramArray);
                addCommand.ExecuteNonQuery();
                driverId = (int)paramArray[1].Value;
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }


            // driverId keeps its starting value of 0 when the procedure throws a SqlException and
            // HandleSqlError returns, and that value is what gets recorded and returned.
            RecordDetachedAction(DetachedUpdate.TABLE.driver, driverId, DetachedUpdate.ACTION.add);

            return driverId;
        }

        public void DriverUpdate(Driver driver)
        {
            SqlConnection conn = CreateOpenConnection();

            try
            {
                SqlParameter[] paramArray =  
				{
					new SqlParameter("@id", SqlDbType.Int) { Value = driver.Id },
					new SqlParameter("@name", SqlDbType.VarChar, 255) { Value = driver.Name.Trim() },
					new SqlParameter("@retired", SqlDbType.Bit) { Value = driver.Retired ? 1 : 0 }
				};
                // Sends the id, the trimmed name and the retired flag. The modify action below is
                // recorded even after a caught SqlException.
                SqlCommand updateCommand = new SqlCommand("usp_driver_update", conn, _transaction);

                updateCommand.CommandType = CommandType.StoredProcedure;
                updateCommand.Parameters.AddRange(paramArray);
                updateCommand.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            RecordDetachedAction(DetachedUpdate.TABLE.driver, driver.Id, DetachedUpdate.ACTION.modify);
        }

        public void DriverDelete(Driver driver)
        {
            TableItemDelete("idriver", driver.Id);
        }

        public Driver DriverGetDetails(int id)
        {
            Driver driver = null;
            var dataTable = TableItemGetDetails("idriver", id);

            // Null when no row has the id; otherwise the first row is used.
            if (dataTable.Rows.Count != 0)
            {
                driver = Driver.FromData(dataTable.Rows[0]);
            }

            return driver;
        }
    }
}
