/*
 * Holds a text note attached to an owner record identified by Type and ParentId, along with its
 * department, user and category ids. Database rows and a cut-down XML form are read into it, and
 * Add, Update and Delete pass it to LifeCheckDataAccess. The related Department, User and Category
 * objects are looked up from their ids on read and left out of JSON; only Category is cached, and
 * setting CategoryId discards that cache.
 */
namespace CALDARIO.LifeCheck
{
    using Newtonsoft.Json;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using CALDARIO.Common;

    [Serializable()]
    public class Note
    {
        /// <summary>
        /// Stored as its integer value in the inote_type column and the XML type attribute, so
        /// existing numbers keep their meaning only while unchanged.
        /// </summary>
        public enum OWNER
        {
            part = 0,
            component = 1,
            history = 2,
            supplier = 3,
            manufacturer = 4,
            chassis = 5,
            fault = 6,
        };

        public int Id { get; set; }
        public string Text { get; set; }
        public DateTime Date { get; set; }
        public int DepartmentId { get; set; }
        public int UserId { get; set; }
        public OWNER Type { get; set; }
        public int ParentId { get; set; }

        private int _categoryId;
        private NoteCategory _category;

        public int CategoryId
        {
            get 
            {
                return _categoryId; 
            }
            set 
            {
                _categoryId = value;
                _category = null;
            }

        }


        [JsonIgnore]
        public Department Department { get { return Department.GetDepartment(DepartmentId); } }
        [JsonIgnore]
        public User User
        {
            get
            {
                // UserId 0 means no user and returns null without a lookup.
                if (UserId == 0)
                {
                    return null;
                }
                else
                {
                    return User.GetDetails(UserId);
                }
                    
            }
        }

        [JsonIgnore]
        public NoteCategory Category
        {
            get
            {
                // A lookup that yields null is repeated on every read, since null also marks the
                // category as not yet loaded.
                if (_category == null)
                {
                    _category = NoteCategory.GetDetails(CategoryId);
                }
                return _category;
            }
        }

        /// <summary>
        /// Reports the department's name, not the user's.
        /// </summary>
        [JsonIgnore]
        public string Author
        {
            get
            {
                return this.Department.Name;
            }
        }

        /// <summary>
        /// A new note belongs to the logged-in department and user (0 when none is logged in),
        /// carries the current local time, and starts as an unsaved part note with no category.
        /// </summary>
        public Note()
        {
            Id = 0;
            Text = "";
            Date = DateTime.Now;
            Type = OWNER.part;
            ParentId = 0;
            DepartmentId = GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0;
            UserId = GlobalSettings.Instance.LoggedInUser?.Id ?? 0;
            CategoryId = 0;
        }

        public Note(int parentId, OWNER type)
            : this()
        {
            ParentId = parentId;
            Type = type;
        }

        /// <summary>
        /// Chains to this(), then overwrites every field from its column. Any read failure is
        /// rethrown as a new Exception carrying the original message in its text with no inner
        /// exception, so a caller loading many rows stops at the first bad one.
        /// </summary>
        public Note(DataRow row)
            : this()
        {
            try
            {
                Id = CALDARIO.Common.Utility.GetDataColumnValueAsInt(row, "inote_id", 0);
                Text = CALDARIO.Common.Utility.GetDataColumnValueAsString(row, "inote_text");
                Date = CALDARIO.Common.Utility.GetDataColumnValueAsDate(row, "inote_date");
                DepartmentId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(row, "idepartment_id", 0);

                UserId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(row, "user_id", 0);
                Type = (OWNER)CALDARIO.Common.Utility.GetDataColumnValueAsInt(row, "inote_type", 0);
                ParentId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(row, "inote_parent_id", 0);
                CategoryId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(row, "notecategory_id", 0);
            }
            catch (Exception ex)
            {
                throw new Exception("Exception occured creating a Note Object, please check database schema.  The message was " + ex.Message);
            }
        }
        /// <summary>
        /// Does not chain to this() but assigns every stored field; setting CategoryId leaves the
        /// copy's category cache empty, so it loads its own.
        /// </summary>
        public Note(Note other)
        {
            Id = other.Id;
            Text = other.Text;
            Date = other.Date;
            DepartmentId = other.DepartmentId;
            UserId = other.UserId;
            Type = other.Type;
            ParentId = other.ParentId;
            CategoryId = other.CategoryId;
        }
        
        /// <summary>
        /// Inserts only when Id is 0, storing the returned Id, with a wait cursor shown during the
        /// call; acknowledge and addToChildren go to the data layer. A note that already has an Id
        /// is updated instead, and the two flags are not used.
        /// </summary>
        public void Add(bool acknowledge, bool addToChildren)
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            using (new WaitCursor())
            {
                var da = new LifeCheckDataAccess();
                Id = da.NoteAdd(this, acknowledge, addToChildren);
            }

        }
        /// <summary>
        /// An unsaved note is inserted with acknowledge true and addToChildren false.
        /// </summary>
        public void Update()
        {
            if (Id == 0)
            {
                Add(true, false);
                return;
            }
            var da = new LifeCheckDataAccess();
            da.NoteUpdate(this);

        }
        /// <summary>
        /// Does nothing for an unsaved note; returns 0 in both cases.
        /// </summary>
        public int Delete()
        {
            if (Id != 0)
            {
                var da = new LifeCheckDataAccess();
                da.NoteDelete(this);
            }
            return 0;
        }

        /// <summary>
        /// Appends a note element to the given parent and returns it. The date is written to the
        /// second; Id, department, user and category are left out.
        /// </summary>
        public XElement ToXml(XElement xParentElement)
        {
            XElement xElement = new XElement("note");
            xParentElement.Add(xElement);
            xElement.SetAttributeValue("date", Date.ToString("yyyy-MM-dd HH:mm:ss"));
            xElement.SetAttributeValue("text", Text);
            xElement.SetAttributeValue("type", (int)Type);
            xElement.SetAttributeValue("parent", ParentId);
            return xElement;
        }
        /// <summary>
        /// Expects the note element itself, despite the parameter name. Fields absent from the XML
        /// keep the Note() defaults, so the result has Id 0, the current logged-in department and
        /// user, and category 0; saving it with Add inserts a new record.
        /// </summary>
        public static Note FromXML(XElement xParentElement)
        {
            Note result = new Note();
            result.Date = CaldarioXml.GetAttributeDate(xParentElement, "date");
            result.Text = CaldarioXml.GetAttributeString(xParentElement, "text");
            result.Type = (OWNER)CaldarioXml.GetAttributeInt(xParentElement, "type", 0);
            result.ParentId = CaldarioXml.GetAttributeInt(xParentElement, "parent", 0);
            return result;
        }
    }


}
