using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A class for part categories as global settings
    /// </summary>
    public class PartClass
    {
        /// <summary>
        /// Primary key id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Category
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Class Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Full name is "Category > Name" or if Category is empty = "Name"
        /// </summary>
        [JsonIgnore]
        public string FullName
        {
            get
            {
                // Category "Engine" and Name "Filter" give "Engine > Filter", and an empty
                // Category gives "Filter". Only the empty string drops the prefix, so a null
                // Category gives " > Filter".
                if (Category != "")
                    return Category + " > " + Name;
                return Name;
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public PartClass()
        {
            Id = 0;
            // Both start empty rather than null, so FullName is just the name.
            Name = Category = string.Empty;
        }

        /// <summary>
        /// Two string constructor
        /// </summary>
        /// <param name="category">category</param>
        /// <param name="name">name</param>
        public PartClass(string category, string name)
        {
            Id = 0;
            Name = name;
            Category = category;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="other">Class to copy</param>
        public PartClass(PartClass other)
            : this()
        {
            Clone(other);
        }

        /// <summary>
        /// Copy to this
        /// </summary>
        /// <param name="other">Class to copy</param>
        public void Clone(PartClass other)
        {
            Id = other.Id;
            Name = other.Name;
            Category = other.Category;
        }

        /// <summary>
        /// Add to database
        /// </summary>
        public void Add()
        {
            // Id 0 marks an unsaved class. Add hands a non-zero Id to Update and Update hands a
            // zero Id to Add, so each hands over at most once.
            if (Id != 0)
            {
                Update();
                return;
            }

            // Blank names and the Constants.None value are never stored. The call returns with Id
            // still 0 and no cache refresh.
            if (string.IsNullOrEmpty(Name) || Name == Constants.None) return;

            LifeCheckDataProvider provider = new LifeCheckDataProvider();
            Id = provider.PartClassAdd(this);

            // Reloads the global class cache so Get and GetAll see the change.
            GlobalSettings.Instance.RefreshPartClasses();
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

            LifeCheckDataProvider provider = new LifeCheckDataProvider();
            provider.PartClassUpdate(this);

            GlobalSettings.Instance.RefreshPartClasses();
        }

        /// <summary>
        /// Delete from database
        /// </summary>
        public void Delete()
        {
            // Template-part references are removed first, then the class row is deleted and the
            // cache reloaded.
            BuildTemplatePart.RemovePartClass(this);
            LifeCheckDataProvider provider = new LifeCheckDataProvider();
            provider.PartClassDelete(this);

            GlobalSettings.Instance.RefreshPartClasses();
        }

        /// <summary>
        /// Enumerate the parts using this class
        /// </summary>
        /// <returns>Part list</returns>
        public PartList Parts()
        {
            LifeCheckDataProvider provider = new LifeCheckDataProvider();
            return provider.PartClassGetParts(this);
        }

        /// <summary>
        /// Enumerate the components using this class
        /// </summary>
        /// <returns>Component list</returns>
        public ComponentList Components()
        {
            LifeCheckDataProvider provider = new LifeCheckDataProvider();
            return provider.PartClassGetComponents(this);
        }

        /// <summary>
        /// Override of tostring
        /// </summary>
        /// <returns>name</returns>
        public override string ToString()
        {
            return FullName;
        }

        /// <summary>
        /// Get part class from the primary key
        /// </summary>
        /// <param name="id">Key</param>
        /// <returns>Class or null</returns>
        public static PartClass Get(int id)
        {
            // Looks only in the global cache, so it sees what the last refresh loaded, not the
            // database.
            return GlobalSettings.Instance.PartClasses.Find(id);
        }

        /// <summary>
        /// Get part class from the name
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>Class or null</returns>
        public static PartClass Get(string name)
        {
            // Matches Name only, not Category. The first class with that name is returned.
            return GlobalSettings.Instance.PartClasses.Find(name);
        }

        static public PartClass Find(string name)
        {
            return GlobalSettings.Instance.PartClasses.Find(name);
        }

        /// <summary>
        /// Create from a data row
        /// </summary>
        /// <param name="row">Data row to create from</param>
        /// <param name="ordinals">Column indexes of the row's table</param>
        /// <returns>a part class</returns>
        public static PartClass FromData(DataRow row, PartClassColumnIndexes ordinals = null)
        {
            // A null row gives null rather than throwing.
            if (row == null) return null;

            // Column positions are resolved per table. FromTable passes them in so each row skips
            // the lookup.
            if (ordinals == null)
                ordinals = PartClassColumnIndexes.FromTable(row.Table);

            return new PartClass
            {
                Id = Common.Utility.GetDataColumnValueAsIntFast(row, ordinals.Id),
                Name = Common.Utility.GetDataColumnValueAsStringFast(row, ordinals.Name),
                Category = Common.Utility.GetDataColumnValueAsStringFast(row, ordinals.Category)
            };
        }
    }

    /// <summary>
    /// List of part classes
    /// </summary>
    public class PartClassList : System.Collections.Generic.List<PartClass>
    {
        /// <summary>
        /// Returns a list of the different categories
        /// </summary>
        public List<string> Categories => (from pc in this select pc.Category).Distinct().ToList();

        /// <summary>
        /// Returns list of all class names
        /// </summary>
        public List<string> Names => (from pc in this select pc.Name).ToList();

        /// <summary>
        /// Return list of part classes with the given category
        /// </summary>
        /// <param name="category">Category to match</param>
        /// <returns>List</returns>
        public List<PartClass> OfCategory(string category) => (from pc in this where pc.Category == category select pc).ToList();
        
        /// <summary>
        /// Create an empty list
        /// </summary>
        public PartClassList()
        {
        }

        /// <summary>
        /// The new list holds the same PartClass objects. The objects themselves are not copied.
        /// </summary>
        public PartClassList(IEnumerable<PartClass> items) : base(items)
        {
        }

        /// <summary>
        /// Find a class in the list
        /// </summary>
        /// <param name="id">Class to find</param>
        /// <returns>the part class or null if not found</returns>
        public PartClass Find(int id)
        {
            // The first class with this Id wins. Null when none match.
            return (from pclass in this where pclass.Id == id select pclass).FirstOrDefault();
        }

        /// <summary>
        /// Find a class with the given name
        /// </summary>
        /// <param name="name">Name to find</param>
        /// <returns>the part class or null if not found</returns>
        public PartClass Find(string name)
        {
            // Matches Name only, so with the same name in two categories the first one is
            // returned.
            return (from pclass in this where pclass.Name == name select pclass).FirstOrDefault();
        }

        /// <summary>
        /// Get a list of all the classes sorted by name
        /// </summary>
        /// <returns>The list</returns>
        public static PartClassList GetAll()
        {
            // Sorts the list PartClasses returns in place and returns that same list.
            PartClassList list = GlobalSettings.Instance.PartClasses;

            // string.CompareTo is culture-sensitive, and a null Name on the left-hand side throws.
            list.Sort((c1, c2) => c1.Name.CompareTo(c2.Name));

            return list;
        }

        /// <summary>
        /// Delete all classes!
        /// </summary>
        public static void DeleteAll()
        {
            LifeCheckDataProvider provider = new LifeCheckDataProvider();
            // The cache is reloaded afterwards so lookups stop returning deleted classes.
            provider.PartClassDeleteAll();

            GlobalSettings.Instance.RefreshPartClasses();
        }

        /// <summary>
        /// Turn a data table into a list of part classes
        /// </summary>
        /// <param name="table">table to turn</param>
        /// <returns>Class list</returns>
        public static PartClassList FromTable(DataTable table)
        {
            var list = new PartClassList();
            // Column positions are resolved once for the whole table, not per row.
            var ordinals = PartClassColumnIndexes.FromTable(table);

            foreach (DataRow row in table.Rows)
                list.Add(PartClass.FromData(row, ordinals));

            return list;
        }
    }
}
