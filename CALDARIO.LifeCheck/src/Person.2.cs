/*
 * A person record with contact details, department, customer ID, a disabled flag and a bitmask of
 * notification choices. Group membership is not stored on the object: MemberOfGroups and the
 * IsMember methods query LifeCheckDataAccess on every call. Records are built with defaults,
 * copied, or read from a DataRow by FromData. They are written back through Add, Update and
 * Delete, where Id 0 marks a person not yet stored.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class Person
    {
        public int Id { get; set; }
        public int CustomerId { get; set; }
        public int DepartmentId { get; set; }
        public string Name { get; set; }
        public string Initials { get; set; }
        public string Title { get; set; }
        public string Position { get; set; }
        public string Telephone { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string Notes { get; set; }
        public bool Disabled { get; set; }
        /// <summary>
        /// Holds NotificationsFlags values combined as an int; for example, FaultCreated plus
        /// FaultAssignedMe is 128 + 1024 = 1152.
        /// </summary>
        public int MyNotificationFlags { get; set; }

        [JsonIgnore]
        public Groups MemberOfGroups
        {
            get
            {
                return new LifeCheckDataAccess().PersonnelGetGroups(this);
            }
        }

        public bool IsMemberOfGroup(int groupId)
        {
            return new LifeCheckDataAccess().PersonnelIsInGroup(Id, groupId);
        }

        public bool IsMemberOfSameGroup(int personId)
        {
            // Compares this person's groups with those of the given person ID in the data layer;
            // Personnel.GetToNotify can call it for each person it checks.
            return new LifeCheckDataAccess().PersonnelIsInSameGroup(Id, personId);
        }


        /// <summary>
        /// Values stored in MyNotificationFlags depend on these bit positions, so existing members
        /// must keep their numbers; 1 &lt;&lt; 2 is 4 and 1 &lt;&lt; 13 is 8192.
        /// </summary>
        [Flags]
        public enum NotificationsFlags
        {
            None = 0x0,
            FaultCreatedMe = 1 << 0,
            FaultClosedMe = 1 << 2,
            FaultUpdatedMe = 1 << 3,
            FaultCreatedMyGroup = 1 << 4,
            FaultUpdatedMyGroup = 1 << 5,
            FaultClosedMyGroup = 1 << 6,
            FaultCreated = 1 << 7,
            FaultClosed = 1 << 8,
            FaultUpdated = 1 << 9,
            FaultAssignedMe = 1 << 10,
            FaultUnassignedCreated = 1 << 11,
            FaultUnassignedClosed = 1 << 12,
            FaultUnassignedUpdated = 1 << 13
        }


        public Person()
        {
            Id = CustomerId = 0;
            // Defaults to the logged-in department, or 0 when LoggedInDepartment is null.
            DepartmentId = GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0;
            Name = Initials = Title = Position = Telephone = Mobile = Email = Notes = string.Empty;
            Disabled = false;
            MyNotificationFlags = 0;
        }

        public Person(Person other) : this()
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            DepartmentId = other.DepartmentId;
            Name = other.Name;
            Initials = other.Initials;
            Title = other.Title;
            Position = other.Position;
            Telephone = other.Telephone;
            Mobile = other.Mobile;
            Email = other.Email;
            Notes = other.Notes;
            MyNotificationFlags = other.MyNotificationFlags;
            Disabled = other.Disabled;
        }

        public void Add()
        {
            // Add on a stored person updates it; otherwise the new ID from the data layer is kept,
            // so a second Add becomes an update.
            if (Id != 0)
                Update();
            else
                Id = new LifeCheckDataAccess().PersonnelAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
                Add();
            else
                new LifeCheckDataAccess().PersonnelUpdate(this);
        }

        public void Delete()
        {
            new LifeCheckDataAccess().PersonnelDelete(this);
        }

        /// <summary>
        /// Both lookups go to the database, not to any cached list.
        /// </summary>
        static public Person GetById(int personId)
        {
            return new LifeCheckDataAccess().PersonnelGetDetails(personId);
        }

        static public Person GetByName(string name)
        {
            return new LifeCheckDataAccess().PersonnelGetDetails(name);
        }

        static public Person FromData(DataRow row)
        {
            // The initializer runs after the default constructor, so every property, DepartmentId
            // included, comes from the row, with the defaults passed here used for numbers and the
            // disabled flag.
            Person person = new Person()
            {
                Id = Utility.GetDataColumnValueAsInt(row, "ipersonnel_id", 0),
                CustomerId = Utility.GetDataColumnValueAsInt(row, "customer_id", 0),
                DepartmentId = Utility.GetDataColumnValueAsInt(row, "idepartment_id", 0),
                Name = Utility.GetDataColumnValueAsString(row, "ipersonnel_name"),
                Initials = Utility.GetDataColumnValueAsString(row, "ipersonnel_initials"),
                Title = Utility.GetDataColumnValueAsString(row, "person_title"),
                Position = Utility.GetDataColumnValueAsString(row, "person_position"),
                Telephone = Utility.GetDataColumnValueAsString(row, "person_telephone"),
                Mobile = Utility.GetDataColumnValueAsString(row, "person_mobile"),
                Email = Utility.GetDataColumnValueAsString(row, "person_email"),
                Notes = Utility.GetDataColumnValueAsString(row, "person_notes"),
                MyNotificationFlags = Utility.GetDataColumnValueAsInt(row, "person_notificationflags", 0),
                Disabled = Utility.GetDataColumnValueAsBool(row, "person_disabled", false)
            };

            return person;
        }

    }
}
