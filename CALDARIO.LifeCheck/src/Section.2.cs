/*
 * Models a named section that groups subsections. A section is loaded from a DataRow, fetched by
 * id, or created new with ID 0 and a placeholder name. Add and Update call each other based on ID:
 * a zero ID means insert and take the new id, and a nonzero ID means update, so either method
 * performs the right save. Subsections are loaded by this section's ID on first access and then
 * cached.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class Section
    {
        /// <summary>
        /// Cache for SubSections, null until the first read.
        /// </summary>
        private SubSectionList _subsections;

        public int ID { get; set; }

        public string Name { get; set; }

        public Section()
        {
            ID = 0;
            Name = "<new section>";
        }
        
        public Section(string name):this()
        {
            Name = name;
        }

        /// <summary>
        /// If a column read fails, a message box is shown and fields not yet read keep the values
        /// from this().
        /// </summary>
        public Section(DataRow dataRow) : this()
        {
            try
            {
                ID = Utility.GetDataColumnValueAsInt(dataRow, "isection_id",0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "isection_name");                
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occured creating a Section Object, please check database schema.  The message was " + e.Message);
            }
        }

        /// <summary>
        /// An id of 0 keeps the defaults. Otherwise the name is copied from the object
        /// SectionGetDetails returns, whereas Get returns that object directly.
        /// </summary>
        public Section(int id) : this()
        {
            if (id != 0)
            {
                Section theSection = new LifeCheckDataAccess().SectionGetDetails(id);
                ID = id;
                Name = theSection.Name;
            }
        }

        public Section(Section other) : this()
        {
            ID = other.ID;
            Name = other.Name;
        }

        /// <summary>
        /// Add and Update test opposite conditions on ID, so the call between them happens at most
        /// once and cannot loop.
        /// </summary>
        public void Add()
        {
            if (ID != 0)
            {
                Update();
                return;
            }

            ID = (new LifeCheckDataAccess().SectionAdd(this));
        }
        public void Update()
        {
            if (ID == 0)
            {
                Add();
                return;
            }

            new LifeCheckDataAccess().SectionUpdate(this);
        }
        public void Delete()
        {
            new LifeCheckDataAccess().SectionDelete(this);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Loaded once with the current ID. An unsaved section with ID 0 asks for the subsections
        /// of id 0, and a later ID change does not reload the cache.
        /// </summary>
        [JsonIgnore]
        public SubSectionList SubSections
        {
            get
            {
                if (_subsections == null)
                {
                    _subsections = SubSectionList.GetAll(ID);
                }
                return _subsections;
            }
        }

        /// <summary>
        /// Returns a new SubSection linked only by SectionID. It is neither saved nor put in
        /// SubSections, so the caller must call its Add.
        /// </summary>
        public SubSection AddSubSection()
        {
            return new SubSection { SectionID = this.ID }; 
        }

        public static Section Get(int id)
        {
            return new LifeCheckDataAccess().SectionGetDetails(id);
        }
    }
}
