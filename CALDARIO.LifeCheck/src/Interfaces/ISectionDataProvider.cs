/*
 * Declares storage for sections and their subsections. Subsections are listed per section id and
 * can also be found by a section name plus subsection name pair.
 */
using System;

namespace CALDARIO.LifeCheck.Interfaces
{
    public interface ISectionDataProvider
    {
        #region Section Interface Methods

        SectionList EnumerateSections();
        int SectionAdd(Section section);
        void SectionUpdate(Section section);
        /// <summary>
        /// Returns an int, whereas SubSectionDelete below returns nothing.
        /// </summary>
        int SectionDelete(Section section);
        Section SectionGetDetails(int id);

        #endregion Section Interface Methods

        #region Subsection Enumeration Interface Methods

        SubSectionList EnumerateSubSections(int sectionId);
        int SubSectionAdd(SubSection subsection);
        void SubSectionUpdate(SubSection subsection);
        void SubSectionDelete(SubSection subsection);
        SubSection SubSectionGetDetails(int id);
        /// <summary>
        /// Takes a subsection id and returns an int count.
        /// </summary>
        int SubSectionPartsCount(int subsectionId);
        /// <summary>
        /// Takes no arguments and returns an int.
        /// </summary>
        int GetFirstSubSection();

        SubSection SubSectionFind(String sectionName, String subsectionName);

        #endregion Subsection Enumeration Interface Methods
    }
}
