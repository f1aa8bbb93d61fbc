/*
 * Records one entry in a fault's history: the action taken (created, updated, closed or
 * reassigned), when it happened, the department and user responsible, and a description. New
 * entries are stamped with the logged-in department and user when constructed, and get their
 * database id from Add. Stored entries come back as table rows through FromData and
 * FaultHistoryList.FromTable. The related fault, department and user are fetched by id on first
 * access, cached in private fields and left out of JSON. FaultHistoryList adds lookup by id and
 * the per-fault queries for a fault's whole history and its first entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALDARIO.Common;
using System.Data;
using System.Windows.Forms;
using System.Net.Http;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    public class FaultHistory
    {
        /// <summary>
        /// Updated is an alias with the same value as updated (1), so both compare equal and show
        /// as "Updated".
        /// </summary>
        public enum FaultHistoryAction
        {
            created,
            updated,
            closed,
            reassigned,
            Updated = updated
        }

        [JsonIgnore]
        public string FaultHistoryActionString
        {
            get
            {
                switch (Action)
                {
                    case FaultHistoryAction.created:
                        return "Created";

                    case FaultHistoryAction.updated:
                        return "Updated";

                    case FaultHistoryAction.closed:
                        return "Closed";

                    case FaultHistoryAction.reassigned:
                        return "Reassigned";

                    // Values outside the four named ones, such as an unchecked number cast in
                    // FromData, show as "unknown".
                    default:
                        return "unknown";
                }
            }
        }

        /// <summary>
        /// Caches for the lazily loaded Fault, Department and User properties; the copy constructor
        /// does not carry them over, so a copy loads its own.
        /// </summary>
        private Fault _fault;
        private Department _department;
        private User _user;

        public int CustomerId { get; set; }
        public int Id { get; set; }
        public int FaultId { get; set; }
        public int DepartmentId { get; set; }
        public int UserId { get; set; }
        public FaultHistoryAction Action { get; set; }
        public DateTime ActionDate { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// For department "Workshop" and user "Operator" this gives "Workshop \ Operator"; with
        /// UserId 0 the user is never loaded and the result is just "Workshop".
        /// </summary>
        public string CreatedBy => UserId == 0 ? Department.Name : Department.Name + " \\ " + User.Name;

        [JsonIgnore]
        public Fault Fault
        {
            get
            {
                // Only a non-null result is cached, so a lookup returning null is repeated on
                // every access; the cache is not cleared if FaultId changes later.
                if (_fault == null)
                {
                    _fault = Fault.GetDetails(FaultId);
                }
                return _fault;
            }
        }

        [JsonIgnore]
        public Department Department
        {
            get
            {
                // Same caching rule as Fault, keyed on DepartmentId.
                if (_department == null)
                {
                    _department = Department.GetDepartment(DepartmentId);
                }
                return _department;
            }
        }
        [JsonIgnore]
        public User User
        {
            get
            {
                // Same caching rule as Fault, keyed on UserId.
                if (_user == null)
                {
                    _user = User.GetDetails(UserId);
                }
                return _user;
            }
        }
        /// <summary>
        /// Used by FromData, which sets each field from the row.
        /// </summary>
        private FaultHistory()
        {
        }
        public FaultHistory(int faultId, FaultHistoryAction action, string description)
        {
            // Id stays 0 until Add stores the provider's id; with nobody logged in, DepartmentId
            // and UserId fall back to 0.
            CustomerId = 0;
            Id = 0;
            FaultId = faultId;
            DepartmentId = GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0;
            UserId = GlobalSettings.Instance.LoggedInUser?.Id ?? 0;
            Action = action;
            // Local time, not UTC.
            ActionDate = DateTime.Now;
            Description = description;
        }
        public FaultHistory(FaultHistory other)
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            FaultId = other.FaultId;
            DepartmentId = other.DepartmentId;
            UserId = other.UserId;
            Action = other.Action;
            ActionDate = other.ActionDate;
            Description = other.Description;
        }

        public void Add()
        {
            // Overwrites Id with the value the provider returns for the new record.
            Id = (new LifeCheckDataProvider()).FaultHistoryAdd(this);
        }

        public void Delete()
        {
            (new LifeCheckDataProvider()).FaultHistoryDelete(this);
        }


        public static FaultHistory GetDetails(int faultPriorityId)
        {
            return (new LifeCheckDataProvider()).FaultHistoryGetDetails(faultPriorityId);
        }

        /// <summary>
        /// On any error this shows a message box and returns null, which FromTable leaves out of
        /// the list. An unknown action number is cast without a check.
        /// </summary>
        public static FaultHistory FromData(DataRow dataRow)
        {
            FaultHistory faultHistory = null;
            try
            {
                faultHistory = new FaultHistory()
                {
                    CustomerId = Utility.GetDataColumnValueAsInt(dataRow, "customer_id", 0),
                    Id = Utility.GetDataColumnValueAsInt(dataRow, "faulthistory_id", 0),
                    FaultId = Utility.GetDataColumnValueAsInt(dataRow, "fault_id", 0),
                    DepartmentId = Utility.GetDataColumnValueAsInt(dataRow, "idepartment_id", 0),
                    UserId = Utility.GetDataColumnValueAsInt(dataRow, "user_id", 0),
                    Action = (FaultHistoryAction)Utility.GetDataColumnValueAsInt(dataRow, "faulthistory_action", 0),
                    ActionDate = Utility.GetDataColumnValueAsDate(dataRow, "faulthistory_date"),
                    Description = Utility.GetDataColumnValueAsString(dataRow, "faulthistory_description")
                };
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occurred creating a FaultHistory Object, please check database schema.  The message was " + ex.Message);
            }
            return faultHistory;
        }
    }


    public class FaultHistoryList : List<FaultHistory>
    {
        public FaultHistory Find(int id)
        {
            // First entry with that Id, or null when none matches.
            return this.FirstOrDefault(FaultHistory => FaultHistory.Id == id);
        }

        public static FaultHistoryList GetAll(Fault forFault)
        {
            // forFault must be non-null; only its Id is passed on.
            return (new LifeCheckDataProvider()).EnumerateFaultHistories(forFault.Id, false);
        }

        /// <summary>
        /// Returns the first entry GetAll yields, or null for a fault with no history; it is the
        /// latest entry only if the provider lists newest first.
        /// </summary>
        public static FaultHistory GetLast(Fault forFault)
        {
            var result = GetAll(forFault);
            if (result.Count > 0)
                return result[0];
            else
                return null;
        }


        public static FaultHistoryList FromTable(DataTable table)
        {
            FaultHistoryList FaultHistories = new FaultHistoryList();
            foreach (DataRow dataRow in table.Rows)
            {
                var faultHistory = FaultHistory.FromData(dataRow);
                if (faultHistory != null)
                    FaultHistories.Add(faultHistory);
            }
            return FaultHistories;
        }
    }
}
