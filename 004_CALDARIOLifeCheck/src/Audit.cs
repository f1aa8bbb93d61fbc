using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Audit entry; Action is stored as the enum's int value, so reordering the enum members
    /// changes what existing rows mean.
    /// </summary>
    public class Audit
    {
        public enum AuditAction { newpart, partmodified, partdeleted, newcomponent, componentmoved, componentmodified, componentdeleted, sessionadded, checkreset };
        public AuditAction Action { get; set; }
        public DateTime DateOfAction { get; set; }
        public string DepartmentName { get; set; }
        public string UserLogin { get; set; }
        public string Partnumber { get; set; }
        public string Lifecode { get; set; }
        public string Comments { get; set; }
        public int Id { get; set; }

        /// <summary>
        /// Turns an action into its display text; a value outside the enum gives "unknown".
        /// </summary>
        public static string AuditActionAsString(AuditAction action)
        {
            switch (action)
            {
                case AuditAction.newpart:
                    return "Part Added";
                case AuditAction.partmodified:
                    return "Part Modified";
                case AuditAction.partdeleted:
                    return "Part Deleted";
                case AuditAction.newcomponent:
                    return "Component Added";
                case AuditAction.componentmoved:
                    return "Component Moved";
                case AuditAction.componentdeleted:
                    return "Component Deleted";
                case AuditAction.componentmodified:
                    return "Component Modified";
                case AuditAction.sessionadded:
                    return "Session Added to Chassis";
                case AuditAction.checkreset:
                    return "Check Reset";
                default:
                    return "unknown";
            }
        }

        public Audit()
        {
        }

        /// <summary>
        /// The time is stamped now, and a missing department or user is recorded as "External".
        /// </summary>
        public Audit(AuditAction auditaction, string partnumber, string lifecode, string comments)
        {
            Action = auditaction;
            DateOfAction = DateTime.Now;
            DepartmentName = GlobalSettings.Instance.LoggedInDepartment?.Name ?? "External";
            UserLogin = GlobalSettings.Instance.LoggedInUser?.Login ?? "External";
            Partnumber = partnumber;
            Lifecode = lifecode;
            Comments = comments;
        }

        public Audit(DataRow datarow)
        {
            Id = datarow.GetDataColumnValueAsInt("id");
            // The integer is cast to the enum without checking it, so an unknown number becomes an
            // undefined enum value.
            Action = (AuditAction)datarow.GetDataColumnValueAsInt("action");
            DateOfAction = datarow.GetDataColumnValueAsDate("datetime");
            DepartmentName = datarow.GetDataColumnValueAsString("department_name");
            UserLogin = datarow.GetDataColumnValueAsString("user_login");
            Partnumber = datarow.GetDataColumnValueAsString("partnumber");
            Lifecode = datarow.GetDataColumnValueAsString("lifecode");
            Comments = datarow.GetDataColumnValueAsString("comments");
        }

        public Audit(Audit other)
        {
            Clone(other);
        }


        private void Clone(Audit other)
        {
            Action = other.Action;
            DateOfAction = other.DateOfAction;
            DepartmentName = other.DepartmentName;
            UserLogin = other.UserLogin;
            Partnumber= other.Partnumber;
            Lifecode = other.Lifecode;
            Comments = other.Comments;
            Id = other.Id;
        }

        public void Delete()
        {
            var dataAccess = new LifeCheckDataAccess();
            dataAccess.AuditDelete(this);
        }

        public static Audit GetAudit(int id)
        {
            var dataAccess = new LifeCheckDataAccess();
            return dataAccess.AuditFind(id);
        }

        /// <summary>
        /// Writes the entry only when the AuditingEnabled setting is exactly "Y", defaulting to
        /// "N"; otherwise nothing is written and null is returned.
        /// </summary>
        public static Audit AddAuditableEvent(AuditAction auditaction, string partnumber, string lifecode, string comments)
        {
            if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AuditingEnabled, "N") == "Y")
            {
                var newAudit = new Audit(auditaction, partnumber, lifecode, comments);
                var dataAccess = new LifeCheckDataAccess();
                dataAccess.AuditAdd(newAudit);
                return newAudit;
            }

            return null;
        }
    }

    public class Audits : List<Audit>
    {
        public static Audits GetAll(DateTime sinceDate, User forUser, bool includeParts, bool includeComponents, bool includeOther)
        {
            var dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateAudits(sinceDate, forUser, includeParts, includeComponents, includeOther);
        }

        public static Audits GetAll(string partnumber, string lifecode)
        {
            var dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateAudits(partnumber, lifecode);
        }

        /// <summary>
        /// Removes stored audit rows dated before the given date through the data layer.
        /// </summary>
        public static void Purge(DateTime beforeDate)
        {
            var dataAccess = new LifeCheckDataAccess();
            dataAccess.PurgeAudits(beforeDate);
        }

        public Audit Find(int id)
        {
            return this.FirstOrDefault(thisAudit => thisAudit.Id == id);
        }

        public static Audits FromTable(DataTable table)
        {
            var allAudits = new Audits();
            // Rows become audits in table order; an empty table gives an empty list.
            allAudits.AddRange(table.Rows.Cast<DataRow>().Select(datarow => new Audit(datarow)));
            return allAudits;
        }
    }
}
