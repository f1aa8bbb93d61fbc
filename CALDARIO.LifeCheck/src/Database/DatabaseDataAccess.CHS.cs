/*
 * Reads and writes chassis types, chassis details, circuits and event chassis allocations. Each
 * method builds parameterised SQL and hands it to shared helpers of this partial class:
 * PopulateTable, AddRecord, ExecuteNonQuery, GetRow, TableItemGetDetails and TableItemDelete.
 * Chassis detail and circuit writes follow each change with RecordDetachedAction, which names the
 * table, the record id and add, modify or delete. Chassis type and event allocation writes make no
 * such call. Single-record lookups return null when no row matches. Deletes that have dependants
 * deal with them first: chassis details lose their type link, and component allocations are
 * removed before their chassis allocation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess : DataAccessBase
    {
        // ChassisTypes
        public ChassisTypes EnumerateChassisTypes()
        {
            // Every chassis type row is read with no filter, and ChassisTypes.FromTable turns the
            // table into the returned collection.
            string sqlSelect = "SELECT [chassistype_id], [customer_id], [chassistype_name] FROM [dbo].[chassistype];";
            return ChassisTypes.FromTable(PopulateTable(sqlSelect, NoParams));
        }

        public int ChassisTypeAdd(ChassisType item)
        {
            // customer_id is written as the literal 0 for every new type, so only the item's Name
            // is taken from the caller; the value from AddRecord is passed straight back as the
            // result.
            string sqlAdd = "INSERT INTO [dbo].[chassistype] ([customer_id], [chassistype_name]) VALUES (0, @name);";
            SqlParameter[] addParams =
            {
                new SqlParameter("@name", SqlDbType.NVarChar, 512) { Value = item.Name }
            };

            return AddRecord(sqlAdd, addParams);
        }

        public void ChassisTypeUpdate(ChassisType item)
        {
            // Only the name is changed; customer_id and the id stay as they were.
            string sqlUpdate = "UPDATE [chassistype] SET [chassistype_name] = @name WHERE chassistype_id = @id;";
            SqlParameter[] updateParams =
            {
                new SqlParameter("@name", SqlDbType.NVarChar, 512) { Value = item.Name },
                new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
            };

            ExecuteNonQuery(sqlUpdate, updateParams);
        }

        public void ChassisTypeDelete(ChassisType item)
        {
            // Chassis details rows that use this type have their chassistype_id set to NULL before
            // the type row is deleted, so those chassis remain but no longer point at the removed
            // type.
            string sqlUnlink = "UPDATE ichassisdetails SET chassistype_id = NULL WHERE chassistype_id = @id;";
            SqlParameter[] updateParams =
            {
                new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
            };

            ExecuteNonQuery(sqlUnlink, updateParams);
            TableItemDelete("chassistype", item.Id);
        }

        public ChassisType ChassisTypeGetDetails(int id)
        {
            DataTable dt = TableItemGetDetails("chassistype", id);
            // An id with no row gives null rather than an exception.
            if (dt.Rows.Count != 0)
            {
                return new ChassisType(dt.Rows[0]);
            }

            return null;
        }
        // IChassisDetailsDataProvider - ChassisDetails
        public int ChassisDetailsAdd(ChassisDetails item)
        {
            int id;
            // idriver_id is not in this insert, so a new chassis starts with no driver;
            // ChassisDetailsUpdate is the method here that writes that column.
            string sqlCmdText = @"INSERT INTO ichassisdetails (ichassisdetails_name, ichassisdetails_make, ichassisdetails_model,
						ichassisdetails_serial ,ichassisdetails_supplier ,ichassisdetails_supply_date,
						ichassisdetails_distance, ichassisdetails_duration1, ichassisdetails_duration2,
						iraceformula_id, team_id, 
						chassistype_id, ichassistemplate_id, ichassisdetails_teamcomponents) 
						VALUES 
						(@name, @make ,@model ,@serial ,@supplier ,@supply_date,
						@odometer, @duration1, @duration2,
						 @raceformulaid, @teamid,  
						@chassistypeid, @templateid, @teamcomponents)";

            // Attribute1 to Attribute4 fill the make, model, serial and supplier columns, and
            // OdometerReading goes into ichassisdetails_distance. The optional foreign keys pass
            // through DbIntOrNull before they are stored.
            SqlParameter[] sqlCmdParms = {
                            new SqlParameter("@name", SqlDbType.NVarChar, 255){Value = item.Name},
                            new SqlParameter("@make", SqlDbType.NVarChar, 255){Value = item.Attribute1},
                            new SqlParameter("@model", SqlDbType.NVarChar, 255){Value = item.Attribute2},
                            new SqlParameter("@serial", SqlDbType.NVarChar, 255){Value = item.Attribute3},
                            new SqlParameter("@supplier", SqlDbType.NVarChar, 512){Value = item.Attribute4},
                            new SqlParameter("@supply_date", SqlDbType.DateTime){Value = item.SupplyDate},
                            new SqlParameter("@odometer", SqlDbType.Float){Value = item.OdometerReading},
                            new SqlParameter("@duration1", SqlDbType.Int){Value = item.Duration1Run},
                            new SqlParameter("@duration2", SqlDbType.Int){Value = item.Duration2Run},
                            new SqlParameter("@raceformulaid", SqlDbType.Int){Value = DbIntOrNull(item.RaceFormulaId)},
                            new SqlParameter("@teamid", SqlDbType.Int){Value = DbIntOrNull(item.TeamId)},
                            new SqlParameter("@chassistypeid", SqlDbType.Int){ Value = DbIntOrNull(item.ChassisTypeId) },
                            new SqlParameter("@templateid", SqlDbType.Int){ Value = DbIntOrNull(item.DefaultTemplateId) },
                            new SqlParameter("@teamcomponents", SqlDbType.Bit){ Value = item.RestrictToTeamComponents }
                          };

            id = AddRecord(sqlCmdText, sqlCmdParms);
            // The detached add is recorded only after the insert, because it needs the id that
            // AddRecord returned.
            RecordDetachedAction(DetachedUpdate.TABLE.chassisdetails, id, DetachedUpdate.ACTION.add);
            return id;
        }

        public void ChassisDetailsUpdate(ChassisDetails item)
        {
            string sqlCmdText = "UPDATE ichassisdetails SET ichassisdetails_name = @name, ichassisdetails_make = @make, ichassisdetails_model = @model, ichassisdetails_serial = @serial, ichassisdetails_supplier = @supplier, ichassisdetails_supply_date =  @date, ichassisdetails_distance = @odometer, ichassisdetails_duration1 = @duration1, ichassisdetails_duration2 = @duration2, iraceformula_id = @raceformulaid, team_id = @teamid, idriver_id = @driverid, chassistype_id = @chassistypeid, ichassistemplate_id = @templateid, ichassisdetails_teamcomponents = @teamcomponents  WHERE ichassisdetails_id = @id;";
            // Parameters are matched by name, so @id can sit in the middle of the array. Every
            // listed column is overwritten, including idriver_id, so the caller must pass a fully
            // populated item.
            SqlParameter[] sqlCmdParms = {
                            new SqlParameter("@name", SqlDbType.NVarChar, 255){Value = item.Name},
                            new SqlParameter("@make", SqlDbType.NVarChar, 255){Value = item.Attribute1},
                            new SqlParameter("@model", SqlDbType.NVarChar, 255){Value = item.Attribute2},
                            new SqlParameter("@serial", SqlDbType.NVarChar, 255){Value = item.Attribute3},
                            new SqlParameter("@supplier", SqlDbType.NVarChar, 510){Value = item.Attribute4},
                            new SqlParameter("@date", SqlDbType.DateTime){Value = item.SupplyDate},
                            new SqlParameter("@odometer", SqlDbType.Float){Value = item.OdometerReading},
                            new SqlParameter("@duration1", SqlDbType.Int){Value = item.Duration1Run},
                            new SqlParameter("@duration2", SqlDbType.Int){Value = item.Duration2Run},
                            new SqlParameter("@id", SqlDbType.Int){Value = item.Id},
                            new SqlParameter("@raceformulaid", SqlDbType.Int){Value = DbIntOrNull(item.RaceFormulaId), IsNullable = true},
                            new SqlParameter("@teamid", SqlDbType.Int){Value = DbIntOrNull(item.TeamId), IsNullable = true},
                            new SqlParameter("@driverid", SqlDbType.Int){Value = DbIntOrNull(item.DriverId), IsNullable = true},
                            new SqlParameter("@chassistypeid", SqlDbType.Int){ Value = DbIntOrNull(item.ChassisTypeId), IsNullable = true },
                            new SqlParameter("@templateid", SqlDbType.Int){ Value = DbIntOrNull(item.DefaultTemplateId), IsNullable = true },
                            new SqlParameter("@teamcomponents", SqlDbType.Bit){ Value = item.RestrictToTeamComponents }
                          };

            ExecuteNonQuery(sqlCmdText, sqlCmdParms);
            // The detached modify is recorded after the update runs, using the item's own Id.
            RecordDetachedAction(DetachedUpdate.TABLE.chassisdetails, item.Id, DetachedUpdate.ACTION.modify);
        }

        public void ChassisDetailsDelete(ChassisDetails details)
        {
            // No dependent rows are cleared before this row is removed; the detached delete is
            // recorded afterwards with the same id.
            TableItemDelete("ichassisdetails", details.Id);
            RecordDetachedAction(DetachedUpdate.TABLE.chassisdetails, details.Id, DetachedUpdate.ACTION.delete);
        }

        public ChassisDetails ChassisDetailsFind(string name)
        {
            SqlParameter[] sqlParams = {
                                          new SqlParameter("@name", System.Data.SqlDbType.NVarChar, 255){Value = name}
                                      };
            string sqlCmdText = "SELECT * FROM ichassisdetails WHERE ichassisdetails_name = @name;";
            // The name must match exactly; a null row from GetRow makes the method return null.
            // The second argument to FromData is null here and in the other chassis reads.
            DataRow dr = GetRow(sqlCmdText, sqlParams);
            if (dr != null)
            {
                return ChassisDetails.FromData(dr, null);
            }

            return null;
        }

        public ChassisDetails ChassisDetailsGetDetails(int id)
        {
            ChassisDetails retChassis = null;
            // Only the first row is used, and no row gives null.
            DataTable dt = TableItemGetDetails("ichassisdetails", id);
            if (dt.Rows.Count != 0)
            {
                retChassis = ChassisDetails.FromData(dt.Rows[0], null);
            }

            return retChassis;
        }

        public ChassisDetailsList ChassisDetailsGetAll()
        {
            ChassisDetailsList all = new ChassisDetailsList();

            // Rows come back sorted by ichassisdetails_name, so the list is in SQL Server's name
            // order rather than id order.
            string sqlCmdText = "SELECT * FROM ichassisdetails ORDER BY ichassisdetails_name";
            IEnumerable<DataRow> matches = PopulateTable(sqlCmdText, NoParams).Rows.Cast<DataRow>();
            foreach (DataRow fRow in matches)
            {
                all.Add(ChassisDetails.FromData(fRow, null));
            }

            return all;
        }
        // ICircuitDataProvider - Circuit
        public CircuitList EnumerateCircuits()
        {
            return CircuitList.FromTable(TableItemEnumerate("icircuit", "icircuit_order"));
        }

        public int CircuitAdd(Circuit item)
        {
            // The new circuit's order is computed inside the insert: one more than the highest
            // icircuit_order, or 0 when the table is empty, because MAX gives NULL and ISNULL
            // turns that into 0. For example, existing orders 0, 1 and 2 give the new circuit 3.
            string sqlCmdText = "INSERT INTO icircuit (icircuit_name, icircuit_lap_distance, icircuit_order) VALUES (@name, @distance, (SELECT ISNULL(MAX(icircuit_order) + 1, 0) FROM icircuit));";
            SqlParameter[] sqlCmdParms = {
                            new SqlParameter("@name", System.Data.SqlDbType.NVarChar, 255){Value = item.Name},
                            new SqlParameter("@distance", System.Data.SqlDbType.Float){Value = item.LapDistance}
                          };
            int id = AddRecord(sqlCmdText, sqlCmdParms);
            RecordDetachedAction(DetachedUpdate.TABLE.circuit, id, DetachedUpdate.ACTION.add);
            return id;
        }

        public void CircuitUpdate(Circuit item)
        {
            // Order is written exactly as the item holds it, so reordering circuits means the
            // caller sets Order on each affected circuit and updates it.
            string sqlCmdText = "UPDATE icircuit SET icircuit_name = @name, icircuit_lap_distance = @distance, icircuit_order = @order  WHERE icircuit_id = @id";
            SqlParameter[] sqlCmdParms = {
                            new SqlParameter("@name", System.Data.SqlDbType.NVarChar, 255){Value = item.Name},
                            new SqlParameter("@distance", System.Data.SqlDbType.Float){Value = item.LapDistance},
                            new SqlParameter("@order", System.Data.SqlDbType.Int){Value = item.Order},
                            new SqlParameter("@id", System.Data.SqlDbType.Int){Value = item.ID}
                          };

            ExecuteNonQuery(sqlCmdText, sqlCmdParms);
            RecordDetachedAction(DetachedUpdate.TABLE.circuit, item.ID, DetachedUpdate.ACTION.modify);
        }

        public void CircuitDelete(Circuit item)
        {
            // An ID of 0 skips the database call, but the detached delete below is still recorded
            // with ID 0.
            if (item.ID != 0)
            {
                // This path opens its own connection and runs the usp_circuit_delete stored
                // procedure inside the class's _transaction. The finally block closes the
                // connection whether the call succeeds or throws.
                SqlConnection sqlConn = CreateOpenConnection();
                try
                {
                    SqlParameter[] sqlParams = new SqlParameter[]
                    {
                        new SqlParameter("@id", SqlDbType.Int){Value = item.ID}
                    };

                    SqlCommand sqlCmd = new SqlCommand("usp_circuit_delete", sqlConn, _transaction)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    sqlCmd.Parameters.AddRange(sqlParams);

                    sqlCmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    // Only SqlException is passed to HandleSqlError; any other exception
                    // propagates once the connection is closed.
                    HandleSqlError(ex, null);
                }
                finally
                {
                    CloseConnection(sqlConn);
                }
            }
            RecordDetachedAction(DetachedUpdate.TABLE.circuit, item.ID, DetachedUpdate.ACTION.delete);
        }

        public Circuit CircuitGetDetails(int id)
        {
            Circuit foundCircuit = null;
            DataTable dt = TableItemGetDetails("icircuit", id);
            if (dt.Rows.Count != 0)
            {
                foundCircuit = new Circuit(dt.Rows[0]);
            }
            return foundCircuit;
        }

        /// <summary>
        /// Looks the circuit up by the icircuit_name column instead of the id; when several rows
        /// match, the first row returned is used.
        /// </summary>
        public Circuit CircuitGetDetails(string name)
        {
            Circuit foundCircuit = null;
            DataTable dt = TableItemGetDetails("icircuit", "icircuit_name", name);
            if (dt.Rows.Count != 0)
            {
                foundCircuit = new Circuit(dt.Rows[0]);
            }
            return foundCircuit;
        }

        public DataTable EnumerateEventAllocationChassis(BuildTemplate buildTemplate, DateTime startDate, DateTime endDate, Location chassis, bool includeSpares)
        {
            // For example, an end date of day D at midnight becomes day D+1 at midnight. BETWEEN
            // is inclusive, so an event starting exactly at that midnight also matches.
            endDate = endDate.AddDays(1); // the end date is taken as midnight, so add a day to cover the whole of the last day

            List<SqlParameter> eventSchParameters = new List<SqlParameter>()
            {
                new SqlParameter("@startdate", SqlDbType.DateTime) { Value = startDate },
                new SqlParameter("@enddate", SqlDbType.DateTime) { Value = endDate }
            };

            // Events are matched on start time, and the inner join on location drops allocations
            // whose location is retired. WHERE (1=1) lets each optional filter below be appended
            // starting with AND.
            string sqlEvents = @"SELECT EACH.* FROM [dbo].[ieventallocationchassis] EACH 
							INNER JOIN [ievents] E ON E.ievent_id = EACH.ievent_id AND E.[ievent_start_datetime] BETWEEN @startdate AND @enddate
							INNER JOIN ilocation L ON EACH.ilocation_id = L.ilocation_id AND L.ilocation_retired = 0
							WHERE (1=1)";

            if (buildTemplate != null)
            {
                // When a build template is given, only allocations for that template's id are
                // kept.
                sqlEvents += @"AND EACH.ichassistemplate_id = @buildtemplateid ";
                eventSchParameters.Add(new SqlParameter("@buildtemplateid", SqlDbType.Int) { Value = buildTemplate.Id });
            }
            if (chassis != null)
            {
                // With a chassis given, rows for that location match. With includeSpares, rows at
                // any location whose ilocation_options has bit value 4 set also match, and ISNULL
                // treats a missing options value as 0. For example, options 5 matches and options
                // 3 does not.
                sqlEvents += " AND (L.ilocation_id = @chassisid " + (includeSpares ? "OR ((ISNULL(L.ilocation_options, 0) & 4) <> 0)" : "") + ") ";
                eventSchParameters.Add(new SqlParameter("@chassisid", SqlDbType.Int) { Value = chassis.Id });
            }

            // Results are ordered by allocation id so callers get a stable sequence.
            sqlEvents += @"ORDER BY [ieventallocationchassis_id]; ";

            DataTable dtEventAllocationChassis = PopulateTable(sqlEvents, eventSchParameters);
            return dtEventAllocationChassis;
        }

        public DataTable EnumerateEventAllocationChassis(BuildTemplate buildTemplate, CalendarEvent forEvent, Location chassis, bool includeSpares)
        {
            List<SqlParameter> eventSchParameters = new List<SqlParameter>()
            {
                new SqlParameter("@eventid", SqlDbType.Int) { Value = forEvent.Id }
            };

            // Unlike the date-range overload, this query uses a LEFT JOIN, so allocations at
            // retired locations still appear when no chassis filter is given. Once the chassis
            // filter applies, an unjoined location gives NULL and fails both tests.
            string sqlEvents = @"SELECT EACH.* FROM [dbo].[ieventallocationchassis] EACH 
							LEFT JOIN ilocation L ON EACH.ilocation_id = L.ilocation_id AND L.ilocation_retired = 0 
							WHERE (1=1) ";

            if (buildTemplate != null)
            {
                sqlEvents += @" AND EACH.ichassistemplate_id = @buildtemplateid ";
                eventSchParameters.Add(new SqlParameter("@buildtemplateid", SqlDbType.Int) { Value = buildTemplate.Id });
            }
            // The event filter is always applied, so forEvent must not be null.
            sqlEvents += @" AND EACH.[ievent_id] = @eventid ";
            if (chassis != null)
            {
                sqlEvents += " AND (L.ilocation_id = @chassisid " + (includeSpares ? "OR ((ISNULL(L.ilocation_options, 0) & 4) <> 0)" : "") + ") ";
                eventSchParameters.Add(new SqlParameter("@chassisid", SqlDbType.Int) { Value = chassis.Id });
            }
            sqlEvents += @"ORDER BY EACH.[ieventallocationchassis_id]; ";

            DataTable dtEventAllocationChassis = PopulateTable(sqlEvents, eventSchParameters);
            return dtEventAllocationChassis;
        }

        public int EventAllocationChassisAdd(EventAllocationChassis item)
        {
            // One row ties a build template, event, allocation session and location together, and
            // the value from AddRecord is returned. No detached action is recorded.
            string sqlInsert = "INSERT INTO [ieventallocationchassis] " +
                "([ichassistemplate_id], [ievent_id], [iallocationsession_id], [ilocation_id], [idriver_id], [ieventallocationchassis_distance]) " +
                "VALUES (@buildtemplate_id, @event_id, @session_id, @location_id, @driver_id, @distance);";

            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@buildtemplate_id", SqlDbType.Int) { Value = item.BuildTemplateId },
                new SqlParameter("@event_id", SqlDbType.Int) { Value = item.CalendarEventId },
                new SqlParameter("@session_id", SqlDbType.Int) { Value = item.AllocationSessionId },
                new SqlParameter("@location_id", SqlDbType.Int) { Value = item.ChassisId },
                new SqlParameter("@driver_id", SqlDbType.Int) { Value = DbIntOrNull(item.DriverId), IsNullable = true },
                new SqlParameter("@distance", SqlDbType.Float) { Value = item.SessionDistance }
            };

            return AddRecord(sqlInsert, sqlParams);
        }

        public void EventAllocationChassisUpdate(EventAllocationChassis item)
        {
            // Only the driver and distance can change. The template, event, session and location
            // stay fixed after the insert.
            string sqlUpdate = @"UPDATE ieventallocationchassis SET 
									idriver_id = @driver_id,
									ieventallocationchassis_distance = @distance
									WHERE ieventallocationchassis_id = @id;";

            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@driver_id", SqlDbType.Int) { Value = DbIntOrNull(item.DriverId), IsNullable = true },
                new SqlParameter("@distance", SqlDbType.Float) { Value = item.SessionDistance },
                new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
            };

            ExecuteNonQuery(sqlUpdate, sqlParams);
        }

        public void EventAllocationChassisDelete(EventAllocationChassis item)
        {
            // delete the component allocations first
            string childDeleteSql = "DELETE FROM ieventallocationcomponent WHERE ieventallocationchassis_id = @id;";
            // Running this child delete before TableItemDelete means no component allocation is
            // left pointing at the removed chassis allocation.
            ExecuteNonQuery(childDeleteSql, new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int) { Value = item.Id } });
            // now delete the chassis allocation
            TableItemDelete("ieventallocationchassis", item.Id);

			// The audit entry is written only when the AllocationAuditEnabled setting reads true.
			// If the item's CalendarEvent or AllocationSession objects are not loaded, fixed
			// placeholder text stands in for their names.
			if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationAuditEnabled, true))
			{
				string eName = item.CalendarEvent != null ? item.CalendarEvent.Subject : "Unknown Event";
				string sName = item.AllocationSession != null ? item.AllocationSession.Name : "Unknown Session";
				Audit.AddAuditableEvent(Audit.AuditAction.allocationdeleted, "", "", $"Allocation DELETED as a result of deleting EventAllocationChassis Record for Event '{eName}' / Session '{sName}'");
			}
		}

        public EventAllocationChassis EventAllocationChassisGet(int id)
        {
            // A plain id lookup; no row gives null.
            DataTable dt = TableItemGetDetails("ieventallocationchassis", id);
            if (dt.Rows.Count != 0)
            {
                return EventAllocationChassis.FromData(dt.Rows[0]);
            }

            return null;
        }

        public EventAllocationChassis EventAllocationChassisGet(int buildTemplateId, int eventId, int chassisId, int sessionId)
        {
            // A zero in any argument throws before the query runs, so zero cannot be used to mean
            // any value.
            if (buildTemplateId == 0 || eventId == 0 || chassisId == 0 || sessionId == 0)
            {
                throw new ArgumentException("All parameters must be provided and non-zero to retrieve an EventAllocationChassis record");
            }

            string sqlFind = @"SELECT * FROM ieventallocationchassis EACH
							WHERE 
								EACH.ichassistemplate_id = @buildTemplateId AND	
								EACH.ievent_id = @eventId 
								AND EACH.ilocation_id = @chassisId 
								AND EACH.iallocationsession_id = @sessionId;";

            SqlParameter[] sqlParams = new SqlParameter[]
            {
                new SqlParameter("@buildTemplateId", SqlDbType.Int) { Value = buildTemplateId },
                new SqlParameter("@eventId", SqlDbType.Int) { Value = eventId },
                new SqlParameter("@chassisId", SqlDbType.Int) { Value = chassisId },
                new SqlParameter("@sessionId", SqlDbType.Int) { Value = sessionId }
            };

            DataTable dt = PopulateTable(sqlFind, sqlParams);
            // Only the first row is used if more than one matches all four ids; no row gives null.
            if (dt.Rows.Count != 0)
            {
                return EventAllocationChassis.FromData(dt.Rows[0]);
            }

            return null;
        }

    }
}
