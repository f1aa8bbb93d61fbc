/*
 * Reads, adds, purges and deletes rows of the audit table. Most methods first write their SQL into
 * the shared _sql field and then call PopulateTable or ExecuteNonQuery, which take no SQL
 * argument, so _sql must be set immediately before each call. Inserts instead use a parameterised
 * command on their own open connection and read @@IDENTITY on that same connection to return the
 * new row id. Each add is also passed to RecordDetachedAction, and lookups go through the shared
 * TableItem helpers by id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CALDARIO.DataAccess;
using System.Data.SqlClient;
using System.Data;

namespace CALDARIO.LifeCheck
{
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {
        public Audits EnumerateAudits(DateTime sinceDate, string username, bool includeParts, bool includeComponents, bool includeOther)
        {
            // The date keeps only its day, written as invariant yyyyMMdd, so the filter starts at
            // midnight of sinceDate whatever the current culture is.
            _sql = "SELECT * FROM audit WHERE datetime >= '" + sinceDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "'";

            // With no username and all three categories included, this block is skipped and every
            // audit since the date is returned.
            if (!string.IsNullOrEmpty(username) || !includeParts || !includeComponents || !includeOther)
            {
                if (!string.IsNullOrEmpty(username))
                {
                    // Single quotes are doubled so that a quote inside the name stays part of the
                    // string literal.
                    _sql += " AND (user_login = '" + username.Replace("'", "''") + "')";
                }

                // Collects one range condition per included category, joined with OR, so that an
                // action from any chosen category matches.
                string temp = "";
                if (includeParts)
                {
                    // All Part actions.
                    temp += (temp == "" ? "" : " AND ") + " (action BETWEEN " + ((int)Audit.AuditAction.newpart).ToString() + " AND " + ((int)Audit.AuditAction.partdeleted).ToString() + ")";
                }

                if (includeComponents)
                {
                    // All Component actions.
                    temp += (temp == "" ? "" : " OR ") + "(action BETWEEN " + ((int)Audit.AuditAction.newcomponent).ToString() + " AND " + ((int)Audit.AuditAction.componentdeleted).ToString() + ")";
                }

                if (includeOther)
                {
                    // All Other actions.
                    temp += (temp == "" ? "" : " OR ") + "(action >= " + ((int)Audit.AuditAction.sessionadded).ToString() + ")";
                }
                // When all three flags are false, temp stays empty and no action filter is added,
                // so excluding every category returns the same actions as including every
                // category.
                if (temp != "")
                {
                    // The outer parentheses keep the OR terms together so they combine with the
                    // date and user conditions by AND.
                    _sql += " AND (" + temp + ")";
                }
            }
            return Audits.FromTable(PopulateTable());
        }

        public Audits EnumerateAudits(string partnumber, string lifecode)
        {
            // Without a lifecode, only part actions (values up to partdeleted) with an empty
            // lifecode are matched.
            if (string.IsNullOrEmpty(lifecode))
            {
                // PrepareSqlString's result is placed straight into the SQL as the whole value,
                // with no quotes added around it, limited by the 128 argument.
                _sql = string.Format( "SELECT * FROM audit WHERE action <= {0} AND partnumber = {1} AND lifecode = ''", (int)Audit.AuditAction.partdeleted, PrepareSqlString(partnumber, 128));
            }
            else
            {
                _sql = "SELECT * FROM audit WHERE partnumber = " + PrepareSqlString(partnumber, 128) + " AND lifecode = " + PrepareSqlString(lifecode, 128);
            }
            return Audits.FromTable(PopulateTable());
        }

        public Audits EnumerateComponentAudits()
        {
            _sql = "SELECT * FROM audit WHERE action BETWEEN " + ((int)Audit.AuditAction.newcomponent).ToString() + " AND " + ((int)Audit.AuditAction.componentdeleted).ToString();
            DataTable dt = PopulateTable();
            Audits audits = new Audits();
            // Builds the list row by row with the Audit row constructor rather than through
            // Audits.FromTable.
            audits.AddRange(from DataRow dataRow in dt.Rows select new Audit(dataRow));

            return audits;
        }

        public void PurgeAudits(DateTime beforeDate)
        {
            // The comparison is strictly less than midnight of beforeDate, so audits from that day
            // itself are kept.
            _sql = "DELETE FROM audit WHERE [datetime] < '" + beforeDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "'";
            ExecuteNonQuery();
        }

        public int AuditAdd(Audit item)
        {
            int result = 0;
            try
            {
                using (SqlConnection connection = CreateOpenConnection())
                {
                    _sql = "INSERT INTO [audit] ([action], [datetime], [department_name], [user_login], [partnumber], [lifecode], [comments]) VALUES (@action, @datetime, @department_name, @user_login, @partnumber, @lifecode, @comments)";
                    using (SqlCommand cmd = new SqlCommand(_sql, connection))
                    {
                        cmd.Parameters.AddWithValue("@action", (int)item.Action);
                        cmd.Parameters.AddWithValue("@datetime", item.DateOfAction);
                        cmd.Parameters.AddWithValue("@department_name", item.DepartmentName);
                        cmd.Parameters.AddWithValue("@user_login", item.UserLogin);
                        cmd.Parameters.AddWithValue("@partnumber", item.Partnumber);
                        cmd.Parameters.AddWithValue("@lifecode", item.Lifecode);
                        cmd.Parameters.AddWithValue("@comments", item.Comments);
                        cmd.ExecuteNonQuery();
                    }
                    // @@IDENTITY is read on the same connection as the insert, because it is
                    // scoped to a connection.
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", connection))
                    {
                        result = Convert.ToInt32(cmd.ExecuteScalar());//Get the ID of the newly inserted section.
                    }
                }
            }
            catch (SqlException ex) { HandleSqlError(ex); }

            // Runs after the catch, so it is reached whether or not the insert raised a
            // SqlException that HandleSqlError dealt with.
            RecordDetachedAction(DetachedUpdate.TABLE.audit, result, DetachedUpdate.ACTION.add);
            return result;
        }
        public Audit AuditFind(int id)
        {
            // Returns null when no audit has this id.
            DataTable dt = TableItemGetDetails("audit", id);

            if (dt.Rows.Count == 0)
            {
                return null;
            }

            return new Audit(dt.Rows[0]);
        }

        public void AuditDelete(Audit item)
        {
            TableItemDelete("audit", item.Id);
        }
    }
}
