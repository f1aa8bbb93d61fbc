/*
 * Reads, adds and removes rows of the audit table for DatabaseDataAccess. Queries are built as SQL
 * text with parameters, run through PopulateTable, and turned into Audit objects with
 * Audits.FromTable or the Audit row constructor. Action categories are chosen by numeric ranges of
 * Audit.AuditAction, so every category filter depends on how that enum is ordered. Inserts go
 * through AddRecord and then RecordDetachedAction, so each new row is also logged as a detached
 * add.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess
    {
        public Audits EnumerateAudits(DateTime sinceDate, string username, bool includeParts, bool includeComponents, bool includeAllocations, bool includeOther)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();

            string query = "SELECT * FROM audit WHERE datetime >= @sincedate";

            parameters.Add(new SqlParameter("@sincedate", SqlDbType.DateTime) { Value = sinceDate });


            // Only an empty username with all four categories wanted skips filtering; any other
            // mix goes through the filter branch below.
            bool filterrequired = !(String.IsNullOrEmpty(username) && includeParts && includeComponents && includeOther && includeAllocations);

            if (filterrequired)
            {
                if (String.IsNullOrEmpty(username) == false)
                {
                    query += " AND user_login = @username";

                    parameters.Add(new SqlParameter("@username", SqlDbType.VarChar) { Value = username });
                }



                // Each category adds one BETWEEN range over the numeric ACTION values, and the
                // ranges are OR'ed together. Reordering or renumbering Audit.AuditAction changes which
                // rows each category matches.
                string parts = "";
                if (includeParts)
                {
                    // The first clause added always finds parts empty, so the joiner in front of
                    // it is never used; later clauses are joined with OR.
                    parts += (parts == "" ? "" : " AND ") + String.Format(" (action BETWEEN {0} AND {1})", (int)Audit.AuditAction.newpart, (int)Audit.AuditAction.partdeleted);
                }

                if (includeComponents)
                {
                    parts += (parts == "" ? "" : " OR ") + String.Format("(action BETWEEN {0} AND {1})", (int)Audit.AuditAction.newcomponent, (int)Audit.AuditAction.componentdeleted); 
                }

                if (includeAllocations)
                {
                    parts += (parts == "" ? "" : " OR ") + String.Format("(action BETWEEN {0} AND {1})", (int)Audit.AuditAction.allocationadded, (int)Audit.AuditAction.allocationdeleted);
                }

                if (includeOther)
                {
                    parts += (parts == "" ? "" : " OR ") + String.Format("(action BETWEEN {0} AND {1})", (int)Audit.AuditAction.sessionadded, (int)Audit.AuditAction.checkreset);

                }

                // Empty when no category was chosen, in which case the action clause is left out
                // rather than producing "AND ()".
                if (parts != "")
                {
                    query += " AND (" + parts + ")";
                }
            }

            DataTable table = this.PopulateTable(query, parameters, false, 30);

            return Audits.FromTable(table);

        }


        /// <summary>
        /// An empty or null lifecode returns only part actions up to partdeleted that were
        /// recorded against the part number with an empty lifecode. Otherwise it returns every
        /// action for that part and lifecode pair.
        /// </summary>
        public Audits EnumerateAudits(string partnumber, string lifecode)
        {
            string query;
            List<SqlParameter> parameters = new List<SqlParameter>();

            if (String.IsNullOrEmpty(lifecode))
            {
                // Taking every action value up to partdeleted keeps only part actions, which holds
                // only while part actions have the lowest numbers in Audit.AuditAction.
                query = String.Format("SELECT * FROM audit WHERE action <= {0} AND partnumber = @partnumber AND lifecode = ''", (int)Audit.AuditAction.partdeleted);
                parameters.Add(new SqlParameter("@partnumber", SqlDbType.VarChar) { Value = partnumber });
            }
            else
            {
                query = "SELECT * FROM audit WHERE partnumber = @partnumber AND lifecode = @lifecode";
                parameters.Add(new SqlParameter("@partnumber", SqlDbType.VarChar) { Value = partnumber });
                parameters.Add(new SqlParameter("@lifecode", SqlDbType.VarChar) { Value = lifecode });
            }
            DataTable table = this.PopulateTable(query, parameters, false, 30);

            return Audits.FromTable(table);

        }

        /// <summary>
        /// Deletes every audit row strictly older than beforeDate; a row stamped exactly at
        /// beforeDate stays.
        /// </summary>
        public void PurgeAudits(DateTime beforeDate)
        {

            string query = "DELETE FROM audit WHERE [datetime] < @beforedate";

            var sqlParameters = new SqlParameter[]
                {
                    new SqlParameter("@beforedate", SqlDbType.DateTime) {Value = beforeDate}
                };

            this.ExecuteNonQuery(query, sqlParameters);
        }

        /// <summary>
        /// Inserts one audit row from the item's fields and returns the id from AddRecord; the
        /// action enum is stored as its integer value.
        /// </summary>
        public int AuditAdd(Audit item)
        {
            String query = "INSERT INTO [audit] ([action], [datetime], [department_name], [user_login], [partnumber], [lifecode], [comments]) VALUES (@action, @datetime, @department_name, @user_login, @partnumber, @lifecode, @comments)";
            SqlParameter[] parameters =
            {
                new SqlParameter("@action", SqlDbType.Int) {Value = (Int32)item.Action},
                new SqlParameter("@datetime", SqlDbType.DateTime) {Value = item.DateOfAction},
                new SqlParameter("@department_name", SqlDbType.NVarChar, 255) {Value = item.DepartmentName},
                new SqlParameter("@user_login", SqlDbType.VarChar) {Value = item.UserLogin},
                new SqlParameter("@partnumber", SqlDbType.NVarChar, 128) {Value = item.Partnumber},
                new SqlParameter("@lifecode", SqlDbType.NVarChar, 128) {Value = item.Lifecode},
                new SqlParameter("@comments", SqlDbType.NVarChar) {Value = item.Comments}
            };
            Int32 id = this.AddRecord(query, parameters);

            // Must follow the insert, because the detached-update entry needs the new row id.
            this.RecordDetachedAction(DetachedUpdate.TABLE.audit, id, DetachedUpdate.ACTION.add);

            return id;
        }


        /// <summary>
        /// Looks up one audit row by id through TableItemGetDetails and returns null rather than
        /// throwing when no row has that id.
        /// </summary>
        public Audit AuditFind(int id)
        {
            DataTable table = this.TableItemGetDetails("audit", id);

            if (table.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return new Audit(table.Rows[0]);
            }
        }


        public void AuditDelete(Audit item)
        {
            this.TableItemDelete("audit", item.Id);
        }

        /// <summary>
        /// Returns the most recent allocationadded..allocationdeleted row by datetime, or null when
        /// there is none.
        /// </summary>
        public Audit AuditGetLastAllocation()
        {
            // Ties on datetime are not broken, so with two allocation rows at the same time either
            // may be returned.
            string sqlQuery = "SELECT TOP 1 * FROM audit WHERE action BETWEEN @action1 AND @action2 ORDER BY [datetime] DESC";
            SqlParameter[] sqlParameters = new SqlParameter[]
            {
                new SqlParameter("@action1", SqlDbType.Int) {Value = (int)Audit.AuditAction.allocationadded},
                new SqlParameter("@action2", SqlDbType.Int) {Value = (int)Audit.AuditAction.allocationdeleted}
            };

            DataTable table = this.PopulateTable(sqlQuery, sqlParameters, false, 30);

            if (table.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                return new Audit(table.Rows[0]);
            }

        }
    }
}
