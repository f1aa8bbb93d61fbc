/*
 * A list of people with lookups by ID and name, filled from the data layer, optionally for one
 * group, or from a DataTable. For one fault and notification, GetToNotify decides which people
 * receive it. It tests each person's notification flags against whether the fault is assigned, to
 * whom, and whether that assignee shares a group with the person.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class Personnel : List<Person>
    {
        public Personnel()
        {
        }

        public Person Find(int thisId)
        {
            return this.FirstOrDefault(person => person.Id == thisId);
        }

        public Person Find(string name)
        {
            // Exact, case-sensitive match; the first person with that name wins.
            return this.FirstOrDefault(person => person.Name == name);
        }

        static public Personnel InGroup(Group group)
        {
            return new LifeCheckDataAccess().EnumeratePersonnel(group);
        }

        public Personnel GetToNotify(Fault fault, Notification notification)
        {
            // Works from a fresh fetch by GetAll(null), not from the items of this list, and
            // returns a new list.
            Personnel allOfDepartment = GetAll(null);       // Get everybody (across entire department!)
            Personnel personnelToNotify = new Personnel();

            foreach (Person person in allOfDepartment)
            {
                // Each person is added at most once, because within a case the tests form one
                // else-if chain. A global flag such as FaultCreated is checked first and overrides
                // the assigned and unassigned rules. Notification types not listed here notify
                // nobody.
                switch (notification.Type)
                {
                    // Here IsMemberOfSameGroup is evaluated before the flag test, so it queries
                    // the database for every person who reaches it; the updated and closed cases
                    // test the flag first and skip the query.
                    case Notification.NotificationType.fault_created:
                        if ((person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultCreated) != 0)
                            personnelToNotify.Add(person);
                        else if (fault.AssignedToId == 0)
                        {
                            // For an unassigned fault only the unassigned flag counts. A person
                            // with flags 2048 is notified here, but not once the fault is
                            // assigned, even to that person.
                            if((person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultUnassignedCreated) != 0)
                                personnelToNotify.Add(person);
                        }
                        else if ((person.IsMemberOfSameGroup(fault.AssignedTo.Id) && (person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultCreatedMyGroup) != 0) ||
                                 (fault.AssignedToId == person.Id && (person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultCreatedMe) != 0))
                            personnelToNotify.Add(person);
                        break;

                    case Notification.NotificationType.fault_assigned:
                        // Only the assignee can be notified of an assignment, and only with
                        // FaultAssignedMe set.
                        if(fault.AssignedToId == person.Id && (person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultAssignedMe) != 0)
                            personnelToNotify.Add(person);
                        break;

                    case Notification.NotificationType.fault_updated:
                        if ((person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultUpdated) != 0)
                            personnelToNotify.Add(person);
                        else if (fault.AssignedToId != 0)
                        {
                            // For an assigned fault, the me flag is tested before the group flag.
                            if ((person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultUpdatedMe) != 0 && (person.Id == fault.AssignedToId))
                                personnelToNotify.Add(person);
                            else if((person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultUpdatedMyGroup) != 0 && (person.IsMemberOfSameGroup(fault.AssignedTo.Id)))
                                personnelToNotify.Add(person);
                        }
                        else if ((person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultUnassignedUpdated) != 0)
                            personnelToNotify.Add(person);
                        break;

                    case Notification.NotificationType.fault_closed:
                        if ((person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultClosed) != 0)
                            personnelToNotify.Add(person);
                        else if (fault.AssignedToId == 0)
                        {
                            // As with creation, an unassigned closed fault checks only
                            // FaultUnassignedClosed.
                            if ((person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultUnassignedClosed) != 0)
                                personnelToNotify.Add(person);
                        }
                        else if ((person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultClosedMe) != 0 && (person.Id == fault.AssignedToId))
                            personnelToNotify.Add(person);
                        else if ((person.MyNotificationFlags & (int)Person.NotificationsFlags.FaultClosedMyGroup) != 0 && (person.IsMemberOfSameGroup(fault.AssignedTo.Id)))
                            personnelToNotify.Add(person);
                        break;
                }
            }

            return personnelToNotify;
        }

        static public Personnel GetAll(Group inGroup)
        {
            return new LifeCheckDataAccess().EnumeratePersonnel(inGroup);
        }

        static public Personnel FromTable(System.Data.DataTable table)
        {
            Personnel personnel = new Personnel();

            foreach (DataRow row in table.Rows)
            {
                // Each row becomes a Person through Person.FromData; duplicates are kept.
                personnel.Add(Person.FromData(row));
            }

            return personnel;
        }
    }
}
