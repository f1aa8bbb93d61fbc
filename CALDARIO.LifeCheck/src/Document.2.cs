/*
 * Models a file or web link attached to an owner record, identified by the OWNER type and
 * ParentId, and saves it through LifeCheckDataAccess with an Add/Update hand-off on Id. Instances
 * come from the parameterless constructor, which stamps the current time and the logged-in
 * department and user; from a data row; or from XML written by ToXml. View opens the file or link
 * with Process.Start, resolving file names against the configured documents folder when one is
 * set.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Linq;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Represents a Document.
    /// </summary>
    [Serializable()]
    public class Document
    {
        private Department _department;

        /// <summary>
        /// Stored as integers in the idocument_type column and in the XML type attribute, so the
        /// order of the names fixes their values; part is 0.
        /// </summary>
        public enum OWNER { part, component, history, purchaseorder, supplier, manufacturer, chassis, session, fault };

        public int Id { get; set; }
        public DateTime Date { get; set;}
        public string FileName { get; set; }
        public string Description { get; set; }
        public int DepartmentId { get; set; }
        public int UserId { get; set; }
        public OWNER Type { get; set; }
        public int ParentId { get; set; }

        [JsonIgnore]
        public bool IsUrl
        {
            get
            {
                return FileName.ToLower().StartsWith("http");
            }
        }
        [JsonIgnore]
        public Department Department
        {
            get
            {
                // Fetched through the data layer on every read, not cached.
                return Department.GetDepartment(DepartmentId);
            }
        }

        [JsonIgnore]
        public User User
        {
            get
            {
                // UserId 0 means no user and returns null without a lookup.
                return (UserId != 0) ? User.GetDetails(UserId) : null;
            }
        }

        [JsonIgnore]
        public string AddedBy
        {
            get
            {
                // Reads the Department property, so each call performs a department lookup.
                return Department.Name;
            }
        }



        public Document()
        {
            Id = 0;
            Date = DateTime.Now;
            FileName = "";
            Description = "";
            // Without a logged-in department or user, the Id falls back to 0.
            DepartmentId = GlobalSettings.Instance.LoggedInDepartment?.Id ?? 0;
            UserId = GlobalSettings.Instance.LoggedInUser?.Id ?? 0;
            Type = OWNER.component;
            ParentId = 0;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the defaults are in place, then overwrites
        /// them from the row's columns.
        /// </summary>
        public Document(DataRow row) : this()
        {
            try
            {
                Id = Utility.GetDataColumnValueAsInt(row, "idocument_id", 0);
                Date = Utility.GetDataColumnValueAsDate(row, "idocument_date");
                FileName = Utility.GetDataColumnValueAsString(row, "idocument_filename");
                Description = Utility.GetDataColumnValueAsString(row, "idocument_description");
                DepartmentId = Utility.GetDataColumnValueAsInt(row, "idepartment_id", 0);
                UserId = Utility.GetDataColumnValueAsInt(row, "user_id", 0);
                // The default of 0 passed here maps to OWNER.part, not to the component type the
                // parameterless constructor sets.
                Type = (OWNER)Utility.GetDataColumnValueAsInt(row, "idocument_type", 0);
                ParentId = Utility.GetDataColumnValueAsInt(row, "idocument_parent_id", 0);
                // Only rows that also carry department columns (idepartment_name) fill the
                // department field from the same row.
                if (row.Table.Columns.Contains("idepartment_name"))
                {
                    _department = Department.FromData(row);
                }
            }
            catch (Exception e)
            {
                // Any failure while reading is rethrown as a plain Exception whose text includes
                // the original message.
                throw new Exception("Exception occured creating a Document Object, please check database schema.  The message was " + e.Message);
            }
        }

        public void Add()
        {
            // Saved documents (Id not 0) go to Update, which in turn sends unsaved ones back here.
            if (Id != 0)
            {
                Update();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            Id = dataAccess.DocumentAdd(this);
        }

        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.DocumentUpdate(this);
        }

        /// <summary>
        /// A document that was never saved (Id 0) skips the data layer; the return value is 0
        /// either way.
        /// </summary>
        public int Delete()
        {

            // Delete the Document.
            if (Id != 0)
            {
                LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
                dataAccess.DocumentDelete(this);
            }
            return 0;
        }

        // Interface methods.

        /// <summary>
        /// Attempts to view the document
        /// </summary>
        public void View()
        {
            string path;
            if (IsUrl)
            {
                path = FileName;
            }
            else
            {
                string docFolder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DocumentsFolder, "");
                // With no configured folder, the stored file name is used as is; otherwise
                // Path.Combine joins the two, and a rooted FileName replaces the folder entirely.
                path = docFolder == "" ? FileName : System.IO.Path.Combine(docFolder, FileName);
            }

            Process startInfo;
            startInfo = new Process();
            startInfo.EnableRaisingEvents = false;
            // Doubled single quotes are collapsed to one, so a stored a''b.pdf is opened as
            // a'b.pdf.
            startInfo.StartInfo.FileName = path.Replace("''", "'");
            try
            {
                startInfo.Start();
            }
            catch (Exception)
            {
                // Any exception from Start is caught and reported in a message box instead of
                // reaching the caller.
                MessageBox.Show("Failed to view the specified document file, please check the application mappings");
            }
        }

        /// <summary>
        /// Creates an XML element
        /// </summary>
        /// <param name="xParentElement"></param>
        /// <returns></returns>
        public XElement ToXml(XElement xParentElement)
        {
            // The new element is attached to the parent before its attributes are set; FileName,
            // DepartmentId and UserId are not written.
            XElement xElement = new XElement("document");
            xParentElement.Add(xElement);
            xElement.SetAttributeValue("id", Id);
            // Written as year-month-day followed by 24-hour time.
            xElement.SetAttributeValue("date", Date.ToString("yyyy-MM-dd HH:mm:ss"));
            xElement.SetAttributeValue("desc", Description);
            xElement.SetAttributeValue("type", (int)Type);
            xElement.SetAttributeValue("parent", ParentId);
            return xElement;
        }

        /// <summary>
        /// Loads the document variables from the XML element
        /// </summary>
        /// <param name="xParentElement">The Xml node</param>
        /// <returns></returns>
        public static Document FromXml (XElement xParentElement)
        {
            // Built with the parameterless constructor, so fields missing from the XML keep its
            // defaults: an empty FileName and the current login's department and user Ids.
            var d = new Document
            {
                Id = CaldarioXml.GetAttributeInt(xParentElement, "id", 0),
                Date = CaldarioXml.GetAttributeDate(xParentElement, "date"),
                Description = CaldarioXml.GetAttributeString(xParentElement, "desc"),
                Type = (OWNER)CaldarioXml.GetAttributeInt(xParentElement, "type", 0),
                ParentId = CaldarioXml.GetAttributeInt(xParentElement, "parent", 0)
            };
            return d;
        }


    };
}
