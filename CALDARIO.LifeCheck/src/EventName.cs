/*
 * Models an event name record and a list of them, backed by a LifeCheckDataAccess that each method
 * creates anew. Records come either from code (Id 0, unsaved) or from a DataRow whose columns
 * carry an i prefix, and FromTable builds a list one row at a time. Add and Update share the Id 0
 * test to choose between insert and update, and the insert stores the new key in Id. ToString
 * returns Name, so the object shows as its name wherever it is turned into text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck;

namespace CALDARIO.LifeCheck
{
    public class EventName
    {
        public int Id { get; set; }

        public int CustomerId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Name starts as an empty string rather than null, so ToString on a new object returns "".
        /// </summary>
        public EventName()
        {
            Id = 0;
            Name = "";
        }

        public EventName(string name)
        {
            Id = 0;
            Name = name;
        }

        /// <summary>
        /// The column names differ from the other lookup types (ieventname_id, icustomer_id). A
        /// failed read shows a message box and leaves the fields after it unset, so Name is then
        /// null.
        /// </summary>
        public EventName(DataRow dataRow)
        {
            try
            {
                Id = dataRow.GetDataColumnValueAsInt("ieventname_id");
                CustomerId = dataRow.GetDataColumnValueAsInt("icustomer_id");
                Name = dataRow.GetDataColumnValueAsString("ieventname_name");
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occured creating an EventName Object, please check database schema.  The message was " + e.Message);
            }

        }

        public EventName(EventName other)
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            Name = other.Name;
        }

        /// <summary>
        /// An Id other than 0 hands off to Update. Otherwise the key returned by the insert becomes
        /// this object's Id.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            Id = dataAccess.EventNameAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.EventNameUpdate(this);
        }

        public void Delete()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.EventNameDelete(this);
        }

        public static EventName GetDetails(int id)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.EventNameGetDetails(id);
        }

        /// <summary>
        /// Looks up by name instead of key. What happens when no row or several rows match is
        /// decided by EventNameGetDetails.
        /// </summary>
        public static EventName GetDetails(string name)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.EventNameGetDetails(name);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class EventNames : List<EventName>
    {
        /// <summary>
        /// Find an event name based on it's id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EventName Find(int id)
        {
            return this.FirstOrDefault(eventname => eventname.Id == id);
        }

        /// <summary>
        /// Find an event name based on it's name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public EventName Find(string name)
        {
            // Uses ordinal, case-sensitive string equality, so "Race" does not match "race".
            // Returns null when nothing matches.
            return this.FirstOrDefault(eventname => eventname.Name == name);
        }


        public static EventNames GetAll()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateEventNames();
        }

        /// <summary>
        /// Return as many Event names as we find in the data table provided.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static EventNames FromTable(DataTable table)
        {
            EventNames newEventNames = new EventNames();

            foreach (DataRow row in table.Rows)
            {
                newEventNames.Add(new EventName(row));
            }

            return newEventNames;
        }
    }
}
