/*
 * Describes a file or link attached to a part, component, purchase order or other owner,
 * identified by owner type and parent Id. Rows become objects through the DataRow constructor and
 * DocumentList.FromTable, and are saved through LifeCheckDataProvider with Add and Update handing
 * off by Id. Documents can be written to and read from XML. View opens a link as given, or a file
 * under the configured documents folder, in a separate process. DocumentList loads the documents
 * of one owner and keeps saved Ids unique.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    [Serializable]
    public class Document
    {
        #region Enum

        /// <summary>
        /// part = 0, component = 1, history = 2 up to fault = 8; the capitalised names are aliases.
        /// Type is stored as this integer in rows and XML.
        /// </summary>
        public enum OWNER { part, component, history, purchaseorder, supplier, manufacturer, chassis, session, fault,
            PART = part, Part = part, COMPONENT = component, Component = component, PURCHASE_ORDER = purchaseorder, CHASSIS = chassis, Faults = fault };
        
        #endregion Enum
        #region Properties
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string FileName { get; set; }
        public string Description { get; set; }
        public int DepartmentId { get; set; }
        public int UserId { get; set; }
        public OWNER Type { get; set; }
        public int ParentId { get; set; }
        [JsonIgnore]
        public bool IsUrl { get { return FileName.ToLower().StartsWith("http"); } }
        [JsonIgnore]
        public Department Department { get { return Department.GetDepartment(this.DepartmentId); } }
        [JsonIgnore]
        public User User
        {
            get
            {
                // A UserId of 0 means no user is recorded, and null comes back without a lookup.
                if (this.UserId == 0)
                {
                    return null;
                }
                return User.GetDetails(this.UserId);
            }
        }

        [JsonIgnore]
        public string AddedBy { get { return this.Department.Name; } }
 
        private Department _department;

        // Get the image for the actual links type
        public System.Drawing.Image Image
        {
            get
            {
                System.Drawing.Image result = null;
                // Only part and component have icons; every other type gives null.
                if (this.Type == OWNER.part)
                {
                    result = Properties.Resources.part_16;
                }
                else if (this.Type == OWNER.component)
                {
                    result = Properties.Resources.component_16;
                }
                return result;
            }
        }

        #endregion Properties
        #region Constructors

        /// <summary>
        /// Date is the current local time, and the department and user are the logged-in ones, or 0
        /// when none is logged in.
        /// </summary>
        public Document()
        {
            this.Id = 0;
            this.Date = DateTime.Now;
            this.FileName = "";
            this.Description = "";
            this.DepartmentId = GlobalSettings.Instance.LoggedInDepartment == null ? 0 : GlobalSettings.Instance.LoggedInDepartment.Id;
            this.UserId = GlobalSettings.Instance.LoggedInUser == null ? 0 : GlobalSettings.Instance.LoggedInUser.Id;
            this.Type = Document.OWNER.component;
            this.ParentId = 0;
        }

        /// <summary>
        /// Chains the parameterless constructor, so the logged-in Ids are read first and then
        /// replaced from the row. The type fallback 0 means part, not the component default.
        /// </summary>
        public Document(DataRow row):this()
        {
            try
            {
                this.Id = Utility.GetDataColumnValueAsInt(row, "idocument_id", 0);
                this.Date = Utility.GetDataColumnValueAsDate(row, "idocument_date");
                this.FileName = Utility.GetDataColumnValueAsString(row, "idocument_filename");
                this.Description = Utility.GetDataColumnValueAsString(row, "idocument_description");
                this.DepartmentId = Utility.GetDataColumnValueAsInt(row, "idepartment_id", 0);
                this.UserId = Utility.GetDataColumnValueAsInt(row, "user_id", 0);
                this.Type = (OWNER)Utility.GetDataColumnValueAsInt(row, "idocument_type", 0);
                this.ParentId = Utility.GetDataColumnValueAsInt(row, "idocument_parent_id", 0);

                // A joined row that carries idepartment_name lets the department be built from the
                // same row through Department.FromData.
                if (row.Table.Columns.Contains("idepartment_name"))
                {
                    this._department = Department.FromData(row);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception that carries only the original
                // message text.
                throw new Exception("Exception occurred creating a Document Object, please check database schema.  The message was " + ex.Message);
            }

        }

        #endregion Constructors
        #region DAL

        /// <summary>
        /// A zero Id inserts and keeps the returned key; a non-zero Id goes to Update, and Update
        /// sends a zero Id back here, so the hand-off happens at most once.
        /// </summary>
        public void Add()
        {
            if (this.Id != 0)
            {
                Update();
            } 
            else 
            {
                this.Id = new LifeCheckDataProvider().DocumentAdd(this);
            }
        }
        public void Update()
        {
            if (this.Id == 0)
            {
                Add();
            }
            else
            {
                new LifeCheckDataProvider().DocumentUpdate(this);
            }
        }
        /// <summary>
        /// The provider is called only when Id is non-zero. The return value is always 0.
        /// </summary>
        public int Delete()
        {
            if (this.Id != 0) new LifeCheckDataProvider().DocumentDelete(this);

            return 0;
        }
        public void View()
        {
            string filename;
            if (this.IsUrl) // If the file begins with 'http'
            {
                filename = this.FileName;
            }
            else
            {
                // When DocumentsFolder is set, the name is joined to it; a rooted FileName makes
                // Path.Combine return that name unchanged.
                string path = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DocumentsFolder, "");
                if (path == "")
                {
                    filename = this.FileName;
                }
                else
                {
                    filename = System.IO.Path.Combine(path, this.FileName);
                }
            }
            System.Diagnostics.Process exe = new System.Diagnostics.Process();
            exe.EnableRaisingEvents = false;
            // Doubled single quotes are collapsed, so "it''s.pdf" becomes "it's.pdf".
            exe.StartInfo.FileName = filename.Replace("''", "'");
            try
            {
                exe.Start();
            }
            catch (Exception)
            {
                // A failure to start is shown in a message box and not rethrown, so callers never
                // see it.
                System.Windows.Forms.MessageBox.Show("Failed to view the specified document file, please check the application mappings");
            }
        }
        #endregion DAL
        #region XML
        /// <summary>
        /// Appends a new "document" child to the given parent and returns it. FileName,
        /// DepartmentId and UserId are not written, and the date keeps whole seconds only.
        /// </summary>
        public XElement ToXml(XElement xParentElement)
        {
            // Create the child XElement with the parameters
            XElement xElement = new XElement("document");
            xParentElement.Add(xElement);
            xElement.SetAttributeValue("id", this.Id);
            xElement.SetAttributeValue("date", this.Date.ToString("yyyy-MM-dd HH:mm:ss"));
            xElement.SetAttributeValue("desc", this.Description);
            xElement.SetAttributeValue("type", (int)this.Type);
            xElement.SetAttributeValue("parent", this.ParentId);
            return xElement;
        }
        #endregion XML
        #region From XML

        /// <summary>
        /// Reads attributes from the given element itself. The parameterless constructor runs
        /// first, so FileName stays empty and department and user become the ones logged in now; a
        /// missing type gives part.
        /// </summary>
        public static Document FromXml(XElement xParentElement)
        {
            Document newDocument = new Document
            {
                Id = CaldarioXml.GetAttributeInt(xParentElement, "id", 0),
                Date = CaldarioXml.GetAttributeDate(xParentElement, "date"),
                Description = CaldarioXml.GetAttributeString(xParentElement, "desc"),
                Type = (OWNER)CaldarioXml.GetAttributeInt(xParentElement, "type", 0),
                ParentId = CaldarioXml.GetAttributeInt(xParentElement, "parent", 0)
            };

            return newDocument;
        }
        #endregion From XML

        #region Static Methods
        public static void UpdateReferences(string oldFolder, string newFolder)
        {
            new LifeCheckDataProvider().DocumentUpdateReferences(oldFolder, newFolder);
        }
        #endregion Static Methods
    }
    #region DocumentList
    public class DocumentList : List<Document>
    {
        #region Constructors
        public DocumentList()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Replaces the contents with the provider's documents for the owner and returns how many
        /// were loaded.
        /// </summary>
        public int Populate(Document.OWNER owner, int ownerId)
        {
            this.Clear();
 	        this.AddRange(new LifeCheckDataProvider().DocumentEnumerate(owner, ownerId));
            return this.Count;
        }
        #endregion Methods

        #region Static Methods

        public static DocumentList GetDocuments(Document.OWNER owner, int ownerId)
        {
            DocumentList result = new DocumentList();
            result.Populate(owner, ownerId);
            return result;

        }

        #endregion Static Methods
        /// <summary>
        /// Hides List.Add. Id 0 is always appended, so several unsaved documents can sit side by
        /// side; a non-zero Id already present is dropped. Returns 0 either way.
        /// </summary>
        public new int Add(Document thisDocument)
        {
            if (thisDocument.Id == 0)
            {
                base.Add(thisDocument);
            }
            else if (this.Find(thisDocument.Id) == null)
            {
                base.Add(thisDocument);
            }
            return 0;
        }

        public Document Find(int id)
        {
            return this.FirstOrDefault(d => d.Id == id);
        }

        public Document Find(string name)
        {
            // Matches FileName exactly, not Description.
            return this.FirstOrDefault(d => d.FileName == name);
        }
        /// <summary>
        /// Writes one "documents" element even for an empty list, with one child per document.
        /// </summary>
        public  void ToXml(XElement xParentElement)
        {
            XElement documentsElement = new XElement("documents");
            xParentElement.Add(documentsElement);

            foreach (var item in this)
            {
                item.ToXml(documentsElement);
            }
        }

        /// <summary>
        /// Uses the hiding Add, so rows that repeat a saved Id keep only the first.
        /// </summary>
        public static DocumentList FromTable(DataTable table)
        {
            DocumentList result = new DocumentList();
            foreach (DataRow row in table.Rows)
            {
                result.Add(new Document(row));
            }

            return result;
        }
    }

    #endregion

}
