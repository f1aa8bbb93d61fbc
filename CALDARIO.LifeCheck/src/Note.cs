/*
 * Represents a note attached to a parent record, which is identified by an owner kind and a parent
 * id, with lookups of its department, user and category on demand. Saving goes through
 * LifeCheckDataProvider. Add inserts a note whose Id is 0 and stores the returned id, and Update
 * saves an existing one; each hands off to the other when the Id does not fit. Notes are built
 * from database rows or XML attributes, and are written back to XML. NoteList gathers notes, drops
 * repeated nonzero ids, and offers linear searches and a single XML export.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    [System.Serializable()]
    public class Note
    {
        /// <summary>
        /// The members without an explicit value are numbered from 0, part through fault as 0 to 6.
        /// The aliases share those values, so PART, Part and NO_PART all equal part. These integers
        /// are what the database and XML store.
        /// </summary>
        public enum OWNER
        {
            part, component, history, supplier, manufacturer, chassis, fault,
            NO_PART = part,
            PART = part, Part = part, COMPONENT = component, Component = component, CHASSIS = chassis, Faults = fault
        }
      
        /// <summary>
        /// Holds the text exactly as assigned. RtfText and ToXml return it unchanged, while Text
        /// passes it through ToPlainText.
        /// </summary>
        private string _rawtext = String.Empty;
        private NoteCategory _category = null;
        private int _categoryId = 0;
        public int Id { get; set; }
        public string Text
        {
            get { return _rawtext.ToPlainText(); }
            set { _rawtext = value; }
        }
        public string RtfText
        {
            get { return _rawtext; }
        }
        public DateTime Date { get; set; }
        public int DepartmentId { get; set; }
        public int UserId { get; set; }
        public Note.OWNER Type { get; set; }
        public int ParentId { get; set; }

        public int CategoryId
        {
            get { return _categoryId; }
            set
            {
                // Clearing the cached category makes the next Category read fetch the record for
                // the new id.
                _categoryId = value;
                _category = null;//reset
            }
        }

       
        [JsonIgnore]
        public Department Department
        {
            // This is looked up on every read and never cached.
            get { return Department.GetDepartment(DepartmentId); }

        }
        [JsonIgnore]
        public User User
        {
            get { return (UserId != 0 ? User.GetDetails(UserId) : null); }
            
        }
        [JsonIgnore]
        public NoteCategory Category
        {
            get
            {
                // Caches the loaded category. If GetDetails returns null, the lookup is repeated
                // on each later read.
                if (this._category is null)
                {
                    _category = NoteCategory.GetDetails(CategoryId);
                }
                return _category;
            }

        }

        [JsonIgnore]
        public string Author  //Read only
        {
            // The author is the department's name, not the user's.
            get { return (this.Department.Name); }

        }



        //empty constructor
        public Note()
        {
            Id = 0;
            Text = "";
            Date = DateTime.Now;
            Type = OWNER.part;
            ParentId = 0;
            // Defaults to the logged-in department and user, or 0 when nobody is logged in.
            DepartmentId = GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0;
            UserId = GlobalSettings.Instance.LoggedInUser?.Id ?? 0;
            CategoryId = 0;
        }

        public Note(int parentId, Note.OWNER type) : this()
        {
            ParentId = parentId;
            Type = type;
        }

        public Note(DataRow row) : this()
        {
            // Any read or cast failure is rethrown as a plain Exception that keeps only the
            // original message.
            try
            {
                this.Id = Utility.GetDataColumnValueAsInt(row, "inote_id", 0);
                this.Text = Utility.GetDataColumnValueAsString(row, "inote_text");
                this.Date = Utility.GetDataColumnValueAsDate(row, "inote_date");
                this.DepartmentId = Utility.GetDataColumnValueAsInt(row, "idepartment_id", 0);
                this.UserId = Utility.GetDataColumnValueAsInt(row, "user_id", 0);
                // The cast does not check the range, so a stored 9 becomes an unnamed OWNER value.
                this.Type = (Note.OWNER)Utility.GetDataColumnValueAsInt(row,"inote_type",0);
                this.ParentId = Utility.GetDataColumnValueAsInt(row,"inote_parent_id",0);
                this.CategoryId = Utility.GetDataColumnValueAsInt(row, "notecategory_id", 0);
            }
            catch(Exception ex)
            { throw new Exception($"Exception occurred creating a Note Object, please check database schema.  The message was {ex.Message}"); }
        }

        /// <summary>
        /// This does not chain to this(). Every field is copied, and the text is taken from RtfText
        /// so the raw text is kept rather than the plain text.
        /// </summary>
        public Note(Note other)
        {
            this.Id = other.Id;
            this.Text = other.RtfText;
            this.Date = other.Date;
            this.DepartmentId = other.DepartmentId;
            this.UserId = other.UserId;
            this.Type = other.Type;
            this.ParentId = other.ParentId;
            this.CategoryId = other.CategoryId;
        }

        /// <summary>
        /// saves the note, adding it if new or updating it otherwise
        /// </summary>
        /// <param name="acknowledge">"true" note is acknowledged</param>
        /// <param name="addToChildren">"true" note is also added to the children</param>
        public void Add(bool acknowledge = false, bool addToChildren = false)
        {
            // A saved note (Id not 0) goes to Update. A new one is inserted, and the provider's
            // return value becomes its Id.
            if (Id != 0) Update();
            else
            {
                using (WaitCursor wc = new WaitCursor())
                {
                    Id = new LifeCheckDataProvider().NoteAdd(this, acknowledge, addToChildren);
                }
            }
        }
        /// <summary>
        /// updates the note, adding it if new
        /// </summary>
        public void Update()
        {
            // A new note reaching Update is inserted with acknowledge true, unlike a direct Add().
            if (this.Id == 0) Add(true,false);
            else
                new LifeCheckDataProvider().NoteUpdate(this);

        }

        /// <summary>
        /// Deletes the note
        /// </summary>
        public int Delete()
        {
            if(this.Id != 0)
                new LifeCheckDataProvider().NoteDelete(this);
            // Always returns 0, and Id is not cleared after deletion.
            return 0;
        }

        public XElement ToXml(XElement xParentElement)
        {
            XElement xNote = new XElement("note");
            xParentElement.Add(xNote);
            // The date is written to the second. Id, department, user and category are not
            // exported.
            xNote.SetAttributeValue("date", this.Date.ToString("yyyy-MM-dd HH:mm:ss"));
            xNote.SetAttributeValue("text", this._rawtext);
            xNote.SetAttributeValue("type", (int)this.Type);
            xNote.SetAttributeValue("parent", this.ParentId);
            return xNote;
        }

        public static Note FromXML(XElement xParentElement)
        {
            // Reads attributes from the element passed in, which is the note element itself.
            // Department and user come from the logged-in defaults, and Id stays 0, so Add would
            // insert the note.
            Note note = new Note()
            {
                Date = CaldarioXml.GetAttributeDate(xParentElement, "date"),
                Text = CaldarioXml.GetAttributeString(xParentElement, "text"),
                Type = (Note.OWNER)CaldarioXml.GetAttributeInt(xParentElement,"type",0),                
                ParentId = CaldarioXml.GetAttributeInt(xParentElement, "parent", 0)
            };

            return note;
        }

        public static Note Find(int id, OWNER owner, DateTime date, int userId)
        {
            return new LifeCheckDataProvider().NoteFind(id,owner, date, userId);
        }
    }


    public class NoteList : List<Note>
    {
        public NoteList()
        {}

        /// <summary>
        /// reads records from database for the given owner, parent and category, builds and returns the NoteList
        /// </summary>
        /// <param name="owner">the owner type</param>
        /// <param name="parentId">the parent id</param>
        /// <param name="categoryId">the note category id</param>
        /// <returns>the list of notes read</returns>
        public static NoteList GetNotes(Note.OWNER owner, int parentId, int categoryId = 0)
        {
            return new LifeCheckDataProvider().NoteEnumerate(owner, parentId, categoryId);             
        }

        /// <summary>
        /// adds a note to the collection of notes unless a note with the same id is already present
        /// </summary>
        /// <param name="thisNote">the note to add</param>
        /// <returns></returns>
        public int Add(Note thisNote)
        {
            // Unsaved notes are always appended, even repeats. A nonzero id is appended only if no
            // note already has that id. This method hides List<Note>.Add, so a call through a
            // List<Note> reference skips the check.
            if (thisNote.Id == 0)
                base.Add(thisNote);
            else
            {

                if (Find(thisNote.Id) == null)
                    base.Add(thisNote);

            }
            // Always returns 0, whether or not the note was added.
            return 0;
        }

        /// <summary>
        /// given a note ID searches for the corresponding Note object
        /// </summary>
        /// <param name="thisID">the given note ID</param>
        /// <returns>the corresponding Note object</returns>
        public Note Find(int thisID)
        {
            foreach (Note n in this)
            {
                // Returns the first match; with several unsaved notes, Find(0) gives the earliest
                // one.
                if (n.Id == thisID) return n;
            }
            return null;
        }

        /// <summary>
        /// given a date, searches for the corresponding note
        /// Compares against the note's Date converted to a string
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public Note FindNoteByDate(string date)
        {
            foreach (Note n in this)
            {
                // Compares against DateTime.ToString() in the current culture, so the argument
                // must be in that exact format, to the second.
                if (date == n.Date.ToString()) return n;
            }
            return null;
        }

        public Note FindNoteByText(string text)
        {
            foreach (Note n in this)
            {
                // Both sides are trimmed and the first prefix match in list order wins. An empty
                // or blank text therefore matches the first note.
                if (n.Text.Trim().StartsWith(text.Trim())) return n;
            }
            return null;
        }

        public void ToXml(XElement xParentElement)
        {
            // One notes element is added even when the list is empty.
            XElement xNotes = new XElement("notes");
            xParentElement.Add(xNotes);
            foreach(Note aNote in this)
            {
                aNote.ToXml(xNotes);
            }
        }

        public static NoteList FromTable(DataTable table)
        {
            NoteList aNoteList = new NoteList();
            foreach(DataRow row in table.Rows)
            {
                // Rows go through the checked Add, so a repeated inote_id keeps only its first
                // row.
                aNoteList.Add(new Note(row));
            }
            return aNoteList;
        }


    }
}
