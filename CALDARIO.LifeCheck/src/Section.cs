/*
 * Models named sections and a list of them; each section owns a lazily loaded list of subsections
 * fetched by its ID. A section is built in one of several ways: empty, from a DataRow, by loading
 * through LifeCheckDataProvider for a nonzero id, or by copy. Add and Update forward to each other
 * depending on whether ID is zero, so either call saves the object: an insert takes the new key as
 * ID, an update sends the current values. SectionList keeps at most one entry per ID and can be
 * pruned down to an exact set of names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    [Serializable()]
    public class Section
    {
        #region Constructors
        /// <summary>
        /// ID zero marks an unsaved section; the placeholder name stays until replaced.
        /// </summary>
        public Section()
        {
            ID = 0;
            Name = "<new section>";
        }
        public Section(string name)
            : this()
        {
            Name = name;
        }
        public Section(DataRow dataRow)
            : this()
        {
            // A failing column read shows a message box and leaves the defaults from the
            // parameterless constructor in any field not yet read.
            try
            {
                ID = Utility.GetDataColumnValueAsInt(dataRow, "isection_id", 0);
                Name = Utility.GetDataColumnValueAsString(dataRow, "isection_name");
            }
            catch(Exception e)
            {
                MessageBox.Show("Exception occurred creating a Section Object, please check database schema.  The message was " + e.Message);
            }
        }
        public Section(int id)
            : this()
        {
            // A zero id leaves the placeholder section. Otherwise the name comes from
            // SectionGetDetails and the ID from the argument.
            if (id != 0)
            {
                LifeCheckDataProvider dp = new LifeCheckDataProvider();
                Section section = dp.SectionGetDetails(id);

                ID = id;
                Name = section.Name;
            }
        }
        /// <summary>
        /// Copies ID and Name only; the subsection cache is not carried over.
        /// </summary>
        public Section(Section other)
            : this()
        {
            ID = other.ID;
            Name = other.Name;
        }
        #endregion

        #region Properties
        public int ID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Loaded once, on first read, from SubSectionList.GetAll for the current ID, and then
        /// kept. Subsections stored later, or an ID changed later, are not reflected until a new
        /// Section is made. Excluded from JSON so serialising does not load it.
        /// </summary>
        [JsonIgnore]
        public SubSectionList SubSections
        {
            get
            {
                if (_subsections == null)
                    _subsections = SubSectionList.GetAll(ID);
                return _subsections;
            }
        }
        private SubSectionList _subsections = null;
        #endregion

        #region Method definitions

        /// <summary>
        /// A section that already has an ID is redirected to Update. Otherwise the key returned by
        /// the provider becomes the ID.
        /// </summary>
        public void Add()
        {
            if (ID != 0)
            {
                Update();
                return;
            }
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            this.ID = dp.SectionAdd(this);
        }

        /// <summary>
        /// With ID zero this falls back to Add. The two calls cannot loop, because Add only calls
        /// Update when ID is nonzero and Update only calls Add when it is zero.
        /// </summary>
        public void Update()
        {
            if (ID == 0)
            {
                Add();
                return;
            }
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            dp.SectionUpdate(this);
        }

        public void Delete()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            dp.SectionDelete(this);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Creates an unsaved SubSection linked to this section's current ID. It is neither stored
        /// nor added to SubSections, and for an unsaved section the link is to ID zero.
        /// </summary>
        public SubSection AddSubSection()
        {
            return new SubSection { SectionID = ID };
        }
        #endregion

        #region Static methods

        /// <summary>
        /// Unlike the int constructor, returns the provider's object directly, and does so for id
        /// zero as well.
        /// </summary>
        public static Section Get(int id)
        {
            Section rv = new LifeCheckDataProvider().SectionGetDetails(id);
            return rv;
        }

        #endregion
    }
    
    [Serializable()]
    public class SectionList : List<Section>
    {
        #region Constructors
        public SectionList()
        {
        }
        #endregion

        #region Method definitions
        /// <summary>
        /// Drops any section whose ID is already present; always returns 0.
        /// </summary>
        public int Add(Section Section)
        {
            if (Find(Section.ID) == null)
                base.Add(Section);

            return 0;
        }
        public Section Find(int id)
        {
            return this.FirstOrDefault(s => s.ID == id);
        }
        /// <summary>
        /// Matches Name ignoring case and returns the first hit. This differs from Filter, which
        /// compares case-sensitively.
        /// </summary>
        public Section Find(string name)
        {
            return this.FirstOrDefault(s => s.Name.Equals(name,StringComparison.OrdinalIgnoreCase));
        }
        /// <summary>
        /// Keeps only sections whose Name exactly matches one of the semicolon-separated entries;
        /// entries containing a backslash never match. Example: "Engine;Body\Rear" applied to
        /// Engine, Body and Gearbox leaves only Engine. The index advances only when an item is
        /// kept, because RemoveAt shifts the rest down.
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
        public static SectionList GetAll()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            return dp.EnumerateSections();
        }
        public static SectionList FromTable(System.Data.DataTable table)
        {
            SectionList thisList = new SectionList();
            foreach (DataRow row in table.Rows)
            {
                thisList.Add(new Section(row));
            }
            return thisList;
        }
        #endregion
    }
}
