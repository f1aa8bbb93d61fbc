/*
 * Collects Note objects, loading them from the database or a DataTable, skipping repeated saved
 * Ids on Add, searching linearly and writing them as XML.
 */
namespace CALDARIO.LifeCheck
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using CALDARIO.Common;

    public class NoteList : List<Note>
    {
        public NoteList() { }
        public static NoteList GetNotes(Note.OWNER owner, int parentId, int categoryId)
        {
            return new LifeCheckDataAccess().NoteEnumerate(owner, parentId, categoryId);
        }

        /// <summary>
        /// Unsaved notes (Id 0) are always appended, since they cannot be told apart by Id; a saved
        /// note is appended only if no entry has its Id. Returns 0 either way.
        /// </summary>
        public int Add(Note thisNote)
        {
            if (thisNote.Id == 0)
            {
                base.Add(thisNote);
            }
            else if (Find(thisNote.Id) == null)
            {
                base.Add(thisNote);
            }
            return 0;
        }
        public Note Find(int thisID)
        {
            foreach (Note thisNote in this)
            {
                if (thisNote.Id == thisID) return thisNote;
            }
            return null;
        }
        /// <summary>
        /// Matches the text of Date.ToString() in the current culture exactly, so a string in
        /// another format, such as the XML date form, finds nothing.
        /// </summary>
        public Note FindNoteByDate(string date)
        {
            foreach (Note thisNote in this)
            {
                if (date == thisNote.Date.ToString())
                    return thisNote;
            }
            return null;
        }
        /// <summary>
        /// Both sides are trimmed and compared as a case-sensitive prefix; a blank search text
        /// matches the first note.
        /// </summary>
        public Note FindNoteByText(string text)
        {
            foreach (Note thisNote in this)
            {
                if (thisNote.Text.Trim().StartsWith(text.Trim()))
                    return thisNote;
            }
            return null;
        }
        public void ToXml(XElement xParentElement)
        {
            XElement xElement = new XElement("notes");
            xParentElement.Add(xElement);
            foreach (Note note in this)
            {
                note.ToXml(xElement);
            }
        }
        /// <summary>
        /// A row that Note cannot read throws, ending the whole load.
        /// </summary>
        public static NoteList FromTable(DataTable table)
        {
            var results = new NoteList();
            foreach (DataRow dataRow in table.Rows)
            {
                results.Add(new Note(dataRow));
            }
            return results;
        }
    }
}
