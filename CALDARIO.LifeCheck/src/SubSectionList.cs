/*
 * A serializable list of subsections with one entry per ID. Entries can be found by ID or by exact
 * name, the list is loaded per section through GetAll or built from a DataTable, and Filter trims
 * it in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class SubSectionList : List<SubSection>
    {
        public SubSectionList()
        {
        }

        public static SubSectionList GetAll(int sectionId)
        {
            return new LifeCheckDataAccess().EnumerateSubSections(sectionId);
        }

        /// <summary>
        /// Hides List.Add. A duplicate ID is skipped silently, and 0 is always returned.
        /// </summary>
        public new int Add(SubSection SubSection)
        {
            if (Find(SubSection.ID) == null)
            {                
                base.Add(SubSection);
            }
            return 0;
        }

        public SubSection Find(int thisID)
        {
            foreach (SubSection SubSection in this)
            {
                if (SubSection.ID== thisID)
                {
                    return SubSection;
                }
            }
            return null;
        }

        public SubSection Find(string name)
        {
            foreach (SubSection SubSection in this)
            {
                if (SubSection.Name == name)
                {
                    return SubSection;
                }
            }
            return null;
        }

        /// <summary>
        /// Works like SectionList.Filter but on subsection names. Entries containing a backslash
        /// are skipped, and a subsection stays only if its name equals one of the other entries.
        /// The index moves on only when nothing was removed.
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
                    if (filter.IndexOf('\\') == -1)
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

        /// <summary>
        /// Rows go through the hiding Add, so a repeated isubsection_id keeps only the first row.
        /// </summary>
        public static SubSectionList FromTable(DataTable table)
        {
            SubSectionList sl = new SubSectionList();
            foreach (DataRow r in table.Rows)
            {
                sl.Add(new SubSection(r));
            }
            return sl;
        }
    }
}
