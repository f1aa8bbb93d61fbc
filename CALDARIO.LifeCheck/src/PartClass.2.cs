/*
 * Part classes, each a name under an optional category, loaded from database rows or by ID and
 * stored through LifeCheckDataAccess. After every add, update or delete, the shared list in
 * GlobalSettings is refreshed. The static Find methods and PartClassList.GetAll read that cached
 * list rather than the database. PartClassList offers lookups by ID, name and category over any
 * such list.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class PartClass
    {
        public int Id { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }

        [JsonIgnore]
        public string FullName 
        { 
            // Category "Pumps" with Name "Seal" gives "Pumps > Seal", and an empty category gives
            // just the name. The value is derived, so JSON skips it.
            get 
            { 
                if (Category == "")
                    return Name;

                return Category + " > " + Name;
            } 
        }

        public PartClass()
        {
            Id = 0;
            Name = Category = string.Empty;
        }

        public PartClass(string category, string name)
        {
            Id = 0;
            Name = name;
            Category = category;
        }

        public PartClass(DataRow dataRow) : this()
        {
            try
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "ipartclass_id", 0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "ipartclass_name");
                Category = Utility.GetDataColumnValueAsString(dataRow, "ipartclass_category");
            }
            catch (Exception ex)
            {
                // Errors are shown, not thrown; fields read before the failure keep their values
                // and the rest stay empty.
                MessageBox.Show("Exception occured creating a PartClass Object, please check database schema.  The message was " + ex.Message);
            }
        }


        public PartClass(int id) : this()
        {
            // An ID of 0, or one the data layer does not return, leaves an empty class with Id 0.
            if (id != 0)
            {
                PartClass pc = new LifeCheckDataAccess().PartClassGetDetails(id);
                if (pc != null)
                    Clone(pc);
            }
        }

        public PartClass(PartClass other) : this()
        {
            Clone(other);
        }

        public void Clone(PartClass other)
        {
            Id = other.Id;
            Name = other.Name;
            Category = other.Category;
        }

        public void Add()
        {
            // A new class with no name, or named Constants.None, is not stored and keeps Id 0.
            // Each write refreshes the global cache so that lookups see the change.
            if (Id != 0)
                Update();
            else if (!string.IsNullOrEmpty(Name) && Name != Constants.None)
            {
                Id = new LifeCheckDataAccess().PartClassAdd(this);
                GlobalSettings.Instance.RefreshPartClasses();
            }
        }

        public void Update()
        {
            if (Id == 0)
                Add();
            else
            {
                new LifeCheckDataAccess().PartClassUpdate(this);
                GlobalSettings.Instance.RefreshPartClasses();
            }
        }

        public void Delete()
        {
            BuildTemplatePart.RemovePartClass(this);            // Remove any Part Class references in Build Template Parts
            new LifeCheckDataAccess().PartClassDelete(this);
            // Refreshing after the delete drops the class from the cached list used by Find.
            GlobalSettings.Instance.RefreshPartClasses();
        }

        public PartList Parts()
        {
            return new LifeCheckDataAccess().PartClassGetParts(this);
        }

        public ComponentList Components()
        {
            return new LifeCheckDataAccess().PartClassGetComponents(this);
        }

        public override string ToString()
        {
            return FullName;
        }

        static public PartClass Find(int id)
        {
            return GlobalSettings.Instance.PartClasses.Find(id);
        }

        static public PartClass Find(string name)
        {
            return GlobalSettings.Instance.PartClasses.Find(name);
        }
    }

    public class PartClassList : List<PartClass>
    {
        /// <summary>
        /// Each category appears once; Names keeps duplicates and follows list order.
        /// </summary>
        public List<string> Categories { get { return this.Select(pc => pc.Category).Distinct().ToList(); } }
        public List<string> Names { get { return this.Select(pc => pc.Name).ToList(); } }

        public PartClassList()
            : base()
        {

        }

        public PartClass Find(int id)
        {
            // The first match wins; null when there is none.
            return this.FirstOrDefault(pc => pc.Id == id);
        }

        public PartClass Find(string name)
        {
            // Name matching is exact and case-sensitive.
            return this.FirstOrDefault(pc => pc.Name == name);
        }

        public List<PartClass> OfCategory(string category)
        {
            return this.Where(pc => pc.Category == category).ToList();
        }

        static public PartClassList GetAll()
        {
            // Returns the shared cached instance itself, so changes made to it are seen through
            // GlobalSettings.PartClasses.
            return GlobalSettings.Instance.PartClasses;
        }

        static public void DeleteAll()
        {
            LifeCheckDataAccess lifeCheckDataAccess = new LifeCheckDataAccess();
            // Deletes in the database first, then clears the cached list without reloading it.
            lifeCheckDataAccess.PartClassDeleteAll();

            GlobalSettings.Instance.PartClasses.Clear();
        }

        static public PartClassList FromTable(System.Data.DataTable table)
        {
            PartClassList list = new PartClassList();

            foreach (DataRow item in table.Rows)
            {
                list.Add(new PartClass(item));
            }

            return list;
        }

    }
}
