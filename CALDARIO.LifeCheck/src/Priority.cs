/*
 * Defines the fault priority levels, each with a sequence number, a name and a display colour.
 * Priorities are saved or removed through the data provider and read back from table rows via
 * FaultPriorityList.FromTable. Add and Update choose insert or update by whether Id is 0, and
 * IsReferenced passes an id to the provider's reference check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALDARIO.Common;
using System.Data;
using System.Windows.Forms;
using System.Net.Http;
namespace CALDARIO.LifeCheck
{
    public class FaultPriority
    {
        public int CustomerId { get; set; }
        public int Id { get; set; }
        public int Sequence { get; set; }
        public string Name { get; set; }
        public string DisplayColor { get; set; }

        public FaultPriority()
        {
            // Id 0 marks an unsaved priority; strings start empty rather than null, and CustomerId
            // keeps its default of 0.
            Id = 0;
            Sequence = 0;
            Name = string.Empty;
            DisplayColor = string.Empty;
        }

        /// <summary>
        /// Chains to the parameterless constructor so Id and Sequence start at 0 before name and
        /// colour are set.
        /// </summary>
        public FaultPriority(string name, string color)
       : this()
        {
            Name = name;
            DisplayColor = color;
        }


        public FaultPriority(DataRow dataRow)
        {
            // Fields not reached before a failing read keep their type defaults, since this
            // constructor does not chain to the parameterless one; the message box is shown and
            // the object is still created.
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "faultpriority_id", 0);
                Sequence = Utility.GetDataColumnValueAsInt(dataRow, "faultpriority_sequence", 0);
                CustomerId = Utility.GetDataColumnValueAsInt(dataRow, "customer_id", 0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "faultpriority_name");
                DisplayColor = Utility.GetDataColumnValueAsString(dataRow, "faultpriority_color");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occurred creating a FaultPriority Object, please check database schema.  The message was " + ex.Message);
            }
        }

        public FaultPriority(FaultPriority other)
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            Sequence = other.Sequence;
            Name = other.Name;
            DisplayColor = other.DisplayColor;
        }

        public void Add()
        {
            // Same Id-based hand-off as Notification.Add and Update: 0 inserts and stores the new
            // id, any other value updates.
            if (Id != 0)
                Update();
            else
            {
                Id = (new LifeCheckDataProvider()).FaultPriorityAdd(this);
            }
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
            }
            else
            {
                LifeCheckDataProvider dataProvider = new LifeCheckDataProvider();
                dataProvider.FaultPriorityUpdate(this);
            }

        }




        public void Delete()
        {
            (new LifeCheckDataProvider()).FaultPriorityDelete(this);
        }


        public static FaultPriority GetDetails(int faultPriorityId)
        {
            return (new LifeCheckDataProvider()).FaultPriorityGetDetails(faultPriorityId);
        }

        public static bool IsReferenced(int faultPriorityId)
        {
            return (new LifeCheckDataProvider()).FaultPriorityIsReferenced(faultPriorityId);
        }
    }

    public class FaultPriorityList : List<FaultPriority>
    {
        public FaultPriority Find(int id)
        {
            // First priority with that Id, or null.
            return this.FirstOrDefault(FaultPriority => FaultPriority.Id == id);
        }

        public FaultPriority Find(string name)
        {
            // Exact, case-sensitive match; the first of any duplicates wins.
            return this.FirstOrDefault(FaultPriority => FaultPriority.Name == name);
        }

        public static FaultPriorityList GetAll()
        {
            return (new LifeCheckDataProvider()).EnumerateFaultPriorities();
        }

        public static FaultPriorityList FromTable(DataTable table)
        {
            FaultPriorityList FaultPriorities = new FaultPriorityList();
            foreach (DataRow dataRow in table.Rows)
            {
                // Every row becomes an entry, even one that was read only in part.
                var newPriority = new FaultPriority(dataRow);
                FaultPriorities.Add(newPriority);
            }
            return FaultPriorities;
        }
    }
}
