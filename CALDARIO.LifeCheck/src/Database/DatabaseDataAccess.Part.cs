/*
 * Reads and writes rows of the ipart table for the part data provider, turning query results into
 * PartList or Part objects and applying single-field changes to parts. Each method builds SQL
 * text, sometimes with SqlParameter lists and sometimes with integer values placed straight into
 * the text, and hands it to shared helpers of this partial class such as PopulateTable, GetRow,
 * ExecuteScalar, ExecuteNonQuery and AddRecord. Deleting only stamps ipart_deleted, so most reads
 * here filter on ipart_deleted IS NULL. PartAdd sets ipart_created and several updates set
 * ipart_updated, which EnumeratePartsToSynchronize later reads back. Changing the lifed, expiry or
 * directional setting also rewrites the icomponent rows of that part.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess
    {
        #region IPartDataProvider implementation

        /// <summary>
        /// Starts from a base query that already ends in WHERE P.ipart_deleted IS NULL, so every
        /// filter after it is appended as its own AND clause. When retiredOnly is true, only the
        /// retired clause is added and every other filter (excludeZero, search, non-car, location,
        /// team, type, class) is ignored. Rows always come back ordered by part number.
        /// </summary>
        public PartList EnumerateParts(bool retiredOnly, int locationId, int teamId, bool excludeNonCarParts, FindEventArgs.FINDBY findBy, string searchText,
            Part.PARTTYPE? oftype, int partClassId, int maxCount, bool excludeZero)
        {
            // build the basic query
            var parameters = new List<SqlParameter>();

            string query;
            // A maxCount of zero or less means no row limit. TOP takes the value in parentheses so
            // it can be a parameter, e.g. maxCount 50 gives TOP (50).
            if (maxCount > 0)
            {
                query = "SELECT TOP (@maxCount) P.*, PCA.* FROM ipart P ";
                parameters.Add(new SqlParameter("@maxCount", SqlDbType.Int) { Value = maxCount });
            }
            else
            {
                query = "SELECT P.*, PCA.* FROM ipart P ";
            }

            // Both joins are LEFT joins, so parts with no category or class still appear; the PCA
            // columns then come back as NULL. Only P and PCA columns are selected, and PC is
            // joined but not read here.
            query += @"LEFT JOIN partcategory PCA ON PCA.partcategory_id = P.partcategory_id
					LEFT JOIN ipartclass PC ON PC.ipartclass_id = P.ipartclass_id
					WHERE P.ipart_deleted IS NULL ";

            // The retired flag is matched in both branches, so retired and active parts are never
            // returned together.
            if (retiredOnly)
            {
                query += " AND P.ipart_retired = 1 ";
            }
            else
            {
                query += " AND P.ipart_retired = 0 ";

                // A part counts as having component slots if any icomponent row refers to it,
                // whatever that row's own state.
                if (excludeZero)
                {
                    // only return parts that have one or more corresponding component slot
                    query += "AND EXISTS (SELECT 1 FROM icomponent C WHERE C.ipart_id = P.ipart_id) ";
                }

                // see if we need to add the search filter
                if (!string.IsNullOrEmpty(searchText))
                {
                    // note: specifying -1 for the size parameter means that the size is determined from the value specified in the parameter"Value" property
                    var field = findBy == FindEventArgs.FINDBY.partnumber ? "ipart_number" : findBy == FindEventArgs.FINDBY.mfrnumber ? "ipart_manufacturer_number" : "ipart_description";
                    // Only the column name is picked from fixed strings; the search text itself
                    // goes in as a parameter. Any FINDBY value other than partnumber or mfrnumber
                    // searches the description. The value is wrapped in % on both sides, so "abc"
                    // becomes "%abc%" and matches anywhere in the field.
                    query += $" AND P.{field} LIKE @searchText ";
                    parameters.Add(new SqlParameter("@searchText", SqlDbType.NVarChar, -1) { Value = "%" + searchText + "%" });
                }

                // exclude the non-car parts
                if (excludeNonCarParts)
                {
                    // The non-car type value is read from the enum at run time, so it follows
                    // whatever Part.PARTTYPE.noncar is set to.
                    query += " AND P.ipart_type <> @nonCarType ";
                    parameters.Add(new SqlParameter("@nonCarType", SqlDbType.Int) { Value = (int)Part.PARTTYPE.noncar });
                }

                // see if we need to add the location filter
                if (locationId != 0)
                {
                    // Matches components stored directly in the location or in a location whose
                    // parent is that location. Only one level down is checked, and the inner join
                    // means a component whose location id has no ilocation row does not count.
                    query += @"AND EXISTS (SELECT 1 FROM icomponent C 
								INNER JOIN ilocation L ON C.ilocation_id = L.ilocation_id 
								WHERE C.ipart_id = P.ipart_id AND 
									(C.ilocation_id = @locationId OR L.ilocation_parent_id = @locationId)) ";
                    parameters.Add(new SqlParameter("@locationId", SqlDbType.Int) { Value = locationId });
                }
                else if (teamId != 0)
                {
                    // The team filter is used only when locationId is 0; if both are given, the
                    // location wins and teamId is ignored.
                    query += @"AND EXISTS (SELECT 1 FROM icomponent C
			                    WHERE C.ipart_id = P.ipart_id AND C.team_id = @teamId) ";
                    parameters.Add(new SqlParameter("@teamId", SqlDbType.Int) { Value = teamId });
                }

                // see if we need to add the part type
                if (oftype != null)
                {
                    // A null oftype means any type. If oftype is noncar while excludeNonCarParts
                    // is true, the two clauses contradict and no rows come back.
                    query += " AND P.ipart_type = @partType ";
                    parameters.Add(new SqlParameter("@partType", SqlDbType.Int) { Value = (int)oftype.Value });
                }

                // see if we need to add the class
                if (partClassId != 0)
                {
                    // A partClassId of 0 means any class.
                    query += " AND P.ipartclass_id = @partClassId ";
                    parameters.Add(new SqlParameter("@partClassId", SqlDbType.Int) { Value = partClassId });
                }
            }

            query += " ORDER BY P.ipart_number";

            return PartList.FromTable(PopulateTable(query, parameters.ToArray()));
        }

        /// <summary>
        /// enumerate all parts to be synchronized
        /// </summary>
        public PartList EnumeratePartsToSynchronize()
        {
            // Picks up parts flagged as created (set by PartAdd) or updated (set by PartUpdate,
            // PartSetLifed, PartSetDirectional, PartImage). Retired and deleted parts are left out
            // even if flagged. Nothing here clears the flags.
            string query = "SELECT * FROM ipart WHERE ipart_deleted IS NULL AND ipart_retired = 0 AND (ipart_created = 1 OR ipart_updated = 1);";

            return PartList.FromTable(PopulateTable(query, NoParams));
        }

        /// <summary>
        /// Runs two queries that each return one ipart_id column and merges the second into the
        /// first before building the list, so the two results have matching schemas. The first
        /// takes parts listed directly on the template and does not check ipart_deleted. The
        /// template id is an int, so it is placed straight into the SQL text.
        /// </summary>
        public PartList EnumeratePartsOnChassisTemplate(int templateId)
        {
            // we need to access the parts that are part of the template directly, or that are children of the parents of the build template part
            string query = "SELECT DISTINCT(ipart_id) FROM ichassistemplatepart " +
                           $"WHERE ichassistemplate_id = {templateId}; ";

            // get the parts
            DataTable table1 = PopulateTable(query, NoParams);

            // Second set: non-deleted parts whose class is one of the classes used on this
            // template. The inner join to ichassistemplate keeps only parts whose own
            // ichassistemplate_id points to an existing template, and that template need not be
            // templateId.
            query =
                "SELECT DISTINCT(P.ipart_id) FROM ipart P JOIN ipartclass PC ON PC.ipartclass_id = P.ipartclass_id " +
                "JOIN ichassistemplate CT ON CT.ichassistemplate_id = P.ichassistemplate_id " +
                $"WHERE P.ipart_deleted IS NULL AND PC.ipartclass_id IN " +
                $"(SELECT DISTINCT(ipartclass_id) FROM ichassistemplatepart WHERE ichassistemplate_id = {templateId});";

            // get the parentparts
            DataTable table2 = PopulateTable(query, NoParams);

            // merge the tables
            table1.Merge(table2);

            // return the combined table
            return PartList.FromTable(table1);
        }

        /// <summary>
        /// The LEFT JOIN with C.icomponent_id IS NULL keeps only non-deleted, non-retired parts
        /// that have no icomponent row at all. A component row counts even if it is marked deleted,
        /// because no icomponent_deleted filter is applied.
        /// </summary>
        public PartList EnumerateObsoleteParts(int teamId)
        {
            var query = "SELECT P.* FROM ipart P LEFT JOIN icomponent C ON P.ipart_id = C.ipart_id WHERE P.ipart_deleted IS NULL AND ipart_retired = 0 AND C.icomponent_id IS NULL ";
            if (teamId != 0)
            {
                // A teamId of 0 lists all teams; otherwise the filter is on the part's own
                // team_id, not on its components.
                query += $" AND P.team_id = {teamId}";
            }

            query += " ORDER BY P.ipart_number";

            return PartList.FromTable(PopulateTable(query, NoParams));
        }

        /// <summary>
        /// Inserts a new part with ipart_created set to the literal 1, so it shows up in
        /// EnumeratePartsToSynchronize. Optional foreign keys go through DbIntOrNull with
        /// IsNullable. Description, manufacturer number and catalog name are trimmed, and a null
        /// one is stored as an empty string rather than NULL. ipart_icon and ipart_image are not
        /// part of the insert.
        /// </summary>
        public int PartAdd(Part part)
        {
            var query = @"INSERT INTO ipart 
						(ipart_parentpart_id, isubsection_id, ipart_type, ifactor_id, ipart_number, ipart_description, partcategory_id, ipart_islifed, ipart_directional, ipart_singleuse, ipart_uiil, 
						imanufacturer_id, isupplier_id, ipart_lowstock1, ipart_lowstock2, ipart_minstock, 
						ipart_leaddays, ipart_lastlifecode, ipart_manufacturer_number, ipart_quantityoncar, 
						ipart_default_life_race, ipart_default_life_test, ipart_default_service_race, ipart_default_service_test, 
						ipart_default_duration_race, ipart_default_duration_test, 
						ipart_default_life_weighted_limit, ipart_created, ipartclass_id, ichassistemplate_id, ipart_expires, ipart_cost, owner_department_id, ipart_documents, ipart_catalogname, ipart_catalogpage) 
						VALUES 
						(@parentpartid, @subsection, @type, @factorid, @partnumber, @description, @partcategory_id, @lifed, @directional, @singleuse, @uiil, 
						@manufacturerid, @supplierid, @lowstock1, @lowstock2, @minstock, 
						@leaddays, @lastlifecode, @manufacturernumber, @quantityoncar,
						@defaultliferace, @defaultlifetest, @defaultservicerace, @defaultservicetest, 
						@defaultdurationrace, @defaultdurationtest, 
						@defaultweightedlimit, 1, @partclassid, @chassistemplateid, @expires, @cost, @owner_department_id, @ipart_documents, @catalogname, @catalogpage);";
            // execute the query
            var parameters = new[]
            {
                new SqlParameter("@parentpartid", SqlDbType.Int) {Value = DbIntOrNull(part.ParentPartID), IsNullable = true},
                new SqlParameter("@subsection", SqlDbType.Int) {Value = DbIntOrNull(part.SubSectionID), IsNullable = true},
                new SqlParameter("@type", SqlDbType.Int) {Value = (int) part.PartType},
                new SqlParameter("@factorid", SqlDbType.Int) {Value = DbIntOrNull(part.FactorID), IsNullable = true},
                new SqlParameter("@partnumber", SqlDbType.VarChar, 255) {Value = DbStringOrNull(part.PartNumber) },
                new SqlParameter("@description", SqlDbType.NVarChar, 255) {Value = part.Description?.Trim() ?? ""},
                new SqlParameter("@partcategory_id", SqlDbType.Int) {Value = DbIntOrNull(part.PartCategoryId), IsNullable = true},
                new SqlParameter("@lifed", SqlDbType.Bit) {Value = part.Lifed},
                new SqlParameter("@directional", SqlDbType.Bit) {Value = part.Directional},
                new SqlParameter("@singleuse", SqlDbType.Bit) {Value = part.SingleUse},
                new SqlParameter("@uiil", SqlDbType.Bit) {Value = part.Uiil},
                new SqlParameter("@manufacturerid", SqlDbType.Int) {Value = DbIntOrNull(part.ManufacturerID), IsNullable = true},
                new SqlParameter("@supplierid", SqlDbType.Int) {Value = DbIntOrNull(part.SupplierID), IsNullable = true},
                new SqlParameter("@lowstock1", SqlDbType.Int) {Value = part.LowStock1},
                new SqlParameter("@lowstock2", SqlDbType.Int) {Value = part.LowStock2},
                new SqlParameter("@minstock", SqlDbType.Int) {Value = part.MinStock},
                new SqlParameter("@leaddays", SqlDbType.Int) {Value = part.LeadDays},
                new SqlParameter("@lastlifecode", SqlDbType.NVarChar, 50) {Value = DbStringOrNull(part.LastLifeCode)},
                new SqlParameter("@manufacturernumber", SqlDbType.NVarChar, 255) {Value = part.ManufacturerNumber?.Trim() ?? ""},
                new SqlParameter("@quantityoncar", SqlDbType.Int) {Value = part.CountOnCar},
                new SqlParameter("@defaultliferace", SqlDbType.Real) {Value = part.DefaultLifeLimit1},
                new SqlParameter("@defaultlifetest", SqlDbType.Real) {Value = part.DefaultLifeTest},
                new SqlParameter("@defaultservicerace", SqlDbType.Real) {Value = part.DefaultServiceLimit1},
                new SqlParameter("@defaultservicetest", SqlDbType.Real) {Value = part.DefaultServiceLimit2},
                new SqlParameter("@defaultweightedlimit", SqlDbType.Real) {Value = part.DefaultWeightedLimit},
                new SqlParameter("@defaultdurationrace", SqlDbType.Int) {Value = part.DefaultDuration1},
                new SqlParameter("@defaultdurationtest", SqlDbType.Int) {Value = part.DefaultDuration2},
                new SqlParameter("@partclassid", SqlDbType.Int) {Value = DbIntOrNull(part.PartClassID), IsNullable = true},
                new SqlParameter("@chassistemplateid", SqlDbType.Int) {
                    Value = DbIntOrNull(part.BuildTemplateId), IsNullable = true
                },
                new SqlParameter("@expires", SqlDbType.Bit) {Value = part.PartExpires},
                new SqlParameter("@cost", SqlDbType.Real) {Value = part.Cost},
                new SqlParameter("@owner_department_id", SqlDbType.Int) {
                    Value = DbIntOrNull(part.OwnerDepartmentId), IsNullable = true
                },
                new SqlParameter("@ipart_documents", SqlDbType.VarChar, 512) {
                    Value = DbStringOrNull(part.DocumentsFolder)
                },
                new SqlParameter("@catalogname", SqlDbType.NVarChar, 255) {Value = part.CatalogName?.Trim() ?? ""},
                new SqlParameter("@catalogpage", SqlDbType.Int) {Value = part.CatalogPage}
            };

            // AddRecord's result is used both as the detached action's record id and as this
            // method's return value, so the insert must come first.
            var rId = AddRecord(query, parameters);
            // Logs the add against the part table so detached updates can replay it.
            RecordDetachedAction(DetachedUpdate.TABLE.part, rId, DetachedUpdate.ACTION.add);

            return rId;
        }

        /// <summary>
        /// Overwrites every editable column of the row matching part.ID and sets ipart_updated to
        /// 1. Unlike PartAdd, it also writes ipart_icon. PartNumber, Description,
        /// ManufacturerNumber and CatalogName are trimmed directly, so each must be non-null or a
        /// NullReferenceException is thrown before the command runs.
        /// </summary>
        public void PartUpdate(Part part)
        {
            // prepare the update statement to save the attributes of the given part
            const string query =
                @"UPDATE ipart SET ipart_type						= @parttype, 
							ipart_parentpart_id				= @parentpartid,
							isubsection_id					= @subsection, 
							ifactor_id						= @factorid,
							ipart_number					= @partnumber,
							ipart_description				= @description,
							partcategory_id				    = @partcategory_id, 
							ipart_islifed					= @lifed,
							ipart_directional				= @directional,
							ipart_singleuse				    = @singleuse, 
							ipart_uiil						= @uiil, 
							imanufacturer_id				= @manufacturerid,
							isupplier_id					= @supplierid,
							ipart_lowstock1				    = @lowstock1,
							ipart_lowstock2				    = @lowstock2,
							ipart_minstock					= @minstock,
							ipart_leaddays					= @leaddays,
							ipart_lastlifecode				= @lastlifecode,
							ipart_manufacturer_number		= @manufacturernumber,
							ipart_quantityoncar			    = @quantityoncar,
							ipart_default_life_race		    = @defaultliferace,
							ipart_default_life_test		    = @defaultlifetest,
							ipart_default_service_race		= @defaultservicerace,
							ipart_default_service_test		= @defaultservicetest,
							ipart_default_life_weighted_limit = @defaultweightedlimit,
							ipart_updated					= 1,
							ipartclass_id					= @partclassid,
							ichassistemplate_id			    = @chassistemplateid,
							ipart_expires					= @expires,
							ipart_icon						= @icon,
							ipart_cost						= @cost,
							ipart_default_duration_race	    = @defaultduration1,
							ipart_default_duration_test	    = @defaultduration2,
							owner_department_id			    = @owner_department_id,
							ipart_documents				    = @ipart_documents,
							ipart_catalogname				= @catalogname, 
							ipart_catalogpage				= @catalogpage
						WHERE ipart_id = @partid";

            // Opens its own connection but enlists the command in _transaction; the finally block
            // closes the connection whether the update succeeds or fails.
            var connection = CreateOpenConnection();
            try
            {
                // The using declaration disposes the command at the end of the try block, before
                // the finally closes the connection.
                using var cmd = new SqlCommand(query, connection, _transaction);
                // SqlClient matches parameters by name, so the order of these AddWithValue calls
                // need not follow the order of the SET list.
                cmd.Parameters.AddWithValue("@parttype", (int) part.PartType);
                SetNullableParameter(cmd, "@parentpartid", part.ParentPartID);
                SetNullableParameter(cmd, "@subsection", part.SubSectionID);
                SetNullableParameter(cmd, "@factorid", part.FactorID);
                cmd.Parameters.AddWithValue("@partnumber", PrepareSqlStringParameter(part.PartNumber.Trim(), 128));
                cmd.Parameters.AddWithValue("@description", PrepareSqlStringParameter(part.Description.Trim(), 255));
                SetNullableParameter(cmd, "@partcategory_id", part.PartCategoryId);
                cmd.Parameters.AddWithValue("@lifed", part.Lifed);
                cmd.Parameters.AddWithValue("@directional", part.Directional);
                cmd.Parameters.AddWithValue("@singleuse", part.SingleUse);
                cmd.Parameters.AddWithValue("@uiil", part.Uiil);
                SetNullableParameter(cmd, "@manufacturerid", part.ManufacturerID);
                SetNullableParameter(cmd, "@supplierid", part.SupplierID);
                cmd.Parameters.AddWithValue("@lowstock1", part.LowStock1);
                cmd.Parameters.AddWithValue("@lowstock2", part.LowStock2);
                cmd.Parameters.AddWithValue("@minstock", part.MinStock);
                cmd.Parameters.AddWithValue("@leaddays", part.LeadDays);
                cmd.Parameters.AddWithValue("@lastlifecode", DbStringOrNull(part.LastLifeCode));
                cmd.Parameters.AddWithValue("@manufacturernumber",
                                            PrepareSqlStringParameter(part.ManufacturerNumber.Trim(), 255));
                cmd.Parameters.AddWithValue("@quantityoncar", part.CountOnCar);
                cmd.Parameters.AddWithValue("@defaultliferace", part.DefaultLifeLimit1);
                cmd.Parameters.AddWithValue("@defaultlifetest", part.DefaultLifeTest);
                cmd.Parameters.AddWithValue("@defaultservicerace", part.DefaultServiceLimit1);
                cmd.Parameters.AddWithValue("@defaultservicetest", part.DefaultServiceLimit2);
                cmd.Parameters.AddWithValue("@defaultweightedlimit", part.DefaultWeightedLimit);
                SetNullableParameter(cmd, "@partclassid", part.PartClassID);
                SetNullableParameter(cmd, "@chassistemplateid", part.BuildTemplateId);
                cmd.Parameters.AddWithValue("@expires", part.PartExpires);
                cmd.Parameters.AddWithValue("@icon", part.Icon);
                // The WHERE uses @partid, so a part.ID with no matching row updates nothing and
                // raises no error.
                cmd.Parameters.AddWithValue("@partid", part.ID);
                cmd.Parameters.AddWithValue("@cost", part.Cost);
                cmd.Parameters.AddWithValue("@defaultduration1", part.DefaultDuration1);
                cmd.Parameters.AddWithValue("@defaultduration2", part.DefaultDuration2);
                cmd.Parameters.AddWithValue("@owner_department_id", DbIntOrNull(part.OwnerDepartmentId));
                cmd.Parameters.AddWithValue("@ipart_documents", DbStringOrNull(part.DocumentsFolder));
                cmd.Parameters.AddWithValue("@catalogname", part.CatalogName.Trim());
                cmd.Parameters.AddWithValue("@catalogpage", part.CatalogPage);

                cmd.ExecuteNonQuery();
            }
            catch (SqlException x)
            {
                // Only SqlException is routed to HandleSqlError; any other exception, including a
                // null string above, propagates after the finally runs.
                HandleSqlError(x);
            }
            finally
            {
                CloseConnection(connection);
            }
        }

        /// <summary>
        /// Soft delete: the row stays in the table with the time and the logged-in login stamped,
        /// and readers filtering on ipart_deleted IS NULL stop seeing it.
        /// GlobalSettings.Instance.LoggedInUser must be set before calling. Components of the part
        /// are not touched.
        /// </summary>
        public void PartDelete(Part part)
        {
            // ipart_updated is not set here, so a delete alone does not put the part on the
            // synchronize list, and that list excludes deleted parts anyway.
            var query =
                "UPDATE ipart SET ipart_deleted = GETDATE(), ipart_deletedby = @deletedby WHERE ipart_id = @id;";
            var parameters = new[]
            {
                new SqlParameter("@deletedby", SqlDbType.VarChar, 128) {Value = GlobalSettings.Instance.LoggedInUser.Login},
                new SqlParameter("@id", part.ID)
            };

            ExecuteNonQuery(query, parameters);
        }

        public void PartRetire(int partId, bool retire)
        {
            // Retiring removes the part from the default EnumerateParts view, from the synchronize
            // list and from the obsolete list. It does not set ipart_updated.
            var query = $"UPDATE ipart SET ipart_retired = {(retire ? "1" : "0")} WHERE ipart_id = {partId};";
            ExecuteNonQuery(query, NoParams);
        }

        public void PartExpires(int partId, bool expires)
        {
            // update the status
            var query = $"UPDATE ipart SET ipart_expires = {(expires ? "1" : "0")} WHERE ipart_id = {partId};";
            // The part flag is written first; when expiry is switched off, the component expiries
            // of the same part are then cleared in a second statement.
            ExecuteNonQuery(query, NoParams);

            // if the part does not expire then clear the expiry of all the parts components of the same type
            if (expires == false)
            {
                // Applies to every icomponent row of the part, including ones marked deleted.
                query = $"UPDATE icomponent SET icomponent_expires = NULL WHERE ipart_id = {partId};";
                ExecuteNonQuery(query, NoParams);
            }
        }

        public void PartSetLifed(int partId, bool value)        
        {
            // update the status
            var query = $"UPDATE ipart SET ipart_islifed = {(value ? "1" : "0")}, ipart_updated = 1 WHERE ipart_id = {partId};";
            // Marks the part as updated so the lifed change is picked up by synchronization, then
            // rewrites the new life values of every component of the part.
            ExecuteNonQuery(query, NoParams);

            if (value)
            {
                // update the part's components
                var part = Part.Find(partId);
                // Turning lifing on seeds each component's new race and test life from the part
                // defaults, resets both new durations to 0, and flags the component as updated
                // with the current time.
                query = @"UPDATE icomponent SET
							icomponent_life_new	= @default_life_limit1,
							icomponent_life_test_new = @default_life_test,
							icomponent_duration_race_new = 0,
							icomponent_duration_test_new = 0,
							icomponent_updated = 1,
							icomponent_lastupdated = GETDATE()
						WHERE 
							icomponent.ipart_id = @partId";
                var parameters = new[]
                {
                    new SqlParameter("@default_life_limit1", part.DefaultLifeLimit1),
                    new SqlParameter("@default_life_test", part.DefaultLifeTest),
                    new SqlParameter("@partId", partId)
                };

                ExecuteNonQuery(query, parameters);
            }
            else
            {
                // Turning lifing off zeroes all four new life and duration values on every
                // component and still flags them as updated.
                query = "UPDATE icomponent SET icomponent_life_new = 0, icomponent_life_test_new = 0, " +
                        "icomponent_duration_race_new = 0, icomponent_duration_test_new = 0, " +
                        "icomponent_updated = 1,icomponent_lastupdated = GETDATE() WHERE icomponent.ipart_id = @partId";
                var parameters = new[]
                {
                    new SqlParameter("@partId", partId)
                };

                ExecuteNonQuery(query, parameters);
            }
        }

        /// <summary>
        /// specify whether the part is directional
        /// </summary>
        public void PartSetDirectional(int partId, bool value)
        {
            // Marks the part as updated along with the directional flag.
            var query = $"UPDATE [ipart] SET [ipart_directional] = {(value ? "1" : "0")}, [ipart_updated] = 1 WHERE [ipart_id] = {partId};";
            ExecuteNonQuery(query, NoParams);

            if (value == false)
            {
                // we need to reset all the components of the same part to have zero direction
                query = $"UPDATE [icomponent] SET [icomponent_current_direction] = 0, [icomponent_direction_locked] = 0 WHERE [ipart_id] = {partId};";
                ExecuteNonQuery(query, NoParams);
            }
        }

        public Part PartGetDetails(int partId)
        {
            // Returns null when no row comes back; otherwise only the first row is turned into a
            // Part.
            var d = TableItemGetDetails("ipart", partId);
            return d.Rows.Count <= 0 ? null : Part.FromData(d.Rows[0], null);
        }

        public bool PartIsChassisTemplateParent(int partId)
        {
            // Counts this part's template entries that are named as the parent of another entry in
            // the same template. E.g. entry 5 for part 7, plus entry 9 with parent id 5 on that
            // template, gives a count of 1 and returns true.
            var query =
                "SELECT COUNT(*) FROM ichassistemplatepart CTP " +
                " WHERE CTP.ipart_id = " + partId + " AND CTP.ichassistemplatepart_id IN " +
                " (SELECT ichassistemplatepart_parent_id FROM ichassistemplatepart CTP2 " +
                "  WHERE CTP.ichassistemplate_id = CTP2.ichassistemplate_id)";
            // SQL Server returns COUNT(*) as int, so the boxed scalar can be unboxed straight to
            // int.
            return (int) ExecuteScalar(query, NoParams) != 0;
        }

        public bool PartIsParent(int partId)
        {
            // True when any non-deleted component has as its parent a component of this part. The
            // inner list of parent components is not filtered on deletion.
            var query = "SELECT COUNT(*) FROM icomponent " +
                                 " WHERE icomponent_deleted IS NULL AND icomponent_parent_id IN " +
                                 " (SELECT icomponent_id FROM icomponent WHERE ipart_id = " + partId + ")";
            return (int) ExecuteScalar(query, NoParams) != 0;
        }

        public Part PartGetDetails(string partNumber)
        {
            // Exact, non-deleted match on the trimmed part number; a null partNumber throws before
            // the query runs.
            var query = $"SELECT [ipart].* FROM [ipart] WHERE [ipart_deleted] IS NULL AND " + $" [ipart_number] = @partNumber;";
            var parameters = new List<SqlParameter>
            {
                new SqlParameter("@partNumber", SqlDbType.NVarChar, 512) {Value = partNumber.Trim()}
            };

            // GetRow yields null when nothing matches, which becomes a null Part.
            var row = GetRow(query, parameters);
            return row == null ? null : Part.FromData(row, null);
        }

        public Part PartFindByMfrPartNumber(string mfrpartNumber)
        {
            // Exact match on the trimmed manufacturer number among non-deleted parts; a null
            // argument throws.
            var query = $"SELECT * FROM ipart WHERE ipart_deleted IS NULL AND ipart_manufacturer_number = @mfrpartNumber;";

            var parameters = new List<SqlParameter>
            {
                new SqlParameter("@mfrpartNumber", SqlDbType.NVarChar, 512) {Value = mfrpartNumber.Trim()}
            };

            var table = PopulateTable(query, parameters);
            // With no ORDER BY, if several parts share the manufacturer number, the query does not
            // define which row comes first and is returned.
            return table.Rows.Count > 0 ? Part.FromData(table.Rows[0], null) : null;
        }

        public void PartImage(int partId, string image)
        {
            // A null image is stored as an empty string. The part is also flagged as updated for
            // synchronization.
            var query = $"UPDATE ipart SET ipart_image = @image ,ipart.ipart_updated = 1 WHERE ipart_id = {partId};";
            var parameters = new List<SqlParameter>
            {
                new SqlParameter("@image", SqlDbType.NVarChar, 256) {Value = image ?? string.Empty}
            };

            ExecuteNonQuery(query, parameters);
        }

        public void PartIcon(int partId, string value)
        {
            // A null icon is stored as an empty string. Unlike PartImage, ipart_updated is not set
            // here.
            var query = $"UPDATE ipart SET ipart_icon = @value WHERE ipart_id = {partId};";
            var parameters = new List<SqlParameter>
            {
                new SqlParameter("@value", SqlDbType.NVarChar, 256) {Value = value ?? string.Empty}
            };

            ExecuteNonQuery(query, parameters);
        }

        public void PartCatalog(int partId, string catalogName, int catalogPage)
        {
            // Fully parameterised. catalogName is trimmed and must be non-null, and ipart_updated
            // is not set.
            var query = "UPDATE ipart SET ipart_catalogname = @catalogName, ipart_catalogpage = @catalogPage WHERE ipart_id = @partId;";
            var parameters = new List<SqlParameter>
            {
                new SqlParameter("@catalogName", SqlDbType.NVarChar, 256) {Value = catalogName.Trim()},
                new SqlParameter("@catalogPage", SqlDbType.Int) {Value = catalogPage},
                new SqlParameter("@partId", SqlDbType.Int) {Value = partId}

            };

            ExecuteNonQuery(query, parameters);
        }

        #endregion IPartDataProvider implementation
    }
}
