/*
 * Reads and writes parts, part components, part classes, part calibrations, part categories, race
 * formulas, sections and sub-sections in a SQL Server database. Most methods build a SQL string or
 * stored-procedure name and a SqlParameter set, pass them to the base class helpers (GetRow,
 * PopulateTable, ExecuteScalar, ExecuteNonQuery, AddRecord), and map the returned rows through
 * each model's FromData, FromTable or row constructor. Several add, update and delete methods for
 * part classes, sections and sub-sections call RecordDetachedAction after their database write,
 * passing the new or existing id. The stored-procedure methods open their own connection, attach
 * the shared _transaction field to the command, and close the connection in a finally block.
 * Deletes of rows that other tables reference first set those references to NULL, or delete the
 * dependent rows, and only then remove the row itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess : DataAccessBase
    {
        /// <summary>
        /// Finds the non-deleted component of a part that carries a given life code, or returns
        /// null when GetRow yields no row. Because both joins are LEFT joins, a component whose
        /// part or location row is missing still comes back, with those columns null. The row holds
        /// icomponent, ipart and ilocation columns side by side, so Component.FromData can read all
        /// three from one row.
        /// </summary>
        public Component PartFindComponentByLifeCode(int partId, string lifecode)
        {
            const string query = @"
                        SELECT 
                            icomponent.* ,
                            ipart.* ,
                            ilocation.* 
                        FROM 
                            icomponent 
                        LEFT JOIN 
                            ipart ON (icomponent.ipart_id = ipart.ipart_id) 
                        LEFT JOIN 
                            ilocation ON (icomponent.ilocation_id = ilocation.ilocation_id) 
                        WHERE 
                            icomponent.icomponent_deleted IS NULL AND 
                            icomponent.ipart_id = @partId AND 
                            icomponent_lifecode = @lifecode;";

            var parameters = new List<SqlParameter>()
            {
                new SqlParameter("@partId", SqlDbType.Int) { Value = partId },
                new SqlParameter("@lifecode", SqlDbType.NVarChar, 32) { Value = lifecode.Trim() }
            };

            DataRow row = GetRow(query, parameters);
            if (row is not null)
            { return Component.FromData(row); }

            return null;
        }

        /// <summary>
        /// Checks if a record exists in the 'upissue' table where the upissue_original_part_id 
        /// matches the specified partId and the upissue_lifecode matches the specified lifeCode.
        /// </summary>
        /// <param name="partId">The ID of the part.</param>
        /// <param name="lifeCode">The lifecode to match.</param>
        /// <returns>True if a record is found, otherwise false.</returns>
        public bool PartHasBeenUpissued(int partId, string lifeCode)
        {
            // EXISTS inside CASE always returns exactly one row holding the integer 1 or 0.
            // Several matching upissue rows still give 1, and no match gives 0 rather than an
            // empty result.
            const string query = @"
                    SELECT CASE 
                        WHEN EXISTS (SELECT 1 FROM upissue WHERE upissue_original_part_id = @partId AND upissue_lifecode = @lifeCode) 
                        THEN 1 
                        ELSE 0 
                    END AS RecordExists;
                ";

            var parameters = new List<SqlParameter>()
            {
                new SqlParameter("@partId", SqlDbType.Int) { Value = partId },
                new SqlParameter("@lifeCode", SqlDbType.NVarChar, 32) { Value = lifeCode.Trim() }
            };

            // The CASE literals are SQL int values, so the scalar comes back as a boxed Int32 and
            // the direct cast unboxes it.
            return (int)ExecuteScalar(query, parameters) == 1;
        }

        /// <summary>
        /// Returns every non-deleted component of the part, with its part columns. Unlike
        /// PartFindComponentByLifeCode, it does not join ilocation, so location columns are absent
        /// from these rows. When the part has no components, the list is empty.
        /// </summary>
        public ComponentList PartGetAllComponents(int partId)
        {
            ComponentList list = new ComponentList();

            const string query = @"SELECT 
                                        icomponent.* ,
                                        ipart.* 
                                    FROM 
                                        icomponent 
                                    LEFT JOIN 
                                        ipart ON (icomponent.ipart_id = ipart.ipart_id) 
                                    WHERE 
                                        icomponent.icomponent_deleted IS NULL AND 
                                        icomponent.ipart_id = @partId;";
            var parameters = new List<SqlParameter>()
            {
                new SqlParameter("@partId", SqlDbType.Int) { Value = partId }
            };

            foreach (DataRow row in PopulateTable(query, parameters).Rows)
            {
                list.Add(Component.FromData(row));
            }

            return list;
        }

        /// <summary>
        /// Physically deletes every part and the rows in the part-linked tables listed here. The
        /// other tables are cleared before ipart, so any of their rows that point at a part are
        /// gone before the parts themselves.
        /// </summary>
        public void PartDeleteAll()
        {
            StringBuilder query = new StringBuilder();
            // DatabaseBeginTransaction reports through transactionStarted whether this call opened
            // the transaction. Commit and rollback below happen only in that case, so a
            // transaction started by a caller is left for that caller to finish.
            SqlConnection conn = DatabaseBeginTransaction(out bool transactionStarted);

            try
            {
                query.Append(@"DELETE FROM ipartrequest;");
                query.Append(@"DELETE FROM iservicesheetpart;");
                query.Append(@"DELETE FROM ispecificationvalues;");
                query.Append(@"DELETE FROM isupplierpart;");
                query.Append(@"DELETE FROM partcalibration;");
                query.Append(@"DELETE FROM ipart;");

                // All six DELETE statements go to the server as one batch on the shared
                // transaction, in the order they were appended.
                using (SqlCommand cmd = new SqlCommand(query.ToString(), conn, _transaction))
                {
                    cmd.ExecuteNonQuery();
                }

                if (transactionStarted)
                {
                    DatabaseCommitTransaction();
                }
            }
            catch (SqlException ex)
            {
                try
                {
                    // A failure during rollback is swallowed, so the original SqlException is
                    // still the one passed to HandleSqlError.
                    if (transactionStarted) { DatabaseRollbackTransaction(); }
                }
                catch (Exception) { }
                HandleSqlError(ex);
            }
        }

        /// <summary>
        /// Lists parts soft-deleted on or after a day, each with a component_count that counts all
        /// of its components, deleted ones included, because the subquery does not filter on
        /// icomponent_deleted.
        /// </summary>
        public PartList PartGetDeleted(DateTime sinceDate, string byUser)
        {
            const string DELETED_SQL = @"SELECT P.*, (SELECT COUNT(*) FROM [dbo].[icomponent] C WHERE C.ipart_id = P.ipart_id) AS component_count
                                            FROM [dbo].[ipart] P
                                            WHERE P.ipart_deleted >= @sinceDate ";
            string query = DELETED_SQL;
            // sinceDate.Date drops the time of day. For example, 14:30 on a given day becomes
            // midnight of that day, so parts deleted earlier that same morning are included.
            var parameters = new List<SqlParameter>() { new SqlParameter("@sinceDate", SqlDbType.DateTime) { Value = sinceDate.Date } };
            // A null byUser means parts deleted by any user. An empty string still adds the filter
            // and matches only rows whose ipart_deletedby is ''.
            if (byUser is not null)
            {
                query += " AND P.ipart_deletedby = @byUser";
                parameters.Add(new SqlParameter("@byUser", SqlDbType.NVarChar, 512) { Value = byUser });
            }
            // ORDER BY is appended after the optional user filter so that it stays the last
            // clause. Parts deleted at the same moment are ordered by id.
            query += " ORDER BY P.ipart_deleted, P.ipart_id;";

            DataTable table = PopulateTable(query, parameters);
            return PartList.FromTable(table);
        }

        /// <summary>
        /// Restores a soft-deleted part by setting ipart_deleted to NULL and ipart_deletedby to an
        /// empty string rather than NULL. The integer id is formatted straight into the statement.
        /// </summary>
        public void PartUndelete(Part part)
        {
            string query = string.Format(@"UPDATE ipart SET ipart_deleted = null, ipart_deletedby = '' WHERE ipart_id = {0};", part.ID);

            ExecuteNonQuery(query);
        }



        public PartClassList EnumeratePartClasses()
        {
            // Sorted by category first, then by name within each category.
            const string query = @"SELECT * FROM ipartclass ORDER by ipartclass_category, ipartclass_name";

            return PartClassList.FromTable(PopulateTable(query));
        }

        public int PartClassAdd(PartClass partclass)
        {
            // The names "<None>" and "<Unknown>" are rejected with a message box, and 0 is
            // returned without any insert or detached record. The comparison is exact and
            // case-sensitive.
            if (partclass.Name == "<None>" || partclass.Name == "<Unknown>")
            {
                MessageBox.Show("<None> Part Class was attempted to be created!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
            const string query = @"INSERT INTO ipartclass (ipartclass_name, ipartclass_category) VALUES (@name, @category)";

            SqlParameter[] parameters ={
                    new SqlParameter("@name", SqlDbType.NVarChar, 512) { Value = partclass.Name.Trim() },
                    new SqlParameter("@category", SqlDbType.NVarChar, 512) { Value = partclass.Category.Trim() }
            };

            // AddRecord supplies the id that the caller receives and that the detached record
            // below uses, so the record is written only after the insert.
            int id = AddRecord(query, parameters);

            RecordDetachedAction(DetachedUpdate.TABLE.partclass, id, DetachedUpdate.ACTION.add);

            return id;
        }

        /// <summary>
        /// Renames or recategorises the class by id. It returns 0 whatever the outcome, not a row
        /// count.
        /// </summary>
        public int PartClassUpdate(PartClass partclass)
        {
            const string query = @"UPDATE ipartclass SET ipartclass_name = @name, ipartclass_category = @category WHERE ipartclass_id = @id;";

            SqlParameter[] parameters ={
                    new SqlParameter("@name", SqlDbType.NVarChar, 512) { Value = partclass.Name.Trim() },
                    new SqlParameter("@category", SqlDbType.NVarChar, 512) { Value = partclass.Category.Trim() },
                    new SqlParameter("@id", partclass.Id)
            };

            ExecuteNonQuery(query, parameters);

            RecordDetachedAction(DetachedUpdate.TABLE.partclass, partclass.Id, DetachedUpdate.ACTION.modify);

            return 0;
        }

        public void PartClassDelete(PartClass item)
        {
            // Parts using the class are unlinked first, so that no ipart row still points at it
            // when TableItemDelete removes the ipartclass row. The two steps run as separate
            // calls.
            const string query = @"UPDATE ipart SET ipartclass_id = NULL WHERE ipartclass_id = " + "@id";
            var parameters = new List<SqlParameter>() { new SqlParameter("@id", item.Id) };

            ExecuteNonQuery(query, parameters);

            TableItemDelete("ipartclass", item.Id);

            RecordDetachedAction(DetachedUpdate.TABLE.partclass, item.Id, DetachedUpdate.ACTION.delete);
        }

        public PartClass PartClassGetDetails(int id)
        {
            // Returns null when no class has this id; otherwise it maps the first row.
            DataTable table = TableItemGetDetails("ipartclass", id);
            if (table.Rows.Count == 0)
            { return null; }

            return PartClass.FromData(table.Rows[0]);
        }

        public PartClass PartClassGetDetails(string name)
        {
            // Matches the trimmed name exactly, and returns null when GetRow finds no row.
            string query = @"SELECT * FROM ipartclass " +
                            @" WHERE ipartclass_name = @name;";
            var parameters = new List<SqlParameter>() { new SqlParameter("@name", SqlDbType.NVarChar, 512) { Value = name.Trim() } };

            DataRow row = GetRow(query, parameters);
            if (row is not null)
            { return PartClass.FromData(row); }

            return null;
        }

        public void PartClassDeleteAll()
        {
            // Every part's class link is cleared before TableClean empties ipartclass. Unlike
            // PartClassDelete, no detached actions are recorded here.
            const string query1 = @"UPDATE ipart SET ipartclass_id = NULL WHERE ipartclass_id IS NOT NULL;";

            ExecuteNonQuery(query1);

            TableClean("ipartclass");
        }

        public PartList PartClassGetParts(int partclassId)
        {
            // Only active parts are returned: not soft-deleted and not retired, ordered by part
            // number. The list is empty when the class has none.
            const string query = @"SELECT * FROM [ipart] WHERE [ipart_deleted] IS NULL AND [ipart_retired] = 0 AND [ipartclass_id] = @partclassId ORDER BY ipart_number;";
            var parameters = new List<SqlParameter>() { new SqlParameter("@partclassId", SqlDbType.Int) { Value = partclassId } };

            return PartList.FromTable(PopulateTable(query, parameters));
        }



        public PartCalibrations EnumeratePartCalibrations()
        {
            // Loads every part-calibration link through TableItemEnumerate and maps the table with
            // PartCalibrations.FromTable.
            return PartCalibrations.FromTable(TableItemEnumerate("partcalibration", "id"));
        }

        public int PartCalibrationAdd(PartCalibration item)
        {
            const string query = @"INSERT INTO partcalibration (ipart_id, icalibration_id, limit_min, limit_max) VALUES (@partid, @calibrationid, @limit_min, @limit_max)";

            // An unset limit is stored as NULL rather than 0, so a real limit of 0 stays
            // distinguishable from no limit. SqlParameter infers the column type from each value.
            var parameters = new List<SqlParameter>(){
                    new SqlParameter("@partid", item.PartId),
                    new SqlParameter("@calibrationid", item.CalibrationId),
                    new SqlParameter("@limit_min", item.MinimumSet ? item.Minimum : DBNull.Value),
                    new SqlParameter("@limit_max", item.MaximumSet ? item.Maximum : DBNull.Value)
            };

            return AddRecord(query, parameters);
        }

        public void PartCalibrationUpdate(PartCalibration item)
        {
            // Only the two limits change. The part and calibration ids of an existing link are
            // never updated here, so moving a calibration to another part takes a delete and an
            // add.
            const string query = @"UPDATE 
									partcalibration 
								 SET 
									limit_min = @limit_min, limit_max = @limit_max 
								 WHERE id = @id;";

            var parameters = new List<SqlParameter>(){
                    new SqlParameter("@limit_min", item.MinimumSet ? item.Minimum : DBNull.Value),
                    new SqlParameter("@limit_max", item.MaximumSet ? item.Maximum : DBNull.Value),
                    new SqlParameter("@id", SqlDbType.Int) { Value = item.Id }
            };

            ExecuteNonQuery(query, parameters);
        }

        public void PartCalibrationDelete(PartCalibration item)
        {
            // Calibration values recorded for the same calibration and part pair are removed
            // before the link row itself. The two deletes run as separate calls.
            string query = String.Format(@"DELETE FROM icalibrationvalue WHERE icalibration_id = {0} AND ipart_id = {1};", item.CalibrationId, item.PartId);
            ExecuteNonQuery(query);

            query = String.Format(@"DELETE FROM partcalibration WHERE id = {0};", item.Id);
            ExecuteNonQuery(query);
        }

        public PartCalibration PartCalibrationFind(int id)
        {
            // Reads the link by its own id through TableItemGetDetailsNew, and returns null when
            // no row comes back.
            DataTable table = TableItemGetDetailsNew("partcalibration", id);
            if (table.Rows.Count == 0)
            { return null; }

            return new PartCalibration(table.Rows[0]);
        }

        public PartCalibration PartCalibrationFind(int calibrationId, int partId)
        {
            // Looks the link up by its calibration and part pair instead of by id. When several
            // rows match, the first one is used, and null is returned when none match.
            const string query = @"SELECT * FROM partcalibration WHERE ipart_id = @partId AND icalibration_id = @calibrationId";

            SqlParameter[] parameters ={
                    new SqlParameter("@partId", partId),
                    new SqlParameter("@calibrationId", calibrationId)
            };

            DataTable table = PopulateTable(query, parameters);
            if (table.Rows.Count == 0)
            { return null; }

            return new PartCalibration(table.Rows[0]);
        }



        public int PartCategoryAdd(PartCategory partCategory)
        {
            // Inserts a category with its trimmed name and returns the id given by AddRecord. No
            // detached action is recorded for categories.
            const string query = @"INSERT INTO [dbo].[partcategory] ([partcategory_name]) VALUES (@name)";

            SqlParameter[] parameters ={
                    new SqlParameter("@name", SqlDbType.VarChar, 255) { Value = partCategory.Name.Trim() }
            };

            return AddRecord(query, parameters);
        }

        public void PartCategoryUpdate(PartCategory partCategory)
        {
            const string query = @"UPDATE [partcategory] SET [partcategory_name] = @name WHERE [partcategory_id] = @id;";

            SqlParameter[] parameters ={
                    new SqlParameter("@name", SqlDbType.VarChar, 255) { Value = partCategory.Name.Trim() },
                    new SqlParameter("@id", partCategory.Id)
            };

            ExecuteNonQuery(query, parameters);
        }

        public void PartCategoryDelete(PartCategory partCategory)
        {
            // A single batch uses @id twice: it first unlinks every part in the category, then
            // deletes the category row.
            const string query = @"UPDATE ipart SET partcategory_id = NULL WHERE partcategory_id = @id; DELETE FROM [partcategory] WHERE [partcategory_id] = @id;";

            SqlParameter[] parameters ={
                    new SqlParameter("@id", partCategory.Id)
                };

            ExecuteNonQuery(query, parameters);
        }

        public PartCategory PartCategoryGet(int id)
        {
            // Returns null when no category has this id.
            DataTable table = TableItemGetDetails("partcategory", id);
            if (table.Rows.Count == 0)
            { return null; }

            return PartCategory.FromData(table.Rows[0]);
        }

        public PartCategories PartCategoryEnum()
        {
            // Categories are ordered by name.
            const string query = @"SELECT * FROM [partcategory] ORDER BY partcategory_name;";

            DataTable table = PopulateTable(query);
            return PartCategories.FromTable(table);
        }



        public int RaceFormulaAdd(RaceFormula raceFormula)
        {
            const string query = @"INSERT INTO [dbo].[iraceformula] ([iraceformula_name], [iraceformula_colour]) VALUES (@name, @colour);";

            // Built without @id, since the INSERT has no id placeholder.
            var parameters = CreateRaceFormulaParameters(raceFormula);

            return AddRecord(query, parameters);
        }

        public void RaceFormulaUpdate(RaceFormula raceFormula)
        {
            const string query = @"UPDATE iraceformula SET iraceformula_name = @name, iraceformula_colour = @colour WHERE iraceformula_id = @id;";

            // includeId adds the @id that the WHERE clause of the UPDATE needs.
            var parameters = CreateRaceFormulaParameters(raceFormula, true);

            ExecuteNonQuery(query, parameters);
        }

        public void RaceFormulaDelete(RaceFormula raceFormula)
        {
            // The three tables that reference the formula are unlinked before the formula row is
            // deleted, all in one batch sharing @id.
            const string query = @"UPDATE ichassisdetails SET iraceformula_id = NULL WHERE iraceformula_id = @id; " +
                                  @"UPDATE ievents SET iraceformula_id = NULL WHERE iraceformula_id = @id; " +
                                  @"UPDATE ichassistemplate SET iraceformula_id = NULL WHERE iraceformula_id = @id; " +
                                  @"DELETE FROM iraceformula WHERE iraceformula_id = @id;";

            var parameters = new List<SqlParameter>()
                {
                    new SqlParameter("@id", SqlDbType.Int) { Value = raceFormula.Id }
                };
            ExecuteNonQuery(query, parameters);
        }

        public RaceFormula RaceFormulaGet(int id)
        {
            // Returns null when no formula has this id.
            string query = @"SELECT * FROM iraceformula " +
                           @" WHERE iraceformula_id = @id;";

            var parameters = new List<SqlParameter>() { new SqlParameter("@id", SqlDbType.Int) { Value = id } };
            DataRow row = GetRow(query, parameters);
            if (row is null)
            { return null; }

            return RaceFormula.FromData(row);
        }

        public RaceFormulas RaceFormulaGetAll()
        {
            // No ORDER BY is given, so the rows come back in whatever order the server returns
            // them.
            const string query = @"SELECT * FROM [iraceformula];";

            return RaceFormulas.FromTable(PopulateTable(query));
        }

        private static SqlParameter[] CreateRaceFormulaParameters(RaceFormula raceFormula, bool includeId = false)
        {
            // ColorTranslator.ToHtml stores named colours by name and others as hex. For example,
            // Color.FromArgb(255, 0, 128) becomes "#FF0080", which fits the 20-character colour
            // column. The formula name is passed as is, without trimming.
            string raceFormulaColour = System.Drawing.ColorTranslator.ToHtml(raceFormula.DisplayColor);

            if (includeId)
            {
                return new[]
                {
                    new SqlParameter("@name", SqlDbType.VarChar, 512) { Value = raceFormula.Name },
                    new SqlParameter("@colour", SqlDbType.VarChar, 20) { Value = raceFormulaColour },
                    new SqlParameter("@id", SqlDbType.Int) { Value = raceFormula.Id }
                };
            }
            return new[]
            {
                new SqlParameter("@name", SqlDbType.VarChar, 512) { Value = raceFormula.Name },
                new SqlParameter("@colour", SqlDbType.VarChar, 20) { Value = raceFormulaColour }
            };
        }



        public SectionList EnumerateSections()
        {
            // Loads every row of isection through TableItemEnumerate and maps it with
            // SectionList.FromTable.
            return SectionList.FromTable(TableItemEnumerate("isection"));
        }

        public int SectionAdd(Section section)
        {
            // returnId stays 0 unless the stored procedure runs and fills its output parameter.
            int returnId = 0;
            SqlConnection conn = CreateOpenConnection();
            try
            {
                SqlParameter[] parameters ={
                        new SqlParameter("@name", SqlDbType.VarChar, 255) { Value = section.Name },
                        new SqlParameter("@nReturnId", SqlDbType.Int) { Direction = ParameterDirection.Output }
                };

                using (SqlCommand cmd = new SqlCommand("[usp_section_add]", conn, _transaction) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();

                    // The output value is read by array position, so index 1 must stay the
                    // @nReturnId parameter if the array is reordered.
                    returnId = ((int)parameters[1].Value);
                }
            }
            catch (SqlException ex)
            { HandleSqlError(ex); }
            finally
            {
                // The connection is closed in finally whether or not the procedure raised a
                // SqlException.
                CloseConnection(conn);
            }

            RecordDetachedAction(DetachedUpdate.TABLE.section, returnId, DetachedUpdate.ACTION.add);

            return returnId;
        }

        public void SectionUpdate(Section section)
        {
            SqlConnection conn = CreateOpenConnection();
            try
            {
                SqlParameter[] parameters = { new SqlParameter("@id", SqlDbType.Int ) { Value = section.ID },
                                              new SqlParameter("@name", SqlDbType.VarChar , 255) { Value = section.Name } };

                // Passes the section id and the new name to usp_section_update on a connection
                // opened for this call, then records a detached modify action for the same id once
                // the connection is closed.
                using (SqlCommand cmd = new SqlCommand("usp_section_update", conn, _transaction) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                }

            }
            catch (SqlException ex)
            { HandleSqlError(ex); }
            finally
            {
                CloseConnection(conn);
            }
            RecordDetachedAction(DetachedUpdate.TABLE.section, section.ID, DetachedUpdate.ACTION.modify);
        }

        public int SectionDelete(Section section)
        {
            // Removes the row through TableItemDelete and always returns 0. No detached action is
            // recorded.
            TableItemDelete("isection", section.ID);

            return 0;
        }

        public Section SectionGetDetails(int id)
        {
            Section details = null;
            // Returns null when no section has this id.
            DataTable table = TableItemGetDetails("isection", id);
            if (table.Rows.Count > 0)
            {
                details = new Section(table.Rows[0]);
            }

            return details;
        }



        public SubSectionList EnumerateSubSections(int sectionId)
        {
            // The table is created before the try, so SubSectionList.FromTable always receives a
            // table, one that stays empty if the adapter did not fill it.
            DataTable table = new DataTable();
            SqlConnection conn = CreateOpenConnection();
            try
            {
                SqlParameter[] parameters ={
                        new SqlParameter("@section_id", SqlDbType.Int) { Value = sectionId }
                };

                using (SqlCommand cmd = new SqlCommand("usp_subsection_enumerate", conn, _transaction) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.Parameters.AddRange(parameters);
                    // The adapter runs the stored procedure on the already-open connection inside
                    // the current transaction.
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    adapter.Fill(table);
                }
            }
            catch (SqlException ex)
            { HandleSqlError(ex); }
            finally
            {
                CloseConnection(conn);
            }
            return SubSectionList.FromTable(table);
        }

        public int SubSectionAdd(SubSection subsection)
        {
            int returnId = 0;
            SqlConnection conn = CreateOpenConnection();
            try
            {
                SqlParameter[] parameters ={
                        new SqlParameter("@section_id", SqlDbType.Int) { Value = subsection.SectionID },
                        new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = subsection.Name },
                        new SqlParameter("@nReturnID", SqlDbType.Int) { Direction = ParameterDirection.Output }
                };

                using (SqlCommand cmd = new SqlCommand("usp_subsection_add", conn, _transaction) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();

                    // The new id is read by array position, so index 2 must stay the @nReturnID
                    // output parameter.
                    returnId = ((int)parameters[2].Value);
                }
            }
            catch (SqlException ex)
            { HandleSqlError(ex); }
            finally
            {
                CloseConnection(conn);
            }

            RecordDetachedAction(DetachedUpdate.TABLE.subsection, returnId, DetachedUpdate.ACTION.add);
            return returnId;
        }

        public void SubSectionUpdate(SubSection subsection)
        {
            SqlConnection conn = CreateOpenConnection();
            try
            {
                // The update can change the parent section as well as the name, since @section_id
                // is passed along with the id.
                SqlParameter[] parameters = { new SqlParameter("@id", SqlDbType.Int) { Value = subsection.ID },
												  new SqlParameter("@section_id", SqlDbType.Int ) { Value = subsection.SectionID },
                                                  new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = subsection.Name } };

                using (SqlCommand cmd = new SqlCommand("usp_subsection_update", conn, _transaction) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            { HandleSqlError(ex); }
            finally
            {
                CloseConnection(conn);
            }

            RecordDetachedAction(DetachedUpdate.TABLE.subsection, subsection.ID, DetachedUpdate.ACTION.modify);
        }

        public void SubSectionDelete(SubSection subsection)
        {
            // Removes the row through TableItemDelete. Unlike the add and update methods, it
            // records no detached action.
            TableItemDelete("isubsection", subsection.ID);
        }

        public SubSection SubSectionGetDetails(int id)
        {
            SubSection details = null;
            // Returns null when no sub-section has this id.
            DataTable table = TableItemGetDetails("isubsection", id);
            if (table.Rows.Count > 0)
                details = new SubSection(table.Rows[0]);

            return details;
        }

        public int SubSectionPartsCount(int subsectionId)
        {
            // Counts every part in the sub-section, with no filter on deleted or retired parts.
            // The integer id is interpolated straight into the query.
            string query = $@"SELECT COUNT(ipart_id) FROM ipart WHERE ipart.isubsection_id = {subsectionId};";
            return (int)ExecuteScalar(query);
        }

        /// <summary>
        /// Returns the lowest sub-section id, not the first sub-section by name, or 0 when there
        /// is no sub-section.
        /// </summary>
        public int GetFirstSubSection()
        {
            const string query = @"SELECT MIN(isubsection_id) FROM isubsection;";

            object result = ExecuteScalar(query);
            // MIN over an empty table returns one row holding NULL rather than no row, which is
            // why DBNull.Value is checked before the cast.
            return result == DBNull.Value ? 0 : (int)result;
        }

        public SubSection SubSectionFind(string sectionName, string subsectionName)
        {
            SubSection result = null;

            DataTable table = new DataTable();
            SqlConnection conn = CreateOpenConnection();
            try
            {
                // Matches both names exactly. Although the join is LEFT, the WHERE on
                // S.isection_name drops sub-sections whose section row is missing, because their
                // section name is NULL.
                using (SqlCommand cmd = new SqlCommand(@"SELECT SS.* FROM isubsection SS LEFT JOIN isection S ON SS.isection_id = S.isection_id WHERE S.isection_name = @sectionname AND SS.isubsection_name = @subsectionname", conn, _transaction))
                {
                    // AddWithValue infers the parameter type from the string values, unlike the
                    // sized parameters used elsewhere in this class.
                    cmd.Parameters.AddWithValue("@sectionname", sectionName);
                    cmd.Parameters.AddWithValue("@subsectionname", subsectionName);
                    SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                    adapter.Fill(table);
                }
                // Only the first matching row is used, and null is returned when nothing matches.
                if (table.Rows.Count > 0)
                    result = new SubSection(table.Rows[0]);
            }
            catch (SqlException ex)
            { HandleSqlError(ex); }
            finally
            {
                CloseConnection(conn);
            }
            return result;
        }
    }
}
