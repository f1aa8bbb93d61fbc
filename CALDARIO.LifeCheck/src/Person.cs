using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A person
    /// </summary>
    public class Person
    {
        /// <summary>
        /// Bits are combined with | into MyNotificationFlags and tested with &amp;; for example,
        /// FaultCreatedMe | FaultAssignedMe is 1025. The int is stored as it stands, so never
        /// renumber the values.
        /// </summary>
        [Flags]
        public enum NotificationsFlags
        {
            None = 0,
            FaultCreatedMe=1,
            FaultClosedMe=4,
            FaultUpdatedMe=8,
            FaultCreatedMyGroup=16,
            FaultUpdatedMyGroup=32,
            FaultClosedMyGroup=64,
            FaultCreated=128,
            FaultClosed=256,
            FaultUpdated=512,
            FaultAssignedMe=1024,
            FaultUnassignedCreated=2048,
            FaultUnassignedClosed=4096,
            FaultUnassignedUpdated=8192
        };
        /// <summary>
        /// Id
        /// </summary>
        public int Id {get; set;}

        public int CustomerId { get; set; }

        public int DepartmentId { get; set;}
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Client initials
        /// </summary>
        public string Initials { get; set; }

        /// <summary>
        /// Title
        /// </summary>
        public string Title { get; set; }

        public string Position {get; set;}
        /// <summary>
        /// Telephone
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// Mobile
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        public string Notes { get; set; }

        /// <summary>
        /// Whether this person is disabled
        /// </summary>
        public bool Disabled { get; set; }

        /// <summary>
        /// Notification flags
        /// </summary>
        public int MyNotificationFlags { get; set; }

        /// <summary>
        /// Get the groups this person is a member of
        /// </summary>
        [JsonIgnore]
        public Groups MemberOfGroups
        {
            // Every read queries the database again. Nothing is cached.
            get { return new LifeCheckDataProvider().PersonGetGroups(this); }
        }

        /// <summary>
        /// Check if this person is member of the given group
        /// </summary>
        /// <param name="groupId">group to test</param>
        /// <returns>true if they are</returns>
        public bool IsMemberOfGroup(int groupId)
        {
            // Queries the database on every call.
            return new LifeCheckDataProvider().PersonIsInGroup(Id, groupId);
        }

        /// <summary>
        /// Check if this person is member of the same group as the given person
        /// </summary>
        /// <param name="personId">person to test</param>
        /// <returns>true if they are</returns>
        public bool IsMemberOfSameGroup(int personId)
        {
            return new LifeCheckDataProvider().PersonIsInSameGroup(Id, personId);
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public Person()
        {
            Id = CustomerId = 0;
            // A new person belongs to the logged-in department, or 0 when none is set.
            DepartmentId = GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0;
            Name = Initials = Title = Position = Telephone = Mobile = Email = Notes = string.Empty;
            Disabled = false;
            // A new person receives no notifications until flags are set.
            MyNotificationFlags = (int)Person.NotificationsFlags.None;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="other">Copy from</param>
        public Person(Person other)
            : this()
        {
            // Copies every stored field, including the notification flags and Disabled.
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

        /// <summary>
        /// Add to database
        /// </summary>
        public void Add()
        {
            // Id 0 marks an unsaved person. Add hands a non-zero Id to Update and Update hands a
            // zero Id to Add, so each hands over at most once.
            if(Id != 0)
            {
                Update();
                return;
            }

            // The new key is kept so later Update and Delete calls target this row.
            Id = new LifeCheckDataProvider().PersonAdd(this);
        }

        /// <summary>
        /// Update in database
        /// </summary>
        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            new LifeCheckDataProvider().PersonUpdate(this);
        }

        /// <summary>
        /// Delete from database
        /// </summary>
        public void Delete()
        {
            new LifeCheckDataProvider().PersonDelete(this);
        }

        /// <summary>
        /// Get person by id
        /// </summary>
        /// <param name="personId">Id to get</param>
        /// <returns>A person or null</returns>
        public static Person GetById(int personId)
        {
            return new LifeCheckDataProvider().PersonGetDetails(personId);
        }

        /// <summary>
        /// Get person by name
        /// </summary>
        /// <param name="name">Name to get</param>
        /// <returns>A person or null</returns>
        public static Person GetByName(string name)
        {
            return new LifeCheckDataProvider().PersonGetDetails(name);
        }

        /// <summary>
        /// Create from the database
        /// </summary>
        /// <param name="row">Row containing data</param>
        /// <returns>a new object</returns>
        public static Person FromData(System.Data.DataRow row)
        {
            // The initializer runs the default constructor first, which reads the global settings,
            // before these values replace the defaults. There is no try/catch here, so a read
            // failure propagates to the caller.
            return new Person
            {
                Id = Common.Utility.GetDataColumnValueAsInt(row, "ipersonnel_id", 0),
                CustomerId = Common.Utility.GetDataColumnValueAsInt(row, "customer_id", 0),
                DepartmentId = Common.Utility.GetDataColumnValueAsInt(row, "idepartment_id", 0),
                Name = Common.Utility.GetDataColumnValueAsString(row, "ipersonnel_name"),
                Initials = Common.Utility.GetDataColumnValueAsString(row, "ipersonnel_initials"),
                Title = Common.Utility.GetDataColumnValueAsString(row, "person_title"),
                Position = Common.Utility.GetDataColumnValueAsString(row, "person_position"),
                Telephone = Common.Utility.GetDataColumnValueAsString(row, "person_telephone"),
                Mobile = Common.Utility.GetDataColumnValueAsString(row, "person_mobile"),
                Email = Common.Utility.GetDataColumnValueAsString(row, "person_email"),
                Notes = Common.Utility.GetDataColumnValueAsString(row, "person_notes"),
                MyNotificationFlags = Common.Utility.GetDataColumnValueAsInt(row, "person_notificationflags", 0),
                Disabled = Common.Utility.GetDataColumnValueAsBool(row, "person_disabled", false)
            };
        }
    }
    /// <summary>
    /// a list of people
    /// </summary>
    public class Personnel : System.Collections.Generic.List<Person>
    {
        /// <summary>
        /// Create an empty list
        /// </summary>
        public Personnel()
        {
        }

        /// <summary>
        /// Find a person in the list
        /// </summary>
        /// <param name="thisId">Id to find</param>
        /// <returns>the person or null if not found</returns>
        public Person Find(int thisId)
        {
            // The first person with this Id wins. Null when none match.
            return this.FirstOrDefault(person => person.Id == thisId);
        }

        /// <summary>
        /// Find a person in the list
        /// </summary>
        /// <param name="name">Name to find</param>
        /// <returns>the person or null if not found</returns>
        public Person Find(string name)
        {
            // Exact, case-sensitive name match. The first person with that name wins.
            return this.FirstOrDefault(person => person.Name == name);
        }

        public static Personnel InGroup(Group group)
        {
            // Same query as GetAll with the given group.
            return new LifeCheckDataProvider().EnumeratePersonnel(group);
        }

        /// <summary>
        /// Get people to notify about the given fault and notification type
        /// </summary>
        /// <param name="fault">Fault to notify about</param>
        /// <param name="notification">notification type</param>
        /// <returns>people to notify</returns>
        public Personnel GetToNotify(Fault fault, Notification notification)
        {
            // Works from a fresh load of every person, not from the entries of this list.
            Personnel allPeople = GetAll(null); //no group => do them all
            Personnel peopleToNotify = new Personnel();
            foreach(Person p in allPeople)
            {
                // Each branch adds a person at most once, so nobody appears twice in the result.
                switch(notification.Type)
                {
                    case Notification.NotificationType.fault_created:
                        // The system-wide flag wins. The other flags are only checked when it is
                        // clear.
                        if((p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultCreated) != 0)
                        {
                            //system wide notification for fault creation by any user
                            peopleToNotify.Add(p);
                        }
                        else
                        {
                            // For an unassigned fault (AssignedToId 0), only
                            // FaultUnassignedCreated counts. The inner break leaves the switch,
                            // just as the outer one does.
                            if (fault.AssignedToId == 0)
                            {
                                //notification people whenever a fault is unassigned
                                if((p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultUnassignedCreated) != 0)
                                {
                                    peopleToNotify.Add(p);
                                    break;
                                }
                            }
                            else
                            {
                                // && binds tighter than ||, so this reads as (same group and
                                // MyGroup flag) or (assignee and Me flag). The group query runs
                                // for every person, even those without the flag.
                                if(p.IsMemberOfSameGroup(fault.AssignedTo.Id) && (p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultCreatedMyGroup)!=0 
                                        || fault.AssignedToId == p.Id && (p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultCreatedMe)!=0)
                                {
                                    peopleToNotify.Add (p);
                                }
                            }
                        }
                        break;

                    case Notification.NotificationType.fault_assigned :
                        // Only the assignee with FaultAssignedMe is told. No system-wide or group
                        // flag applies to assignment.
                        if((fault.AssignedToId == p.Id) && (p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultAssignedMe) != 0)
                        {
                            //assigned to me notification
                            peopleToNotify.Add(p);
                        }
                        break;
                    case Notification.NotificationType.fault_updated:
                        if((p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultUpdated) != 0)
                        {
                            //system wide notification for fault updated by any user
                            peopleToNotify.Add(p);
                        }
                        else
                        {
                            // For an assigned fault, the Me flag is tried first and the group flag
                            // only if that fails. The flag is tested before the group query, so
                            // the database is only hit for people who have it.
                            if (fault.AssignedToId != 0)
                            {
                                if((p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultUpdatedMe) != 0 &&
                                        fault.AssignedToId == p.Id)
                                {
                                    //system wide notification for fault update to my fault by any user
                                    peopleToNotify.Add(p);
                                }
                                else
                                {
                                    if((p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultUpdatedMyGroup)!=0 && p.IsMemberOfSameGroup(fault.AssignedTo.Id))
                                    {
                                        //system wide notification for fault update to group fault by any user
                                        peopleToNotify.Add(p);
                                    }
                                }
                            }
                            else
                            {
                                // For an unassigned fault, only FaultUnassignedUpdated counts.
                                if((p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultUnassignedUpdated) != 0)
                                {
                                    peopleToNotify.Add(p);
                                }
                            }
                        }
                        break;

                    case Notification.NotificationType.fault_closed:
                        if((p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultClosed)!=0)
                        {
                            //system wide notification for fault closed by any user
                            peopleToNotify.Add(p);
                        }
                        else
                        {
                            // For an unassigned fault, only FaultUnassignedClosed counts.
                            // Otherwise the Me flag comes before the group flag, as for updates.
                            if (fault.AssignedToId == 0)
                            {
                                if((p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultUnassignedClosed)!=0)
                                {
                                    peopleToNotify.Add(p);
                                }
                            }
                            else
                            {
                                if((p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultClosedMe) != 0 && p.Id == fault.AssignedToId)
                                {
                                    peopleToNotify.Add(p);
                                }
                                else
                                {
                                    if((p.MyNotificationFlags & (int)Person.NotificationsFlags.FaultClosedMyGroup)!=0 && p.IsMemberOfSameGroup(fault.AssignedTo.Id))
                                    {
                                        peopleToNotify.Add(p);
                                    }
                                }
                            }
                        }
                        break;

                }
            }
            // A notification type not handled above adds nobody, so the result is empty.
            return peopleToNotify;
        }
        /// <summary>
        /// Get all people
        /// </summary>
        /// <returns>list of people</returns>
        public static Personnel GetAll(Group inGroup = null)
        {
            // A null group returns every person.
            return new LifeCheckDataProvider().EnumeratePersonnel(inGroup);
        }

        /// <summary>
        /// Turn a data table into a list of people
        /// </summary>
        /// <param name="table">table to turn</param>
        /// <returns>people list</returns>
        public static Personnel FromTable(DataTable table)
        {
            Personnel people = new Personnel();

            // One person per row, in table order.
            foreach (DataRow row in table.Rows)
            {
                people.Add(Person.FromData(row));
            }

            return people;
        }
    }
}
