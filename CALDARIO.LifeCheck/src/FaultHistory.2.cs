using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A fault history object.
    /// </summary>
    public class FaultHistory
    {
        /// <summary>
        /// The fault history action.
        /// </summary>
        public enum FaultHistoryAction
        {
            /// <summary>
            /// Stored as an integer, so the order and the values must not change. Unknown stored
            /// values appear as "unknown" in the display string.
            /// </summary>
            created, updated, closed, reassigned
        }

        private Fault _fault;
        private Department _department;
        private User _user;

        [Newtonsoft.Json.JsonIgnore]
        public string FaultHistoryActionString
        {
            get
            {
                switch (Action)
                {
                    case FaultHistory.FaultHistoryAction.created:
                        return "Created";

                    case FaultHistory.FaultHistoryAction.updated:
                        return "Updated";

                    case FaultHistory.FaultHistoryAction.closed:
                        return "Closed";

                    case FaultHistory.FaultHistoryAction.reassigned:
                        return "Reassigned";

                    default:
                        return "unknown";
                }
            }
        }

        public int CustomerId
        {
            get; set;
        }

        /// <summary>
        /// The record ID.
        /// </summary>
        public int Id
        {
            get; set;
        }

        /// <summary>
        /// The fault ID.
        /// </summary>
        public int FaultId
        {
            get; set;
        }

        /// <summary>
        /// The Department ID.
        /// </summary>
        public int DepartmentId
        {
            get; set;
        }

        /// <summary>
        /// The User ID.
        /// </summary>
        public int UserId
        {
            get; set;
        }

        /// <summary>
        /// The history action.
        /// </summary>
        public FaultHistoryAction Action
        {
            get; set;
        }

        /// <summary>
        /// What date did this fault action occur.
        /// </summary>
        public DateTime ActionDate
        {
            get; set;
        }

        /// <summary>
        /// Details about the fault history.
        /// </summary>
        public string Description
        {
            get; set;
        }

        /// <summary>
        /// Print out who created/updated the fault history.
        /// </summary>
        public string CreatedBy
        {
            // Requires the department to resolve. When a user is set, the result is written as
            // "Dept \ User".
            get { return (UserId != 0 ? Department.Name + " \\ " + User.Name : Department.Name); }
        }

        // Not meant to be Json
        [Newtonsoft.Json.JsonIgnore]
        public Fault Fault
        {
            get { return _fault ?? (_fault = CALDARIO.LifeCheck.Fault.GetDetails(FaultId)); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public Department Department
        {
            get { return _department ?? (_department = LifeCheck.Department.GetDepartment(DepartmentId)); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public User User
        {
            get { return _user ?? (_user = CALDARIO.LifeCheck.User.GetDetails(UserId)); }
        }

        private FaultHistory()
        {
        }

        /// <summary>
        /// Create a fault history record.
        /// </summary>
        /// <param name="faultId">the fault ID.</param>
        /// <param name="action">the action.</param>
        /// <param name="description">the description.</param>
        public FaultHistory(int faultId, FaultHistoryAction action, string description)
        {
            CustomerId = 0;
            Id = 0;
            FaultId = faultId;
            // Stamps the entry with whoever is logged in when it is constructed. With no session,
            // the ids are 0.
            DepartmentId = (GlobalSettings.Instance.LoggedInDepartment != null) ? GlobalSettings.Instance.LoggedInDepartment.Id : 0;
            UserId = (GlobalSettings.Instance.LoggedInUser != null) ? GlobalSettings.Instance.LoggedInUser.Id : 0;
            Action = action;
            // Uses local time, not UTC.
            ActionDate = DateTime.Now;
            Description = description;
        }

        /// <summary>
        /// Copy constructor for fault history.
        /// </summary>
        /// <param name="other">the source to copy from.</param>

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

        /// <summary>
        /// Add a fault history record to the database.
        /// </summary>
        public void Add()
        {
            Id = new LifeCheckDataAccess().FaultHistoryAdd(this);
        }

        /// <summary>
        /// Delete a fault history record.
        /// </summary>
        public void Delete()
        {
            new LifeCheckDataAccess().FaultHistoryDelete(this);
        }

        /// <summary>
        /// Get the details of a fault history record.
        /// </summary>
        /// <param name="faultPriorityId">the unique ID of history record to get.</param>
        /// <returns></returns>
        public static FaultHistory GetDetails(int faultPriorityId)
        {
            return new LifeCheckDataAccess().FaultHistoryGetDetails(faultPriorityId);
        }

        /// <summary>
        /// Create a FaultHistory from details stored in the database.
        /// </summary>
        /// <param name="dataRow">the fault history details from the database.</param>
        public static FaultHistory FromData(DataRow dataRow)
        {
            try
            {
                var faultHistory = new FaultHistory
                {
                    CustomerId = Utility.GetDataColumnValueAsInt(dataRow, "customer_id"),
                    Id = Utility.GetDataColumnValueAsInt(dataRow, "faulthistory_id"),
                    FaultId = Utility.GetDataColumnValueAsInt(dataRow, "fault_id"),
                    DepartmentId = Utility.GetDataColumnValueAsInt(dataRow, "idepartment_id"),
                    UserId = Utility.GetDataColumnValueAsInt(dataRow, "user_id"),
                    Action = ((FaultHistoryAction)Utility.GetDataColumnValueAsInt(dataRow, "faulthistory_action")),
                    ActionDate = Utility.GetDataColumnValueAsDate(dataRow, "faulthistory_date"),
                    Description = Utility.GetDataColumnValueAsString(dataRow, "faulthistory_description"),
                };
                return faultHistory;
            }
            catch (Exception ex)
            {
                // On a schema error the method returns null after showing a message, so the lists
                // built from these rows can contain null entries.
                MessageBox.Show("Exception occured creating a FaultHistory Object, please check database schema.  The message was " + ex.Message);
            }
            return null;
        }
    }
}
