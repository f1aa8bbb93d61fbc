/*
 * Declares storage operations for notes and for the note categories used to filter them; notes are
 * listed by an owner kind (Note.OWNER), an owner id and a category id.
 */
using System;

namespace CALDARIO.LifeCheck.Interfaces
{
    public interface INoteDataProvider
    {
        #region Note Interface Methods

        NoteList NoteEnumerate(Note.OWNER owner, int ownerId, int categoryId);
        /// <summary>
        /// Takes two flags, acknowledge and addToChildren, alongside the note.
        /// </summary>
        int NoteAdd(Note note, bool acknowledge, bool addToChildren);
        int NoteUpdate(Note note);
        Note NoteFind(int id);
        /// <summary>
        /// Looks up one note by component, owner kind, date and user rather than by note id.
        /// </summary>
        Note NoteGet(int componentId, Note.OWNER owner, DateTime date, int userId);
        int NoteDelete(Note note);

        #endregion Note Interface Methods

        #region Note Category Interface Methods

        NoteCategorys EnumerateNoteCategorys();
        int NoteCategoryAdd(NoteCategory item);
        void NoteCategoryUpdate(NoteCategory item);
        void NoteCategoryDelete(NoteCategory item);
        NoteCategory NoteCategoryGetDetails(int id);
        /// <summary>
        /// The string overload looks a category up by name; the int form above uses the id.
        /// </summary>
        NoteCategory NoteCategoryGetDetails(string name);
        bool NoteCategoryIsReferenced(int id);

        #endregion Note Category Interface Methods
    }
}
