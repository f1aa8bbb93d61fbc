/*
 * Represents one node of a build template's part tree, linked to its template by BuildTemplateId
 * and to its parent node by ParentId (0 at the top). A node names either a specific part (PartId)
 * or a part class (PartClassId). The related template, parent node, Part and PartClass are loaded
 * lazily and cached in private fields; FromData and PreloadPart can fill the caches in advance.
 * Add/Update/Delete and the single-field setters store changes through LifeCheckDataProvider, and
 * ToXml/FromXml convert the node to and from XML by part number and class name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Linq;
using CALDARIO.Common;
using Newtonsoft.Json;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class BuildTemplatePart
    {
        /// <summary>
        /// The private cache fields are excluded from JSON so that only the stored ids are
        /// serialized.
        /// </summary>
        [JsonIgnore]
        private BuildTemplate _chassisTemplate;

        [JsonIgnore]
        private BuildTemplatePart _parentPart;

        [JsonIgnore]
        private PartClass _partClass;

        [JsonIgnore]
        private Part _part;


        // ichassistemplatepart fields
        public int Id { get; set; }

        public int BuildTemplateId { get; set; }

        public int PartId { get; set; }
                
        /// <summary>
        /// 0 marks a top-level part of the template.
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// Used when PartId is 0; the display properties and ExportLevel then fall back to the
        /// class.
        /// </summary>
        public int PartClassId { get; set; }

        public int Count { get; set; }

        public string BuildSheetField { get; set; }

        public string Comment { get; set; }
        
        public List<string> Fields { get; set; }
        
        public bool Optional { get; set; }



        /// <summary>
        /// A part entry shows its part number and a class entry shows its class name, with any
        /// comment appended. For example, part "AB-1" with comment "spare" gives "AB-1    (spare)".
        /// </summary>
        public string PartName
        {
            get
            {
                string name = (PartId != 0) ? Part?.PartNumber ?? "(Unknown Part)" : PartClass?.Name ?? "(Unknown Class)";
                return name + ((string.IsNullOrEmpty(Comment)) ? "" : "    (" + Comment + ")");
            }
        }

        public string PartDescription
        {
            get
            {
                string descr = (PartId != 0) ? Part?.Description ?? "(Unknown Desc)" : PartClass?.Name ?? "(Unknown Class)";
                return descr + ((string.IsNullOrEmpty(Comment)) ? "" : "    (" + Comment + ")");
            }
        }

        public string PartNameDescription
        {
            get
            {
                // Builds "number - description", with "?" standing in for any piece that cannot be
                // loaded.
                string descr = (PartId != 0) ? (Part?.PartNumber ?? "?") + " - " + (Part?.Description ?? "?") : PartClass?.Name ?? "(Unknown Class)";
                return descr + ((string.IsNullOrEmpty(Comment)) ? "" : "    (" + Comment + ")");

            }
        }

        [JsonIgnore]
        public BuildTemplate ChassisTemplate
        {
            get
            {
                if (BuildTemplateId != 0 && _chassisTemplate == null)
                {
                    _chassisTemplate = BuildTemplate.Get(BuildTemplateId);
                }
                return _chassisTemplate;
            }
        }

        [JsonIgnore]
        public BuildTemplatePart ParentChassisTemplatePart
        {
            get
            {
                // Loaded once on first access; if the lookup returns null, the field stays null
                // and the lookup is repeated on the next access.
                if (ParentId != 0 && _parentPart == null)
                {
                    _parentPart = BuildTemplatePart.Find(ParentId);
                }
                return _parentPart;
            }
        }

        [JsonIgnore]
        public Part Part
        {
            get
            {
                // Loads the part by Id on first use. The private setter lets FromData place a part
                // read from the same row.
                if (PartId != 0 && _part == null)
                {
                    _part = new Part(PartId);
                }
                return _part;
            }
            private set { _part = value; }
        }

        [JsonIgnore]
        public PartClass PartClass
        {
            get
            {
                if (PartClassId != 0 && _partClass == null)
                {
                    _partClass = PartClass.Get(PartClassId);
                }
                return _partClass;
            }
            private set { _partClass = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public BuildTemplatePart()
        {
            Id = 0;
            BuildTemplateId = 0;
            ParentId = 0;
            PartClassId = 0;
            PartId = 0;
            Count = 1;
            BuildSheetField = "";
            Comment = "";
            Fields = new List<string>();
            Optional = false;
        }

        /// <summary>
        /// Returns null for a null row. When no column indexes are passed they are worked out from
        /// the row's table, so callers reading many rows can compute them once and reuse them. An
        /// empty Count column gives 0 here, while the constructor's default is 1.
        /// </summary>
        public static BuildTemplatePart FromData(DataRow dataRow, BuildTemplatePartColumnIndexes ord = null)
        {
            if (dataRow == null)
            {
                return null;
            }

            ord = ord ?? BuildTemplatePartColumnIndexes.FromTable(dataRow.Table);

            var buildTemplatePart = new BuildTemplatePart()
            {
                Id = Utility.GetDataColumnValueAsIntFast(dataRow, ord.Id, 0),
                BuildTemplateId = Utility.GetDataColumnValueAsIntFast(dataRow, ord.BuildTemplateId, 0),
                ParentId = Utility.GetDataColumnValueAsIntFast(dataRow, ord.ParentId, 0),
                PartId = Utility.GetDataColumnValueAsIntFast(dataRow, ord.PartId, 0),
                PartClassId = Utility.GetDataColumnValueAsIntFast(dataRow, ord.PartClassId, 0),
                Count = Utility.GetDataColumnValueAsIntFast(dataRow, ord.Count, 0),
                BuildSheetField = Utility.GetDataColumnValueAsStringFast(dataRow, ord.BuildSheetField, ""),
                Comment = Utility.GetDataColumnValueAsStringFast(dataRow, ord.Comment, ""),
                Optional = Utility.GetDataColumnValueAsBoolFast(dataRow, ord.Optional, false)
            };
            // When the query joined part or class columns, the related objects are built from the
            // same row, so no separate lookup is needed later.
            if (buildTemplatePart.PartId != 0 && dataRow.Table.Columns.Contains("ipart_number"))
            {
                buildTemplatePart.Part = Part.FromData(dataRow);
            }
            if (buildTemplatePart.PartClassId != 0 && dataRow.Table.Columns.Contains("ipartclass_name"))
            {
                buildTemplatePart.PartClass = PartClass.FromData(dataRow);
            }

            return buildTemplatePart;
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        /// <param name="other"></param>
        public BuildTemplatePart(BuildTemplatePart other) : this()
        {
            Clone(other);
        }

        /// <summary>
        /// Clone all
        /// </summary>
        /// <param name="other"></param>
        public void Clone(BuildTemplatePart other)
        {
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
        /// Add part or update if already added
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                this.Update();
                return;
            }
            
            var dp = new LifeCheckDataProvider();
            Id = dp.ChassisTemplatePartAdd(this);
        }

        /// <summary>
        /// Update part or add if it hasn't been added
        /// </summary>
        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }

            var dp = new LifeCheckDataProvider();
            dp.ChassisTemplatePartUpdate(this);
        }

        /// <summary>
        /// Remove from template
        /// </summary>
        public void Delete()
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            dp.ChassisTemplatePartRemove(this);
        }

        /// <summary>
        /// Static overloaded for delete, more expressive 
        /// </summary>
        /// <param name="partToRemove"></param>
        public static void RemoveFromTemplate(BuildTemplatePart partToRemove)
        {
            LifeCheckDataProvider dp = new LifeCheckDataProvider();
            dp.ChassisTemplatePartRemove(partToRemove);
        }

        /// <summary>
        /// Appends a "ctp" element to the parent before returning it, so callers can nest child
        /// parts inside it. An unset part or class is written as an empty string.
        /// </summary>
        public XElement ToXml(XElement xParentElement)
        {
            XElement element = new XElement("ctp");
            xParentElement.Add(element);
            element.SetAttributeValue("pn", PartId==0 ? "" : Part.PartNumber);
            element.SetAttributeValue("pc", PartClassId == 0 ? "" : PartClass.FullName);
            element.SetAttributeValue("f", BuildSheetField);
            element.SetAttributeValue("c", Comment);
            return element;
        }

        /// <summary>
        /// Converts the part number and class name back into ids by lookup; a name with no match
        /// leaves that id at 0. Id, BuildTemplateId and ParentId stay 0 for the caller to set.
        /// </summary>
        public static BuildTemplatePart FromXml(XElement xElement)
        {
            BuildTemplatePart buildTemplatePart = new BuildTemplatePart()
            {
                BuildSheetField = CaldarioXml.GetAttributeString(xElement, "f"),
                Comment = CaldarioXml.GetAttributeString(xElement, "c")
            };
            string part = CaldarioXml.GetAttributeString(xElement, "pn");
            if (part == "")
            {
                buildTemplatePart.PartId = 0;
            }
            else
            {
                Part partFound = Part.FindByName(part);
                if (partFound != null)
                    buildTemplatePart.PartId = partFound.ID;
            }
            string partClass = CaldarioXml.GetAttributeString(xElement, "pc");
            if (partClass == "")
            {
                buildTemplatePart.PartClassId = 0;
            }
            else
            {
                PartClass partClassFound = PartClass.Get(partClass);
                if (partClassFound != null)
                    buildTemplatePart.PartClassId = partClassFound.Id;
            }

            return buildTemplatePart;
        }
            
        /// <summary>
        /// Stores the comment at once through a dedicated call, unlike setting the Comment property
        /// directly.
        /// </summary>
        public void SetComment(string comment)
        {
            Comment = comment;

            var dp = new LifeCheckDataProvider();
            dp.ChassisTemplatePartSetComment(this);

        }

        public void SetOptional(bool optional)
        {
            Optional = optional;

            var dp = new LifeCheckDataProvider();
            dp.ChassisTemplatePartSetOptional(this);
        }

        /// <summary>
        /// Fills the cache from lists that are already loaded, avoiding one lookup per part. PartId
        /// is checked first and PartClassId only when PartId is 0; with no match the cache stays
        /// empty and lazy loading applies.
        /// </summary>
        public void PreloadPart(PartList parts, PartClassList partClasses)
        {
            if (PartId != 0)
            {
                foreach (Part part in parts)
                {
                    if (PartId == part.ID)
                    {
                        _part = part;
                        return;
                    }
                }
            }
            else if (PartClassId != 0)
            {
                foreach (PartClass partClass in partClasses)
                {
                    if (PartClassId == partClass.Id)
                    {
                        _partClass = partClass;
                        return;
                    }
                }
            }
        }
        public static BuildTemplatePart Find(int id)
        {
            var dp = new LifeCheckDataProvider();
            return dp.GetTemplatePart(id);

        }

        /// <summary>
        /// Deletes every template part, in any template, that the data provider lists for the given
        /// part.
        /// </summary>
        public static void RemovePart(Part part )
        {
            var dp = new LifeCheckDataProvider();
            foreach (BuildTemplatePart templatePart in dp.TemplatePartEnumerateForPart(part))
            {
                templatePart.Delete();
            }
        }

        public static void RemovePartClass(PartClass partclass)
        {
            var dp = new LifeCheckDataProvider();
            foreach (BuildTemplatePart templatePart in dp.TemplatePartEnumerateForPartClass(partclass))
            {
                templatePart.Delete();
            }
        }

        public bool IsAllocated()
        {
            var dp = new LifeCheckDataProvider();
            return dp.TemplatePartIsAllocated(this.Id);

        }


    }
}
