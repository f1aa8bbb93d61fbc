/*
 * Stores, per calendar event, one chassis allocation row and under it the component allocation
 * rows that point to it by ieventallocationchassis_id. Adds and the component update use
 * parameterised commands on their own connection, and optional ids go through
 * SetNullableParameter. Each add then reads @@IDENTITY on that connection to return the new id.
 * Other methods write their SQL into the shared _sql field before calling ExecuteNonQuery or
 * PopulateTable, and deleting a chassis allocation removes its components before the chassis row.
 * A forecast query sums event distances over the future events to which a component is allocated.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CALDARIO.DataAccess;

// Eventallocationchassis
// evenallocationcomponent
namespace CALDARIO.LifeCheck
{
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {
        public int EventAllocationChassisAdd(EventAllocationChassis item)
        {
            int result = 0;
            try
            {
                using (SqlConnection connection = CreateOpenConnection())
                {
                    // The chassis id is stored in the [ilocation_id] column, as the parameter
                    // mapping below shows.
                    _sql = "INSERT INTO [ieventallocationchassis] ([ievent_id], [iallocationsession_id], [ilocation_id], [idriver_id]) " +
                                                        "VALUES (@event_id, @session_id, @location_id, @driver_id);";
                    using (SqlCommand cmd = new SqlCommand(_sql, connection))
                    {
                        cmd.Parameters.AddWithValue("@event_id", item.CalendarEventId);
                        cmd.Parameters.AddWithValue("@session_id", item.AllocationSessionId);
                        cmd.Parameters.AddWithValue("@location_id", item.ChassisId);
                        // Only the driver id goes through SetNullableParameter; the event, session
                        // and chassis ids are passed as they are.
                        SetNullableParameter(cmd, "@driver_id", item.DriverId);
                        cmd.ExecuteNonQuery();
                    }
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", connection))
                    {
                        result = Convert.ToInt32(cmd.ExecuteScalar());//Get the ID of the newly inserted event.
                    }
                }
            }
            catch (SqlException ex) { HandleSqlError(ex); }
            return result;
        }


        public void EventAllocationChassisUpdate(EventAllocationChassis item)
        {
            // Only the driver column changes; both values are formatted straight into the SQL
            // text.
            _sql = string.Format( "UPDATE [ieventallocationchassis] SET [idriver_id] = {0} " +
                                                          "WHERE [ieventallocationchassis_id] = {1};", item.DriverId, item.Id);
            ExecuteNonQuery();
        }

        public void EventAllocationChassisDelete(EventAllocationChassis item)
        {
            // Component rows that reference this chassis allocation are removed first, so that
            // none is left pointing at a chassis row that no longer exists.
            _sql = string.Format("DELETE FROM ieventallocationcomponent WHERE ieventallocationchassis_id = {0};", item.Id);
            ExecuteNonQuery();
            // The chassis row itself is deleted by id only after its components are gone.
            TableItemDelete("ieventallocationchassis", item.Id);
        }

        public EventAllocationChassis EventAllocationChassisGet(int id)
        {
            // Returns null when no chassis allocation has this id.
            DataTable dt = TableItemGetDetails("ieventallocationchassis", id);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            return EventAllocationChassis.FromData(dt.Rows[0]);
        }

        public DataTable EnumerateEventAllocationComponents(EventAllocationChassis forAllocationChassis)
        {
            _sql = "SELECT * FROM ieventallocationcomponent ";
            // A null chassis leaves out the WHERE clause, so the component rows of every chassis
            // allocation are returned.
            if (forAllocationChassis != null)
            {
                _sql += string.Format( " WHERE [ieventallocationchassis_id] = {0}; ", forAllocationChassis.Id);
            }
            return PopulateTable();
        }

        public int EventAllocationComponentAdd(EventAllocationComponent item)
        {
            int result = 0;
            try
            {
                using (SqlConnection connection = CreateOpenConnection())
                {
                    _sql = "INSERT INTO [ieventallocationcomponent] " +
                                                    "([ieventallocationchassis_id], [iallocationitem_id], [icomponent_allocated_id], [icomponent_fitted_id], [idriver_id], [iallocationstatus_id], [ieventallocationcomponent_notes]) " +
                                                    "VALUES (@eventallocationchassis_id, @allocationitem_id, @component_allocated_id, @component_fitted_id, @driver_id, @status_id ,@notes);";
                    using (SqlCommand cmd = new SqlCommand(_sql, connection))
                    {
                        // The chassis and allocation item ids are required here; the four ids
                        // below them go through SetNullableParameter.
                        cmd.Parameters.AddWithValue("@eventallocationchassis_id", item.EventAllocationChassisId);
                        cmd.Parameters.AddWithValue("@allocationitem_id", item.AllocationItemId);
                        SetNullableParameter(cmd, "@component_allocated_id", item.AllocatedComponentId);
                        SetNullableParameter(cmd, "@component_fitted_id", item.FittedComponentId);
                        SetNullableParameter(cmd, "@driver_id", item.DriverId);
                        SetNullableParameter(cmd, "@status_id", item.AllocationStatusId);
                        // The notes are trimmed to 512 characters, as in the update.
                        cmd.Parameters.AddWithValue("@notes", (object)PrepareSqlStringParameter(item.Notes, 512) ?? DBNull.Value);
                        cmd.ExecuteNonQuery();
                    }
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", connection))
                    {
                        result = Convert.ToInt32(cmd.ExecuteScalar());//Get the ID of the newly inserted event.
                    }
                }
            }
            catch (SqlException ex) { HandleSqlError(ex); }
            return result;
        }

        public void EventAllocationComponentUpdate(EventAllocationComponent item)
        {
            try
            {
                using (SqlConnection connection = CreateOpenConnection())
                {
                    _sql = "UPDATE [ieventallocationcomponent] SET [icomponent_allocated_id] = @component_allocated_id,  [icomponent_fitted_id] = @component_fitted_id, [idriver_id] = @driver_id, [iallocationstatus_id] = @status_id, [ieventallocationcomponent_notes] = @notes WHERE [ieventallocationcomponent_id] = @item_id;";
                    using (SqlCommand cmd = new SqlCommand(_sql, connection))
                    {
                        // @item_id only selects the row; the chassis and allocation item ids are
                        // not part of the update, so they keep the values set when the row was
                        // added.
                        cmd.Parameters.AddWithValue("@item_id", item.Id);
                        
                        SetNullableParameter(cmd, "@component_allocated_id", item.AllocatedComponentId);
                        SetNullableParameter(cmd, "@component_fitted_id", item.FittedComponentId);
                        SetNullableParameter(cmd, "@driver_id", item.DriverId);
                        SetNullableParameter(cmd, "@status_id", item.AllocationStatusId);
                        // The notes get the same 512 limit as in the add; a null result becomes
                        // DBNull.
                        cmd.Parameters.AddWithValue("@notes", (object)PrepareSqlStringParameter(item.Notes, 512) ?? DBNull.Value);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException ex) { HandleSqlError(ex); }
        }

        public void EventAllocationComponentDelete(EventAllocationComponent item)
        {
            // Deletes this component row alone; its parent chassis allocation is not changed.
            TableItemDelete("ieventallocationcomponent", item.Id);
        }

        public EventAllocationComponent EventAllocationComponentGet(int id)
        {
            // Returns null when no component allocation has this id.
            DataTable dt = TableItemGetDetails("ieventallocationcomponent", id);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            return EventAllocationComponent.FromData(dt.Rows[0]);
        }

        /// <summary>
        /// Counts only events whose start lies between the server's current time (GETDATE) and
        /// beforeDate, joined through the chassis allocation to components allocated, not fitted,
        /// with this id.
        /// </summary>
        public float EventAllocationForecastDistance(Component forComponent, DateTime beforeDate)
        {
            _sql = "SELECT SUM(E.ievent_distance) FROM ievents E " +
                "JOIN ieventallocationchassis EAC ON EAC.ievent_id = E.ievent_id " +
                "JOIN ieventallocationcomponent EACO ON EACO.ieventallocationchassis_id = EAC.ieventallocationchassis_id " +
                " WHERE " + string.Format( " E.ievent_start_datetime BETWEEN GETDATE() AND '{0:yyyy/MM/dd}' AND ", beforeDate) +
                string.Format( " EACO.icomponent_allocated_id = {0};", forComponent.Id);
            object result = ExecuteScalar(_sql);
            float days = 0;
            // SUM over no matching rows yields NULL, which this check turns into 0.
            if (result != DBNull.Value)
            {
                // A boxed double can only be unboxed as double, so the value is unboxed as double
                // first and then narrowed to float; a direct cast to float would throw.
                days = (float)(double)result;
            }
            return days;
        }

    }
}
