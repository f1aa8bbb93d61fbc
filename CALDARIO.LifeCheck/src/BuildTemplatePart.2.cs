using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;
using CALDARIO.Common;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// This is the union of part and part class: Every time we refer to a part
    /// In a template, normalization mandates that it be specified as a part class or
    /// part.  (Part class would mean equip control kuka, because we know that all equip
    /// control kukas have the same bill of materials.)
    /// </summary>
    [Serializable]
    public class BuildTemplatePart
    {
        /// <summary>
        /// Navigation caches are excluded from JSON so that only the ids are serialized and the
        /// object graph is not followed.
        /// </summary>
        [JsonIgnore]
        private BuildTemplate _chassisTemplate = null;      // The chassis template to which part belongs.
        [JsonIgnore]
        private BuildTemplatePart _parentPart = null;       // The part to which this part belongs.
        [JsonIgnore]
        private PartClass _partClass = null;                // The part class potentially referred to by this  object (see above)
        [JsonIgnore]
        private Part _part = null;                          // The part potentially referred to by this object (see above)

        /// <summary>
        /// Unique ID for this chassis template part
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Unique ID for the template to which this belongs
        /// </summary>
        public int BuildTemplateId { get; set; }

        /// <summary>
        /// Unique ID for the part in the template
        /// </summary>
        public int PartId { get; set; }

        /// <summary>
        /// Unique ID for the parent of this particular part (i.e. for the top assembly, this would be null.)
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// Unique ID for the part class
        /// </summary>
        public int PartClassId { get; set; }

        /// <summary>
        /// Count valid >= 1
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Build sheet field that should be built automatically from a reference to a component.
        /// </summary>
        public string BuildSheetField { get; set; }


        /// <summary>
        /// Any opetional comment that describes this part
        /// </summary>
        public string Comment { get; set; }

        public List<string> Fields { get; set; }

        public bool Optional { get; set; }

        /// <summary>
        /// Convenience property for use in certain data bindings, particularly a datagrid where the part type can be one of several things (part, class)
        /// and the part name property "floats".  Return a string containing both the comment and part name.  Never call
        /// Save or Update on objects your retrieve in this manner, though, because it will inevitably write the compound string back to the DB which is probably
        /// not what you want.
        /// </summary>
        public string PartName
        {
            get
            {
                // A zero PartId means this entry names a part class, so PartClass must resolve; if
                // neither id resolves this throws. A non-empty comment is appended, e.g. "X100"
                // with comment "spare" gives "X100    (spare)".
                return (PartId == 0 ? PartClass.Name : Part.PartNumber) + (Comment != "" ? "    (" + Comment + ")" : "");
            }
        }

        /// <summary>
        /// Convenience property for use in certain data bindings, particularly a datagrid where the part type can be one of several things (part, class)
        /// and the part name property "floats".  Return a string containing both the comment and part name.  Never call
        /// Save or Update on objects your retrieve in this manner, though, because it will inevitably write the compound string back to the DB which is probably
        /// not what you want.
        /// </summary>
        public string PartDescription
        {
            get
            {
                // Same part-or-class choice as PartName, using the part description instead of its
                // number.
                return (PartId == 0 ? PartClass.Name : Part.Description) + (Comment != "" ? "    (" + Comment + ")" : "");
            }
        }

        /// <summary>
        /// Convenience property for use in certain data bindings, particularly a datagrid where the part type can be one of several things (part, class)
        /// and the part name property "floats".  Return a string containing both the comment and part name.  Never call
        /// Save or Update on objects your retrieve in this manner, though, because it will inevitably write the compound string back to the DB which is probably
        /// not what you want.
        /// </summary>
        public string PartNameDescription
        {
            get
            {
                // For a part this gives "number - description", e.g. "X100 - Motor"; for a class
                // only the class name.
                return (PartId == 0 ? PartClass.Name : Part.PartNumber + " - " + Part.Description) + (Comment != "" ? "    (" + Comment + ")" : "");
            }
        }

        /// <summary>
        /// Lazy-retrieved chassis template collection object
        /// </summary>
        [JsonIgnore]
        public BuildTemplate ChassisTemplate
        {
            get
            {
                // Loaded once on first access and then cached; with a zero id nothing is loaded
                // and null is returned.
                if (BuildTemplateId != 0 && _chassisTemplate == null)
                {
                    _chassisTemplate = BuildTemplate.Get(BuildTemplateId);
                }
                return _chassisTemplate;
            }
        }

        /// <summary>
        /// Lazy-retrieved parent chassis template part object
        /// </summary>
        [JsonIgnore]
        public BuildTemplatePart ParentChassisTemplatePart
        {
            get
            {
                if (ParentId != 0 && _parentPart == null)
                {
                    // Zero ParentId means a top-level entry, so no lookup is made and null is
                    // returned.
                    _parentPart = Find(ParentId);
                }
                return _parentPart;
            }
        }

        /// <summary>
        /// Part object for this particular chassis template part.
        /// </summary>
        [JsonIgnore]
        public Part Part
        {
            get
            {
                if (PartId != 0 && _part == null)
                {
                    // Cached after the first load, so later changes to PartId do not refresh this
                    // object.
                    _part = new Part(PartId);
                }
                return _part;
            }
            private set { _part = value; }
        }

        /// <summary>
        /// PartClass object for this particular chassis template part
        /// </summary>
        [JsonIgnore]
        public PartClass PartClass
        {
            get
            {
                if (PartClassId != 0 && _partClass == null)
                {
                    _partClass = new PartClass(PartClassId);
                }
                return _partClass;
            }
            private set { _partClass = value; }
        }

        /// <summary>
        /// Simple constructor.
        /// </summary>
        public BuildTemplatePart()
        {
            Id = 0;
            BuildTemplateId = 0;
            ParentId = 0;
            PartClassId = 0;
            PartId = 0;
            // New entries start with a count of one.
            Count = 1;
            BuildSheetField = "";
            Comment = "";
            Fields = new List<String>();
            Optional = false;
        }

        /// <summary>
        /// Quick and dirty utility method to create a chassis template part from a data table.
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static BuildTemplatePart FromData(DataRow dataRow)
        {
            BuildTemplatePart part = new BuildTemplatePart()
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplatepart_id", 0),
                BuildTemplateId = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplate_id", 0),
                ParentId = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplatepart_parent_id", 0),
                PartId = Utility.GetDataColumnValueAsInt(dataRow, "ipart_id", 0),
                PartClassId = Utility.GetDataColumnValueAsInt(dataRow, "ipartclass_id", 0),
                Count = Utility.GetDataColumnValueAsInt(dataRow, "ichassistemplatepart_count", 0),
                BuildSheetField = Utility.GetDataColumnValueAsString(dataRow, "ichassistemplatepart_buildsheet_field"),
                Comment = Utility.GetDataColumnValueAsString(dataRow, "ichassistemplatepart_comment"),
                Optional = Utility.GetDataColumnValueAsBool(dataRow, "ichassistemplatepart_optional", false)
            };
            // The part is built from the same row only when the query joined in part columns;
            // otherwise it is loaded lazily on first use.
            if (part.PartId != 0 && dataRow.Table.Columns.Contains("ipart_number"))
            {
                part.Part = Part.FromData(dataRow);
            }
            // Same shortcut for the part class when the row carries class columns.
            if (part.PartClassId != 0 && dataRow.Table.Columns.Contains("ipartclass_name"))
            {
                part.PartClass = new PartClass(dataRow);
            }
            return part;
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="other"></param>
        public BuildTemplatePart(BuildTemplatePart other)
            : this()
        {
            Clone(other);
        }

        /// <summary>
        /// Copy from another chassis template part
        /// </summary>
        /// <param name="other"></param>
        public void Clone(BuildTemplatePart other)
        {
            // Only the stored fields are copied; Fields and the cached navigation objects are left
            // as they are.
            Id = other.Id;
            BuildTemplateId = other.BuildTemplateId;
            ParentId = other.ParentId;
            PartId = other.PartId;
            PartClassId = other.PartClassId;
            Count = other.Count;
            BuildSheetField = other.BuildSheetField;
            Comment = other.Comment;
            Optional = other.Optional;
        }

        /// <summary>
        /// Save fo the first time
        /// </summary>
        public void Add()
        {
            // An entry that already has an id is updated instead of inserted again.
            if (Id != 0)
            {
                Update();
                return;
            }
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            // The id assigned by the database is kept so later saves take the update path.
            Id = dacc.ChassisTemplatePartAdd(this);
        }

        /// <summary>
        /// Save after tweaking properties.  If this object has no ID, save it.
        /// </summary>
        public void Update()
        {
            // An entry with no id is inserted instead, so Add and Update can each be called on
            // either state.
            if (Id == 0)
            {
                Add();
                return;
            }
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            dacc.ChassisTemplatePartUpdate(this);
        }

        /// <summary>
        /// Delete from database
        /// </summary>
        public void Delete()
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            dacc.ChassisTemplatePartRemove(this);
        }

        public static void RemoveFromTemplate(BuildTemplatePart partToRemove)
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            dacc.ChassisTemplatePartRemove(partToRemove);
        }

        /// <summary>
        /// Create an XML element representing this chassis template part
        /// </summary>
        /// <param name="xParentElement"></param>
        /// <returns></returns>
        public XElement ToXml(XElement xParentElement)
        {

            XElement xElement = new XElement("ctp");
            xParentElement.Add(xElement);
            // Parts and classes are written by number and full name, not by id, so the XML can be
            // read into a database with different ids. Count, Optional and the parent are not
            // written.
            xElement.SetAttributeValue("pn", (PartId == 0 ? "" : Part.PartNumber));
            xElement.SetAttributeValue("pc", (PartClassId == 0 ? "" : PartClass.FullName));
            xElement.SetAttributeValue("f", BuildSheetField);
            xElement.SetAttributeValue("c", Comment);
            return xElement;
        }

        /// <summary>
        /// Creat an chassis template part from an XML chassis template part
        /// </summary>
        /// <param name="xElement"></param>
        /// <returns></returns>
        public static BuildTemplatePart FromXml(XElement xElement)
        {
            // Properties not read from the XML keep their defaults, so an imported entry has count
            // 1, is not optional and has no parent or template.
            BuildTemplatePart chassisTemplatePart = new BuildTemplatePart()
            {
                BuildSheetField = CaldarioXml.GetAttributeString(xElement, "f"),
                Comment = CaldarioXml.GetAttributeString(xElement, "c"),
            };
            String partName = CaldarioXml.GetAttributeString(xElement, "pn");
            if (partName == "")
            {
                chassisTemplatePart.PartId = 0;
            }
            else
            {
                Part part = Part.FindByName(partName);
                // A part number that does not exist here leaves PartId at 0, so the entry silently
                // falls back to the part class.
                if (part != null)
                {
                    chassisTemplatePart.PartId = part.ID;
                }
            }
            String className = CaldarioXml.GetAttributeString(xElement, "pc");
            if (className == "")
            {
                chassisTemplatePart.PartClassId = 0;
            }
            else
            {
                PartClass cl = PartClass.Find(className);
                // An unknown class name likewise leaves PartClassId at 0.
                if (cl != null)
                {
                    chassisTemplatePart.PartClassId = cl.Id;
                }
            }
            return chassisTemplatePart;
        }

        /// <summary>
        /// Method to modify the comment, executes instantly
        /// </summary>
        /// <param name="comment"></param>
        public void SetComment(string comment)
        {
            Comment = comment;
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            // Writes only the comment field straight to the database, so other unsaved property
            // changes are not stored by this call.
            dacc.ChassisTemplatePartSetComment(this);
        }

        /// <summary>
        /// Method to toggle the optional value, executes instantly
        /// </summary>
        /// <param name="comment"></param>
        public void SetOptional(bool optional)
        {
            Optional = optional;
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            // Writes only the optional flag straight to the database.
            dacc.ChassisTemplatePartSetOptional(this);
        }

        /// <summary>
        /// Fills the part cache from an already loaded list so the Part property does not query the
        /// database per entry; with no match the cache stays empty and lazy loading applies.
        /// </summary>
        public void PreloadPart(PartList parts, PartClassList partClasses)
        {
            if (PartId != 0)
            {
                foreach (Part p in parts)
                {
                    if (PartId == p.ID)
                    {
                        _part = p;
                        return;
                    }
                }
            }
            else if (PartClassId != 0)
            {
                foreach (Part p in parts)
                {
                    if (PartId == p.ID)
                    {
                        _part = p;
                        return;
                    }
                }
            }
        }

        
        /// <summary>
        /// Retrieves the template part with the given id from the database.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static BuildTemplatePart Find(int id)
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            return dacc.GetTemplatePart(id);
        }

        /// <summary>
        /// Remove references to a given component.  This is used when a component is deleted and
        /// the component manager needs to be updated (usually the component is deleted but neither
        /// the part or partclass is.)
        /// </summary>
        /// <param name="part"></param>
        public static void RemovePart(Part part)
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            // Each matching template entry is deleted from the database one at a time.
            foreach (BuildTemplatePart t in dacc.TemplatePartEnumerateForPart(part))
            {
                t.Delete();
            }
        }

        /// <summary>
        /// Remove references to a given component.  This is used when a component is deleted and
        /// the component manager needs to be updated (usually the component is deleted but neither
        /// the part or partclass is.)
        /// </summary>
        /// <param name="part"></param>
        public static void RemovePartClass(PartClass partclass)
        {
            LifeCheckDataAccess dacc = new LifeCheckDataAccess();
            // Same as RemovePart, for every template entry that refers to the part class.
            foreach (BuildTemplatePart t in dacc.TemplatePartEnumerateForPartClass(partclass))
            {
                t.Delete();
            }
        }
    }
}
