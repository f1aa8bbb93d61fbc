/*
 * Models a subsection that belongs to a section through SectionID. Its parent Section is either
 * built from the same joined DataRow or fetched on first use. Add and Update route to each other
 * based on ID to insert or update, and Delete runs only when the data layer counts no parts under
 * the subsection. Static helpers fetch a subsection by id or by section and subsection names.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class SubSection
    {
        /// <summary>
        /// Parent section cache. It is set by the DataRow constructor for joined rows, or by
        /// ParentSection on the first read.
        /// </summary>
        private Section _section;

        public SubSection(int sectionID, string name)
        {
            ID = 0;
            SectionID = sectionID;
            Name = name;
        }

        public SubSection()
        {
            ID = 0;
            SectionID = 0;
            Name = "New Sub-Section";
        }

        public int ID { get; set; }

        public int SectionID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// When the row also carries isection_name, a Section is built from the same row, reading
        /// isection_id and isection_name, so ParentSection needs no further query. Failures show a
        /// message box and leave the remaining fields at their defaults.
        /// </summary>
        public SubSection(DataRow dataRow) : this()
        {
            try
            {
                ID = Utility.GetDataColumnValueAsInt(dataRow, "isubsection_id",0);
                SectionID = Utility.GetDataColumnValueAsInt(dataRow, "isection_id",0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "isubsection_name");

                if (dataRow.Table.Columns.Contains("isection_name"))
                {
                    _section = new Section(dataRow);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occured creating a SubSection Object, please check database schema.  The message was " + e.Message);
            }
        }

        /// <summary>
        /// An id of 0 keeps the defaults. Otherwise the name and SectionID are copied from
        /// SubSectionGetDetails.
        /// </summary>
        public SubSection(int id) : this()
        {
            if (id != 0)
            {
                LifeCheckDataAccess dal = new LifeCheckDataAccess();
                SubSection l = dal.SubSectionGetDetails(id);
                ID = id;
                Name = l.Name;
                SectionID = l.SectionID;
            }
        }

        /// <summary>
        /// The parent section cache is not copied, so the copy loads it again when ParentSection is
        /// read.
        /// </summary>
        public SubSection(SubSection other) : this()
        {
            ID = other.ID;
            Name = other.Name;
            SectionID = other.SectionID;
        }

        public void Add()
        {
            if (ID != 0)
            {
                Update();
                return;
            }

            ID = new LifeCheckDataAccess().SubSectionAdd(this);
        }

        public void Update()
        {
            if (ID == 0)
            {
                Add();
                return;
            }

            new LifeCheckDataAccess().SubSectionUpdate(this);
        }

        /// <summary>
        /// Does nothing and gives no signal when PartsCount is nonzero, so callers that need to
        /// know should check PartsCount first.
        /// </summary>
        public void Delete()
        {
            if (PartsCount() != 0) return;

            new LifeCheckDataAccess().SubSectionDelete(this);
        }

        public int PartsCount()
        {
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            return dal.SubSectionPartsCount(this);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Lazy and cached. When SectionID is 0, the Section(int) constructor skips the database
        /// and the result is a new section with the placeholder name. A later change to SectionID
        /// does not replace the cached section.
        /// </summary>
        [JsonIgnore]
        public Section ParentSection
        {
            get
            {
                if (_section == null)
                {
                    _section = new Section(SectionID);
                }
                return _section;
            }
        }

        /// <summary>
        /// Looks up by section name and subsection name instead of by ids.
        /// </summary>
        public static SubSection Find(string section, string subsection)
        {
            LifeCheckDataAccess dal = new LifeCheckDataAccess();
            return dal.SubSectionFind(section, subsection);
        }

        public static SubSection Get(int id)
        {
            return new LifeCheckDataAccess().SubSectionGetDetails(id);
        }
    }
}
