/*
 * Describes subsections, each belonging to a section by SectionID, and a list of them. A
 * subsection is built from a section id and name, with a placeholder name, from a DataRow that may
 * also carry its section's columns, by loading for a nonzero id, or by copy. Its parent Section is
 * taken from the row when present and otherwise loaded on first use. Add and Update forward to
 * each other depending on whether ID is zero. Delete does nothing while the provider reports parts
 * under the subsection. SubSectionList rejects duplicate IDs and can be pruned to an exact set of
 * names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using CALDARIO.Common;
using System.Linq;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class SubSection
    {
        #region Constructor/Destructors
        public SubSection(int sectionID, string name)
        {
            this.ID = 0;
            this.SectionID = sectionID;
            this.Name = name;
        }
        public SubSection()
        {
            this.ID = 0;
            this.SectionID = 0;
            this.Name = "New Sub-Section";
        }
        public SubSection(DataRow dataRow)
            : this()
        {
            // A failing read shows a message box. If it happens before the section step, _section
            // stays null and ParentSection loads it later.
            try
            {
                ID = Utility.GetDataColumnValueAsInt(dataRow, "isubsection_id", 0);
                SectionID = Utility.GetDataColumnValueAsInt(dataRow, "isection_id", 0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "isubsection_name");
                // When the row also has the section name column, the same row is handed to the
                // Section row constructor to prefill the parent, so ParentSection needs no later
                // lookup.
                if( dataRow.Table.Columns.Contains("isection_name") )
                    _section = new Section(dataRow);
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception occurred creating a SubSection Object, please check database schema.  The message was " + e.Message);
            }
        }
        public SubSection(int id)
            : this()
        {
            // A zero id keeps the placeholder. Otherwise name and section come from
            // SubSectionGetDetails and the ID from the argument.
            if (id != 0)
            {
                LifeCheckDataProvider dp = new LifeCheckDataProvider();
                SubSection subsection = dp.SubSectionGetDetails(id);
                ID = id;
                Name = subsection.Name;
                SectionID = subsection.SectionID;
            }
        }
        public SubSection(SubSection other)
            : this()
        {
            // Copies ID, Name and SectionID but not the cached parent section.
            ID = other.ID;
            Name = other.Name;
            SectionID = other.SectionID;
        }
        #endregion

        #region Properties
        private Section _section;
        public int ID { get; set; }
        public int SectionID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Loaded through Section(int) on first read and cached; a SectionID of zero yields the
        /// placeholder section. Changing SectionID afterwards does not replace the cached section.
        /// Excluded from JSON.
        /// </summary>
        [JsonIgnore]
        public Section ParentSection
        {
            get
            {
                if (_section == null)
                    _section = new Section(SectionID);
                return _section;
            }
        }
        #endregion

        #region Method defintions
        /// <summary>
        /// An already-saved subsection is redirected to Update. Otherwise the key returned by the
        /// provider becomes the ID.
        /// </summary>
        public void Add()
        {
            if (ID != 0)
            {
                Update();
                return;
            }

            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            ID = dp.SubSectionAdd(this);
        }

        /// <summary>
        /// Falls back to Add for ID zero; the pair cannot loop because each only calls the other on
        /// the opposite condition.
        /// </summary>
        public void Update()
        {
            if (ID == 0)
            {
                Add();
                return;
            }
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            dp.SubSectionUpdate(this);
        }

        public void Delete()
        {
            // Skips deletion without notice while PartsCount is nonzero. Callers that need to
            // report why can call PartsCount themselves.
            if (PartsCount() != 0)
                return;

            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            dp.SubSectionDelete(this);
        }

        /// <summary>
        /// Each call asks the provider afresh; the count is not cached.
        /// </summary>
        public int PartsCount()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            return dp.SubSectionPartsCount(this);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Looks up by section name and subsection name; the matching rules are the provider's.
        /// </summary>
        public static SubSection Find(string section, string subsection)
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            return dp.SubSectionFind(section, subsection);
        }

        public static SubSection Get(int id)
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            return dp.SubSectionGetDetails(id);
        }

        #endregion
    }
    
    [Serializable()]
    public class SubSectionList : List<SubSection>
    {
        #region Constructors
        public SubSectionList()
        {
        }

        /// <summary>
        /// Fetches one section's subsections through the provider; Section.SubSections loads its
        /// cache this way.
        /// </summary>
        public static SubSectionList GetAll(int sectionId)
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            return dp.EnumerateSubSections(sectionId);
        }

        #endregion

        #region Method definitions
        /// <summary>
        /// Drops entries whose ID is already present; always returns 0.
        /// </summary>
        public int Add(SubSection SubSection)
        {
            if (Find(SubSection.ID) == null)
                base.Add(SubSection);

            return 0;
        }
        public SubSection Find(int thisID)
        {
            foreach (SubSection t in this)
            {
                if (t.ID == thisID)
                    return t;
            }
            return null;
        }
        /// <summary>
        /// Exact, case-sensitive name match; the first hit wins.
        /// </summary>
        public SubSection Find(string name)
        {
            foreach (SubSection t in this)
            {
                if (t.Name == name)
                    return t;
            }
            return null;
        }
        /// <summary>
        /// Same pruning as SectionList.Filter: exact, case-sensitive names from a semicolon list,
        /// with entries containing a backslash ignored. An empty filter string splits to one empty
        /// entry, so only subsections with an empty name survive.
        /// </summary>
        public void Filter(string filterString)
        {
            string[] filterList = filterString.Split(';');
            int i = 0;
            while (i < this.Count)
            {
                bool found = false;
                foreach (string iFilter in filterList)
                {
                    if ((iFilter.IndexOf('\\') == -1) &&
                        (this[i].Name == iFilter))
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                    i++;
                else RemoveAt(i);
            }
        }
        /// <summary>
        /// One subsection per row through the DataRow constructor, added through the ID-checking
        /// Add.
        /// </summary>
        public static SubSectionList FromTable(DataTable table)
        {
            SubSectionList thisList = new SubSectionList();
            foreach (DataRow row in table.Rows)
            {
                thisList.Add(new SubSection(row));
            }
            return thisList;
        }
        #endregion
    }
}
