/*
 * Reads and writes notes, note categories, notifications, parts and part classes in the database.
 * Most methods first store a statement in the shared _sql field and then call PopulateTable,
 * GetRow or ExecuteNonQuery; those take no statement argument, so the statement reaches them only
 * through _sql and must be assigned just before the call. Inserts and parameterised updates
 * instead open their own connection, bind named parameters and, for inserts, read SELECT
 * @@IDENTITY on that same connection to return the new key. Several writes then call
 * RecordDetachedAction or set the ipart_created/ipart_updated flags that
 * EnumeratePartsToSynchronize later filters on, and a part deletion only stamps ipart_deleted,
 * which the part queries exclude.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using CALDARIO.Common;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
        public partial class DatabaseDataAccess : Database.DatabaseDataAccess         {

            #region notes
            
            /// <summary>
            /// Rewrites the text and category of one note by id and returns the constant 0. A
            /// component-owned note also flags its parent component for acknowledgement.
            /// RecordDetachedAction sits after the catch, so it is reached whenever HandleSqlError
            /// returns instead of throwing.
            /// </summary>
            public int NoteUpdate(Note item)
            {
                try
                {
                    using (SqlConnection cn = CreateOpenConnection())
                    {
                        // Only inote_text and notecategory_id change; owner, parent and department
                        // columns keep their stored values.
                        _sql = "UPDATE inote SET " +
                           "inote_text = @text, " +
                           "notecategory_id = @categoryid " +
                           " WHERE inote_id = @id";

                        using (SqlCommand cmd = new SqlCommand(_sql, cn))
                        {
                            cmd.Parameters.AddWithValue("@text", item.Text);
                            cmd.Parameters.AddWithValue("@id", item.Id);
                            // The category goes through SetNullableParameter while text and id use
                            // AddWithValue directly.
                            SetNullableParameter(cmd, "@categoryid", item.CategoryId);

                            cmd.ExecuteNonQuery();
                        }
                    }

                    // Runs after the connection's using block has closed it, but still inside the
                    // try, so a SqlException raised while flagging the component is also routed to
                    // HandleSqlError.
                    if ( item.Type == Note.OWNER.component ) 
                    {
                         ComponentSetNoteToAcknowledge(item.ParentId, true);
                    }

                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }

                RecordDetachedAction(DetachedUpdate.TABLE.note, item.Id, DetachedUpdate.ACTION.modify);

                return 0;
            }

            /// <summary>
            /// Loads one note by id together with its department columns, or returns null when
            /// GetRow yields no row.
            /// </summary>
            public Note NoteFind(int id)
            {
                // LEFT JOIN keeps notes that have no department; their idepartment columns come
                // back as DB nulls. The id is an int, so formatting it straight into the text
                // cannot add quotes.
                _sql = "SELECT inote.*, idepartment.* " +
                        "FROM inote LEFT JOIN idepartment ON (inote.idepartment_id = idepartment.idepartment_id)" +
                        "\tWHERE inote_id = " + id.ToString();

                DataRow row = GetRow();

                return (row == null) ? null : new Note(row);
            }

            /// <summary>
            /// Removes the note row through TableItemDelete and then records the deletion for
            /// detached handling, returning the constant 0.
            /// </summary>
            public int NoteDelete(Note item)
            {
                TableItemDelete("inote", item.Id);
                RecordDetachedAction(DetachedUpdate.TABLE.note, item.Id, DetachedUpdate.ACTION.delete);
                return 0;
            }

            #endregion

            #region note categories
            /// <summary>
            /// Lists every category with no customer filter, in whatever order the server returns
            /// them.
            /// </summary>
            public NoteCategorys EnumerateNoteCategorys()
            {
                _sql = "SELECT [notecategory_id], [customer_id], [notecategory_name]" +
                       " FROM [dbo].[notecategory];";

                return NoteCategorys.FromTable(PopulateTable());
            }

            // returns the new notecategory item id
            public int NoteCategoryAdd(NoteCategory item)
            {
                Int32 id = 0;

                try
                {
                    using (SqlConnection cn = CreateOpenConnection())
                    {
                        _sql = "INSERT INTO [dbo].[notecategory] " +
                               "([customer_id], [notecategory_name])" +
                               " VALUES (@customerid, @name);";

                        using (SqlCommand cmd = new SqlCommand(_sql, cn))
                        {
                            SetNullableParameter(cmd, "@customerid", item.CustomerId);
                            cmd.Parameters.AddWithValue("@name", item.Name);
                            cmd.ExecuteNonQuery();
                        }

                        using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", cn))
                        {
                            id = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                    }
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }
                return id;
            }

            /// <summary>
            /// Only the name changes; customer_id keeps its stored value.
            /// </summary>
            public void NoteCategoryUpdate(NoteCategory item)
            {
                // The format string puts no quotes around {0}, so the text PrepareSqlString
                // returns (limit 255) is placed into the statement verbatim.
                _sql = string.Format("UPDATE [notecategory] SET " +
                    "[notecategory_name] = {0} " +
                    " WHERE notecategory_id = {1};",
                        PrepareSqlString(item.Name, 255),
                        item.Id);

                ExecuteNonQuery();
            }

            /// <summary>
            /// Unlinks notes from the category before removing it, so no inote row keeps the id of
            /// a category that no longer exists; swapping the two steps would delete the category
            /// while notes still point at it.
            /// </summary>
            public void NoteCategoryDelete(NoteCategory item)
            {
                _sql = string.Format("UPDATE inote SET " +
                      "notecategory_id = NULL " +
                      "WHERE notecategory_id = {0};",
                      item.Id);

                ExecuteNonQuery();

                TableItemDelete("notecategory", item.Id);
            }

            /// <summary>
            /// Returns the category row with this id, or null when TableItemGetDetails finds none.
            /// </summary>
            public NoteCategory NoteCategoryGetDetails(int id)
            {
                DataTable t = TableItemGetDetails("notecategory", id);
                return (t.Rows.Count == 0) ? null : new NoteCategory(t.Rows[0]);
            }

            /// <summary>
            /// Exact match on notecategory_name; if several categories share a name, only the first
            /// returned row is used.
            /// </summary>
            public NoteCategory NoteCategoryGetDetails(string name)
            {
                DataTable t = TableItemGetDetailsByColumn("notecategory", "notecategory_name", name);
                return (t.Rows.Count == 0) ? null : new NoteCategory(t.Rows[0]);
            }

            /// <summary>
            /// TOP(1) stops at the first matching note, so the answer is true as soon as one note
            /// uses the category and false when none does.
            /// </summary>
            public bool NoteCategoryIsReferenced(int id)
            {
                _sql = string.Format("SELECT TOP(1) inote_id FROM inote WHERE notecategory_id = {0};", id);
                return PopulateTable().Rows.Count != 0;
            }

            #endregion

            #region Notifications

            /// <summary>
            /// Returns every notification template with no filter, covering all seven stored
            /// columns.
            /// </summary>
            public Notifications EnumerateNotifications()
            {
                _sql = "SELECT [notification_id], [customer_id], [notification_type], [notification_action], [notification_subjectline], [notification_template], [notification_ishtml] " +
                       "FROM [dbo].[notification];";

                return Notifications.FromTable(PopulateTable());
            }

        /// <summary>
        /// Inserts a notification and returns its new identity. Type and Action are enums stored as
        /// their int values, so Notification(row) must map the same numbers back. On a SqlException
        /// that HandleSqlError absorbs, 0 is returned.
        /// </summary>
        public int NotificationAdd(Notification item)
            {
                Int32 id = 0;

                try
                {
                    using (SqlConnection cn = CreateOpenConnection())
                    {
                        _sql = "INSERT INTO [dbo].[notification] " +
                               "([customer_id], " +
                               "[notification_type], " +
                               "[notification_action], " +
                               "[notification_subjectline], " +
                               "[notification_template], " +
                               "[notification_ishtml]) " +
                               " VALUES (@customer_id, @notification_type, @notification_action, @notification_subjectline, @notification_template, @notification_ishtml);";

                        using (SqlCommand cmd = new SqlCommand(_sql, cn))
                        {
                            SetNullableParameter(cmd, "@customer_id", item.CustomerId);
                            cmd.Parameters.AddWithValue("@notification_type", (int)item.Type);
                            cmd.Parameters.AddWithValue("@notification_action", (int)item.Action);
                            cmd.Parameters.AddWithValue("@notification_subjectline", item.SubjectLine);
                            cmd.Parameters.AddWithValue("@notification_template", item.Template);
                            cmd.Parameters.AddWithValue("@notification_ishtml", item.IsHtml);
                            cmd.ExecuteNonQuery();
                        }

                        // Runs on the same connection as the insert so @@IDENTITY reports the row
                        // just added in this session.
                        using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", cn))
                        {
                            id = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                    }
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }
                return id;
            }

            /// <summary>
            /// Rewrites every column except customer_id for the notification with item.Id. Enum
            /// fields are written as ints and IsHtml as a literal 1 or 0; for example Type with
            /// value 2 and IsHtml true yield "[notification_type] = 2" and "[notification_ishtml] =
            /// 1".
            /// </summary>
            public void NotificationUpdate(Notification item)
            {
                _sql = @"UPDATE [notification] SET " +
                $@"[notification_type] = {(int)item.Type}, " +
                $@"[notification_action] = {(int)item.Action}, " +
                    "[notification_subjectline] = " + PrepareSqlString(item.SubjectLine, 512) + ", " +
                    "[notification_template] = " + PrepareSqlString(item.Template, 32768) + ", " +
                $@"[notification_ishtml] = {((item.IsHtml == true) ? 1 : 0)} " +
                $@"WHERE notification_id = {item.Id};";

                ExecuteNonQuery();
            }

            /// <summary>
            /// Removes the row outright through TableItemDelete; no detached action is recorded for
            /// notifications.
            /// </summary>
            public void NotificationDelete(Notification item)
            {
                TableItemDelete("notification", item.Id);
            }

            /// <summary>
            /// Returns the notification with this id, or null when no row comes back.
            /// </summary>
            public Notification NotificationGetDetails(int id)
            {
                DataTable t = TableItemGetDetails("notification", id);
                return (t.Rows.Count == 0) ? null : new Notification(t.Rows[0]);
            }

            /// <summary>
            /// Looks up by the enum's int value; when several templates share a type, only the
            /// first returned row is used.
            /// </summary>
            public Notification NotificationGetOfType(Notification.NotificationType type)
            {
                DataTable t = TableItemGetDetailsByColumn("notification", "notification_type", (int)type);
                return (t.Rows.Count == 0) ? null : new Notification(t.Rows[0]);
            }

            #endregion


            #region parts

            /// <summary>
            /// Builds one filtered SELECT over ipart and returns the matching parts ordered by part
            /// number. Deleted parts are always excluded. With retiredOnly true, only ipart_retired
            /// = 1 is added and every other filter argument is ignored; otherwise the remaining
            /// arguments each add an AND clause when set.
            /// </summary>
            public PartList EnumerateParts(
                bool retiredOnly, int locationId, int teamId, bool excludeNonCarParts,
                FindEventArgs.FINDBY findBy, string searchText, Part.PARTTYPE? oftype, int partClassId, int maxCount, bool excludeZero)
            {
                // A positive maxCount becomes TOP(n), so maxCount 50 returns at most 50 parts;
                // zero or negative means no limit.
                _sql = maxCount > 0 ?
                    $"SELECT TOP({maxCount}) ipart.* FROM ipart " :
                    "SELECT ipart.* FROM ipart ";

                // This fixed first condition lets every later clause begin with AND.
                _sql += " WHERE ipart_deleted IS NULL ";

                if (retiredOnly)
                {
                    _sql += " AND ipart_retired = 1 ";
                }
                else
                {
                    _sql += " AND ipart_retired = 0";

                    // Keeps only parts that have at least one icomponent row, deleted components
                    // included since icomponent_deleted is not checked.
                    if (excludeZero) // icomponent count greater than zero
                    {
                        _sql += " AND EXISTS (SELECT 1 FROM icomponent WHERE icomponent.ipart_id = ipart.ipart_id) ";
                    }

                    if (!string.IsNullOrEmpty(searchText))
                    {
                        string fieldName;
                        // FINDBY.partnumber searches ipart_number, FINDBY.mfrnumber searches
                        // ipart_manufacturer_number, and any other value falls back to
                        // ipart_description.
                        if (findBy == FindEventArgs.FINDBY.partnumber) fieldName = "ipart_number";
                        else if (findBy == FindEventArgs.FINDBY.mfrnumber) fieldName = "ipart_manufacturer_number";
                        else fieldName = "ipart_description";

                        // Single quotes are doubled and the text is wrapped in % wildcards, so
                        // findBy partnumber with "O'Ring" appends " AND ipart_number LIKE
                        // '%O''Ring%'", a substring match.
                        _sql += " AND " + fieldName + " LIKE '%" + searchText.Replace("'", "''") + "%'";
                    }

                    if (excludeNonCarParts)
                    {
                        _sql += $" AND ipart_type <> {(int)Part.PARTTYPE.noncar} ";
                    }

                    // locationId wins over teamId: when both are non-zero only the location filter
                    // is applied. A component counts when it sits at the location itself or at a
                    // location whose direct parent is that location, one level down only.
                    if (locationId != 0)
                    {
                        _sql += $" AND ipart_id IN (SELECT DISTINCT ipart_id from icomponent C JOIN ilocation L ON C.ilocation_id = L.ilocation_id WHERE C.ilocation_id = {locationId} OR L.ilocation_parent_id = {locationId}) ";
                    }
                    else if (teamId != 0)
                    {
                        _sql += $" AND ipart_id IN (SELECT DISTINCT ipart_id from icomponent where team_id = {teamId}) ";
                    }

                    // Null oftype means parts of any type; a value restricts to that type's int
                    // code.
                    if (oftype.HasValue)
                    {
                        _sql += $" AND ipart_type = {(int)oftype.Value}";
                    }

                    if (partClassId != 0)
                    {
                        _sql += $" AND ipartclass_id = {partClassId}";
                    }
                }

                // Appended in every branch, so results are always ordered by ipart_number.
                _sql += " ORDER BY ipart_number";

                return PartList.FromTable(PopulateTable());
            }

            /// <summary>
            /// Returns live, unretired parts flagged as created or updated; PartAdd writes
            /// ipart_created = 1 and PartUpdate, PartSetLifed, PartSetDirectional and PartImage
            /// write ipart_updated = 1.
            /// </summary>
            public PartList EnumeratePartsToSynchronize()
            {
                _sql = "SELECT * FROM ipart WHERE ipart_deleted IS NULL AND ipart_retired = 0 AND (ipart_created = 1 OR ipart_updated = 1)";
                return PartList.FromTable(PopulateTable());
            }

            /// <summary>
            /// Collects part ids for a chassis template from two sources and merges them: parts
            /// listed directly on the template's lines, and undeleted parts whose class appears on
            /// those lines. Both tables hold only the ipart_id column, and that combined table is
            /// what PartList.FromTable receives.
            /// </summary>
            public PartList EnumeratePartsOnChassisTemplate(int templateId)
            {

                // Direct template lines; this query does not check ipart_deleted.
                _sql = "SELECT DISTINCT(ipart_id) FROM ichassistemplatepart " +
                        $"WHERE ichassistemplate_id = {templateId}; ";

                DataTable t1 = PopulateTable();

                // The inner JOIN with ichassistemplate drops parts whose ichassistemplate_id is
                // null or unmatched, although the matched template need not be templateId itself.
                _sql = "SELECT DISTINCT(P.ipart_id) FROM ipart P " +
                       "JOIN ipartclass PC ON PC.ipartclass_id = P.ipartclass_id " +
                       "JOIN ichassistemplate CT ON CT.ichassistemplate_id = P.ichassistemplate_id " +
                       $"WHERE P.ipart_deleted IS NULL AND PC.ipartclass_id IN (SELECT DISTINCT(ipartclass_id) FROM ichassistemplatepart WHERE ichassistemplate_id = {templateId});";

                DataTable t2 = PopulateTable();

                t1.Merge(t2);
                return PartList.FromTable(t1);
            }

        /// <summary>
        /// Lists undeleted, unretired parts with no icomponent rows at all: the LEFT JOIN leaves
        /// icomponent_id null only when a part has no components. teamId 0 means every team;
        /// otherwise the filter is on the part's own team_id.
        /// </summary>
        public PartList EnumerateObsoleteParts(int teamId)
        {

            _sql = "SELECT P.* FROM ipart P " +
                         "LEFT JOIN icomponent C ON P.ipart_id = C.ipart_id " +
                         "WHERE P.ipart_deleted IS NULL AND ipart_retired = 0 AND C.icomponent_id IS NULL ";

            if (teamId != 0)
            {
                _sql += $" AND P.team_id = {teamId}";
            }

            _sql += " ORDER BY P.ipart_number";

            return PartList.FromTable(PopulateTable());
        }

            /// <summary>
            /// Inserts a part from every field of the given Part and returns the new identity.
            /// SqlClient binds parameters by name, so the order of AddWithValue calls need not
            /// follow the column list. The insert writes ipart_created as literal 1, which
            /// EnumeratePartsToSynchronize picks up.
            /// </summary>
            public int PartAdd(Part part)
            {
                Int32 id = 0;

                try
                {
                    using (SqlConnection cn = CreateOpenConnection())
                    {
                        _sql = "INSERT INTO ipart " +
                        " (ipart_parentpart_id" +
                        ", isubsection_id" +
                        ", ipart_type" +
                        ", ifactor_id" +
                        ", ipart_number" +
                        ", ipart_description" +
                        ", ipart_islifed" +
                        ", ipart_directional" +
                        ", ipart_singleuse" +
                        ", ipart_uiil" +

                        ", imanufacturer_id" +
                        ", isupplier_id" +
                        ", ipart_lowstock1" +
                        ", ipart_lowstock2" +
                        ", ipart_minstock" +
                        " ,ipart_leaddays " +
                        ",ipart_lastlifecode " +
                        ",ipart_manufacturer_number " +
                        ",ipart_quantityoncar" +

                        ", ipart_default_life_race" +
                        ", ipart_default_life_test" +
                        ", ipart_default_service_race" +
                        ", ipart_default_service_test" +
                        ", ipart_default_duration_race" +
                        ", ipart_default_duration_test" +
                        ", ipart_default_life_weighted_limit" +
                        " ,ipart_created " +
                        ",ipartclass_id " +
                        ",ichassistemplate_id" +
                        ", ipart_expires" +
                        ", ipart_cost" +
                        ", owner_department_id" +
                        ", ipart_documents" +
                        ", ipart_catalogname" +
                        ", ipart_catalogpage)" +

                        " VALUES " +

                        "(@parentpartid" +
                        ", @subsection" +
                        ", @type" +
                        ", @factorid" +
                        ", @PartNumber" +
                        " ,@Description" +
                        ", @lifed" +
                        ", @directional" +
                        ", @singleuse" +
                        ", @uiil" +

                        " ,@manufacturerid" +
                        ", @supplierid" +
                        ", @lowstock1" +
                        " ,@lowstock2" +
                        " ,@minstock" +
                        " ,@leaddays" +
                        " ,@lastlifecode" +
                        " ,@manufacturernumber" +
                        " ,@quantityoncar" +

                        " ,@defaultliferace" +
                        ", @defaultlifetest" +
                        ", @defaultservicerace" +
                        " ,@defaultservicetest" +
                        ", @defaultdurationrace" +
                        ", @defaultdurationtest " +
                        " ,@defaultweightedlimit" +
                        " ,1 " +
                        " ,@partclassid " +
                        " ,@chassistemplateid" +
                        ", @expires" +
                        ", @cost" +
                        ", @owner_department_id" +
                        ", @ipart_documents" +
                        ", @catalogname" +
                        ", @catalogpage)";

                        // Part number is passed through PrepareSqlStringParameter with a limit of
                        // 32 here, while PartUpdate uses 128 for the same field.
                        using (SqlCommand cmd = new SqlCommand(_sql, cn))
                        {

                            SetNullableParameter(cmd, "@parentpartid", part.ParentPartID);
                            SetNullableParameter(cmd, "@subsection", part.SubSectionID);
                            cmd.Parameters.AddWithValue("@type", (int)part.PartType);
                            SetNullableParameter(cmd, "@factorid", part.FactorID);
                            cmd.Parameters.AddWithValue("@PartNumber", PrepareSqlStringParameter(part.PartNumber, 32));
                            cmd.Parameters.AddWithValue("@Description", PrepareSqlStringParameter(part.Description, 255));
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
                            cmd.Parameters.AddWithValue("@lastlifecode", part.LastLifeCode);
                            cmd.Parameters.AddWithValue("@manufacturernumber", PrepareSqlStringParameter(part.ManufacturerNumber, 255));
                            cmd.Parameters.AddWithValue("@quantityoncar", part.CountOnCar);

                            cmd.Parameters.AddWithValue("@defaultliferace", part.DefaultLifeLimit1);
                            cmd.Parameters.AddWithValue("@defaultlifetest", part.DefaultLifeTest);
                            cmd.Parameters.AddWithValue("@defaultservicerace", part.DefaultServiceLimit1);
                            cmd.Parameters.AddWithValue("@defaultservicetest", part.DefaultServiceLimit2);
                            cmd.Parameters.AddWithValue("@defaultweightedlimit", part.DefaultWeightedLimit);

                            cmd.Parameters.AddWithValue("@defaultdurationrace", part.DefaultDuration1);
                            cmd.Parameters.AddWithValue("@defaultdurationtest", part.DefaultDuration2);

                            SetNullableParameter(cmd, "@partclassid", part.PartClassID);
                            SetNullableParameter(cmd, "@chassistemplateid", part.BuildTemplateId);
                            cmd.Parameters.AddWithValue("@expires", part.PartExpires);
                            cmd.Parameters.AddWithValue("@cost", part.Cost);
                            cmd.Parameters.AddWithValue("@owner_department_id", part.OwnerDepartmentId);
                            cmd.Parameters.AddWithValue("@ipart_documents", part.DocumentsFolder);
                            cmd.Parameters.AddWithValue("@catalogname", part.CatalogName);
                            cmd.Parameters.AddWithValue("@catalogpage", part.CatalogPage);
                            cmd.ExecuteNonQuery();
                        }

                        // Read on the insert's connection; if HandleSqlError returns after a
                        // failed insert, id stays 0 and that 0 is both recorded for detached
                        // handling and returned.
                        using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", cn))
                        {
                            id = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                    }
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }

                RecordDetachedAction(DetachedUpdate.TABLE.part, id, DetachedUpdate.ACTION.add);

                return id;
            }

            /// <summary>
            /// Rewrites every editable ipart column for part.ID from the given Part and returns the
            /// constant 0. Unlike PartAdd it also writes ipart_icon, and it sets ipart_updated = 1
            /// so the part is picked up by EnumeratePartsToSynchronize.
            /// </summary>
            public int PartUpdate(Part part)
            {
                try
                {
                    using (SqlConnection cn = CreateOpenConnection())
                    {
                        // The tab strings are only whitespace between column and value and do not
                        // change the statement.
                        _sql = "UPDATE ipart SET " +
                            "ipart_type" + "\t\t\t\t\t\t" + "= @parttype" +
                            ", ipart_parentpart_id" + "\t\t\t" + "= @parentpartid" +
                            ",isubsection_id" + "\t\t\t\t\t" + "= @subsection" +
                            ", ifactor_id" + "\t\t\t\t\t\t" + "= @factorid" +
                            ",ipart_number" + "\t\t\t\t\t" + "= @PartNumber" +
                            ",ipart_description" + "\t\t\t\t" + "= @Description" +
                            ",ipart_islifed" + "\t\t\t\t\t" + "= @lifed" +
                            ",ipart_directional" + "\t\t\t\t" + "= @directional" +
                            ",ipart_singleuse" + "\t\t\t\t" + "= @singleuse" +
                            ", ipart_uiil" + "\t\t\t\t\t\t" + "= @uiil" +

                            ", imanufacturer_id" + "\t\t\t\t" + "= @manufacturerid" +
                            ",isupplier_id" + "\t\t\t\t\t" + "= @supplierid" +
                            ",ipart_lowstock1" + "\t\t\t\t" + "= @lowstock1" +
                            ",ipart_lowstock2" + "\t\t\t\t" + "= @lowstock2" +
                            ",ipart_minstock" + "\t\t\t\t\t" + "= @minstock" +
                            ",ipart_leaddays" + "\t\t\t\t\t" + "= @leaddays" +
                            ",ipart_lastlifecode" + "\t\t\t\t" + "= @lastlifecode" +
                            ",ipart_manufacturer_number" + "\t\t" + "= @manufacturernumber" +
                            ",ipart_quantityoncar" + "\t\t\t" + "= @quantityoncar" +

                            ",ipart_default_life_race" + "\t\t" + "= @defaultliferace" +
                            ",ipart_default_life_test" + "\t\t" + "= @defaultlifetest" +
                            ",ipart_default_service_race" + "\t\t" + "= @defaultservicerace" +
                            ",ipart_default_service_test" + "\t\t" + "= @defaultservicetest" +
                            ",ipart_default_life_weighted_limit" + " = @defaultweightedlimit" +

                            ",ipart_updated" + "\t\t\t\t\t" + "= 1" +

                            ",ipartclass_id" + "\t\t\t\t\t" + "= @partclassid" +
                            ",ichassistemplate_id" + "\t\t\t" + "= @chassistemplateid" +
                            ",ipart_expires" + "\t\t\t\t\t" + "= @expires" +
                            ",ipart_icon" + "\t\t\t\t\t\t" + "= @icon" +
                            ",ipart_cost" + "\t\t\t\t\t\t" + "= @cost" +
                            ",ipart_default_duration_race" + "\t" + "= @defaultduration1" +
                            ",ipart_default_duration_test" + "\t" + "= @defaultduration2" +
                            ",owner_department_id" + "\t\t\t" + "= @owner_department_id" +
                            ",ipart_documents" + "\t\t\t\t" + "= @ipart_documents" +
                            ",ipart_catalogname" + "\t\t\t\t" + "= @catalogname" +
                            ", ipart_catalogpage" + "\t\t\t\t" + "= @catalogpage " +
                            " WHERE ipart_id = @partid";

                        using (SqlCommand cmd = new SqlCommand(_sql, cn))
                        {
                            cmd.Parameters.AddWithValue("@parttype", (int)part.PartType);
                            SetNullableParameter(cmd, "@parentpartid", part.ParentPartID);
                            SetNullableParameter(cmd, "@subsection", part.SubSectionID);
                            SetNullableParameter(cmd, "@factorid", part.FactorID);
                            cmd.Parameters.AddWithValue("@PartNumber", PrepareSqlStringParameter(part.PartNumber, 128));
                            cmd.Parameters.AddWithValue("@Description", PrepareSqlStringParameter(part.Description, 255));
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
                            cmd.Parameters.AddWithValue("@lastlifecode", part.LastLifeCode);
                            cmd.Parameters.AddWithValue("@manufacturernumber", PrepareSqlStringParameter(part.ManufacturerNumber, 255));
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
                            cmd.Parameters.AddWithValue("@partid", part.ID);
                            cmd.Parameters.AddWithValue("@cost", part.Cost);
                            cmd.Parameters.AddWithValue("@defaultduration1", part.DefaultDuration1);
                            cmd.Parameters.AddWithValue("@defaultduration2", part.DefaultDuration2);
                            cmd.Parameters.AddWithValue("@owner_department_id", part.OwnerDepartmentId);
                            cmd.Parameters.AddWithValue("@ipart_documents", part.DocumentsFolder);
                            cmd.Parameters.AddWithValue("@catalogname", part.CatalogName);
                            cmd.Parameters.AddWithValue("@catalogpage", part.CatalogPage);

                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }

                return 0;
            }

            /// <summary>
            /// Soft delete: the row stays, stamped with the server time and the logged-in user's
            /// login, and the part queries filtering on ipart_deleted IS NULL stop returning it. It
            /// dereferences GlobalSettings.Instance.LoggedInUser, so a user must be logged in.
            /// </summary>
            public void PartDelete(Part part)
            {
                _sql = string.Format("UPDATE ipart SET " +
                "ipart_deleted = GETDATE()" +
                ", ipart_deletedby = {0} " +
                "WHERE " +
                "ipart_id = {1};",
                PrepareSqlString(GlobalSettings.Instance.LoggedInUser.Login, 128),
                part.ID);

                ExecuteNonQuery();
            }

            /// <summary>
            /// Sets or clears the retired flag as literal 1 or 0; ipart_updated is not touched, so
            /// this change alone does not queue the part for synchronization.
            /// </summary>
            public void PartRetire(int partId, bool retire)
            {
                _sql = string.Format("UPDATE ipart SET " +
                "ipart_retired = {0} " +
                "WHERE " +
                "ipart_id = {1};",
                (retire == true) ? "1" : "0",
                partId);

                ExecuteNonQuery();
            }

            /// <summary>
            /// Writes the part's expires flag, then clears icomponent_expires on every component of
            /// that part, whether expires is being turned on or off.
            /// </summary>
            public void PartExpires(int partId, bool expires)
            {
                _sql = string.Format("UPDATE ipart SET " +
                 "ipart_expires = {0} " +
                 "WHERE ipart_id = {1};",
                 (expires == true) ? "1" : "0",
                 partId);

                ExecuteNonQuery();

                _sql = string.Format("UPDATE icomponent SET " +
                "icomponent_expires = NULL" +
                " WHERE " +
                "ipart_id = {0};",
                partId);

                ExecuteNonQuery();
            }

            /// <summary>
            /// Sets the lifed flag and marks the part updated, then resets the new-life fields of
            /// all components of the part, deleted ones included since icomponent_deleted is not
            /// checked.
            /// </summary>
            public void PartSetLifed(int partId, bool value)
            {
                _sql = string.Format("UPDATE ipart SET " +
                 "ipart_islifed = {0}" +
                 ", ipart_updated = 1 " +
                 "WHERE ipart_id = {1};",
                 (value == true) ? "1" : "0",
                 partId);

                ExecuteNonQuery();

                // Optimization: this will allow components to use .. essentially part defaults.. 
                // instead of the old part.        
                if (value == true)
                {
                    // Reloaded after the flag update. Example: DefaultLifeLimit1 500 and
                    // DefaultLifeTest 200 give icomponent_life_new = 500 and
                    // icomponent_life_test_new = 200, with both durations reset to 0.
                    Part part = Part.Find(partId);

                    _sql = "UPDATE icomponent SET " +
                    "icomponent_life_new" + "\t\t\t= " + part.DefaultLifeLimit1.ToString() + ", " +
                     " icomponent_life_test_new" + "\t= " + part.DefaultLifeTest.ToString() + ", " +
                     " icomponent_duration_race_new = 0" + ", icomponent_duration_test_new = 0" + ", icomponent_updated" + "\t\t\t= 1" +
                    ", icomponent_lastupdated = GETDATE()" +
                    " WHERE " +
                    "icomponent.ipart_id" + "\t= " + partId.ToString();

                    ExecuteNonQuery();
                }
                else
                {
                    // When lifed is switched off, all four new-life and duration fields go to 0
                    // and the component is still flagged updated.
                    _sql = "UPDATE icomponent SET " +
                   "icomponent_life_new = 0" + ", icomponent_life_test_new = 0" + ", icomponent_duration_race_new = 0" + ", icomponent_duration_test_new = 0" + ", icomponent_updated = 1" +
                   ",icomponent_lastupdated = GETDATE()" +
                   " WHERE " +
                   "icomponent.ipart_id = " + partId.ToString();

                    ExecuteNonQuery();
                }
            }

            /// <summary>
            /// Sets the directional flag and marks the part updated; only when turning directional
            /// off are every component's current direction and direction lock reset to 0, while
            /// turning it on leaves components as they are.
            /// </summary>
            public void PartSetDirectional(int partId, bool value)
            {
                _sql = string.Format("UPDATE [ipart] SET " +
                    "[ipart_directional] = {0}, [ipart_updated] = 1 " +
                    "WHERE [ipart_id] = {1};",
                (value == true) ? "1" : "0",
                partId);

                ExecuteNonQuery();

                if (value == false)
                {
                    _sql = string.Format("UPDATE [icomponent] SET " +
                        "[icomponent_current_direction] = 0, [icomponent_direction_locked] = 0 " +
                        "WHERE [ipart_id] = {0};",
                    partId);

                    ExecuteNonQuery();
                }
            }

            /// <summary>
            /// Returns the part with this id, or null; TableItemGetDetails does not filter on
            /// ipart_deleted here.
            /// </summary>
            public Part PartGetDetails(int partId)
            {
                DataTable t = TableItemGetDetails("ipart", partId);
                return (t.Rows.Count == 0) ? null : Part.FromData(t.Rows[0]);
            }

            /// <summary>
            /// True when some template line for this part is named as parent by another line of the
            /// same template. COUNT(*) returns an int, which is why the cast on the scalar works.
            /// </summary>
            public bool PartIsChassisTemplateParent(int partId)
            {
                _sql = "SELECT COUNT(*) FROM ichassistemplatepart CTP " +
                          " WHERE CTP.ipart_id = " + partId.ToString() +
                          " AND CTP.ichassistemplatepart_id IN " +
                              " (SELECT ichassistemplatepart_parent_id FROM ichassistemplatepart CTP2 " +
                              "  WHERE CTP.ichassistemplate_id = CTP2.ichassistemplate_id)";


                return ((int)ExecuteScalar(_sql) != 0);
            }

            /// <summary>
            /// True when at least one undeleted component has as parent any component of this part;
            /// the inner list of this part's components does not exclude deleted ones.
            /// </summary>
            public bool PartIsParent(int partId)
            {
                _sql = "SELECT COUNT(*) FROM icomponent " +
                         " WHERE icomponent_deleted IS NULL AND icomponent_parent_id IN " +
                             " (SELECT icomponent_id FROM icomponent WHERE ipart_id = " + partId.ToString() + ")";

                return ((int)ExecuteScalar(_sql) != 0);
            }

            /// <summary>
            /// Exact, undeleted match on ipart_number using PrepareSqlString with limit 32; GetRow
            /// gives the first row or null.
            /// </summary>
            public Part PartGetDetails(string partNumber)
            {
                _sql = "SELECT [ipart].* FROM [ipart] " +
               "WHERE [ipart_deleted] IS NULL AND " +
               " [ipart_number] = " + PrepareSqlString(partNumber, 32);

                DataRow row = GetRow();
                return (row == null) ? null : Part.FromData(row);
            }

            /// <summary>
            /// When several undeleted parts share a manufacturer number, the first returned row
            /// wins.
            /// </summary>
            public Part PartFindByMfrPartNumber(string mfrpartNumber)
            {
                _sql = "SELECT * FROM ipart WHERE ipart_deleted IS NULL AND ipart_manufacturer_number = " + PrepareSqlString(mfrpartNumber, 64);
                DataTable table = PopulateTable();
                return (table.Rows.Count == 0) ? null : Part.FromData(table.Rows[0]);
            }


            /// <summary>
            /// Wraps the value in single quotes after doubling any inside it; a null image becomes
            /// an empty string because string.Format renders null as empty, so '' is stored. Also
            /// marks the part updated.
            /// </summary>
            public void PartImage(int partId, string image)
            {
                _sql = string.Format("UPDATE ipart SET " +
                    "ipart_image = '{0}' " +
                    ",ipart.ipart_updated = 1 " +
                    "WHERE ipart_id = {1};", image?.Replace("'", "''"), partId);

                ExecuteNonQuery();
            }

            /// <summary>
            /// Same quoting as PartImage, but ipart_updated is left unchanged.
            /// </summary>
            public void PartIcon(int partId, string value)
            {
                _sql = string.Format("UPDATE ipart SET " +
                    "ipart_icon = '{0}' " +
                    "WHERE ipart_id = {1};", value?.Replace("'", "''"), partId);

                ExecuteNonQuery();
            }

            /// <summary>
            /// Name is quoted like PartImage; the page is an int formatted without quotes, and
            /// ipart_updated is not set.
            /// </summary>
            public void PartCatalog(int partId, string catalogName, int catalogPage)
            {
                _sql = string.Format("UPDATE ipart SET " +
                    "ipart_catalogname = '{0}', ipart_catalogpage = {1} " +
                    "WHERE ipart_id = {2};", catalogName?.Replace("'", "''"), catalogPage, partId);

                ExecuteNonQuery();
            }

            /// <summary>
            /// Finds an undeleted component of the part by its life code, joining part and location
            /// columns so Component.FromData can fill both; returns null when GetRow finds no row.
            /// </summary>
            public Component PartFindComponentByLifeCode(int partId, string lifecode)
            {
                _sql = "SELECT icomponent.* " +
                        ",ipart.* " +
                         ",ilocation.* " +
                        " FROM icomponent " +
                        " LEFT JOIN ipart ON (icomponent.ipart_id = ipart.ipart_id) " +
                        " LEFT JOIN ilocation ON (icomponent.ilocation_id = ilocation.ilocation_id) " +
                        " WHERE icomponent.icomponent_deleted IS NULL AND icomponent.ipart_id = " + partId.ToString() + " " +
                        " AND icomponent_lifecode = " + PrepareSqlString(lifecode, 64);

                DataRow row = GetRow();
                return (row == null) ? null : Component.FromData(row);
            }

            /// <summary>
            /// Builds one Component per undeleted component row of the part; no location join, so
            /// location columns are absent from these rows. An unknown part id gives an empty list,
            /// not null.
            /// </summary>
            public ComponentList PartGetAllComponents(int partId)
            {
                ComponentList list = new ComponentList();

                _sql = "SELECT icomponent.* " +
                ",ipart.* " +
                " FROM icomponent " +
                " LEFT JOIN ipart ON (icomponent.ipart_id = ipart.ipart_id) " +
                " WHERE icomponent.icomponent_deleted IS NULL AND icomponent.ipart_id = " + partId.ToString() + ";";

                DataTable table = PopulateTable();

                foreach (DataRow r in table.Rows)
                {
                    list.Add(Component.FromData(r));
                }
                return list;
            }


            /// <summary>
            /// Hard-deletes every part and the rows of five related tables in one batch inside a
            /// transaction, so either all six DELETEs take effect or, on a SqlException, the
            /// rollback undoes them.
            /// </summary>
            public void PartDeleteAll()
            {
                StringBuilder sb = new StringBuilder();

                using (SqlConnection cn = CreateOpenConnection())
                {
                    SqlTransaction transaction = cn.BeginTransaction();

                    try
                    {
                        // Dependent tables are emptied before ipart so that rows referring to
                        // parts are gone before the parts themselves.
                        sb.Append("DELETE FROM ipartrequest;");
                        sb.Append("DELETE FROM iservicesheetpart;");
                        sb.Append("DELETE FROM ispecificationvalues;");
                        sb.Append("DELETE FROM isupplierpart;");
                        sb.Append("DELETE FROM partcalibration;");
                        sb.Append("DELETE FROM ipart;");

                        _sql = sb.ToString();

                        using (SqlCommand cmd = new SqlCommand(_sql, cn, transaction))
                        {
                            cmd.ExecuteNonQuery();
                        }

                        transaction.Commit();
                    }
                    catch (SqlException ex2)
                    {
                        try { transaction.Rollback(); }
                        catch (Exception) { } // this catch block will handle any errors that may have occurred              
                        HandleSqlError(ex2);                                  // on the server that would cause the rollback to fail, such as a closed connection.
                    }
                    finally
                    {
                        cn.Dispose();
                        cn.Close();
                    }
                }
            }

            /// <summary>
            /// All part classes, sorted by category and then by name within each category.
            /// </summary>
            public PartClassList EnumeratePartClasses()
            {
                _sql = "SELECT * FROM ipartclass ORDER by ipartclass_category, ipartclass_name";
                return PartClassList.FromTable(PopulateTable());
            }


            /// <summary>
            /// Inserts a class and returns its identity, then records the add for detached
            /// handling; as in PartAdd, a handled failure leaves 0 as both the recorded and the
            /// returned id.
            /// </summary>
            public int PartClassAdd(PartClass partclass)
            {
                Int32 id = 0;

                try
                {
                    using (SqlConnection cn = CreateOpenConnection())
                    {
                        _sql = "INSERT INTO ipartclass (ipartclass_name, ipartclass_category) VALUES (@name, @category)";

                        using (SqlCommand cmd = new SqlCommand(_sql, cn))
                        {
                            cmd.Parameters.AddWithValue("@name", partclass.Name);
                            cmd.Parameters.AddWithValue("@category", partclass.Category);
                            cmd.ExecuteNonQuery();
                        }

                        using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", cn))
                        {
                            id = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                    }
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }

                RecordDetachedAction(DetachedUpdate.TABLE.partclass, id, DetachedUpdate.ACTION.add);

                return id;
            }

            /// <summary>
            /// Both strings go through PrepareSqlString with limit 510 and are placed unquoted by
            /// the format; returns the constant 0 after recording the modification.
            /// </summary>
            public int PartClassUpdate(PartClass partclass)
            {
                _sql = string.Format("UPDATE ipartclass SET " +
                "ipartclass_name = {0}" +
                ", ipartclass_category = {1} " +
                "WHERE ipartclass_id = {2};",
                PrepareSqlString(partclass.Name, 510),
                PrepareSqlString(partclass.Category, 510),
                partclass.Id);

                ExecuteNonQuery();

                RecordDetachedAction(DetachedUpdate.TABLE.partclass, partclass.Id, DetachedUpdate.ACTION.modify);

                return 0;
            }

            /// <summary>
            /// Clears ipartclass_id on parts using this class before deleting it, so no part keeps
            /// the removed id, then records the deletion.
            /// </summary>
            public void PartClassDelete(PartClass item)
            {
                _sql = "UPDATE ipart SET ipartclass_id = NULL WHERE ipartclass_id = " + item.Id.ToString();
                ExecuteNonQuery();

                TableItemDelete("ipartclass", item.Id);

                RecordDetachedAction(DetachedUpdate.TABLE.partclass, item.Id, DetachedUpdate.ACTION.delete);
            }
            #endregion

        }
}
