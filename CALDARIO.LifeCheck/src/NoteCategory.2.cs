using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Class containing data associated with
    /// Note Categorys
    /// </summary>
    public class NoteCategory
    {
        /// <summary>
        /// Customer Id from the database
        /// </summary>
        public int CustomerId { get; set; }

        /// <summary>
        /// An Id of 0 marks a category that has not been saved; Add and Update use this to pick
        /// insert or update.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Name of the note category
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Constructor creating a new note category
        /// </summary>
        /// <param name="name"></param>
        public NoteCategory(string name)
        {
            Id = 0;
            Name = name;
        }

        /// <summary>
        /// Constructor creating a new note category from
        /// the details in a database row
        /// </summary>
        /// <param name="dataRow"></param>
        public NoteCategory(DataRow dataRow)
        {
            // On a read failure the message is shown and construction continues, so the object may
            // be left partly filled with default values.
            try
            {
                Id = dataRow.GetDataColumnValueAsInt("notecategory_id");
                CustomerId = dataRow.GetDataColumnValueAsInt("customer_id");
                Name = dataRow.GetDataColumnValueAsString("notecategory_name");
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occured creating a NoteCategory Object, please check database schema.  The message was " + e.Message);
            }
        }

        /// <summary>
        /// Constructor creating a new note category from
        /// another Note Category Object
        /// </summary>
        /// <param name="other"></param>
        public NoteCategory(NoteCategory other)
        {
            // Copies the Id as well, so calling Update on the copy writes to the same database row
            // as the original.
            Id = other.Id;
            CustomerId = other.CustomerId;
            Name = other.Name;
        }

        /// <summary>
        /// Add this note category to the database
        /// </summary>
        public void Add()
        {
            // A record that already has an Id is updated instead, so calling Add twice does not
            // insert it twice.
            if (Id != 0)
            {
                Update();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            // The Id returned by the data layer is stored so that later saves become updates.
            Id = dataAccess.NoteCategoryAdd(this);
        }

        /// <summary>
        /// Update the database with the details from
        /// this note category
        /// </summary>
        public void Update()
        {
            // Add and Update each hand off to the other only on the opposite Id test, so they
            // cannot call each other in a loop.
            if (Id == 0)
            {
                Add();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.NoteCategoryUpdate(this);
        }

        /// <summary>
        /// Remove this note category from the database
        /// </summary>
        public void Delete()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.NoteCategoryDelete(this);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Static method to retrieve details from the database
        /// </summary>
        /// <param name="name"></param>
        /// <returns>a Note Category Object for the name provided</returns>
        public static NoteCategory GetDetails(string name)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.NoteCategoryGetDetails(name);
        }

        public static NoteCategory GetDetails(int id)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.NoteCategoryGetDetails(id);
        }

        /// <summary>
        /// Check whether there are any faults using this note category
        /// </summary>
        /// <param name="faultStatusId"></param>
        /// <returns></returns>
        public static bool IsReferenced(int faultStatusId)
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.NoteCategoryIsReferenced(faultStatusId);
        }

    }

    public class NoteCategorys : List<NoteCategory>
    {
        /// <summary>
        /// Find a note category based on it's id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public NoteCategory Find(int id)
        {
            // Returns null when nothing matches; the first match in list order wins.
            return this.FirstOrDefault(NoteCategory => NoteCategory.Id == id);
        }

        /// <summary>
        /// Find a note category based on it's name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public NoteCategory Find(string name)
        {
            // The name comparison is exact and case-sensitive.
            return this.FirstOrDefault(NoteCategory => NoteCategory.Name == name);
        }

        /// <summary>
        /// Get all note categorys in the database
        /// </summary>
        /// <returns></returns>
        public static NoteCategorys GetAll()
        {
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateNoteCategorys();
        }

        /// <summary>
        /// Return as many note categorys as we find in the data table provided.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static NoteCategorys FromTable(DataTable table)
        {
            NoteCategorys newNoteCategorys = new NoteCategorys();

            foreach (DataRow row in table.Rows)
            {
                newNoteCategorys.Add(new NoteCategory(row));
            }

            return newNoteCategorys;
        }
    }
}
