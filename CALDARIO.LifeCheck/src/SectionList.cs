/*
 * A serializable list of sections that keeps one entry per ID and can find a section by ID or by
 * exact name. Filter trims the list in place to the sections named in a semicolon-separated
 * string. GetAll and FromTable build lists from the data layer or from a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class SectionList : List<Section>
    {
        public SectionList()
            : base()
        {
        }
        
        /// <summary>
        /// Hides List.Add. A section whose ID is already listed is ignored, so only one unsaved
        /// section with ID 0 can be held. The method always returns 0.
        /// </summary>
        public new int Add(Section Section)
        {            
            if (Find(Section.ID) == null)
            {
                base.Add(Section);
            }
            return 0;
        }

        public Section Find(int thisID)
        {
            foreach(Section Section in this)
            {
                if (Section.ID == thisID)
                {
                    return Section;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses an exact, case-sensitive comparison, and the first match wins.
        /// </summary>
        public Section Find(string name)
        {
            foreach(Section Section in this)
            {
                if (Section.Name == name)
                {
                    return Section;
                }
            }
            return null;
        }

        /// <summary>
        /// Example: with "Engine;Brakes\Pads", only a section named Engine survives, because the
        /// second entry contains a backslash and is skipped. An empty string keeps only sections
        /// with an empty name. The index advances only when a section is kept, because RemoveAt
        /// shifts the next one into the current position.
        /// </summary>
        public void Filter(string filterString)
        {
            string[] filters = filterString.Split(';');
            int index = 0;
            while (index < this.Count)
            {
                bool found = false;
                foreach (string filter in filters)
                {
                    if (filter.IndexOf('\\') == -1) // only one section filter, means whole section needed 
                    {
                        if (this[index].Name == filter)
                        {
                            found = true;
                            break;
                        }
                    }
                }

                if (found)
                {
                    index++;
                }
                else
                {
                    this.RemoveAt(index);
                }
            }
        }

        public static SectionList GetAll()
        {
            return new LifeCheckDataAccess().EnumerateSections();
        }

        public static SectionList FromTable(DataTable table)
        {
            SectionList sl = new SectionList();
            foreach (DataRow r in table.Rows)
            {
                sl.Add(new Section(r));
            }
            return sl;
        }
    }
}
