using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
    /// <summary>
    /// Implements Data Access using the standard SqlLifeCheck Database
    /// </summary>
    public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
    {
        /// <summary>
        /// Gets the component extension in use count.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public int ComponentExtensionInUse(int id)
        {
            // Counts the values that reference this extension. 0 means no component stores a value
            // for it.
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@id", SqlDbType.Int) { Value = id };
            string sql = "SELECT COUNT(*) FROM icomponentextensionvalue WHERE icomponentextension_id = @id;";
            return (int)ExecuteScalar(sql, parms);
        }

        /// <summary>
        /// Gets the component extension.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public ComponentExtension GetComponentExtension(int id)
        {
            // Returns null when no row has this id.
            ComponentExtension ext = null;
            DataTable dt = TableItemGetDetails("icomponentextension", id);
            if (dt.Rows.Count != 0)
            {
                ext = ComponentExtension.FromData(dt.Rows[0]);
            }
            return ext;
        }

        /// <summary>
        /// Components the extension get value.
        /// </summary>
        /// <param name="componentExtensionId">The component extension id.</param>
        /// <param name="componentId">The component id.</param>
        /// <returns></returns>
        public ComponentExtensionValue ComponentExtensionGetValue(int componentExtensionId, int componentId)
        {
            // Returns the first matching value, or null when the component has no value for this
            // extension.
            SqlParameter[] parms = new SqlParameter[2];
            parms[0] = new SqlParameter("@id", SqlDbType.Int) { Value = componentExtensionId };
            parms[1] = new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId };
            string sql = "SELECT icomponentextensionvalue.* FROM icomponentextensionvalue WHERE icomponentextension_id = @id AND icomponent_id = @componentid;";
            DataTable dt = PopulateTable(sql, parms);
            if (dt != null && dt.Rows.Count != 0)
            {
                return ComponentExtensionValue.FromData(dt.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Gets the component extension.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        public ComponentExtension GetComponentExtension(string name)
        {
            ComponentExtension ext = null;
            // Returns the first row whose name matches, or null when none does.
            DataTable dt = TableItemGetDetailsByColumn("icomponentextension", "icomponentextension_name", name);
            if (dt.Rows.Count != 0)
            {
                ext = ComponentExtension.FromData(dt.Rows[0]);
            }
            return ext;
        }

        /// <summary>
        /// Enumerates the component extension values.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        /// <returns></returns>
        public DataTable EnumerateComponentExtensionValues(int componentId)
        {
            // The LEFT JOIN keeps values whose extension row is missing, with the CE columns left
            // null.
            string sql = "SELECT CEV.*, CE.* FROM icomponentextensionvalue CEV LEFT JOIN icomponentextension CE ON CEV.icomponentextension_id = CE.icomponentextension_id WHERE icomponent_id = @componentid;";
            SqlParameter[] parms = new SqlParameter[1];
            parms[0] = new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId };
            return PopulateTable(sql, parms);
        }


        /// <summary>
        /// Adds an icomponentextensionvalue record
        /// </summary>
        public int ComponentExtensionValueAdd(ComponentExtensionValue item)
        {
            // The insert and the component's lastupdated stamp run as one batch, so adding a value
            // also marks the component as changed.
            string sqlInsert = @"INSERT INTO icomponentextensionvalue (icomponentextension_id, icomponent_id, icomponentextensionvalue_value) " +
                               " VALUES (@componentextensionid, @componentid, @value);" +
                               "UPDATE icomponent SET icomponent_lastupdated = GETDATE() WHERE icomponent_id = @componentid;";


            SqlParameter[] parms = new SqlParameter[3];

            parms[0] = new SqlParameter("@componentextensionid", SqlDbType.Int) { Value = item.ComponentExtensionID };
            parms[1] = new SqlParameter("@componentid", SqlDbType.Int) { Value = item.ComponentID };
            // SqlClient cuts string values longer than the declared size, here 2048 characters, to
            // fit the parameter.
            parms[2] = new SqlParameter("@value", SqlDbType.VarChar, 2048) { Value = item.Value };

            return AddRecord(sqlInsert, parms);
        }


        /// <summary>
        /// Updates the icomponentextensionvalue record with the specified id
        /// </summary>
        /// <param name="item">The ComponentExtensionValue item to update</param>
        public void ComponentExtensionValueUpdate(ComponentExtensionValue item)
        {
            // The value row is matched by its own id, but the timestamp uses item.ComponentID. The
            // two must belong together, or the wrong component is stamped.
            string sqlUpdate = @"UPDATE icomponentextensionvalue SET icomponentextensionvalue_value = @value WHERE icomponentextensionvalue_id = @id;" +
                               "UPDATE icomponent SET icomponent_lastupdated = GETDATE() WHERE icomponent_id = @componentid;";

            SqlParameter[] parms = new SqlParameter[3];

            parms[0] = new SqlParameter("@value", SqlDbType.VarChar, 2048) { Value = item.Value };
            parms[1] = new SqlParameter("@id", SqlDbType.Int) { Value = item.ID };
            parms[2] = new SqlParameter("@componentid", SqlDbType.Int) { Value = item.ComponentID };

            ExecuteNonQuery(sqlUpdate, parms);
        }


        /// <summary>
        /// Deletes the icomponentextensionvalue record of the specified item
        /// </summary>
        /// <param name="item">the ComponentExtensionValue item to delete</param>
        public void ComponentExtensionValueDelete(ComponentExtensionValue item)
        {
            // Unlike add and update, deleting a value does not change icomponent_lastupdated.
            string sqlDelete = $"DELETE FROM icomponentextensionvalue WHERE icomponentextensionvalue_id = {item.ID}";
            ExecuteNonQuery(sqlDelete, NoParams);
        }


        /// <summary>
        /// Gets the icomponentextensionvalue record with the specified id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ComponentExtensionValue GetComponentExtensionValue(int id)
        {
            // Returns null when no row has this id.
            ComponentExtensionValue item = null;
            DataTable dt = TableItemGetDetails("icomponentextensionvalue", id);
            if (dt.Rows.Count != 0)
            {
                item = ComponentExtensionValue.FromData(dt.Rows[0]);
            }
            return item;
        }


        /// <summary>
        /// Sets the value of the named Component Extension on a Component.
        /// </summary>
        /// <param name="componentId">The Component ID.</param>
        /// <param name="valueName">Name of the Component Extension.</param>
        /// <param name="newValue">The value to set.</param>
        public void ComponentExtensionSetValue(int componentId, string valueName, string newValue)
        {
            // Looks up the extension by name, then updates the existing value or inserts one. An
            // unknown name raises error 50000, which reaches the caller as a SqlException, and
            // nothing is written. Unlike ComponentExtensionValueAdd and
            // ComponentExtensionValueUpdate, this batch leaves icomponent_lastupdated unchanged.
            string sqlUpdate = @"DECLARE @extensionid INT;
							SELECT @extensionid = ie.icomponentextension_id
							FROM icomponentextension AS ie
							WHERE ie.icomponentextension_name = @extensionname;

							IF @extensionid IS NULL
							BEGIN
								THROW 50000, 'extension name not found', 1;
							END

							IF EXISTS
							(
								SELECT 1
								FROM icomponentextensionvalue
								WHERE icomponent_id = @componentid
								  AND icomponentextension_id = @extensionid
							)
							BEGIN
								UPDATE icomponentextensionvalue
								SET icomponentextensionvalue_value = @newvalue
								WHERE icomponent_id = @componentid
								  AND icomponentextension_id = @extensionid;
							END
							ELSE
							BEGIN
								INSERT INTO icomponentextensionvalue
									(icomponent_id,
									 icomponentextension_id,
									 icomponentextensionvalue_value)
								VALUES
									(@componentid,
									 @extensionid,
									 @newvalue);
							END
						";


            // A null newValue is sent as DBNull, so the stored value becomes SQL NULL rather than
            // an empty string. Parameters are matched by name, so their order here does not
            // matter.
            SqlParameter[] parms = new[]
            {
                new SqlParameter("@newvalue", SqlDbType.VarChar, 2048) { Value=newValue==null ? DBNull.Value : (object)newValue },
                new SqlParameter("@componentid", SqlDbType.Int) { Value=componentId },
                new SqlParameter("@extensionname", SqlDbType.VarChar, 512) { Value=valueName }
            };

            ExecuteNonQuery(sqlUpdate, parms);
        }


        /// <summary>
        /// Enumerates the icomponenthistory entries for the specified component id
        /// </summary>
        /// <param name="componentId">the component id</param>
        /// <returns>IComponentHistoryList</returns>
        public ComponentHistoryList ComponentHistoryEnumerateForComponent(int componentId)
        {
            // The LEFT JOIN keeps history rows with no matching chassis history. In ascending
            // order their NULL dates sort first. ichassishistory_id keeps the order stable for
            // entries on the same date.
            const string cmd = "SELECT icomponenthistory.* ,ichassishistory.* " +
                        "FROM icomponenthistory " +
                        " LEFT JOIN ichassishistory ON icomponenthistory.ichassishistory_id = ichassishistory.ichassishistory_id " +
                        " WHERE icomponenthistory.icomponent_id = @componentid " +
                        "ORDER BY ichassishistory.ichassishistory_date, ichassishistory.ichassishistory_id";
            SqlParameter[] parms = new[]
            {
                new SqlParameter("@componentid", SqlDbType.Int) { Value=componentId }
            };

            DataTable dt = PopulateTable(cmd, parms);
            ComponentHistoryList list = ComponentHistoryList.FromTable(dt);
            return list;
        }


        /// <summary>
        /// Enumerates the component history entries for a chassis history id
        /// </summary>
        /// <param name="chassisHistoryId">the chassis history id</param>
        /// <returns>IComponentHistoryList</returns>
        public ComponentHistoryList ComponentHistoryEnumerateForChassisHistory(int chassisHistoryId)
        {
            string cmd = "SELECT * FROM icomponenthistory" +
                " WHERE ichassishistory_id = @chassishistoryid ORDER BY icomponenthistory_id;";
            SqlParameter[] parms = new[] { new SqlParameter("@chassishistoryid", SqlDbType.Int) { Value = chassisHistoryId } };
            return ComponentHistoryList.FromTable(PopulateTable(cmd, parms));
        }


        /// <summary>
        /// Gets the entire part component history for a given part
        /// </summary>
        /// <param name="partId">the part id</param>
        /// <returns>IComponentHistoryList</returns>
        public ComponentHistoryList ComponentHistoryEnumerateForPart(int partId)
        {
            // The WHERE on C.ipart_id discards history rows whose component is missing, so only
            // components of this part appear.
            string cmd = "SELECT * " +
                $"FROM icomponenthistory CH  LEFT JOIN icomponent C ON C.icomponent_id = CH.icomponent_id " +
                $" WHERE C.ipart_id = {partId} ORDER BY CH.icomponenthistory_id, C.icomponent_id;";
            return ComponentHistoryList.FromTable(PopulateTable(cmd, NoParams));
        }


        /// <summary>
        /// Adds an iComponentHistory to the database
        /// </summary>
        /// <param name="item">the iComponentHistory instance</param>
        /// <returns>ID of the new icomponenthistory record</returns>
        public int ComponentHistoryAdd(ComponentHistory item)
        {
            // icomponenthistory_created = 1 flags the new row for
            // EnumerateComponentHistoryToSynchronize. MarkComponentHistorySynchronized clears the
            // flag.
            string cmd = @"INSERT INTO icomponenthistory (ichassishistory_id, icomponenthistory_parentcomponent_id, icomponent_id, ifactor_id, icomponenthistory_factor_value ,icomponenthistory_comment, icomponenthistory_created) VALUES 
										(@chassishistory_id, @parent_component_id, @component_id, @factor_id, @factor_value ,@comment, 1);";

            SqlParameter[] parms = new[]
                {
                    new SqlParameter("@chassishistory_id", SqlDbType.Int) { Value=item.ChassisHistoryID },
                    CreateNullableParameter("@parent_component_id", SqlDbType.Int, item.ParentID),
                    new SqlParameter("@component_id", SqlDbType.Int) { Value=item.ComponentID },
                    CreateNullableParameter("@factor_id", SqlDbType.Int, item.FactorID),
                    new SqlParameter("@factor_value", SqlDbType.Real) { Value = item.FactorValue },
                    new SqlParameter("@comment", SqlDbType.VarChar, 512) { Value = item.Comment } };
            return AddRecord(cmd, parms);
        }


        /// <summary>
        /// Finds and returns an iComponentHistory based on ID
        /// </summary>
        /// <param name="id">the id</param>
        /// <returns>IComponentHistory</returns>
        public ComponentHistory ComponentHistoryFind(int id)
        {
            string cmd = "SELECT icomponenthistory.* FROM icomponenthistory WHERE icomponenthistory_id = @id;";
            SqlParameter[] parms = new[] { new SqlParameter("@id", SqlDbType.Int) { Value = id } };

            // GetRow yields null when nothing matches, and null is then returned.
            DataRow row = GetRow(cmd, parms);
            if (row != null)
            {
                return ComponentHistory.FromData(row);
            }
            return null;
        }


        /// <summary>
        /// Finds and returns an icomponenthistory entry for the specified componentId and chassisHistoryId
        /// </summary>
        /// <param name="componentId">component id</param>
        /// <param name="chassisHistoryId">chassis session id</param>
        /// <returns>IComponentHistory</returns>
        public ComponentHistory ComponentHistoryFindSession(int componentId, int chassisHistoryId)
        {
            // Returns null when the component has no entry for that chassis history.
            string cmd = "SELECT icomponenthistory.* FROM icomponenthistory WHERE icomponent_id = @componentid AND ichassishistory_id = @chassisHistoryId;";
            SqlParameter[] parms = new[]
                {
                    new SqlParameter("@componentid", SqlDbType.Int) { Value=componentId },
                    new SqlParameter("@chassisHistoryId", SqlDbType.Int) { Value=chassisHistoryId }
                };

            DataRow row = GetRow(cmd, parms);
            if (row != null)
            {
                return ComponentHistory.FromData(row);
            }
            return null;
        }


        /// <summary>
        /// Finds and returns the component's last history item ignoring the current session.
        /// </summary>
        /// <param name="componentId">Component ID</param>
        /// <returns></returns>
        /// <remarks>This is primarily used for the Start Hours checks on Gearboxes and possibly other
        /// items</remarks>
        public ComponentHistory ComponentHistoryFindLastSession(int componentId)
        {
            // Only history rows whose chassis history has a non-empty eventname take part, because
            // the inner join drops the rest. Of those, the latest ichassishistory_date wins, and
            // ichassishistory_id breaks ties on the same date. Returns null when no row qualifies.
            string cmd = "SELECT TOP(1) * " +
                        "FROM [icomponenthistory] COH " +
                        " JOIN [ichassishistory] CHH ON [CHH].[ichassishistory_id] = [COH].[ichassishistory_id] " +
                            "AND [CHH].[eventname] IS NOT NULL AND [CHH].[eventname] <> '' " +
                        " WHERE [COH].[icomponent_id] = @componentid " +
                        " ORDER BY [CHH].[ichassishistory_date] DESC, [CHH].[ichassishistory_id] DESC;";
            SqlParameter[] parms = new[] { new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId } };

            DataRow row = GetRow(cmd, parms);
            return row != null ? ComponentHistory.FromData(row) : null;
        }


        /// <summary>
        /// Deletes the specified iComponentHistory
        /// </summary>
        /// <param name="item">the iComponentHistory instance to delete</param>
        public void ComponentHistoryDelete(ComponentHistory item)
        {
            TableItemDelete("icomponenthistory", item.ID);
        }

        public DataTable EnumerateComponentHistoryToSynchronize(bool all)
        {
            // When all is true, every row is returned. Otherwise only rows flagged as created or
            // updated since the last MarkComponentHistorySynchronized are returned.
            string search = all ? "" : $" WHERE icomponenthistory_created = 1 OR icomponenthistory_updated = 1";
            string cmd = $"SELECT * FROM icomponenthistory{search}";
            return PopulateTable(cmd, NoParams);
        }


        public void MarkComponentHistorySynchronized()
        {
            // Clears the flags on every currently flagged row, not just the rows returned by the
            // last enumeration.
            const string cmd = "UPDATE icomponenthistory SET icomponenthistory_created = 0 ,icomponenthistory_updated = 0 " +
                        "WHERE icomponenthistory_created = 1 OR icomponenthistory_updated = 1";
            ExecuteNonQuery(cmd, NoParams);
        }


        /// <summary>
        /// Enumerates all the icomponentstatus entries
        /// </summary>
        /// <returns>IComponentStatusList</returns>
        public ComponentStatusList ComponentStatusEnumerate()
        {
            DataTable dt = TableItemEnumerate("icomponentstatus", "icomponentstatus_id");
            return ComponentStatusList.FromTable(dt);
        }

        /// <summary>
        /// Updates the iComponentStatus
        /// </summary>
        /// <param name="item">the iComponentStatus instance</param>
        /// <returns>ID of the new icomponentstatus record</returns>
        public int ComponentStatusAdd(ComponentStatus item)
        {
            const string cmd = "INSERT INTO icomponentstatus (icomponentstatus_name, icomponentstatus_color, icomponentstatus_strikeout, icomponentstatus_chassisaction, icomponentstatus_options, distributionlist_id, user_id, emailtemplate_id) " +
                        " VALUES (@name, @color, @strikeout, @chassisaction, @options, @distributionlist_id, @user_id, @emailtemplate_id)";

            var parms = new[]
            {
                new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = item.Name },
                new SqlParameter("@color", SqlDbType.NVarChar, 16) { Value = item.DisplayColor },
                new SqlParameter("@strikeout", SqlDbType.Bit) { Value = item.StrikeOut },
                new SqlParameter("@chassisaction", SqlDbType.Int) { Value = item.AllowedOnChassisAction },
                new SqlParameter("@options", SqlDbType.Int) { Value = item.Options },
                new SqlParameter("@distributionlist_id", SqlDbType.Int) { Value = DbIntOrNull(item.AlertDistributionListId), IsNullable = true },
                new SqlParameter("@user_id", SqlDbType.Int) { Value = DbIntOrNull(item.AlertUserId), IsNullable = true },
                new SqlParameter("@emailtemplate_id", SqlDbType.Int) { Value = DbIntOrNull(item.AlertEmailTemplateId), IsNullable = true }
            };
            return AddRecord(cmd, parms);
        }

        /// <summary>
        /// Updates the specified iComponentStatus
        /// </summary>
        /// <param name="item">the iComponentStatus instance</param>
        public void ComponentStatusUpdate(ComponentStatus item)
        {
            const string cmd =
                "UPDATE icomponentstatus SET icomponentstatus_name = @name, icomponentstatus_color = @color, " +
                    "icomponentstatus_strikeout = @strikeout, icomponentstatus_chassisaction = @chassisaction, " +
                    "icomponentstatus_options = @options, distributionlist_id = @distributionlist_id, user_id = @user_id, emailtemplate_id = @emailtemplate_id " +
                "WHERE icomponentstatus_id = @id";

            var parms = new[]
            {
                new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = item.Name },
                new SqlParameter("@color", SqlDbType.NVarChar, 16) { Value = item.DisplayColor },
                new SqlParameter("@strikeout", SqlDbType.Bit) { Value = item.StrikeOut },
                new SqlParameter("@chassisaction", SqlDbType.Int) { Value = item.AllowedOnChassisAction },
                new SqlParameter("@options", SqlDbType.Int) { Value = item.Options },
                new SqlParameter("@id", SqlDbType.Int) { Value = item.Id },
                new SqlParameter("@distributionlist_id", SqlDbType.Int) { Value = DbIntOrNull(item.AlertDistributionListId), IsNullable = true },
                new SqlParameter("@user_id", SqlDbType.Int) { Value = DbIntOrNull(item.AlertUserId), IsNullable = true },
                new SqlParameter("@emailtemplate_id", SqlDbType.Int) { Value = DbIntOrNull(item.AlertEmailTemplateId), IsNullable = true }
            };
            ExecuteNonQuery(cmd, parms);
        }

        /// <summary>
        /// Deletes the specified iComponentStatus
        /// </summary>
        /// <param name="item">the iComponentStatus instance to delete</param>
        public void ComponentStatusDelete(ComponentStatus item)
        {
            // Before the status row is removed, components holding it move to the status named
            // 'Active', and location in/out references to it are cleared. This way nothing is left
            // pointing at the deleted id.
            StringBuilder sb = new StringBuilder();
            // If no status is named 'Active', the subquery yields NULL and those components end up
            // with a NULL status. If the item being deleted is itself 'Active', its components are
            // set to its own id, which is then deleted.
            sb.Append($"UPDATE icomponent SET icomponent_status = (SELECT icomponentstatus_id FROM icomponentstatus WHERE icomponentstatus_name = 'Active') WHERE icomponent_status = {item.Id};");
            sb.Append($"UPDATE ilocation SET icomponentstatus_in_id = NULL WHERE icomponentstatus_in_id = {item.Id};" +
                $"UPDATE ilocation SET icomponentstatus_out_id = NULL WHERE icomponentstatus_out_id = {item.Id};");

            var cmd = sb.ToString();
            ExecuteNonQuery(cmd, NoParams);

            // Runs only after the references above have been moved or cleared.
            TableItemDelete("icomponentstatus", item.Id);
        }


        /// <summary>
        /// Finds and returns the iComponentStatus for the specified ID
        /// </summary>
        /// <param name="id">the iComponentStatus id</param>
        /// <returns>IComponentStatus</returns>
        public ComponentStatus ComponentStatusFind(int id)
        {
            // Returns null when no status has this id.
            DataTable dt = TableItemGetDetails("icomponentstatus", id);
            if (dt.Rows.Count != 0)
            {
                return ComponentStatus.FromData(dt.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Finds and returns the IComponentStatus for the specified name
        /// </summary>
        /// <param name="name">the icomponentstatus_name</param>
        /// <returns>IComponentStatus</returns>
        public ComponentStatus ComponentStatusFind(string name)
        {
            // Returns the first status with this name, or null.
            DataTable dt = TableItemGetDetails("icomponentstatus", "icomponentstatus_name", name);
            if (dt.Rows.Count != 0)
            {
                return ComponentStatus.FromData(dt.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Enumerates the service sheets completed list for the specified part 
        /// </summary>
        /// <param name="partId">the part id</param>
        /// <param name="componentId">the component id</param>
        /// <param name="checkName">the check name</param>
        /// <returns>IServiceSheetCompletedList</returns>
        public ServiceSheetCompletedList ServiceSheetEnumerateCompleted(int partId, int componentId, string checkName)
        {
            // The WHERE on SS.iservicesheet_retired drops completed rows with no matching sheet,
            // so the LEFT JOIN acts as an inner join here.
            string cmd = @"SELECT SSC.* " +
                            "FROM iservicesheetcompleted SSC " +
                            "LEFT JOIN iservicesheet SS ON SS.iservicesheet_id = SSC.iservicesheet_id " +
                            "WHERE SS.iservicesheet_retired = 0 ";
            List<SqlParameter> parms = new List<SqlParameter>();
            // componentId takes precedence: when it is non-zero, partId is ignored. When both are
            // zero, no component filter is applied.
            if (componentId != 0)
            {
                cmd += " AND SSC.icomponent_id = @componentid";
                parms.Add(new SqlParameter("@componentid", componentId));
            }
            else if (partId != 0)
            {
                cmd += " AND SSC.icomponent_id IN (SELECT icomponent_id FROM icomponent WHERE ipart_id = @partid) ";
                parms.Add(new SqlParameter("@partid", partId));
            }
            // An empty checkName means the results are not filtered by check.
            if (checkName != "")
            {
                cmd += " AND SSC.iservicesheetcompleted_checkname = @checkName";
                parms.Add(new SqlParameter("@checkName", checkName));
            }
            cmd += " ORDER BY iservicesheetcompleted_sheetname";
            return ServiceSheetCompletedList.FromTable(PopulateTable(cmd, parms));
        }



        /// <summary>
        /// Enumerates the isevicesheet records for the specified part id
        /// </summary>
        /// <returns>IServiceSheetList</returns>
        public ServiceSheetList ServiceSheetEnumerate(int partid)
        {
            // A partid of 0 returns every non-retired sheet.
            string cmd = "SELECT SS.* FROM iservicesheet SS WHERE SS.iservicesheet_retired = 0 ";
            List<SqlParameter> parms = new List<SqlParameter>();
            if (partid != 0)
            {
                // EXISTS rather than a join returns each sheet once, even when it is linked to the
                // part for several checks.
                cmd += "AND EXISTS (SELECT 1 FROM iservicesheetpart SSP WHERE SSP.iservicesheet_id = SS.iservicesheet_id AND SSP.ipart_id = @partid) ";
                parms.Add(new SqlParameter("@partid", SqlDbType.Int) { Value = partid });
            }
            cmd += "ORDER BY SS.iservicesheet_name;";
            return ServiceSheetList.FromTable(PopulateTable(cmd, parms));
        }


        /// <summary>
        /// Adds a service sheet record
        /// </summary>
        /// <param name="item">the IServiceSheet item to add</param>
        /// <returns>ID of the new iservicesheet record</returns>
        public int ServiceSheetAdd(ServiceSheet item)
        {
            string cmd = "INSERT INTO iservicesheet (iservicesheet_name) VALUES (@name)";

            var parms = new List<SqlParameter>() { new SqlParameter("@name", item.Name) };
            return AddRecord(cmd, parms);
        }


        /// <summary>
        /// Updates the specified iservicesheet record
        /// </summary>
        /// <param name="item">the IServiceSheet to update</param>
        public void ServiceSheetUpdate(ServiceSheet item)
        {
            string cmd = "UPDATE iservicesheet SET iservicesheet_name = @name WHERE iservicesheet_id = @id";
            ExecuteNonQuery(cmd, new List<SqlParameter>() { new SqlParameter("@name", item.Name), new SqlParameter("@id", item.Id) });
        }

        /// <summary>
        /// Deletes the specified iservicesheet record
        /// </summary>
        /// <param name="item">the IServiceSheet to delete</param>
        public void ServiceSheetDelete(ServiceSheet item)
        {
            // This is a soft delete. The row stays, so ServiceSheetFind by id still returns it.
            // The enumerations skip it through iservicesheet_retired = 0.
            string cmd = "UPDATE iservicesheet SET iservicesheet_name = iservicesheet_name + '_RETIRED', iservicesheet_retired = 1 WHERE iservicesheet_id = @id";
            ExecuteNonQuery(cmd, new List<SqlParameter>() { new SqlParameter("@id", item.Id) });
        }


        /// <summary>
        /// Finds and returns the iservicesheet record for the specified id
        /// </summary>
        /// <param name="id">the id</param>
        /// <returns>IServiceSheet</returns>
        public ServiceSheet ServiceSheetFind(int id)
        {
            ServiceSheet item = null;
            // Retired sheets are found here too, since no retired filter is applied.
            DataTable dt = TableItemGetDetails("iservicesheet", id);
            if (dt.Rows.Count != 0)
            {
                item = new ServiceSheet(dt.Rows[0]);
            }
            return item;
        }

        /// <summary>
        /// Finds and returns the iservicesheet record for the specified name
        /// </summary>
        /// <param name="name">the name</param>
        /// <returns>IServiceSheet</returns>
        public ServiceSheet ServiceSheetFindByName(string name)
        {
            ServiceSheet item = null;
            // A retired sheet keeps its "_RETIRED" suffix, so it matches only that suffixed name.
            DataTable dt = TableItemGetDetails("iservicesheet", "iservicesheet_name", name);
            if (dt.Rows.Count != 0)
            {
                item = new ServiceSheet(dt.Rows[0]);
            }
            return item;
        }

        /// <summary>
        /// Gets a list a unique categories on the questions for a service sheet.
        /// </summary>
        /// <param name="serviceSheetId">The service sheet id to search questions for.</param>
        /// <returns>List of Categories (string)</returns>
        public List<string> ServiceSheetCategories(int serviceSheetId)
        {
            // Each distinct category appears once. With no ORDER BY, the order of the list is not
            // fixed.
            string cmd = "SELECT distinct(iservicesheetquestion_category) FROM iservicesheetquestion WHERE iservicesheet_id = @serviceSheetId";
            List<SqlParameter> parms = new List<SqlParameter>() { new SqlParameter("@serviceSheetId", serviceSheetId) };
            DataTable dt = PopulateTable(cmd, parms);
            // A NULL category arrives as DBNull and fails the string cast with
            // InvalidCastException.
            return dt.Rows.Cast<DataRow>().Select(row => (string)row[0]).ToList();
        }

        /// <summary>
        /// Gets a list of the unique subcategories for a given category on a service sheet.
        /// </summary>
        /// <param name="serviceSheetId">The service sheet ID containing the questions.</param>
        /// <param name="category">The Category to search for.</param>
        /// <returns>A list of Sub Categories (string)</returns>
        public List<string> ServiceSheetSubCategories(int serviceSheetId, string category)
        {
            // The subcategories are restricted to one category of one sheet. They have the same
            // NULL-cast behaviour and no fixed order.
            string cmd = "SELECT distinct(iservicesheetquestion_subcategory) FROM iservicesheetquestion WHERE iservicesheet_id = @serviceSheetId AND iservicesheetquestion_category = @category";
            List<SqlParameter> parms = new List<SqlParameter>() { new SqlParameter("@serviceSheetId", serviceSheetId), new SqlParameter("@category", category) };
            DataTable dt = PopulateTable(cmd, parms);
            List<string> results = new List<string>();
            foreach (DataRow row in dt.Rows)
            {
                // A NULL subcategory fails this cast in the same way.
                results.Add((string)row[0]);
            }
            return results;
        }

        /// <summary>
        /// Assigns a service sheet so the user will be prompted with it when performing inspections.
        /// </summary>
        /// <param name="serviceSheet">The service sheet to be promted with.</param>
        /// <param name="partId">The Part ID to match when performing inspections.</param>
        /// <param name="checkId">The Check ID to match when performing inspections.</param>
        public void ServiceSheetAssignForPartAndCheck(ServiceSheet serviceSheet, int partId, int checkId)
        {
            // The NOT EXISTS guard makes this idempotent for each (sheet, check, part) triple.
            // Repeating the call adds no second link.
            string cmd = "IF NOT EXISTS (SELECT TOP(1) iservicesheetpart_id FROM iservicesheetpart WHERE iservicesheet_id = @serviceSheetId AND ichecknames_id = @checkId AND ipart_id = @partId) " +
                            "INSERT INTO iservicesheetpart (iservicesheet_id, ichecknames_id, ipart_id) VALUES (@serviceSheetId, @checkId, @partId)";
            List<SqlParameter> parms = new List<SqlParameter>() { new SqlParameter("@serviceSheetId", serviceSheet.Id), new SqlParameter("@checkId", checkId), new SqlParameter("@partId", partId) };
            ExecuteNonQuery(cmd, parms);
        }


        /// <summary>
        /// Enumerates the ServiceSheetPart records for the specified part id
        /// </summary>
        /// <param name="partId">the part id</param>
        /// <returns>ServiceSheetPartList</returns>
        public ServiceSheetPartList ServiceSheetPartEnumerate(int sheetId, int partId, int checkId)
        {
            // Each zero argument means no filter on that column, so all zeros return every link.
            // The first filter opens the WHERE clause and later ones are joined with AND. Retired
            // sheets are not excluded here.
            string cmd = "SELECT SS.*, SSP.* FROM iservicesheetpart SSP LEFT JOIN iservicesheet SS ON SS.iservicesheet_id = SSP.iservicesheet_id ";
            string where = "";
            if (sheetId != 0)
            {
                where = $" WHERE SSP.iservicesheet_id = {sheetId}";
            }
            if (partId != 0)
            {
                where = where == "" ? " WHERE " : where + " AND ";
                where += " SSP.ipart_id = " + partId;
            }
            if (checkId != 0)
            {
                where = where == "" ? " WHERE " : where + " AND ";
                where += " SSP.ichecknames_id = " + checkId;
            }
            cmd += where;
            return ServiceSheetPartList.FromTable(PopulateTable(cmd, NoParams));
        }
    }
}
